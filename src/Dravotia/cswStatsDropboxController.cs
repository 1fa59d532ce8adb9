/*
 * Shows Dropbox quota figures for one stored token. The TokenCl constructor keeps the token and
 * wires a BackgroundWorker, which AwakeFromNib starts when a token exists. The worker builds an
 * OAuth token from tc and fetches account info through DropboxApi, using the app key and secret
 * from staticGlobalConst. It then posts the formatted figures to the main thread. Without a token
 * the panel is hidden and the busy view shown; exceptions in the worker are swallowed.
 */
namespace DravoTia
{
	using System;
	using System.Linq;
	using MonoMac.AppKit;
	using MonoMac.Foundation;
	using System.ComponentModel;





	[Register ("cswStatsDropboxController")]
	public class cswStatsDropboxController : NSViewController
	{
		#region Constructors
		private BackgroundWorker bgwRetrieveStats;
		TokenCl tc;
		// Called when creating the view controller from a XIB file
		public cswStatsDropboxController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created from unmanaged code
		[Export ("initWithCoder:")]
		public cswStatsDropboxController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Call to load from the XIB/NIB file
		public cswStatsDropboxController (TokenCl tcL) : base ("cswStatsDropbox", NSBundle.MainBundle)
		{
			Initialize ();
			tc = tcL;
			bgwRetrieveStats = new BackgroundWorker();
			bgwRetrieveStats.DoWork +=new DoWorkEventHandler(bgwRetrieveStats_DoWork);
		}
		#endregion

		[Outlet]
		NSView tmpnsflowLayoutPanel1 { get; set; }

		[Outlet]
		NSTextField tmpnslblAvailable { get; set; }

		[Outlet]
		NSTextField tmpnslblNormalUse { get; set; }

		[Outlet]
		NSTextField tmpnslblQuota { get; set; }

		[Outlet]
		NSTextField tmpnslblSharedUse { get; set; }

		[Outlet]
		NSView tmpnspbBusy { get; set; }

		//strongly typed view accessor
		new public cswStatsDropbox View
		{
			get
			{
				return (cswStatsDropbox)base.View;
			}
		}


		//Release Outlet designer elements, as we are about to release the NSView		
		void ReleaseDesignerOutlets()
		{
			if (tmpnsflowLayoutPanel1 != null) {
				tmpnsflowLayoutPanel1.Dispose ();
				tmpnsflowLayoutPanel1 = null;
			}
			if (tmpnslblQuota != null) {
				tmpnslblQuota.Dispose ();
				tmpnslblQuota = null;
			}

			if (tmpnslblNormalUse != null) {
				tmpnslblNormalUse.Dispose ();
				tmpnslblNormalUse = null;
			}

			if (tmpnslblSharedUse != null) {
				tmpnslblSharedUse.Dispose ();
				tmpnslblSharedUse = null;
			}

			if (tmpnslblAvailable != null) {
				tmpnslblAvailable.Dispose ();
				tmpnslblAvailable = null;
			}

			if (tmpnspbBusy != null) {
				tmpnspbBusy.Dispose ();
				tmpnspbBusy = null;
			}

		}
		#region Initialization
		// shared initialization code
		void Initialize ()
		{
		}
		#endregion

		private void bgwRetrieveStats_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// auth_Secret_ticket_refresh is passed as the token secret here.
				OAuthProtocol.OAuthToken at = new OAuthProtocol.OAuthToken(tc.auth_Token, tc.auth_Secret_ticket_refresh);
				ObreNex.DropboxApi dba = new ObreNex.DropboxApi(staticGlobalConst.dropbox_appkey, staticGlobalConst.dropbox_appsecret, at);
				ObreNex.Account acc = dba.GetAccountInfo();


				// Invoking through a label still runs the block on the main thread, where all
				// outlets are then updated.
				tmpnslblSharedUse.InvokeOnMainThread(() =>
				{
					this.tmpnslblSharedUse.StringValue = utilityFn.formatByteSize(acc.Quota.Shared);
					this.tmpnslblNormalUse.StringValue = utilityFn.formatByteSize(acc.Quota.Normal);
					this.tmpnslblQuota.StringValue = utilityFn.formatByteSize(acc.Quota.Total);
					// Available is what remains after both normal and shared use, e.g. total 2000,
					// normal 1200 and shared 300 give 500 bytes before formatting.
					this.tmpnslblAvailable.StringValue = utilityFn.formatByteSize(acc.Quota.Total - acc.Quota.Normal - acc.Quota.Shared);
					tmpnspbBusy.Hidden = true;
					tmpnsflowLayoutPanel1.Hidden = false;
				});


			}
			catch(Exception)
			{
				return;
			}
		}

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
			// With no token the figures panel is hidden but the busy view is left visible, and no
			// request is made.
			if (this.tc == null)
			{
				tmpnsflowLayoutPanel1.Hidden = true;
				tmpnspbBusy.Hidden = false;
				return;
			}
			else
			{
				// Only one fetch runs at a time; a second RunWorkerAsync on a busy worker would
				// throw.
				if (!bgwRetrieveStats.IsBusy)
				{
					bgwRetrieveStats.RunWorkerAsync();
				}
			}
		}
		private void statDropbox_Load(object sender, EventArgs e)
		{

		}
	}
}
