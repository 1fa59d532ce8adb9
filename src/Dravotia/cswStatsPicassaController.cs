/*
 * Shows Picasa storage figures for one account: space used, quota limit and remaining space. The
 * TokenCl constructor stores the token and wires up a BackgroundWorker, which AwakeFromNib starts
 * when a token is present. The worker queries the user's feed through the shared service in
 * staticGlobalConst and reads the quota extensions. It then hands formatted sizes to the labels on
 * the main thread. With no token, the busy indicator and the panel are hidden instead.
 */
using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using Google.GData.Client;
using Google.GData.Photos;
using System.Windows;
using System.ComponentModel;

namespace DravoTia
{
	[Register ("cswStatsPicassaController")]
	public class cswStatsPicassaController : NSViewController
	{
		/// <summary>
		/// Set only by the TokenCl constructor; tc.userId selects the feed to query.
		/// </summary>
		private TokenCl tc;
		
		/// <summary>
		/// Created only in the TokenCl constructor. The handle and coder constructors leave it
		/// null, but they also leave tc null, so AwakeFromNib never reaches it.
		/// </summary>
		BackgroundWorker bgwRetrieveStats;
		
		#region Constructors

		// Called when created from unmanaged code
		public cswStatsPicassaController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cswStatsPicassaController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		// Call to load from the XIB/NIB file
		public cswStatsPicassaController(TokenCl tcL) : base ("cswStatsPicassa", NSBundle.MainBundle)
		{
			Initialize ();
			this.tc = tcL;
			
			bgwRetrieveStats = new BackgroundWorker();
			bgwRetrieveStats.DoWork += new DoWorkEventHandler(bgwRetrieveStats_DoWork);
		}
		
		// Shared initialization code
		void Initialize ()
		{
		}
		
		#endregion
		//strongly typed view accessor
		public new cswStatsPicassa View {
			get {
				return (cswStatsPicassa)base.View;
			}
		}
		
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
			if (tc == null)
			{
				 tmpnspbBusy.Hidden = true;
				tmpnsflowLayoutPanel1.Hidden = true;
			}
			
			if (tc != null)
			{
				// RunWorkerAsync throws while the worker is running, so the worker is started only
				// when it is idle.
				if (!bgwRetrieveStats.IsBusy)
				{
					bgwRetrieveStats.RunWorkerAsync();
				}
			}		
		}
		
		
		void bgwRetrieveStats_DoWork (object sender, DoWorkEventArgs e)
		{			
			try
			{
				// Queries the user's feed through the shared service; quota used and limit come from
				// feed extensions.
				PicasaQuery pq = new PicasaQuery(PicasaQuery.CreatePicasaUri(tc.userId));
				// The cast assumes the shared service returns a PicasaFeed for a PicasaQuery. The
				// query runs synchronously on the worker thread.
				PicasaFeed pf = (PicasaFeed)staticGlobalConst.service.Query(pq);
	            // Both extensions are looked up by local name in the Google Photos namespace.
	            GPhotoQuotaLimit gQuo = (GPhotoQuotaLimit)pf.FindExtension("quotalimit", "http://schemas.google.com/photos/2007");
	            GPhotoQuotaCurrent gUsed = (GPhotoQuotaCurrent)pf.FindExtension("quotacurrent", "http://schemas.google.com/photos/2007");
				// The values are read here, inside the worker's try: if an extension is missing the
				// exception is swallowed and the busy indicator stays visible.
				double used = Convert.ToDouble(gUsed.Value);
				double quota = Convert.ToDouble(gQuo.Value);
	            // The labels are changed only inside this main-thread block, because AppKit views
	            // must not be touched from the worker thread.
	            InvokeOnMainThread(delegate ()
				{
					tmpnslblUsed.StringValue = utilityFn.formatByteSize (used);
					tmpnslblQuota.StringValue = utilityFn.formatByteSize (quota);
					// Remaining space is limit minus used; for example, 1,073,741,824 limit and
					// 268,435,456 used gives 805,306,368 before formatting.
					tmpnslblAvailable.StringValue = utilityFn.formatByteSize (quota - used);
					
					tmpnspbBusy.Hidden = true;
					tmpnsflowLayoutPanel1.Hidden = false;					
				});
			}
			catch (Exception)
			{ 
			}
			
		}
		 private void pictureBox7_Click(object sender, EventArgs e)
		{
		}
		
		private void MouseLeaveNoHand(object sender, EventArgs e)
		{
			try
			{
			}
			catch (Exception)
			{
				
			}
		}
		
		public void MouseHoverHand(object sender, EventArgs e)
		{
			try
			{
			}
			catch (Exception)
			{
				
			}
		}
		
		private void statPicasa_Paint(object sender)
        {
            try
            {
            }
            catch (Exception)
            {

            }
        }
		
		#region Reference to outlet injection objects
		
		[Outlet]
		MonoMac.AppKit.NSView tmpnsflowLayoutPanel1 { get; set; }

		[Outlet]
		MonoMac.AppKit.NSTextField tmpnslblAvailable { get; set; }

		[Outlet]
		MonoMac.AppKit.NSTextField tmpnslblQuota { get; set; }

		[Outlet]
		MonoMac.AppKit.NSTextField tmpnslblUsed { get; set; }

		[Outlet]
		MonoMac.AppKit.NSView tmpnspbBusy { get; set; }
		
		#endregion
        #region Disposing all the Outlets
        /// <summary>
        /// Null checks let this run when some outlets were never connected; each disposed outlet is
        /// nulled.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
			if (tmpnsflowLayoutPanel1 != null) {
				tmpnsflowLayoutPanel1.Dispose ();
				tmpnsflowLayoutPanel1 = null;
			}

			if (tmpnspbBusy != null) {
				tmpnspbBusy.Dispose ();
				tmpnspbBusy = null;
			}

			if (tmpnslblAvailable != null) {
				tmpnslblAvailable.Dispose ();
				tmpnslblAvailable = null;
			}

			if (tmpnslblUsed != null) {
				tmpnslblUsed.Dispose ();
				tmpnslblUsed = null;
			}

			if (tmpnslblQuota != null) {
				tmpnslblQuota.Dispose ();
				tmpnslblQuota = null;
			}
      	}
		#endregion
	}
}
