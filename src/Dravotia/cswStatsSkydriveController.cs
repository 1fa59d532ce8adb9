/*
 * Shows SkyDrive quota figures by calling the Live REST quota endpoint directly. The TokenCl
 * constructor stores the token and wires a BackgroundWorker. AwakeFromNib starts the worker when a
 * token exists, and otherwise hides both the busy view and the figures panel. The worker reads the
 * JSON reply and parses quota and available as longs. It hands them to the main thread, where used
 * is derived as their difference. Failures are passed to utilityFn.errorLogging.
 */
namespace DravoTia
{
	using System;
	using System.Linq;


	using System.Net;
	using System.IO;

	using MonoMac.AppKit;
	using MonoMac.Foundation;


	using System.ComponentModel;



	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;




	[Register ("cswStatsSkydriveController")]
	public class cswStatsSkydriveController : MonoMac.AppKit.NSViewController
	{
		#region Constructors
		private BackgroundWorker bgwRetrieveStats;

		TokenCl tc;
		// Called when creating the view controller from a XIB file
		public cswStatsSkydriveController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created from unmanaged code
		[Export ("initWithCoder:")]
		public cswStatsSkydriveController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Call to load from the XIB/NIB file
		public cswStatsSkydriveController (TokenCl tcL) : base ("cswStatsSkydrive", NSBundle.MainBundle)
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
		NSTextField tmpnslblQuota { get; set; }

		[Outlet]
		NSTextField tmpnslblUsed { get; set; }

		[Outlet]
		NSView tmpnspbBusy { get; set; }

		//strongly typed view accessor
		new public cswStatsSkydrive View
		{
			get
			{
				return (cswStatsSkydrive)base.View;
			}
		}


		//Release outlet designer elements, as we are about to release the NSView
		void ReleaseDesignerOutlets()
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
				// The access token from tc travels as a query parameter on the quota request.
				HttpWebRequest webRequest = WebRequest.Create("https://apis.live.net/v5.0/me/skydrive/quota?access_token=" + tc.auth_Token) as HttpWebRequest;
				using (HttpWebResponse response = webRequest.GetResponse() as HttpWebResponse)
				{
					StreamReader responseStream = new StreamReader(response.GetResponseStream());
					string sresponse = responseStream.ReadToEnd();
					JObject json = JObject.Parse(sresponse);

					


					// The value is turned to text and any surrounding double quotes are trimmed,
					// so a JSON number and a quoted numeric string both parse. Anything else makes
					// long.Parse throw, which the catch logs.
					long quota = long.Parse(json["quota"].ToString().Trim(new char[] { '\"' }));
					long available = long.Parse(json["available"].ToString().Trim(new char[] { '\"' }));
					this.tmpnslblQuota.InvokeOnMainThread(() =>
					{
						tmpnslblQuota.StringValue = utilityFn.formatByteSize(quota);

						tmpnslblAvailable.StringValue = utilityFn.formatByteSize(available);

						// Used is derived, not read: quota 100 and available 40 show 60 bytes,
						// formatted.
						this.tmpnslblUsed.StringValue = utilityFn.formatByteSize(quota - available);

						tmpnspbBusy.Hidden = true;
						tmpnsflowLayoutPanel1.Hidden = false;

					});
				}
			}
			catch(Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}

		public override void AwakeFromNib()
		{
			// Without a token nothing is fetched and the whole area stays blank.
			if (this.tc == null)
			{
				tmpnsflowLayoutPanel1.Hidden = true;
				tmpnspbBusy.Hidden = true;
				return;
			}
			else
			{
				// IsBusy keeps a second fetch from starting while one is running.
				if (!bgwRetrieveStats.IsBusy)
				{
					bgwRetrieveStats.RunWorkerAsync();
				}
			}
		}
	}
}
