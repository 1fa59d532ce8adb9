/*
 * Drives the window where the user picks which photo source accounts to add. On load, each of the
 * seven account checkboxes is enabled only when utilityFn.liDefaultTokenSearch returns a token for
 * that service. It is ticked when lPathPhoto already holds a matching row for the current user.
 * Save starts a background worker that walks the same seven checkboxes, adding records for ticked
 * ones and deleting rows for unticked ones. It then reloads the main window's migrate tab, logs an
 * activity and closes the window on the main thread, which turns Running false.
 */
using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.ComponentModel;

namespace DravoTia
{
    public partial class NS_SourceAccountsController : NSWindowController
    {
		private MainWindowController frmDravotia;
		private BackgroundWorker bgwAssociateAccount;
		private bool running = true;
		
		#region Constructors
		
		// Called when created from unmanaged code
        public NS_SourceAccountsController (IntPtr handle) : base (handle)
        {		
			Initialize ();
        }
        
        // Called when created directly from a XIB file
		[Export ("initWithCoder:")]
        public NS_SourceAccountsController (NSCoder coder) : base (coder)
        {		
			Initialize ();
        }
		/// <summary>
		/// Only this constructor sets the main window and creates the save worker; the handle and
		/// XIB constructors leave both null.
		/// </summary>
		public NS_SourceAccountsController (MainWindowController frmDravotiaL) : base ("NS_SourceAccounts")
		{	
			Initialize ();
			frmDravotia = frmDravotiaL;
			bgwAssociateAccount = new BackgroundWorker ();
			bgwAssociateAccount.DoWork += new DoWorkEventHandler (bgwAssociateAccount_DoWork);
		}
		
		void Initialize ()
		{
		}
		
		#endregion
		
		//strongly typed window accessor
		public new NS_SourceAccounts Window {
			get {
				return (NS_SourceAccounts)base.Window;
			}
		}
		public bool Running {
			get {
				return running;
			}
			private set {
				running = value;
			}
		}
		public override void Close ()
		{
			base.Close ();
			Window.Close();
			Running = false;
		}
        public override void AwakeFromNib ()
        {
			base.AwakeFromNib ();
			// Sending the close button through Close keeps Running in step with the window.
			Window.WindowShouldClose += delegate (NSObject sender){
				Close();
				return true;
			};
			setCheckboxEnabledDisabled (utilityFn.liDefaultTokenSearch("FLICKR"), nschkbxFlickr);
			setCheckboxEnabledDisabled (utilityFn.liDefaultTokenSearch("PICASA"), nschkbxPicasa);
			setCheckboxEnabledDisabled (utilityFn.liDefaultTokenSearch("SMUGMUG"), nschkbxSmugmug);
			setCheckboxEnabledDisabled (utilityFn.liDefaultTokenSearch("FACEBOOK"), nschkbxFacebook);
			setCheckboxEnabledDisabled (utilityFn.liDefaultTokenSearch("FOURSQUARE"), nschkbxFoursquare);
			setCheckboxEnabledDisabled (utilityFn.liDefaultTokenSearch("INSTAGRAM"), nschkbxInstagram);
			setCheckboxEnabledDisabled (utilityFn.liDefaultTokenSearch("PHOTOBUCKET"), nschkbxPhotobucket);
        }
		[Action ("nsbtnSave_Click:")]
		void nsbtnSave_Click (NSObject sender)
		{		
			try {
				// RunWorkerAsync throws InvalidOperationException while an earlier save is still
				// busy; that case is logged and the click has no other effect.
				bgwAssociateAccount.RunWorkerAsync ();
			} catch (Exception ex) {
				utilityFn.errorLogging (ex);
			}
		}
		
		static string sqlEscape (string value)
		{
			// Doubles single quotes so a title can sit inside a quoted SQL literal, e.g. O'Brien
			// becomes O''Brien; null stays null.
			return value == null ? null : value.Replace ("'", "''");
		}
		
		void setCheckboxEnabledDisabled (TokenCl LiTc, NSButton chkbx)
		{
			try {
				// With no token for the service the box is disabled and its state is left
				// unchanged, so the save pass skips it.
				if (LiTc == null) {
					chkbx.Enabled = false;
				} else {
					chkbx.Enabled = true;
					string strQuery = "select count(lPathPhotoId) from lPathPhoto where fullPath = '" + sqlEscape (chkbx.Title) + "' AND pbmUserId = '" +staticGlobalConst.pbmUserObj.pbmLoginId + "' AND photoOrVideo = '1'";
					// Any matching row ticks the box, and a count of 0 unticks it; if the query
					// throws, the box stays enabled with its prior state.
					if (Convert.ToInt16 (pbmSqliteHelper.scalarQuery (strQuery)) == 0) {
						chkbx.State = NSCellStateValue.Off;
					} else {
						chkbx.State = NSCellStateValue.On;
					}
				}	
				
			} catch (Exception ex) {
				utilityFn.errorLogging (ex);
			}
			
		}
		void AddDeleteSourceAct (NSButton chkbx)
		{		
			try {
				// Checkbox state is read and acted on through the main thread because DoWork runs
				// on a worker thread.
				InvokeOnMainThread (delegate {
					// Disabled boxes are skipped, so services without a token get neither an
					// insert nor a delete.
					if (chkbx.Enabled) {					
						if (chkbx.State == NSCellStateValue.On) {
							utilityFn.addNewLpathPhoto(staticGlobalConst.pbmUserObj.pbmLoginId,chkbx.Title,chkbx.Title,false,"ACCOUNT",false
							,utilityFn.getDefaultActLoggedOrNot("FLICKR", chkbx),utilityFn.getDefaultActLoggedOrNot("PICASA", chkbx),utilityFn.getDefaultActLoggedOrNot("SMUGMUG", chkbx)
							,utilityFn.getDefaultActLoggedOrNot("SKYDRIVE", chkbx),utilityFn.getDefaultActLoggedOrNot("DROPBOX", chkbx),utilityFn.getDefaultActLoggedOrNot("BOX", chkbx)
							,utilityFn.getDefaultActLoggedOrNot("FACEBOOK", chkbx),utilityFn.getDefaultActLoggedOrNot("GOOGLEDRIVE", chkbx),true,true,utilityFn.getDefaultActLoggedOrNot("PHOTOBUCKET", chkbx));
							staticGlobalConst.pbmUserObj.insertIntoPbmMigrate(chkbx.Title, false, utilityFn.getDefaultUserName (chkbx.Title), utilityFn.getDefaultUserId (chkbx.Title));	
						} else {
							// Removes the rows that setCheckboxEnabledDisabled counts, so the box
							// loads unticked next time.
							string strQueryInsert = "delete FROM lPathPhoto WHERE pbmUserId = '" + staticGlobalConst.pbmUserObj.pbmLoginId + "' AND fullPath = '" + sqlEscape (chkbx.Title) + "' AND photoOrVideo = '1'";	
							pbmSqliteHelper.insertDeleteUpdateQuery (strQueryInsert);
						}
					}
				});
			} catch (Exception ex) {
				utilityFn.errorLogging (ex);
			}
		}
		void bgwAssociateAccount_DoWork (object sender, DoWorkEventArgs e)
		{
			try {
				AddDeleteSourceAct(nschkbxFlickr);
				AddDeleteSourceAct(nschkbxPicasa);
				AddDeleteSourceAct(nschkbxSmugmug);
				AddDeleteSourceAct(nschkbxFacebook);
				AddDeleteSourceAct(nschkbxFoursquare);
				AddDeleteSourceAct(nschkbxInstagram);
				AddDeleteSourceAct(nschkbxPhotobucket);
				// Runs only after all seven checkboxes have been handled.
				frmDravotia.loadMigrateTab (true);
				belsaRen.pbmActivity.insertActivity ("source account added");
				InvokeOnMainThread (delegate {
					Close();
				});
			} catch (Exception) {
				
			}
		}
    }
}
