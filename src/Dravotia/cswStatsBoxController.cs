/*
 * Shows Box storage figures for one account token. The TokenCl constructor stores the token and
 * wires a BackgroundWorker. AwakeFromNib either hides every figure and the busy view when there is
 * no token, or starts the worker. The worker queries the account through BoxManager off the main
 * thread, then posts label text and visibility changes back to the main thread. Any exception in
 * the worker is swallowed, leaving the view as it was.
 */
namespace DravoTia
{
	using System;
	using System.Linq;
	using MonoMac.Foundation;
	using MonoMac.AppKit;
	using BoxApi.V2.Model;
	using System.ComponentModel;




	[Register ("cswStatsBoxController")]
	public class cswStatsBoxController : NSViewController
	{
		#region Constructors
		/// <summary>
		/// Created only by the TokenCl constructor. The XIB constructors leave it and tc null, so
		/// AwakeFromNib takes the no-token branch for them.
		/// </summary>
		private BackgroundWorker bgwRetrieveStats;
		// Called when creating the view controller from a XIB file
		TokenCl tc;
		public cswStatsBoxController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created from unmanaged code
		[Export ("initWithCoder:")]
		public cswStatsBoxController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Call to load from the XIB/NIB file
		public cswStatsBoxController (TokenCl tcL) : base ("cswStatsBox", NSBundle.MainBundle)
		{
			Initialize ();
			tc = tcL;
			bgwRetrieveStats = new BackgroundWorker();
			bgwRetrieveStats.DoWork +=new DoWorkEventHandler(bgwRetrieveStats_DoWork);
		}
		#endregion

		[Outlet]
		NSTextField tmpnslblAvailable { get; set; }

		[Outlet]
		NSTextField tmpnslblMaxUpload { get; set; }

		[Outlet]
		NSTextField tmpnslblTotal { get; set; }

		[Outlet]
		NSTextField tmpnslblUsed { get; set; }

		[Outlet]
		NSView tmpnspbBusy { get; set; }

		//strongly typed view accessor
		new public cswStatsBox View
		{
			get
			{
				return (cswStatsBox)base.View;
			}
		}

		//Release outlet designer elements, as we are about to release the NSView
		void ReleaseDesignerOutlets()
		{
			if (tmpnslblAvailable != null) {
				tmpnslblAvailable.Dispose ();
				tmpnslblAvailable = null;
			}

			if (tmpnslblMaxUpload != null) {
				tmpnslblMaxUpload.Dispose ();
				tmpnslblMaxUpload = null;
			}

			if (tmpnslblTotal != null) {
				tmpnslblTotal.Dispose ();
				tmpnslblTotal = null;
			}

			if (tmpnslblUsed != null) {
				tmpnslblUsed.Dispose ();
				tmpnslblUsed = null;
			}

			if (tmpnspbBusy != null) {
				tmpnspbBusy.Dispose ();
				tmpnspbBusy = null;
			}
		}

		#region Initialization
		void Initialize ()
		{
		}
		#endregion

		private void bgwRetrieveStats_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				BoxApi.V2.BoxManager mgr = new BoxApi.V2.BoxManager(tc.auth_Token);
				User userDetails = mgr.Me();
				
				// Outlets are AppKit views, so they are touched only inside this main-thread
				// block; userDetails is captured from the worker thread.
				InvokeOnMainThread(delegate
				{
					// Available is SpaceAmount minus SpaceUsed, e.g. 10 GB total and 3 GB used
					// shows 7 GB.
					this.tmpnslblAvailable.StringValue = utilityFn.formatByteSize(userDetails.SpaceAmount - userDetails.SpaceUsed);
					this.tmpnslblTotal.StringValue = utilityFn.formatByteSize(userDetails.SpaceAmount);
					this.tmpnslblUsed.StringValue = utilityFn.formatByteSize(userDetails.SpaceUsed);
					this.tmpnslblMaxUpload.StringValue = utilityFn.formatByteSize(userDetails.MaxUploadSize);
					// The busy view is swapped for the figures only after all four labels hold
					// text.
					tmpnspbBusy.Hidden = true;
					tmpnslblTotal.Hidden = false;
					tmpnslblUsed.Hidden = false;
					tmpnslblMaxUpload.Hidden = false;
					tmpnslblAvailable.Hidden = false;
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
				tmpnspbBusy.Hidden = true;
				tmpnslblTotal.Hidden = true;
				tmpnslblUsed.Hidden = true;
				tmpnslblMaxUpload.Hidden = true;
				tmpnslblAvailable.Hidden = true;
				return;
			}
			else
			{
				// IsBusy guards against starting the worker twice, which BackgroundWorker rejects
				// with an exception.
				if (!bgwRetrieveStats.IsBusy)
				{
					bgwRetrieveStats.RunWorkerAsync();
				}
			}
		}
	}
}
