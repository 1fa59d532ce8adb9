/*
 * Shows Google Drive storage figures for one account token: used space, total quota and remaining
 * space. When built with a TokenCl, the controller prepares a BackgroundWorker, and AwakeFromNib
 * starts it. The worker calls the Drive v2 about endpoint, parses the JSON, and posts formatted
 * strings to the labels on the main thread. Without a token, the figures panel and busy indicator
 * are both hidden and no request is made.
 */
using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.Net;
using System.IO;
using Newtonsoft.Json.Linq;
using System.ComponentModel;

namespace DravoTia
{
	[Register ("cswStatsGoogleDriveController")]
	public class cswStatsGoogleDriveController : NSViewController
	{
		/// <summary>
		/// Only the TokenCl constructor sets tc and creates the worker. The other constructors
		/// leave both null, and AwakeFromNib treats a null tc as having no account, so it never
		/// touches the worker.
		/// </summary>
		private TokenCl tc;
		
		#region Constructors
		
		BackgroundWorker bgwRetrieveStats;
		
		// Called when created from unmanaged code
		public cswStatsGoogleDriveController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cswStatsGoogleDriveController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		// Call to load from the XIB/NIB file
    	public cswStatsGoogleDriveController(TokenCl tcL) : base ("cswStatsGoogleDrive", NSBundle.MainBundle)
		{
			Initialize ();
			// tc is assigned after the base constructor runs. The view is loaded later, on first
			// access to View, so AwakeFromNib already sees the token.
			tc = tcL;
			
			bgwRetrieveStats = new BackgroundWorker();
			bgwRetrieveStats.DoWork += new DoWorkEventHandler(bgwRetrieveStats_DoWork);
		}
		
		// Shared initialization code
		void Initialize ()
		{
		}
		
		#endregion
		//strongly typed view accessor
		public new cswStatsGoogleDrive View {
			get {
				return (cswStatsGoogleDrive)base.View;
			}
		}
		
		
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
			if (tc == null)
			{
				tmpnsflowLayoutPanel1.Hidden = true;
				tmpnspbBusy.Hidden = true;
			}
			
			if (tc != null)
			{
				// RunWorkerAsync throws while the worker is still running, so the worker is
				// started only when it is idle.
				if (!bgwRetrieveStats.IsBusy)
				{
					bgwRetrieveStats.RunWorkerAsync();
				}
			}
		}
		
		void bgwRetrieveStats_DoWork (object sender, DoWorkEventArgs e)
		{
			// Any failure, such as a network error, an HTTP error status or a missing JSON field,
			// is swallowed below. The busy indicator then stays visible and the figures panel
			// keeps its nib state.
			try
			{
				// The access token is sent in the query string. The JSON reply must contain
				// quotaBytesTotal and quotaBytesUsed.
				Uri address = new Uri("https://www.googleapis.com/drive/v2/about?access_token=" + tc.auth_Token);
                WebRequest req = WebRequest.Create(address);
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string responseFromServer = reader.ReadToEnd();
                reader.Close();
                JObject query1 = JObject.Parse(responseFromServer);

                // The values are converted here, inside the worker's try; labels may only be
                // changed on the main thread, hence the marshal back from the worker.
                string usedStr = utilityFn.formatByteSize(Convert.ToDouble(query1["quotaBytesUsed"].ToString()));
                string quotaStr = utilityFn.formatByteSize(Convert.ToDouble(query1["quotaBytesTotal"].ToString()));
                // Available space is total minus used; for example, 15,000,000,000 total and
                // 4,000,000,000 used gives 11,000,000,000 before formatting.
                string availStr = utilityFn.formatByteSize(Convert.ToDouble(query1["quotaBytesTotal"].ToString()) - Convert.ToDouble(query1["quotaBytesUsed"].ToString()));
                InvokeOnMainThread(delegate ()
				{
					tmpnslblNormalUse.StringValue = usedStr;
					tmpnslblQuota.StringValue = quotaStr;
					tmpnslblAvailable.StringValue = availStr;
					tmpnspbBusy.Hidden = true;
					tmpnsflowLayoutPanel1.Hidden = false;														
				});
			}
			catch (Exception)
			{ 
			}
		}
		
		private void statDropbox_Paint(object sender)
        {
            try
            {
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
		#region Reference to outlet injection objects
		[Outlet]
		MonoMac.AppKit.NSView tmpnsflowLayoutPanel1 { get; set; }

		[Outlet]
		MonoMac.AppKit.NSTextField tmpnslblAvailable { get; set; }

		[Outlet]
		MonoMac.AppKit.NSTextField tmpnslblNormalUse { get; set; }

		[Outlet]
		MonoMac.AppKit.NSTextField tmpnslblQuota { get; set; }

		[Outlet]
		MonoMac.AppKit.NSView tmpnspbBusy { get; set; }
		#endregion

		#region Disposing all the Outlets
        /// <summary>
        /// Disposes each connected outlet and nulls it, so later calls skip it.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
			if (tmpnsflowLayoutPanel1 != null)
			{
				tmpnsflowLayoutPanel1.Dispose ();
				tmpnsflowLayoutPanel1 = null;
			}

			if (tmpnspbBusy != null)
			{
				tmpnspbBusy.Dispose ();
				tmpnspbBusy = null;
			}

			if (tmpnslblQuota != null)
			{
				tmpnslblQuota.Dispose ();
				tmpnslblQuota = null;
			}

			if (tmpnslblNormalUse != null)
			{
				tmpnslblNormalUse.Dispose ();
				tmpnslblNormalUse = null;
			}

			if (tmpnslblAvailable != null)
			{
				tmpnslblAvailable.Dispose ();
				tmpnslblAvailable = null;
			}
      	}
		#endregion
	}
}
