/*
 * Controller for the StatsGoogleDrive view, which shows storage usage read from the Drive v2
 * "about" resource. The TokenCl constructor keeps the token and wires a BackgroundWorker.
 * AwakeFromNib either hides the panels when there is no token or starts that worker. The worker
 * downloads and parses the JSON and computes three formatted sizes off the main thread. It then
 * applies them to the labels on the main thread and swaps the busy view for the panel.
 */
using System;

using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.ComponentModel;
using System.Security.Cryptography;

namespace DravoTia
{
	[Register ("StatsGoogleDriveController")]
	public class StatsGoogleDriveController : MonoMac.AppKit.NSViewController
	{
		/// <summary>
		/// Null after the handle or coder constructors, and AwakeFromNib then takes the
		/// hidden-panels branch.
		/// </summary>
		private TokenCl tc;
		private System.ComponentModel.BackgroundWorker bgwRetrieveStats;

		#region Constructors
		
		// Called when created from unmanaged code
		public StatsGoogleDriveController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsGoogleDriveController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		public StatsGoogleDriveController (TokenCl tcL) : base("StatsGoogleDrive",NSBundle.MainBundle)
		{

			Initialize ();
			tc = tcL;
			// Created here only, so the worker exists exactly when tc was set by this constructor.
			bgwRetrieveStats = new System.ComponentModel.BackgroundWorker();

			bgwRetrieveStats.DoWork +=new DoWorkEventHandler(bgwRetrieveStats_DoWork);

		}

		// Call to load from the XIB/NIB file
		void Initialize ()
		{
		
		}
		
		//strongly typed view accessor
		public new StatsGoogleDrive View {
			get {
				return (StatsGoogleDrive)base.View; 
			}
		}

		#endregion

		#region Outlets

		[Outlet] MonoMac.AppKit.NSView nsflowLayoutPanel1 { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblAvailable { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblNormalUse { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblQuota { get; set; }

		[Outlet] MonoMac.AppKit.NSView nspbBusy { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (nslblQuota != null) {
				nslblQuota.Dispose ();
				nslblQuota = null;
			}

			if (nslblNormalUse != null) {
				nslblNormalUse.Dispose ();
				nslblNormalUse = null;
			}

			if (nslblAvailable != null) {
				nslblAvailable.Dispose ();
				nslblAvailable = null;
			}

			if (nsflowLayoutPanel1 != null) {
				nsflowLayoutPanel1.Dispose ();
				nsflowLayoutPanel1 = null;
			}

			if (nspbBusy != null) {
				nspbBusy.Dispose ();
				nspbBusy = null;
			}
		}

		#endregion
		#region Views methods

		public override void AwakeFromNib()
		{
			// The base runs first, then the token check.
			base.AwakeFromNib();

			// Checked before IsBusy, since with no token the worker field is also null.
			if (tc == null)
			{
				nsflowLayoutPanel1.Hidden = true;
				nspbBusy.Hidden = true;
			}
			else if (!bgwRetrieveStats.IsBusy)
			{
				bgwRetrieveStats.RunWorkerAsync();
			}
		}

		private void bgwRetrieveStats_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// The access token travels as the access_token query parameter of the GET request.
				var req = new Uri("https://www.googleapis.com/drive/v2/about?access_token="+ tc.auth_Token);
                var request = System.Net.WebRequest.Create(req);
                // GetResponse throws WebException for error statuses such as an expired token; the
                // catch below swallows it and the view stays in its loading state.
                var response = (System.Net.HttpWebResponse)request.GetResponse();
                System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());
                string retSTR = sr.ReadToEnd();

                sr.Close();

                // The JSON is parsed and its values converted off the main thread; only the
                // formatted strings are set inside the UI block.
                Newtonsoft.Json.Linq.JObject joResponse = Newtonsoft.Json.Linq.JObject.Parse(retSTR);

				// A missing key yields null, and the cast or conversion then throws inside the
				// worker's try.
				string usedStr = utilityFn.formatByteSize(Convert.ToDouble(((Newtonsoft.Json.Linq.JValue)joResponse["quotaBytesUsed"]).ToString()));
				string quotaStr = utilityFn.formatByteSize(Convert.ToDouble(((Newtonsoft.Json.Linq.JValue)joResponse["quotaBytesTotal"]).ToString()));
				// Available space is total minus used, for example 16106127360 − 5368709120 =
				// 10737418240 bytes, before formatting.
				string availStr = utilityFn.formatByteSize(Convert.ToDouble(((Newtonsoft.Json.Linq.JValue)joResponse["quotaBytesTotal"]).ToString())-Convert.ToDouble(((Newtonsoft.Json.Linq.JValue)joResponse["quotaBytesUsed"]).ToString()));

				// Marshals to the main thread, since AppKit views may only be changed there; busy
				// is hidden and the panel shown together.
				InvokeOnMainThread (delegate {
					nslblNormalUse.StringValue = usedStr;
					nslblQuota.StringValue = quotaStr;
					nslblAvailable.StringValue = availStr;
					nspbBusy.Hidden = true;
					nsflowLayoutPanel1.Hidden = false;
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
		#endregion Views methods
	}
}
