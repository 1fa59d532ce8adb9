/*
 * Backs one row view that shows either a local folder or an online account, with checkboxes
 * choosing which services its media is uploaded to. The row is built from the pbmPath it shows and
 * the MainWindowController that owns the list. AwakeFromNib fills the labels, icon, button
 * visibility and checkbox states from that pbmPath. Checkbox clicks, the sub-folder prompt and the
 * remove button write their change to the SQLite tables lPathPhoto and lPathSubfolderPhoto through
 * pbmSqliteHelper. Each then asks the main controller to reload the photo, video or migrate tab.
 * lockControl and ublockControl let the owner freeze or release the checkboxes and the subfolder
 * and remove buttons together.
 */
namespace DravoTia
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	
	using NLog;

	using MonoMac.Foundation;
	using MonoMac.AppKit;
	using MonoMac.ObjCRuntime;
	using MonoMac.CoreGraphics;

	/// <summary>
	/// Registered under this name so the Objective-C runtime and the TempOneNSfolderUc XIB can bind
	/// the controller, its outlets and its actions.
	/// </summary>
	[Register ("TempOneNSfolderUcController")]
	public class TempOneNSfolderUcController : NSViewController
	{

		#region Variables

		/// <summary>
		/// The row's data: its kind (FileFolderAccount), fullPath, database id and the uploadIn
		/// flags. Only the third constructor sets it, yet AwakeFromNib and every handler
		/// dereference it.
		/// </summary>
		public pbmPath path;
		/// <summary>
		/// Owner that is told to reload and re-layout its tabs after this row changes the database.
		/// </summary>
		public MainWindowController pbmMain;

		#endregion

		#region Constructor

		#region Constructors

		// Called when created from unmanaged code
		public TempOneNSfolderUcController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public TempOneNSfolderUcController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Call to load from the XIB/NIB file
		public TempOneNSfolderUcController (pbmPath pathL , MainWindowController pbmMainL) : base ("TempOneNSfolderUc", NSBundle.MainBundle)
		{
			Initialize ();
			path = pathL;
			pbmMain = pbmMainL;
		}

		void Initialize ()
		{
		}

		#endregion

		/// <summary>
		/// Hides the base View with the XIB's concrete view type. The cast throws
		/// InvalidCastException if the XIB's root view is of another class.
		/// </summary>
		public new TempOneNSfolderUc View {
			get {
				return (TempOneNSfolderUc)base.View;
			}
		}

		#endregion

		#region Methods

		public void showSubfolderDialog()
		{
		}

		/// <summary>
		/// Disables the ten service checkboxes plus the subfolder and remove buttons; nspbStats and
		/// nspbUser are left as they are.
		/// </summary>
		public void lockControl()
		{
			nschkbxBox.Enabled = false;
			nschkbxDropbox.Enabled = false;
			nschkbxFacebook.Enabled = false;
			nschkbxFlickr.Enabled = false;
			nschkbxGoogleDrive.Enabled = false;
			nschkbxMycomputer.Enabled = false;
			nschkbxPhotobucket.Enabled = false;
			nschkbxPicasa.Enabled = false;
			nschkbxSkydrive.Enabled = false;
			nschkbxSmugmug.Enabled = false;
			nspbSubfolder.Enabled = false;
			pbRemoveFolderOutlet.Enabled = false;
		}

		/// <summary>
		/// Re-enables the same twelve controls without checking the account kind. This also turns
		/// back on My Computer on folder rows and the account's own service box, which AwakeFromNib
		/// disabled.
		/// </summary>
		public void ublockControl()
		{
			nschkbxBox.Enabled = true;
			nschkbxDropbox.Enabled = true;
			nschkbxFacebook.Enabled = true;
			nschkbxFlickr.Enabled = true;
			nschkbxGoogleDrive.Enabled = true;
			nschkbxMycomputer.Enabled = true;
			nschkbxPhotobucket.Enabled = true;
			nschkbxPicasa.Enabled = true;
			nschkbxSkydrive.Enabled = true;
			nschkbxSmugmug.Enabled = true;
			nspbSubfolder.Enabled = true;
			pbRemoveFolderOutlet.Enabled = true;
		}

		#region override Methods

		/// <summary>
		/// Configures the row once the XIB is loaded: tooltips first, then the My Computer box,
		/// then layout by kind, then checkbox states. Any exception is logged and stops the
		/// remaining steps.
		/// </summary>
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();

			NSAction toolTipsLocal = new NSAction(setToolTips);
			InvokeOnMainThread (toolTipsLocal);

			try
			{

				// My Computer is only offered on account rows. Any other kind forces it Off and
				// disabled, so a stored flag cannot leave it checked.
				if ( path.FileFolderAccount.ToUpper() != "ACCOUNT")
				{
					NSAction disableLocal = new NSAction (() =>
					{
						nschkbxMycomputer.State = NSCellStateValue.Off;
						nschkbxMycomputer.Enabled = false;
					});
					InvokeOnMainThread (disableLocal);

				}
				else
				{
					NSAction enableLocal = new NSAction (() =>
					{
						nschkbxMycomputer.Enabled = true;
					});
					InvokeOnMainThread (enableLocal);
				}

				// Account rows show the service name and, in parentheses, its default user. They
				// hide the subfolder button and show the stats and user buttons.
				if ( path.FileFolderAccount.ToUpper() == "ACCOUNT")
				{
					nslblActualName.Hidden = false;
					nslblFolderName.StringValue = path.fullPath;

					nspbSubfolder.Hidden = true;
					nspbStats.Hidden = false;
					nspbUser.Hidden = false;

					nslblActualName.StringValue = " (" + utilityFn.getDefaultUserName(path.fullPath.ToUpper()) + ")";

					nschkbxMycomputer.Enabled = true;

					// Picks the service logo by upper-cased name and disables the checkbox for
					// that same service where one exists. Foursquare and Instagram have no
					// checkbox, so they only get a logo; other names keep the XIB image.
					if (path.fullPath.ToUpper() == "FACEBOOK")
					{
						nspbFolder.Image = NSImage.ImageNamed("logoFacebook.png");
						nschkbxFacebook.Enabled = false;
					}
					else if ( path.fullPath.ToUpper() == "FOURSQUARE")
					{
						nspbFolder.Image = NSImage.ImageNamed("logoFoursquare.png");
					}
					else if (path.fullPath.ToUpper() == "INSTAGRAM")
					{
						nspbFolder.Image = NSImage.ImageNamed("logoInstagram.png");
					}
					else if (path.fullPath.ToUpper() == "FLICKR")
					{
						nspbFolder.Image = NSImage.ImageNamed("logoFlicker.png");
						nschkbxFlickr.Enabled = false;
					}
					else if (path.fullPath.ToUpper() == "PICASA")
					{
						nspbFolder.Image = NSImage.ImageNamed("picasa_icon.png");
						nschkbxPicasa.Enabled = false;
					}
					else if (path.fullPath.ToUpper() == "SMUGMUG")
					{
						nspbFolder.Image = NSImage.ImageNamed("smugmug_icon.png");
						nschkbxSmugmug.Enabled = false;
					}
					else if (path.fullPath.ToUpper() == "PHOTOBUCKET")
					{
						nspbFolder.Image = NSImage.ImageNamed("logoPhotobucket.png");
						nschkbxPhotobucket.Enabled = false;
					}

				}
				else if ( path.FileFolderAccount.ToUpper() == "FOLDER")
				{

					// The iPhotos Folder entry, matched case-insensitively, gets no sub-folder
					// button. Every other folder row shows it.
					if ( path.fullPath.ToUpper() == "iPhotos Folder".ToUpper())
					{
						nspbSubfolder.Hidden = true;
					}
					else
					{
						nspbSubfolder.Hidden = false;
					}

					var folder = new DirectoryInfo(path.fullPath);

					string folderN = folder.Name;

					nslblFolderName.StringValue = folderN;

					// The plus icon marks folders whose sub-folders are uploaded too. Otherwise
					// the image from the XIB stays.
					if (path.uploadSubfolders)
					{
						nspbFolder.Image = NSImage.ImageNamed("folder_blue_plus.png");
					}
					else
					{

					}

				}

				// Each checkbox state is copied from the matching uploadIn flag of path; My Computer
				// only on account rows (folder rows keep it Off and disabled, above).
				NSAction uploadLocal = new NSAction (() =>
				    {

						if (path.uploadInBox)
						{
							nschkbxBox.State = NSCellStateValue.On;
						}
						else
						{
							nschkbxBox.State = NSCellStateValue.Off;
						}

						if (path.uploadInDropbox)
						{
							nschkbxDropbox.State = NSCellStateValue.On;
						}
						else
						{
							nschkbxDropbox.State = NSCellStateValue.Off;
						}

						if (path.uploadInFacebook)
						{
							nschkbxFacebook.State = NSCellStateValue.On;
						}
						else
						{
							nschkbxFacebook.State = NSCellStateValue.Off;
						}

						if (path.uploadInFlickr)
						{
							nschkbxFlickr.State = NSCellStateValue.On;
						}
						else
						{
							nschkbxFlickr.State = NSCellStateValue.Off;
						}

						if (path.uploadInGoogleDrive)
						{
							nschkbxGoogleDrive.State = NSCellStateValue.On;
						}
						else
						{
							nschkbxGoogleDrive.State = NSCellStateValue.Off;
						}

						if (path.uploadInPhotobucket)
						{
							nschkbxPhotobucket.State = NSCellStateValue.On;
						}
						else
						{
							nschkbxPhotobucket.State = NSCellStateValue.Off;
						}

						if (path.uploadInPicasa)
						{
							nschkbxPicasa.State = NSCellStateValue.On;
						}
						else
						{
							nschkbxPicasa.State = NSCellStateValue.Off;
						}

						if (path.uploadInSkydrive)
						{
							nschkbxSkydrive.State = NSCellStateValue.On;
						}
						else
						{
							nschkbxSkydrive.State = NSCellStateValue.Off;
						}

						if (path.uploadInSmugmug)
						{
							nschkbxSmugmug.State = NSCellStateValue.On;
						}
						else
						{
							nschkbxSmugmug.State = NSCellStateValue.Off;
						}

						// My Computer is On only when the flag is set and the row is an account,
						// matching the enable rule above.
						if (path.uploadInMyComputer && path.FileFolderAccount.ToUpper() == "ACCOUNT")
						{
							nschkbxMycomputer.State = NSCellStateValue.On;
						}
						else
						{
							nschkbxMycomputer.State = NSCellStateValue.Off;
						}

				});
				InvokeOnMainThread (uploadLocal);

			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}

		#endregion

		/// <summary>
		/// Maps an upper-cased service name in fullPath to the media wording used for that service.
		/// Any name not listed, including folder paths, gives an empty string.
		/// </summary>
		private string getPhotoOrVideosText ()
		{
			switch (path.fullPath.ToUpper ())
			{
			case "FLICKR":
				return "photos";
			case "PICASA":
				return "photos and videos";
			case "SMUGMUG":
				return "photos and videos";
			case "SKYDRIVE":
				return "photos";
			case "DROPBOX":
				return "photos";
			case "BOX":
				return "photos";
			case "GOOGLEDRIVE":
				return "photos";
			case "FACEBOOK":
				return "photos";
			case "FOURSQUARE":
				return "photos";
			case "INSTAGRAM":
				return "photos and videos";
			case "PHOTOBUCKET":
				return "photos and videos";
			default:
				return string.Empty;
			}
		}

		#endregion

		/// <summary>
		/// All ten checkbox actions forward to chkbxFlickr_CheckedChanged, which works out the
		/// service from the sender's Title, not from which action fired. The handler already logs
		/// its own exceptions.
		/// </summary>
		[Action("nschkbxBoxAction:")]
		void nschkbxBoxAction (NSObject sender)
		{
			try
			{
				chkbxFlickr_CheckedChanged (sender);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
		}

		[Action("nschkbxDropboxAction:")]
		void nschkbxDropboxAction (NSObject sender)
		{
			chkbxFlickr_CheckedChanged (sender);
		}

		[Action("nschkbxFacebookAction:")]
		void nschkbxFacebookAction (NSObject sender)
		{
			chkbxFlickr_CheckedChanged (sender);
		}

		[Action("nschkbxFlickrAction:")]
		void nschkbxFlickrAction (NSObject sender)
		{
			chkbxFlickr_CheckedChanged (sender);
		}

		[Action("nschkbxGDriveAction:")]
		void nschkbxGDriveAction (NSObject sender)
		{
			chkbxFlickr_CheckedChanged (sender);
		}

		[Action("nschkbxPhotobucketAction:")]
		void nschkbxPhotobucketAction (NSObject sender)
		{
			chkbxFlickr_CheckedChanged (sender);
		}

		[Action("nschkbxPicasaAction:")]
		void nschkbxPicasaAction (NSObject sender)
		{
			chkbxFlickr_CheckedChanged (sender);
		}

		[Action("nschkbxSkydriveAction:")]
		void nschkbxSkydriveAction (NSObject sender)
		{
			chkbxFlickr_CheckedChanged (sender);
		}

		[Action("nschkbxSmugmugAction:")]
		void nschkbxSmugmugAction (NSObject sender)
		{
			chkbxFlickr_CheckedChanged (sender);
		}

		[Action("nschkbxMycomputerAction:")]
		void nschkbxMycomputerAction (NSObject sender)
		{
			chkbxFlickr_CheckedChanged (sender);
		}

		/// <summary>
		/// Remove button: shows a confirmation, then pbRemoveFolder_Click deletes the row's records
		/// and its view.
		/// </summary>
		[Action("nspbRemoveFolder:")]
		void nspbRemoveFolder (NSObject sender)
		{
			try
			{
				Console.WriteLine("remove folder clicked");
				pbRemoveFolder_Click(sender);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}

		}

		/// <summary>
		/// Asks whether sub-folders should be uploaded. Either answer first clears this path's
		/// lPathSubfolderPhoto rows and resets both flags to '0'. OK then sets both flags to '1'.
		/// </summary>
		[Action("nspbSubfolder_click:")]
		void nspbSubfolder_click (NSObject sender)
		{

			int windowReturn = -1;

			bool svalue = false;

			try
			{
				NSAlert alert = new NSAlert();
				alert.AddButton("OK");
				alert.AddButton("Cancel");
				alert.MessageText = "Would you like to add sub-folders too for the upload?";
				windowReturn = alert.RunModal();

				// NSAlert numbers buttons from 1000 in the order added: OK gives 1000, so 0 here,
				// and Cancel gives 1001, so 1. Any other return leaves svalue false and takes the
				// Cancel path.
				switch (windowReturn - 1000)
				{
				case 0:
					Console.WriteLine("YES");
					svalue = true;
					break;
				case 1:
					Console.WriteLine("No");
					svalue = false;
					break;
				default:
					break;
				}

				if (svalue)
				{
					string queryText = "delete from lPathSubfolderPhoto where lPathPhotoId = '" + this.path.lPathPhotoId + "'";

					queryText = queryText + " ;  UPDATE lPathPhoto set uploadSubFolders = '0', autoAddSubfolder ='0' WHERE lpathPhotoId = '" + this.path.lPathPhotoId + "'";

					pbmSqliteHelper.insertDeleteUpdateQuery(queryText);


					queryText = " UPDATE lPathPhoto set uploadSubFolders = '1', autoAddSubfolder = '1' WHERE lpathPhotoId = '" + this.path.lPathPhotoId + "'";

					pbmSqliteHelper.insertDeleteUpdateQuery(queryText);


					// Reloads whichever tab the row belongs to, chosen by photoOrVideo, so the
					// list reflects the new sub-folder setting.
					if (this.path.photoOrVideo)
					{
						this.pbmMain.loadPhotoTab(true);
					}
					else
					{
						this.pbmMain.loadVideoTab(true);
					}
				}
				else
				{
					string queryText = "delete from lPathSubfolderPhoto where lPathPhotoId = '" + this.path.lPathPhotoId + "'";

					queryText = queryText + " ;  UPDATE lPathPhoto set uploadSubFolders = '0', autoAddSubfolder ='0' WHERE lpathPhotoId = '" + this.path.lPathPhotoId + "'";

					pbmSqliteHelper.insertDeleteUpdateQuery(queryText);

					if (this.path.photoOrVideo)
					{
						this.pbmMain.loadPhotoTab(true);
					}
					else
					{
						this.pbmMain.loadVideoTab(true);
					}
				}
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
			Console.WriteLine("subfolder clicked");
		}

		#region Methods

		/// <summary>
		/// Shared handler for every service checkbox. The column name is built from the button
		/// Title, so Title must equal the column suffix; for example Title "Dropbox" updates
		/// uploadInDropbox. The value stored comes from utilityFn.convertCheckboxStateToInt.
		/// </summary>
		private void chkbxFlickr_CheckedChanged(NSObject sender1)
		{
			try
			{
				NSButton nschkbx = (NSButton)sender1;
				Console.WriteLine(nschkbx.Title + " clicked");

				// Login is checked with the upper-cased title. Only a logged-in service keeps the
				// user's new state; then the migrate tab is reloaded for accounts, or the photo or
				// video tab otherwise.
				if (utilityFn.getDefaultActLoggedOrNot(nschkbx.Title.ToUpper()))
				{
					string queryText = "update lPathPhoto SET uploadIn" + nschkbx.Title + " = '" + utilityFn.convertCheckboxStateToInt(nschkbx) + "' WHERE lpathPhotoId = " + this.path.lPathPhotoId;
					pbmSqliteHelper.insertDeleteUpdateQuery(queryText);

					// Exact, case-sensitive match on "ACCOUNT", unlike the upper-cased tests in
					// AwakeFromNib.
					if (this.path.FileFolderAccount == "ACCOUNT")
					{
						this.pbmMain.loadMigrateTab(false);
					}
					else
					{
						if (this.path.photoOrVideo)
						{
							this.pbmMain.loadPhotoTab(false);
						}
						else
						{
							this.pbmMain.loadVideoTab(false);
						}
					}
				}
				else
				{
					// Not logged in: the box is forced Off before the update, so the database
					// stores the Off state. Then the user is told to log in.
					nschkbx.Enabled = false;
					nschkbx.State = NSCellStateValue.Off;

					string queryText = "update lPathPhoto SET uploadIn" + nschkbx.Title + " = '" + utilityFn.convertCheckboxStateToInt(nschkbx) + "' WHERE lpathPhotoId = " + this.path.lPathPhotoId;
					pbmSqliteHelper.insertDeleteUpdateQuery(queryText);

					nschkbx.Enabled = true;

					NSAlert.WithMessage("You need to log in to <"+ nschkbx.Title + ">  before you can select it.",
					              "OK",
					              string.Empty,
					              string.Empty,
					              string.Empty).RunModal();
				}
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}

		}

		/// <summary>
		/// Asks to confirm removal, naming defaultFolder for folders or fullPath for accounts. On
		/// OK (1000) it deletes the row from lPathPhoto and its sub-folder rows from
		/// lPathSubfolderPhoto. It then reloads the matching tab, detaches this view and has the
		/// main controller lay out that tab again.
		/// </summary>
		private void pbRemoveFolder_Click(NSObject sender)
		{
			bool svalue = false;
			try
			{

				int windowReturn = -1;
				NSAlert alert = new NSAlert();

				alert.AddButton("OK");

				alert.AddButton("Cancel");

				if (path.FileFolderAccount != "ACCOUNT")
				{
					alert.MessageText = "Do you want to remove this folder <" + path.defaultFolder + "> ?";
					windowReturn = alert.RunModal();
				}
				else
				{
					alert.MessageText = "Do you want to remove this account <" + path.fullPath + "> ?";
					windowReturn = alert.RunModal();
				}

				// No default case: any return other than 1000 leaves svalue false, so nothing is
				// deleted.
				switch (windowReturn - 1000)
				{
				case 0:
					Console.WriteLine("YES");
					svalue = true;
					break;
				case 1:
					Console.WriteLine("No");
					svalue = false;
					break;

				}

				if (svalue)
				{
					string queryString = "delete FROM lPathPhoto WHERE lpathPhotoId = " + this.path.lPathPhotoId;
					queryString = queryString + " ; delete FROM lPathSubfolderPhoto WHERE lpathPhotoId = " + this.path.lPathPhotoId;
					pbmSqliteHelper.insertDeleteUpdateQuery(queryString);

					// The same exact "ACCOUNT" test as the checkbox handler decides between the
					// migrate tab and the photo or video tab.
					if (this.path.FileFolderAccount == "ACCOUNT")
					{
						this.pbmMain.loadMigrateTab(false);
						this.View.RemoveFromSuperview();
						float height = this.pbmMain.layoutMigrate();
					}
					else
					{
						if (this.path.photoOrVideo)
						{
							this.pbmMain.loadPhotoTab(false);
							this.View.RemoveFromSuperview();
							float height = this.pbmMain.layoutPhoto();
						}
						else
						{
							this.pbmMain.loadVideoTab(false);
							this.View.RemoveFromSuperview();
							float height = this.pbmMain.layoutVideo();
						}

					}
				}
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}

		#endregion

		#region Outlets

		[Outlet]
		NSButton nschkbxBox { get; set; }

		[Outlet]
		NSButton nschkbxDropbox { get; set; }

		[Outlet]
		NSButton nschkbxFacebook { get; set; }

		[Outlet]
		NSButton nschkbxFlickr { get; set; }

		[Outlet]
		NSButton nschkbxGoogleDrive { get; set; }

		[Outlet]
		NSButton nschkbxMycomputer { get; set; }

		[Outlet]
		NSButton nschkbxPhotobucket { get; set; }

		[Outlet]
		NSButton nschkbxPicasa { get; set; }

		[Outlet]
		NSButton nschkbxSkydrive { get; set; }

		[Outlet]
		NSButton nschkbxSmugmug { get; set; }

		[Outlet]
		NSTextField nslblActualName { get; set; }

		[Outlet]
		NSTextField nslblFolderName { get; set; }

		[Outlet]
		NSTextField nslblName { get; set; }

		[Outlet]
		NSImageView nspbFolder { get; set; }

		[Outlet]
		NSButton nspbStats { get; set; }

		[Outlet]
		NSButton nspbSubfolder { get; set; }

		[Outlet]
		NSButton nspbUser { get; set; }

		[Outlet]
		NSButton pbRemoveFolderOutlet { get; set; }

		/// <summary>
		/// Disposes each outlet that is still set and clears the reference. A second call finds
		/// every field null and does nothing.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (nschkbxBox != null) {
				nschkbxBox.Dispose ();
				nschkbxBox = null;
			}

			if (nschkbxDropbox != null) {
				nschkbxDropbox.Dispose ();
				nschkbxDropbox = null;
			}

			if (nschkbxFacebook != null) {
				nschkbxFacebook.Dispose ();
				nschkbxFacebook = null;
			}

			if (nschkbxFlickr != null) {
				nschkbxFlickr.Dispose ();
				nschkbxFlickr = null;
			}

			if (nschkbxGoogleDrive != null) {
				nschkbxGoogleDrive.Dispose ();
				nschkbxGoogleDrive = null;
			}

			if (nschkbxMycomputer != null) {
				nschkbxMycomputer.Dispose ();
				nschkbxMycomputer = null;
			}

			if (nschkbxPhotobucket != null) {
				nschkbxPhotobucket.Dispose ();
				nschkbxPhotobucket = null;
			}

			if (nschkbxPicasa != null) {
				nschkbxPicasa.Dispose ();
				nschkbxPicasa = null;
			}

			if (nschkbxSkydrive != null) {
				nschkbxSkydrive.Dispose ();
				nschkbxSkydrive = null;
			}

			if (nschkbxSmugmug != null) {
				nschkbxSmugmug.Dispose ();
				nschkbxSmugmug = null;
			}

			if (nslblActualName != null) {
				nslblActualName.Dispose ();
				nslblActualName = null;
			}

			if (nslblFolderName != null) {
				nslblFolderName.Dispose ();
				nslblFolderName = null;
			}

			if (nslblName != null) {
				nslblName.Dispose ();
				nslblName = null;
			}

			if (nspbFolder != null) {
				nspbFolder.Dispose ();
				nspbFolder = null;
			}

			if (nspbStats != null) {
				nspbStats.Dispose ();
				nspbStats = null;
			}

			if (nspbSubfolder != null) {
				nspbSubfolder.Dispose ();
				nspbSubfolder = null;
			}

			if (nspbUser != null) {
				nspbUser.Dispose ();
				nspbUser = null;
			}

			if (pbRemoveFolderOutlet != null) {
				pbRemoveFolderOutlet.Dispose ();
				pbRemoveFolderOutlet = null;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets the folder label tooltip to the full path, then the checkbox tooltips by kind.
		/// Account rows get the nine service tooltips; My Computer is left empty. Photo folder rows
		/// get the same nine and also set sub-folder button visibility. Any other row has all ten
		/// cleared. Exceptions are swallowed without logging.
		/// </summary>
		private void setToolTips()
		{
			try
			{
				nslblFolderName.ToolTip = path.fullPath;

				// Clearing all ten first means My Computer ends empty on account rows, while the
				// other nine are then overwritten.
				if (path.FileFolderAccount.ToUpper() == "ACCOUNT")
				{
					nschkbxBox.ToolTip = string.Empty;
					nschkbxDropbox.ToolTip = string.Empty;
					nschkbxFacebook.ToolTip = string.Empty;
					nschkbxFlickr.ToolTip = string.Empty;
					nschkbxGoogleDrive.ToolTip = string.Empty;
					nschkbxPhotobucket.ToolTip = string.Empty;
					nschkbxPicasa.ToolTip = string.Empty;
					nschkbxSkydrive.ToolTip = string.Empty;
					nschkbxSmugmug.ToolTip = string.Empty;
					nschkbxMycomputer.ToolTip = string.Empty;

					nschkbxBox.ToolTip = "Click this if you want upload or backup photos to Box";
					nschkbxDropbox.ToolTip = "Click this if you want upload or backup photos to Dropbox.";
					nschkbxFacebook.ToolTip = "Click this if you want upload or backup photos to Facebook.";
					nschkbxFlickr.ToolTip = "Click this if you want upload or backup photos to Flickr.";
					nschkbxGoogleDrive.ToolTip = "Click this if you want upload or backup photos to Google Drive.";
					nschkbxPhotobucket.ToolTip = "Click this if you want upload or backup photos to Photobucket.";
					nschkbxPicasa.ToolTip = "Click this if you want upload or backup photos to Picasa.";
					nschkbxSkydrive.ToolTip = "Click this if you want upload or backup photos to Skydrive.";
					nschkbxSmugmug.ToolTip = "Click this if you want upload or backup photos to Smugmug.";

				}
				else if ( path.photoOrVideo)
				{

					// Repeats the iPhotos Folder visibility rule from AwakeFromNib for photo rows.
					// The later layout step sets it again for folder rows.
					if ( path.fullPath.ToUpper() == "iPhotos Folder".ToUpper())
					{
						nspbSubfolder.Hidden = true;
					}
					else
					{
						nspbSubfolder.Hidden = false;
					}

					nschkbxBox.ToolTip = "Click this if you want upload or backup photos to Box.";
					nschkbxDropbox.ToolTip = "Click this if you want upload or backup photos to Dropbox.";
					nschkbxFacebook.ToolTip = "Click this if you want upload or backup photos to Facebook.";
					nschkbxFlickr.ToolTip = "Click this if you want upload or backup photos to Flickr.";
					nschkbxGoogleDrive.ToolTip = "Click this if you want upload or backup photos to Google Drive.";
					nschkbxPhotobucket.ToolTip = "Click this if you want upload or backup photos to Photobucket.";
					nschkbxPicasa.ToolTip = "Click this if you want upload or backup photos to Picasa.";
					nschkbxSkydrive.ToolTip = "Click this if you want upload or backup photos to Skydrive.";
					nschkbxSmugmug.ToolTip = "Click this if you want upload or backup photos to Smugmug.";

				}
				else
				{
					nschkbxBox.ToolTip = string.Empty;
					nschkbxDropbox.ToolTip = string.Empty;
					nschkbxFacebook.ToolTip = string.Empty;
					nschkbxFlickr.ToolTip = string.Empty;
					nschkbxGoogleDrive.ToolTip = string.Empty;
					nschkbxPhotobucket.ToolTip = string.Empty;
					nschkbxPicasa.ToolTip = string.Empty;
					nschkbxSkydrive.ToolTip = string.Empty;
					nschkbxSmugmug.ToolTip = string.Empty;
					nschkbxMycomputer.ToolTip = string.Empty;
				}
			}
			catch (Exception)
			{
			}
		}

		#endregion


	}
}
