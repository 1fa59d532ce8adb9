/*
 * Holds the state of a MonoMac window controller that is registered with the Objective-C runtime
 * as MainWindowController. That state is made of Interface Builder outlets for the window's views,
 * buttons, labels and indicators, plus plain fields for background workers, threads, wait handles,
 * loggers and per-slot child controllers. Each of the three constructors runs Initialize first.
 * The constructor that takes a menu and status item also names the MainWindow nib as the window
 * source, keeps both objects and wires the test worker's two handlers. Most of the workers,
 * threads, events and dictionaries start null, so the class's other members must create them
 * before use.
 */
using System;
using Mono.Data.Sqlite;

using System.Collections;
using System.Collections.Generic;


using System.ComponentModel;
using System.Threading;


using System.Linq;
using System.Xml.XPath;
using System.Windows;

using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.ObjCRuntime;


using RestSharp;
using System.Windows.Forms;


using NLog;
using Timer = System.Threading.Timer;

namespace DravoTia
{
	#region MainWindowController
	[Register ("MainWindowController")]
	 
	public partial class MainWindowController : MonoMac.AppKit.NSWindowController
	{
		#region "Declare Variables"
		/// <summary>
		/// NLog loggers in static fields, so every instance of this controller shares the same two.
		/// They have no initializer, so they stay null until assigned.
		/// </summary>
		private static Logger Registerlogger;
		private static Logger SignInlogger;
		public CountryDataSource c;
		public CountryDataSource c2;
		public CountryDataSource1 c1;
		/// <summary>
		/// Kept as a string rather than a DateTime, so any date comparison or arithmetic on it
		/// needs parsing in whatever format the writer used.
		/// </summary>
		public String datetimeNow;
		#endregion

		/// <summary>
		/// Non-generic ArrayLists store items as object, so readers must cast each item, and a
		/// wrong type only fails at that cast. Each list is created empty along with the
		/// controller, so it is not null unless something reassigns it.
		/// </summary>
		public ArrayList arlistFoldersPhoto = new ArrayList();
		public ArrayList arlistFoldersVideo = new ArrayList();
		public ArrayList arlistMigrate = new ArrayList();
		/// <summary>
		/// Created under every constructor, but its DoWork and RunWorkerCompleted handlers are
		/// attached only by the constructor taking a menu and status item. On an instance built
		/// through the handle or coder constructors, starting it raises those events with no
		/// subscribers.
		/// </summary>
		BackgroundWorker bgwTest = new BackgroundWorker();

		const float SEPARATION = 2.0f;
		public string pbmHandle = string.Empty;

		#region "Private Var"
		/// <summary>
		/// Both lists start empty and accept duplicates and nulls. List&lt;T&gt; is not
		/// thread-safe, so background work that touches them while the main thread does needs its
		/// own locking.
		/// </summary>
		List<NSucAccountController> accusrcnt = new List<NSucAccountController>();
		List<NSUcPbmDedupeController> accusrcnt1 = new List<NSUcPbmDedupeController>();
		/// <summary>
		/// One field per named slot, each starting null, so code that uses a slot has to assign it
		/// or check it first.
		/// </summary>
		private NSucAccountController flickrTemp;
		private NSucAccountController picasaTemp;
		private NSucAccountController SmugmugTemp;
		private NSucAccountController SkydriveTemp;
		private NSucAccountController DropboxTemp;
		private NSucAccountController BoxTemp;
		private NSucAccountController PhotobucketTemp;
		private NSucAccountController FacebookTemp;
		private NSucAccountController GoogleDriveTemp;
		private NSucAccountController FoursquareTemp;
		private NSucAccountController InstagramTemp;
		/// <summary>
		/// Only four dedupe slots exist, against eleven account slots above. A name with an account
		/// field but no field here has no place to keep a dedupe controller.
		/// </summary>
		private NSUcPbmDedupeController flickrDedupe;
		private NSUcPbmDedupeController picasaDedupe;
		private NSUcPbmDedupeController smugmugDedupe;
		private NSUcPbmDedupeController facebookDedupe;
		private MonoMac.AppKit.NSView docView;
		MonoMac.Foundation.NSObject obj1;
		MonoMac.Foundation.NSObject obj2;
		MonoMac.Foundation.NSObject obj3;
		#endregion

		#region Constructors
		// Called when created from unmanaged code
		public MainWindowController (IntPtr handle) : base (handle)
		{
			// Runs the shared setup when the runtime wraps an existing native instance, which is
			// the path taken when the Objective-C side created the object.
			Initialize ();
		}
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public MainWindowController (NSCoder coder) : base (coder)
		{
			// Runs the same setup when the controller itself is decoded from an archive. The
			// Export attribute makes this constructor reachable from Objective-C as initWithCoder.
			Initialize ();
		}
		// Call to load from the XIB/NIB file
		public MainWindowController (NSMenu menu, NSStatusItem statusItm) : base ("MainWindow")
		{
			// The base call only names the MainWindow nib, and Cocoa loads that nib lazily when
			// the window is first requested, so outlets are still null here. Initialize also runs
			// before the menu and status item are stored, so during Initialize those two fields do
			// not yet hold the arguments.
			Initialize ();
			nsMenuTemp = menu;
			statusItmTemp = statusItm;
			// DoWork runs on a thread-pool thread, so its handler must not update AppKit views
			// directly. RunWorkerCompleted is raised on the synchronization context captured when
			// RunWorkerAsync is called, if there is one, and otherwise on a pool thread too.
			bgwTest.DoWork += new DoWorkEventHandler(HandleDoWork);
			bgwTest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(HandleRunWorkerCompleted);
		}
		#endregion

		/// <summary>
		/// Assigned only by the menu constructor, so these hold null for controllers created
		/// through the handle or coder constructors unless other code sets them.
		/// </summary>
		private MonoMac.AppKit.NSMenu nsMenuTemp;
		private MonoMac.AppKit.NSStatusItem statusItmTemp;
		/// <summary>
		/// Declared with no instances, so each worker is null until it is created and given
		/// handlers. Calling RunWorkerAsync again while a worker is still busy throws
		/// InvalidOperationException.
		/// </summary>
		public BackgroundWorker bgwMigrate;
		private BackgroundWorker bgwCheckUpdate;
		public BackgroundWorker bgwUploadVideo;
		public BackgroundWorker bgwUploadPhoto;
		public BackgroundWorker bgwDedupe;
		private BackgroundWorker bgwPbmStart;
		private BackgroundWorker bgwLogin;
		private BackgroundWorker bgwLoadPhotoTab;
		private BackgroundWorker bgwLoadMigrateTab;
		private BackgroundWorker bgwLoadVideoTab;
		public BackgroundWorker bgwLoadFlickr;
		public BackgroundWorker bgwLoadPicasa;
		public BackgroundWorker bgwLoadSmugmug;
		public BackgroundWorker bgwLoadSkydrive;
		public BackgroundWorker bgwLoadDropbox;
		public BackgroundWorker bgwLoadBox;
		public BackgroundWorker bgwLoadGoogleDrive;
		public BackgroundWorker bgwLoadFacebook;
		public BackgroundWorker bgwLoadFoursquare;
		public BackgroundWorker bgwLoadInstagram;
		private BackgroundWorker bgwLoadDedupeTab;
		private BackgroundWorker bgwShowFolderTree;
		public BackgroundWorker bgwLoadHttpUrls;
		public BackgroundWorker bgwLoadAccountTab;
		public BackgroundWorker bgwResetPwd;
		/// <summary>
		/// These start null. A Thread can be started only once, so running the work again needs a
		/// new Thread object stored here.
		/// </summary>
		public Thread photoUploadThread;
		public Thread videoUploadThread;
		public Thread migrateUploadThread;
		private bool minimized;
		/// <summary>
		/// Both maps start null. With these long keys, Add throws on a duplicate key while the
		/// indexer silently overwrites, and reading a missing key through the indexer throws
		/// KeyNotFoundException.
		/// </summary>
		private Dictionary<long, string> diUploadInterval;
		private Dictionary<long, string> diMaxUploadCount;
		private TempOneNSfolderUcController objFolder;
		/// <summary>
		/// Each AutoResetEvent releases exactly one waiting thread per Set and then returns to
		/// unsignaled. A Set made while no thread waits is kept until the next WaitOne. All three
		/// start null until created.
		/// </summary>
		public AutoResetEvent stopWaitHandlePhoto;
		public AutoResetEvent stopWaitHandleVideo;
		public AutoResetEvent stopWaitHandleMigrate;
        /// <summary>
        /// Outlet properties are filled by the nib loader when the window's nib loads. Before that,
        /// and for any outlet the nib does not connect, they are null.
        /// </summary>
        [Outlet]
        MonoMac.AppKit.NSBox accupdatebox { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton assoacbtn { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton assophoto { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton assovideo { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField backupPhoto { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField backupVideo { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox boxmigration { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox boxphoto { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox boxvideo { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField choosededupe { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField choosemigrate { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField choosephoto { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField choosevideo { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView csvpnlLogin { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView cswVideopanel { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView dedupecstm { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField dedupeGopremium { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField dedupeinvitetxt { get; set; }

        /// <summary>
        /// An NSMatrix groups button cells. In radio mode, selecting one cell deselects the others,
        /// and the choice is read through the selected cell or its tag.
        /// </summary>
        [Outlet]
        MonoMac.AppKit.NSMatrix deduperadio { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField discuss { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox errorbox { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView flpMigrate { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField interneterror { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton iphotobtn { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton iphotoVideo { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField lbarPbarDedupe { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField lblMycomputerSavePath { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox linephoto { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox linevideo { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField lnkForum { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField lnkdravotia { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField lnkteam { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField migrateGoPremium { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField migrateinvitetxt { get; set; }

        [Outlet]
        MonoMac.AppKit.NSScrollView migratescroll { get; set; }

        [Outlet]
        MonoMac.AppKit.NSPopover myaccpop { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox mybusybox { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView mynsvtemp2 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField needhelp { get; set; }

        /// <summary>
        /// Checkbox buttons report their state through State as an NSCellStateValue of On, Off or
        /// Mixed, not as a bool, so code must compare against those values.
        /// </summary>
        [Outlet]
        MonoMac.AppKit.NSButton nschkbxAllowDupulicate { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nschkbxBackupAgain { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nschkbxLoadOnStartup { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nschkbxRetryFailedUpload { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nschkbxUploadLimit { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nschkbxUploadWhenIdle { get; set; }

        /// <summary>
        /// NSComboBox accepts typed text as well as list picks, so its StringValue can hold text
        /// that is none of its items and must be parsed with that in mind.
        /// </summary>
        [Outlet]
        MonoMac.AppKit.NSComboBox nscmbxKbpsOrMbps { get; set; }

        [Outlet]
        MonoMac.AppKit.NSComboBox nscmbxMaxCount { get; set; }

        [Outlet]
        MonoMac.AppKit.NSComboBox nscmbxUploadInterval { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nsflowLayoutPanel5 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nsflpContainer_migrate { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nsflpContainer_photo { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nsflpContainer_video { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox nsflpMigrateHeader { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox nsflpPhotoHeader { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nsflpPhotoOuter { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nsflpSettings { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox nsflpVideoHeader { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nsflpWhiteSettings { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslbarPbarMigrate { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslbarPbarPhoto { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslbarPbarVideo { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblDedupeStatus1 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblDedupeStatusLine1 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblDedupeStatusLine2 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblMigrateStatus { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblMigrateStatus1 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblMigrateStatusLine1 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblMigrateStatusLine2 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblPhotoStatus { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblPhotoStatus1 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblPhotoStatusLine1 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblPhotoStatusLine2 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblTimeRemMigrate { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblTimeRemPhoto { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblTimeRemVideo { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblVideoStatus { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblVideoStatus1 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblVideoStatusLine1 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslblVideoStatusLine2 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nslnklblChangeMyComputerPath { get; set; }

        /// <summary>
        /// An NSLevelIndicator shows its value relative to its MinValue and MaxValue, so code that
        /// sets it must use the same scale as those bounds.
        /// </summary>
        [Outlet]
        MonoMac.AppKit.NSLevelIndicator nspbarMigrateFull { get; set; }

        [Outlet]
        MonoMac.AppKit.NSLevelIndicator nspbarMigrateSingle { get; set; }

        [Outlet]
        MonoMac.AppKit.NSLevelIndicator nspbarPhotoFull { get; set; }

        [Outlet]
        MonoMac.AppKit.NSLevelIndicator nspBarPhotoSingle { get; set; }

        [Outlet]
        MonoMac.AppKit.NSLevelIndicator nspbarVideoFull { get; set; }

        [Outlet]
        MonoMac.AppKit.NSLevelIndicator nspBarVideoSingle { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nspbDedupe { get; set; }

        /// <summary>
        /// NSImageView shows whatever image it is given. Whether it appears busy depends on the
        /// image and on the visibility the code sets.
        /// </summary>
        [Outlet]
        MonoMac.AppKit.NSImageView nspbLoginBusy { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nspbMigrate { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nspbPauseDedupe { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nspbPauseMigrate { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nspbPausePhoto { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nspbPauseVideo { get; set; }

        [Outlet]
        MonoMac.AppKit.NSImageView nspbRegisterBusy { get; set; }

        [Outlet]
        MonoMac.AppKit.NSImageView nspbResetBusy { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nspbUploadPhoto { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nspbUploadVideo { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox nsphotoacc { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView NSPhotoNew { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nspnlAccount { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nspnlInviteEarn { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox nspnlPbarDedupe { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox nspnlPbarMigrate { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox nspnlPbarPhoto { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox nspnlPbarVideo { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nspnlResetResult { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nspnlVideoOuter { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButtonCell nsrbDupeDelete { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButtonCell nsrbDupeMove { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nstxtbxEmail { get; set; }

        /// <summary>
        /// NSSecureTextField hides what is typed on screen, but its StringValue still returns the
        /// plain text to any code that reads it.
        /// </summary>
        [Outlet]
        MonoMac.AppKit.NSSecureTextField nstxtbxPwd { get; set; }

        [Outlet]
        MonoMac.AppKit.NSSecureTextField nstxtbxRegisterConfPwd { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nstxtbxRegisterEmail { get; set; }

        [Outlet]
        MonoMac.AppKit.NSSecureTextField nstxtbxRegisterPwd { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nstxtbxResetPwdEmail { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton nsUi_chkbxRemember { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField nsUi_lnklblReset { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nsvPnlContent { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView nsvpnlLoginRegister { get; set; }

        /// <summary>
        /// Written with its full namespace because there is no using directive for MonoMac.WebKit.
        /// This is the only member of that namespace here.
        /// </summary>
        [Outlet]
        MonoMac.WebKit.WebView nswbInvite { get; set; }

        [Outlet]
        MonoMac.AppKit.NSLevelIndicator pbarDedupeFull { get; set; }

        [Outlet]
        MonoMac.AppKit.NSImageView pbBusyPhotoCount { get; set; }

        [Outlet]
        MonoMac.AppKit.NSImageView pbBusyPhotoCount1 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSImageView pbBusyVideoCount { get; set; }

        [Outlet]
        MonoMac.AppKit.NSImageView pbBusyVideoCount1 { get; set; }

        [Outlet]
        MonoMac.AppKit.NSToolbar pbmtoolbar { get; set; }

        [Outlet]
        MonoMac.AppKit.NSButton photobtn { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField photoGoPremium { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField photoInvitetxt { get; set; }

        [Outlet]
        MonoMac.AppKit.NSScrollView photoscroll { get; set; }

        /// <summary>
        /// A toolbar item outlet refers to one item in the toolbar above. Changing its label, image
        /// or enabled state affects only that item.
        /// </summary>
        [Outlet]
        MonoMac.AppKit.NSToolbarItem phototoolbaritem { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField phototxt { get; set; }

        [Outlet]
        MonoMac.AppKit.NSScroller photoverticalscrollr { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox pnlDedupeLimitReached { get; set; }

        [Outlet]
        MonoMac.AppKit.NSView pnlDedupeView { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox pnlMigrateLimitReached { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox pnlPhotLimitReached { get; set; }

        [Outlet]
        MonoMac.AppKit.NSBox pnlVideoLimitReached { get; set; }

        [Outlet]
        MonoMac.AppKit.NSPopUpButton popupBtn { get; set; }

        [Outlet]
        MonoMac.AppKit.NSPopUpButtonCell popupBtnCell { get; set; }

        [Outlet]
        MonoMac.AppKit.NSMenu tempmenu { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField tweetus { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField txtbxiPhotoPath { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField upgaccountlink { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField videoGoPremium { get; set; }

        [Outlet]
        MonoMac.AppKit.NSTextField videoinvitetxt { get; set; }

        [Outlet]
        MonoMac.AppKit.NSScrollView videoscroll { get; set; }

        /// <summary>
        /// Like every outlet here, it stays null if the nib has no connection for it, so code
        /// touching it before the window loads must check first.
        /// </summary>
        [Outlet]
        MonoMac.AppKit.NSToolbarItem videotoolbaritem { get; set; }
	}
	#endregion
}
