/*
 * Shows Photobucket storage figures. When a token was given, AwakeFromNib starts a
 * BackgroundWorker that asks the shared staticGlobalConst._photobucket client for the current
 * user; tc only decides whether the fetch runs. Megabyte counts are converted to bytes and
 * formatted on the main thread, and then the busy view is swapped for the figures panel. Without a
 * token both are hidden; worker exceptions are swallowed.
 */
namespace DravoTia
{
	using System;
	using MonoMac.Foundation;
	using MonoMac.AppKit;
	using System.ComponentModel;




	[Register ("cswStatsPhotobucketController")]
	public class cswStatsPhotobucketController : NSViewController
	{
		#region Constructors
		private BackgroundWorker bgwRetrieveStats;
		TokenCl tc;
		// Called when creating the view controller from a XIB file
		public cswStatsPhotobucketController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created from unmanaged code
		[Export ("initWithCoder:")]
		public cswStatsPhotobucketController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Call to load from the XIB/NIB file
		public cswStatsPhotobucketController (TokenCl tcL) : base ("cswStatsPhotobucket", NSBundle.MainBundle)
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
		NSView tmpnspbBusy { get; set; }

		//strongly typed view accessor
		new public cswStatsPhotobucket View
		{
			get
			{
				return (cswStatsPhotobucket)base.View;
			}
		}

		//Release outlet designer elements, as we are about to release the NSView

		void ReleaseDesignerOutlets()
		{
			if (tmpnsflowLayoutPanel1 != null) {
				tmpnsflowLayoutPanel1.Dispose ();
				tmpnsflowLayoutPanel1 = null;
			}

			if (tmpnslblAvailable != null) {
				tmpnslblAvailable.Dispose ();
				tmpnslblAvailable = null;
			}

			if (tmpnslblNormalUse != null) {
				tmpnslblNormalUse.Dispose ();
				tmpnslblNormalUse = null;
			}

			if (tmpnslblQuota != null) {
				tmpnslblQuota.Dispose ();
				tmpnslblQuota = null;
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
				// The request goes through the shared client, not through tc.
				PhotobucketNet.User usr = staticGlobalConst._photobucket.GetCurrentUser();

				InvokeOnMainThread(delegate
				{
					// Each megabyte value is multiplied by 1024*1024 before formatting, e.g. 5 MB
					// becomes 5,242,880 bytes.
					this.tmpnslblNormalUse.StringValue = utilityFn.formatByteSize(usr.MegabytesUsed*1024*1024);
					this.tmpnslblQuota.StringValue = utilityFn.formatByteSize(usr.MegabytesAllowed*1024*1024);
					// Available is allowed minus used, both in bytes, e.g. 100 MB allowed and 40
					// MB used gives 60 MB.
					this.tmpnslblAvailable.StringValue = utilityFn.formatByteSize((usr.MegabytesAllowed*1024*1024) - (usr.MegabytesUsed*1024*1024));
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
			if (this.tc == null)
			{
				// Without a token neither the busy view nor the figures are shown, leaving the
				// area blank.
				tmpnsflowLayoutPanel1.Hidden = true;
				tmpnspbBusy.Hidden = true;
				return;
			}
			else
			{
				// Guards against a second RunWorkerAsync while a fetch is in progress.
				if (!bgwRetrieveStats.IsBusy)
				{
					bgwRetrieveStats.RunWorkerAsync();
				}
			}
		}
	}
}
