/*
 * Controller for the StatsFlickr view, which fetches upload statistics in the background and shows
 * them. Only the TokenCl constructor stores a token and creates the worker. AwakeFromNib uses
 * those to decide between hiding the panels and starting the worker. The worker sets the token on
 * the shared staticGlobalConst.myFlickr client and asks it for the upload status. It then hands
 * the formatted values to the main thread, which fills the labels, shows the panel and hides the
 * busy view.
 */
using System;

using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.ComponentModel;
using System.Security.Cryptography;
using FlickrNet;

namespace DravoTia
{
	[Register ("StatsFlickrController")]
	public class StatsFlickrController : MonoMac.AppKit.NSViewController
	{
		/// <summary>
		/// Stays null unless the TokenCl constructor ran; AwakeFromNib treats null as having no
		/// account to query.
		/// </summary>
		private TokenCl tc;
		/// <summary>
		/// Created only by the TokenCl constructor, so it is null after the handle or coder
		/// constructors.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bgwRetrieveStats;

		#region Constructors
		
		// Called when created from unmanaged code
		public StatsFlickrController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsFlickrController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		public StatsFlickrController (TokenCl tcL) : base("StatsFlickr",NSBundle.MainBundle)
		{

			Initialize ();
			tc = tcL;
			bgwRetrieveStats = new System.ComponentModel.BackgroundWorker();
			// DoWork runs on a thread-pool thread, so the handler must not touch views directly.
			bgwRetrieveStats.DoWork +=new DoWorkEventHandler(bgwRetrieveStats_DoWork);
		}

		// Call to load from the XIB/NIB file
		void Initialize ()
		{
		}
		
		//strongly typed view accessor
		public new StatsFlickr View {
			get {
				return (StatsFlickr)base.View; 
			}
		}

		#endregion

		#region Views methods

		public override void AwakeFromNib()
		{
			try
			{
				// Tested before the worker because the handle and coder constructors leave both
				// fields null; checking IsBusy first would throw on the null worker.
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
			catch (Exception)
			{
			}
		}

		private void bgwRetrieveStats_DoWork(object sender, DoWorkEventArgs e)
		{
			UserStatus us  = null;
			try
			{
				// The token is written to a shared static client, so any other code using myFlickr
				// afterward carries this token.
				staticGlobalConst.myFlickr.AuthToken = tc.auth_Token;
				us = staticGlobalConst.myFlickr.PeopleGetUploadStatus();
				// AppKit views must be changed on the main thread, so the label updates are
				// marshalled there.
				InvokeOnMainThread (delegate {
					nslblBandwidthRem.StringValue =  utilityFn.formatByteSize(us.BandwidthRemaining);
					nslblBandwidthUsed.StringValue = utilityFn.formatByteSize(us.BandwidthUsed);                  
					nslblMaxbandwidth.StringValue = utilityFn.formatByteSize(us.BandwidthMax);
					nslblMaxfilesize.StringValue = utilityFn.formatByteSize(us.FileSizeMax);
					// The bool flags are shown as the literal text "Yes" or "No".
					if (us.IsPro)
					{
						nslblProfAccount.StringValue = "Yes";
					}
					else
					{
						nslblProfAccount.StringValue = "No";
					}

					if (us.IsUnlimited)
					{
						nslblUnlimitedUpload.StringValue = "Yes";
					}
					else
					{
						nslblUnlimitedUpload.StringValue = "No";
					}
					// Shows the results and hides the busy view only after all labels are filled;
					// if the call fails, neither visibility changes.
					nsflowLayoutPanel1.Hidden = false;
					nspbBusy.Hidden = true;
				});
				
			}
			catch (Exception)
			{
			}
		}

		private void statFlickr_Paint(object sender)
		{
			try
			{
			}
			catch (Exception)
			{
			}
		}

		private void statFlickr_Load(object sender, EventArgs e)
		{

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

		#region Outlets

		[Outlet] MonoMac.AppKit.NSView nsflowLayoutPanel1 { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblBandwidthRem { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblBandwidthUsed { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblMaxbandwidth { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblMaxfilesize { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblProfAccount { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblUnlimitedUpload { get; set; }

		[Outlet] MonoMac.AppKit.NSView nspbBusy { get; set; }

		/// <summary>
		/// Disposes each outlet that is set and then clears it to null.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (nslblMaxbandwidth != null) {
				nslblMaxbandwidth.Dispose ();
				nslblMaxbandwidth = null;
			}

			if (nslblBandwidthRem != null) {
				nslblBandwidthRem.Dispose ();
				nslblBandwidthRem = null;
			}

			if (nslblBandwidthUsed != null) {
				nslblBandwidthUsed.Dispose ();
				nslblBandwidthUsed = null;
			}

			if (nslblMaxfilesize != null) {
				nslblMaxfilesize.Dispose ();
				nslblMaxfilesize = null;
			}

			if (nslblProfAccount != null) {
				nslblProfAccount.Dispose ();
				nslblProfAccount = null;
			}

			if (nslblUnlimitedUpload != null) {
				nslblUnlimitedUpload.Dispose ();
				nslblUnlimitedUpload = null;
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
	
		#endregion Views methods
	}
}
