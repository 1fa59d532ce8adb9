/*
 * Starts the main window controller and switches its panels. AwakeFromNib sets up networking and
 * the Box token provider, and publishes this controller and its callback methods through
 * staticGlobalConst fields. It then fills three uppercase extension lists and starts the
 * bgwPbmStart worker. bgwPbmStart_DoWork runs autoLoginAtStart, which first brings the SQLite
 * schema up to date with createTableIfNotExit and addColumnNameIfNotExist, then logs in when a
 * stored login is found; bgwPbmStart_RunWorkerCompleted records the launch. Each tab action hides
 * every panel through makeInvisible before showing one, and failed logins shake the window with
 * ShakeAnimation and show an alert sheet.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Net.Cache;
using System.Web;
using System.Drawing;

using OAuthProtocol;
using BoxApi.V2.Authentication.OAuth2;
using BoxApi.V2;
using FlickrNet;
using System.Diagnostics.Contracts;

using DravoTia;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.CoreGraphics;
using MonoMac.CoreAnimation;
using MonoMac.WebKit;


namespace DravoTia
{
	public partial class MainWindowController : MonoMac.AppKit.NSWindowController
	{
		/// <summary>
		/// Runs once the nib's outlets are connected, so every outlet used below is already set.
		/// The steps before the try are unguarded, so a failure there reaches the caller. Inside
		/// the try, a throw skips every later step, including the callback registrations, the
		/// extension lists and the background start, and the exception is only logged.
		/// </summary>
		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();

			// Builds the shared Box OAuth2 token provider from the client id and secret held in
			// staticGlobalConst, so other code can read it from there rather than from this
			// controller.
			staticGlobalConst.boxTokenProvider = new TokenProvider (staticGlobalConst.box_clientID, staticGlobalConst.box_clientSecret, null, BoxApi.V2.Model.Enum.BoxManagerOptions.None);

			// Routes navigation decisions of the invite web view through
			// ObreNex.MyWebPolicyDelegate.
			nswbInvite.PolicyDelegate = new ObreNex.MyWebPolicyDelegate();
			
			// Applies to every ServicePoint created after this line and lifts the small default
			// per-host connection cap, so many HTTP requests to the same host can run at once.
			System.Net.ServicePointManager.DefaultConnectionLimit = 1000;

			// Publishes this controller as the global instance that code outside the class reaches
			// through staticGlobalConst.
			staticGlobalConst.staticMWC = this;
			obj1 = popupBtnCell;
			obj2 = popupBtn;
			// Makes the toolbar item with identifier "Accounts" the selected one at launch.
			pbmtoolbar.SelectedItemIdentifier = "Accounts";

			// The key-view chain email, password, register email, register password, confirm
			// password is set only when editing of the email field ends. It is reassigned on every
			// such event, which is harmless because the assignments are the same each time.
			nstxtbxEmail.EditingEnded += delegate(object a , EventArgs e) {
				nstxtbxEmail.NextKeyView = nstxtbxPwd;
				nstxtbxPwd.NextKeyView = nstxtbxRegisterEmail;
				nstxtbxRegisterEmail.NextKeyView = nstxtbxRegisterPwd;
				nstxtbxRegisterPwd.NextKeyView = nstxtbxRegisterConfPwd;
			};


			try {
				//this code is to handle intermediate "pbmHandle" update from explorer, which was unable to complete  before update was done at this end.
				string updateQuery = "UPDATE pbmSetting SET handleWin32='" + (pbmHandle ?? string.Empty).Replace ("'", "''") + "' where pbmSettingId = 1";
				pbmSqliteHelper.insertDeleteUpdateQuery (updateQuery);
				DravoTia.belsaRen.pbmActivity.loadActivityDetailsOnce ();
				// Caching is turned off at both FlickrNet static switches, the library cache and
				// the Flickr class.
				FlickrNet.Cache.CacheDisabled = true;
				FlickrNet.Flickr.CacheDisabled = true;

				createUi ();
				// Registers this controller's methods in the global delegate fields, so code
				// elsewhere can push progress values, status labels and messages, and open or
				// close the network error form. The registration happens only after createUi has
				// returned.
				staticGlobalConst.del1 = updatePValue;
				staticGlobalConst.del1Video = updatePValueVideo;
				staticGlobalConst.del1Migrate = updatePValueMigrate;
				staticGlobalConst.delUpdateStatusMsg = getStatusMessageAfterLoadInfo;
				staticGlobalConst.updateDedupeMessage = getDedupeStatusMessage;
				staticGlobalConst.updateMigrateMessage = getMigrateStatusMessage;
				staticGlobalConst.setDupText = setDuplicateText;
				staticGlobalConst.del2 = updateLblPhotoStatus;
				staticGlobalConst.del2Video = updateLblVideoStatus;
				staticGlobalConst.del2Migrate = updateLblMigrateStatus;
				staticGlobalConst.openNetErrorForm = openNetErrorForm;
				staticGlobalConst.closeNetErrorForm = closeNetErrorForm;

				#region "Extentions"
				//formats supported by smusgmug for photo upload
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".JPG");
				// Entries are uppercase with a leading dot, so any extension compared against
				// these lists must be in the same form, e.g. ".jpg" uppercased to ".JPG". This
				// list holds 43 entries: five common formats including TIFF, followed by the 38
				// raw formats.
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".PNG");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".GIF");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".JPEG");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".TIFF");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".3FR");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".ARI");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".ARW");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".BAY");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".CRW");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".CR2");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".CAP");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".DCS");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".DCR");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".DNG");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".DRF");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".EIP");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".ERF");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".FFF");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".IIQ");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".K25");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".KDC");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".MDC");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".MEF");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".MOS");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".MRW");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".NEF");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".NRW");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".OBM");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".ORF");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".PEF");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".PTX");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".PXN");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".R3D");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".RAF");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".RAW");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".RWL");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".RWT");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".RWZ");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".SR2");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".SRF");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".SRW");
				staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Add(".X3F");

				//formats supported by google drive
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".JPG");
				// This list also holds 43 entries, with the same 38 raw formats as the list above,
				// but it has BMP where that list has TIFF.
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".PNG");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".GIF");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".JPEG");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".BMP");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".3FR");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".ARI");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".ARW");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".BAY");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".CRW");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".CR2");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".CAP");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".DCS");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".DCR");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".DNG");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".DRF");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".EIP");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".ERF");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".FFF");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".IIQ");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".K25");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".KDC");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".MDC");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".MEF");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".MOS");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".MRW");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".NEF");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".NRW");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".OBM");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".ORF");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".PEF");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".PTX");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".PXN");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".R3D");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".RAF");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".RAW");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".RWL");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".RWT");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".RWZ");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".SR2");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".SRF");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".SRW");
				staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Add(".X3F");

				//raw formats
				staticGlobalConst.liRawFiles.Add(".3FR");
				// These 38 entries are the same raw formats that end both lists above, so adding a
				// raw format means adding it in all three places.
				staticGlobalConst.liRawFiles.Add(".ARI");
				staticGlobalConst.liRawFiles.Add(".ARW");
				staticGlobalConst.liRawFiles.Add(".BAY");
				staticGlobalConst.liRawFiles.Add(".CRW");
				staticGlobalConst.liRawFiles.Add(".CR2");
				staticGlobalConst.liRawFiles.Add(".CAP");
				staticGlobalConst.liRawFiles.Add(".DCS");
				staticGlobalConst.liRawFiles.Add(".DCR");
				staticGlobalConst.liRawFiles.Add(".DNG");
				staticGlobalConst.liRawFiles.Add(".DRF");
				staticGlobalConst.liRawFiles.Add(".EIP");
				staticGlobalConst.liRawFiles.Add(".ERF");
				staticGlobalConst.liRawFiles.Add(".FFF");
				staticGlobalConst.liRawFiles.Add(".IIQ");
				staticGlobalConst.liRawFiles.Add(".K25");
				staticGlobalConst.liRawFiles.Add(".KDC");
				staticGlobalConst.liRawFiles.Add(".MDC");
				staticGlobalConst.liRawFiles.Add(".MEF");
				staticGlobalConst.liRawFiles.Add(".MOS");
				staticGlobalConst.liRawFiles.Add(".MRW");
				staticGlobalConst.liRawFiles.Add(".NEF");
				staticGlobalConst.liRawFiles.Add(".NRW");
				staticGlobalConst.liRawFiles.Add(".OBM");
				staticGlobalConst.liRawFiles.Add(".ORF");
				staticGlobalConst.liRawFiles.Add(".PEF");
				staticGlobalConst.liRawFiles.Add(".PTX");
				staticGlobalConst.liRawFiles.Add(".PXN");
				staticGlobalConst.liRawFiles.Add(".R3D");
				staticGlobalConst.liRawFiles.Add(".RAF");
				staticGlobalConst.liRawFiles.Add(".RAW");
				staticGlobalConst.liRawFiles.Add(".RWL");
				staticGlobalConst.liRawFiles.Add(".RWT");
				staticGlobalConst.liRawFiles.Add(".RWZ");
				staticGlobalConst.liRawFiles.Add(".SR2");
				staticGlobalConst.liRawFiles.Add(".SRF");
				staticGlobalConst.liRawFiles.Add(".SRW");
				staticGlobalConst.liRawFiles.Add(".X3F");
				#endregion

				// Started last, so the extension lists and delegates are ready before auto-login
				// runs on the worker thread. RunWorkerAsync throws if the worker is already busy,
				// and that exception would be caught and logged below.
				bgwPbmStart.RunWorkerAsync();
			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}
		}

		/// <summary>
		/// Builds a keyframe path for the window origin that swings left and right around the
		/// frame's minimum corner while Y stays fixed. Example: MinX 100 and width 400 give an
		/// offset of 0.02 * 400 = 8, so X goes 100, 92, 108, 92, 108, 92, 108 and the closing
		/// segment returns to 100, all within 0.5 seconds.
		/// </summary>
		CAKeyFrameAnimation ShakeAnimation (RectangleF frame) {
            // How many times to we want the window to "Shake"? (Once back and forth is twice)
            int vibrations = 3;
            
            //The "0.5" represents half a second, you can play with this if you want it to "shake" longer/shorter
            float duration = 0.5f;
            
            //How far the window shakes - ".02" represents just a tiny side to side shake - larger numbers make it shake further
            float vibrationLength = .02f;
            
            //Animation object
            CAKeyFrameAnimation animation = new CAKeyFrameAnimation ();
            
            //The path/frame the window should animate through
            CGPath shakePath = new CGPath ();
            
            // Starting point
            shakePath.MoveToPoint (frame.GetMinX (), frame.GetMinY ());
            
            // Each pass adds two points, so three passes give six segments before CloseSubpath
            // adds a seventh back to the start.
            for (int index = 0; index < vibrations; index++) {
                //move left by the "VibrationLength"
                shakePath.CGPathAddLineToPoint (frame.GetMinX () - frame.Size.Width * vibrationLength, frame.GetMinY ());
                
                //then move right by the "VibrationLength"
                shakePath.CGPathAddLineToPoint (frame.GetMinX () + frame.Size.Width * vibrationLength, frame.GetMinY ());
            }
            
            // This ensures that the window ends up in the proper place (that it started in) after the animation completes
            shakePath.CloseSubpath ();            
            
            // Set its path as the path we just created
            animation.Path = shakePath;
            
            // Set the duration (default is .25 seconds)
            animation.Duration = duration;
            
            // we finally return the animation object so that we can plug it into the window that needs the shake.
            return animation;
        }
		#region "tabs"
		/// <summary>
		/// Hides all nine panels so the tab actions can then show exactly one. A panel missing from
		/// this list would stay visible when another tab is chosen. Exceptions are discarded here
		/// without logging.
		/// </summary>
		public void makeInvisible()
		{
			try
			{
				nsflpPhotoOuter.Hidden = true;
				csvpnlLogin.Hidden = true;
				nspnlAccount.Hidden = true;
				nsflpSettings.Hidden = true;
				nspnlInviteEarn.Hidden = true;
				cswVideopanel.Hidden = true;
				pnlDedupeView.Hidden = true;
				flpMigrate.Hidden = true;
				nsflpWhiteSettings.Hidden = true;
			}
			catch (Exception exc)
			{
			}
		}

		/// <summary>
		/// Shows only the given view and leaves the others as they are, so callers run
		/// makeInvisible first. A null view throws inside the try and is ignored, which leaves
		/// every panel hidden.
		/// </summary>
		public void makeVisible(NSView componentName)
		{
			try
			{
				componentName.Hidden = false;
			}
			catch (Exception exc)
			{
			}
		}

		/// <summary>
		/// The Action attribute exports the selector "Accounttab:" so the nib can connect a control
		/// to it. This action and the tab actions that follow share one pattern: hide everything,
		/// then show a single panel.
		/// </summary>
		[Action ("Accounttab:")]
		void Accounttab(NSObject sender)
		{
			makeInvisible ();
			makeVisible (nspnlAccount);
		}


		[Action ("Phototab:")]
		void Phototab(NSObject sender)
		{
			makeInvisible ();
			makeVisible (nsflpPhotoOuter);
		}

		[Action ("MigrateAction:")]
		void MigrateAction(NSObject sender)
		{
			makeInvisible ();
			makeVisible (flpMigrate);
		}


		[Action ("Videotab:")]
		void Videotab(NSObject sender)
		{
			makeInvisible ();
			makeVisible (cswVideopanel);
		}

		[Action ("DedupeAction:")]
		void DedupeAction(NSObject sender)
		{
			makeInvisible ();
			makeVisible (pnlDedupeView);
		}

		[Action ("pbmInviteAction:")]
		void pbmInviteAction(NSObject sender)
		{
			makeInvisible ();
			makeVisible (nspnlInviteEarn);
		}

		/// <summary>
		/// Only switches to the login panel; this method touches no user object, token or stored
		/// setting.
		/// </summary>
		[Action ("pbmLogoutAction:")]
		void pbmLogoutAction(NSObject sender)
		{
			makeInvisible ();
			makeVisible (csvpnlLogin);
		}

		/// <summary>
		/// Shows the same settings panel as SettingAction, so the two selectors behave the same.
		/// </summary>
		[Action ("pbmSettingAction:")]
		void pbmSettingAction(NSObject sender)
		{
			makeInvisible ();
			makeVisible (nsflpSettings);
		}

		[Action ("p1Action:")]
		void p1Action(NSObject sender)
		{
		}

		[Action ("p2Action:")]
		void p2Action(NSObject sender)
		{
		}

		[Action ("SettingAction:")]
		void SettingAction(NSObject sender)
		{
			makeInvisible ();
			makeVisible (nsflpSettings);
		}

		#endregion

		/// <summary>
		/// Creates a new worker on every call. Only DoWork is attached, so nothing runs on
		/// completion and the worker is not kept or reused.
		/// </summary>
		public void changeAds()
		{
			try
			{
				BackgroundWorker bgwChangeAd = new BackgroundWorker();
				bgwChangeAd.DoWork += bgwChangeAd_DoWork;
				bgwChangeAd.RunWorkerAsync();
			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}
		}

		private void bgwChangeAd_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Runs on the worker thread. If pbmUserObj or its quota info is null, the
				// NullReferenceException is caught and logged.
				if (staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.isPaidAccount == false)
				{
					InvokeOnMainThread (delegate {

					}); 
				} 
			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}
		}
		
		public void setDuplicateText(string txt)
		{
			try
			{
			}
			catch (Exception exc) 
			{
				utilityFn.errorLogging (exc);
			}
		}

		private void resize_flpVarContent_photo(Boolean loadingBusyOrLoaded, Boolean resizeRequired)
		{
			try
			{
			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}
		}

		private void resize_flpVarContent_video(Boolean loadingBusyOrLoaded, Boolean resizeRequired)
		{
			try
			{
			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}
		}

		private void UpdateUIControls()
		{
		}

		/// <summary>
		/// Keeps the startup login off the UI thread. autoLoginAtStart also catches its own errors,
		/// so this catch only sees failures outside that method.
		/// </summary>
		private void bgwPbmStart_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				autoLoginAtStart();
			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}
		}

		/// <summary>
		/// The launch activity is recorded whether or not auto-login succeeded, because DoWork logs
		/// its own exceptions and never passes them on to this handler.
		/// </summary>
		private void bgwPbmStart_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				InvokeOnMainThread (delegate {
					if(minimized)
					{
					}
				}); 
				
				DravoTia.belsaRen.pbmActivity.insertActivity("dravotia launch successful");
			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}
		}
		
		private int loginValidate(string loginEmail, string pwd)
		{
			return 0;
		}

		/// <summary>
		/// Runs the query through scalarQuery and discards the result. With CREATE TABLE IF NOT
		/// EXISTS the call is idempotent, so running it on every launch leaves existing tables and
		/// data untouched.
		/// </summary>
		private void createTableIfNotExit(string query)
		{
			try
			{
				string result = Convert.ToString (pbmSqliteHelper.scalarQuery (query));
			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}//catch-end
		}//function-end

		/// <summary>
		/// Probes for the column with a SELECT, which in SQLite fails at prepare time when the
		/// column is missing, even on an empty table. Only on that failure does it run ALTER TABLE
		/// ADD COLUMN, with alterQuery as the type and default. Example: ("lUpload", "BOOL DEFAULT
		/// 0", "isMigrate") probes "SELECT isMigrate FROM lUpload LIMIT 1" and otherwise runs
		/// "alter table lUpload add column isMigrate BOOL DEFAULT 0".
		/// </summary>
		private void addColumnNameIfNotExist(string tableName, string alterQuery, string columnName)
		{
			try
			{
				string query = "SELECT "+columnName+" FROM "+tableName+" LIMIT 1";
				string result = Convert.ToString (pbmSqliteHelper.scalarQuery (query));
			}
			catch (Exception exc)
			{
				try
				{
					string query = "alter table "+tableName+" add column "+columnName+" "+alterQuery;
					string result = Convert.ToString (pbmSqliteHelper.scalarQuery (query));
				}
				catch(Exception ece)
				{
					utilityFn.errorLogging (exc);
				}
				// The probe's exception is logged even when the ALTER succeeds, so the first
				// upgrade of each column leaves a log entry.
				utilityFn.errorLogging (exc);
			}
		}

		/// <summary>
		/// Tables are created before columns are added. Both helpers catch their own errors, so one
		/// failed step does not stop later ones. Adding a schema change means appending another
		/// call; the new column goes at the end of the table.
		/// </summary>
		private void updateDbToLatestVersion()
		{
			try
			{
				string query = "\t\t\t\tCREATE TABLE IF NOT EXISTS 'lMigrate' ('lMigrateId' INTEGER PRIMARY KEY  AUTOINCREMENT  NOT NULL , 'pbmEmail' VARCHAR, 'pbmActUserId' VARCHAR, 'accountType' VARCHAR, 'startTime' DATETIME, 'endTime' DATETIME, 'priority' BOOL DEFAULT 0, 'userId' VARCHAR, 'pbmActUserName' VARCHAR)";
				createTableIfNotExit (query);
				// The last nine columns here, photoVideoTitle through comment, match the nine
				// columns added to pbmHttpUrl below, which keeps rows of the two tables in the
				// same shape.
				query = "\t\t\t\tCREATE TABLE IF NOT EXISTS 'pbmHttpUrlDeduped' ('pbmHttpUrlId' INTEGER PRIMARY KEY  NOT NULL ,'pbmUserEmail' VARCHAR,'sourceActUserId' VARCHAR,'url' VARCHAR,'accountType' VARCHAR,'checksum' VARCHAR,'photoId' VARCHAR,'photoVideoTitle' VARCHAR,'albumName' VARCHAR,'photoVideoDate' DATETIME,'folderId' VARCHAR,'deDuped' BOOL DEFAULT (0) ,'picSize' INTEGER,'checksumSimple' VARCHAR,'dedupeProcessed' BOOL DEFAULT (0) , 'comment' VARCHAR)";
				createTableIfNotExit (query);
				query = "\t\t\t\tCREATE TABLE IF NOT EXISTS 'pbmHttpUrlRecord' ('pbmHttpUrlRecordId' INTEGER PRIMARY KEY  NOT NULL ,'pbmLoginEmail' VARCHAR,'sourceAccountId' VARCHAR,'endTime' DATETIME, 'sourceAct' VARCHAR, 'sourceActName' VARCHAR)";
				createTableIfNotExit (query);
				addColumnNameIfNotExist ("lUpload", "BOOL DEFAULT 0", "isMigrate");
				addColumnNameIfNotExist ("lUpload", "BOOL DEFAULT 0", "isDedupe");
				addColumnNameIfNotExist ("lUploadFailed", "BOOL DEFAULT 0", "isMigrate");
				addColumnNameIfNotExist("pbmHttpUrl","VARCHAR","photoVideoTitle");
				addColumnNameIfNotExist("pbmHttpUrl","VARCHAR","albumName");
				addColumnNameIfNotExist("pbmHttpUrl","DATETIME","photoVideoDate");
				addColumnNameIfNotExist("pbmHttpUrl","VARCHAR","folderId");
				addColumnNameIfNotExist("pbmHttpUrl","BOOL DEFAULT (0)","deDuped");
				addColumnNameIfNotExist("pbmHttpUrl","INTEGER","picSize");
				addColumnNameIfNotExist("pbmHttpUrl","VARCHAR","checksumSimple");
				addColumnNameIfNotExist("pbmHttpUrl","BOOL DEFAULT (0)","dedupeProcessed");
				addColumnNameIfNotExist("pbmHttpUrl","VARCHAR","comment");
				
				// Existing rows of pbmIndividualSetting receive each column's DEFAULT value when
				// the column is added.
				addColumnNameIfNotExist("pbmIndividualSetting","BOOL DEFAULT 0","flickrDedupe");
				addColumnNameIfNotExist("pbmIndividualSetting","BOOL DEFAULT 0","picasaDedupe");
				addColumnNameIfNotExist("pbmIndividualSetting","BOOL DEFAULT 0","smugmugDedupe");
				addColumnNameIfNotExist("pbmIndividualSetting","BOOL DEFAULT 0","facebookDedupe");
				addColumnNameIfNotExist("pbmIndividualSetting","BOOL DEFAULT 0","dedupeDeleteUpload");
				addColumnNameIfNotExist("pbmIndividualSetting","INTEGER DEFAULT (1800000)","uploadDuration");
				addColumnNameIfNotExist("pbmIndividualSetting","INTEGER DEFAULT (5000)","maxUploadCount");

			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}//catch-end
		}

		/// <summary>
		/// Schema upgrade runs first, so retrieveLoginInfo reads tables that already have every
		/// expected column. Only a non-empty value at index 0 triggers nsUi_pbLoginAction, which is
		/// called from the calling thread with a null sender. An empty array throws, is logged, and
		/// no login happens.
		/// </summary>
		private void autoLoginAtStart()
		{
			try
			{
				updateDbToLatestVersion();
				string[] mypbmSetting = retrieveLoginInfo();

				if (mypbmSetting[0] != string.Empty)
				{
					nsUi_pbLoginAction (null);
				}
			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}
		}

		private void makeAllTabInactivr()
		{
			try
			{
			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}
		}


		private void Ui_pbFolder_Click(object sender, EventArgs e)
		{
			try
			{
				if (staticGlobalConst.pbmUserObj == null)
				{
					return;
				}
			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}
		}

		/// <summary>
		/// Runs on the main thread because it changes the window and shows a sheet. The animator's
		/// SetFrameOrigin moves to the current location, so the origin does not change and only the
		/// installed shake path moves the window, ending where it began.
		/// </summary>
		private void loginEmailValidateErrorLogin()
		{
			InvokeOnMainThread(delegate {
				
				// Replaces the window's animations with one entry keyed "frameOrigin". It must be
				// set before the animator call so that call uses the shake path instead of the
				// default move.
				Window.Animations = NSDictionary.FromObjectAndKey(ShakeAnimation(Window.Frame),  new NSString("frameOrigin"));
				((NSWindow)Window.Animator).SetFrameOrigin(Window.Frame.Location);
				// The alert is attached to Window as a sheet with a single "OK" button; the empty
				// and null arguments leave out the other buttons and the informative text.
				NSAlert.WithMessage("Login email and/or password are incorrect. Please try again.", "OK", string.Empty, null, string.Empty).RunSheetModal(Window);
				
			});
		}
		
		/// <summary>
		/// Same shake-and-alert sequence as loginEmailValidateErrorLogin, with the
		/// InvokeOnMainThread call wrapped in a try that logs failures.
		/// </summary>
		private void loginInvalidLoginPwd()
		{
			try
			{
				InvokeOnMainThread(delegate {

					Window.Animations = NSDictionary.FromObjectAndKey(ShakeAnimation(Window.Frame),  new NSString("frameOrigin"));
					((NSWindow)Window.Animator).SetFrameOrigin(Window.Frame.Location);
					NSAlert.WithMessage("Login email and/or password are incorrect. Please try again.", "OK", string.Empty, null, string.Empty).RunSheetModal(Window);
				});

			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}
		}

		private void performRequiredFunctionsAfterLoadingActTab()
		{
			try
			{
				// Looks up the default SmugMug token and loads albums only when one is found. The
				// lookup runs a second time to get the argument passed to loadAlbum.
				if(utilityFn.liDefaultTokenSearch("SMUGMUG")!=null)
				{
					belsaRen.pbmServiceTokenRelated.loadAlbum(utilityFn.liDefaultTokenSearch("SMUGMUG"));
				}
			}
			catch (Exception exc)
			{
				utilityFn.errorLogging (exc);
			}//catch-end
		}

	}
}
