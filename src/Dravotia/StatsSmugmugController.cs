/*
 * Controller for the StatsSmugmug view. Only the TokenCl constructor stores a token and builds a
 * BackgroundWorker. AwakeFromNib branches on that token: with none, it reveals one label and hides
 * the container; with one, it starts the worker unless the worker is already running. Outlets bind
 * the container view and that label. View returns the root view cast to StatsSmugmug.
 */
using System;

using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.ComponentModel;
using System.Security.Cryptography;

namespace DravoTia
{
	[Register ("StatsSmugmugController")]
	public class StatsSmugmugController : MonoMac.AppKit.NSViewController
	{
		/// <summary>
		/// Null unless the TokenCl constructor ran, and AwakeFromNib reads null as having no
		/// account.
		/// </summary>
		private TokenCl tc;
		private System.ComponentModel.BackgroundWorker bgwRetrieveStats;
		#region Constructors
		
		// Called when created from unmanaged code
		public StatsSmugmugController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsSmugmugController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// Names the StatsSmugmug nib in the main bundle and wires DoWork to the worker created
		/// here.
		/// </summary>
		public StatsSmugmugController (TokenCl tcL) : base("StatsSmugmug",NSBundle.MainBundle)
		{

			Initialize ();
			tc = tcL;
			bgwRetrieveStats = new System.ComponentModel.BackgroundWorker();
			bgwRetrieveStats.DoWork +=new DoWorkEventHandler(bgwRetrieveStats_DoWork);

		}

		// Call to load from the XIB/NIB file
		void Initialize ()
		{
		
		}
		
		//strongly typed view accessor
		public new StatsSmugmug View {
			get {
				return (StatsSmugmug)base.View; 
			}
		}

		#endregion

		#region Views methods

		private void bgwRetrieveStats_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{

			}
			catch (Exception)
			{
			}
		}

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();

			// This check must come before IsBusy, because the handle and coder constructors leave
			// the worker null as well.
			if (tc == null)
			{
				nslabel4.Hidden = false;
				nsflowLayoutPanel1.Hidden = true;
			}
			else if (!bgwRetrieveStats.IsBusy)
			{
				bgwRetrieveStats.RunWorkerAsync();
			}

		}

		private void pictureBox7_Click(object sender, EventArgs e)
		{
			
		}
		#region Outlets

		[Outlet] MonoMac.AppKit.NSView nsflowLayoutPanel1 { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslabel4 { get; set; }

		/// <summary>
		/// Disposes each outlet that is set and then nulls it.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (nsflowLayoutPanel1 != null) {
				nsflowLayoutPanel1.Dispose ();
				nsflowLayoutPanel1 = null;
			}

			if (nslabel4 != null) {
				nslabel4.Dispose ();
				nslabel4 = null;
			}
		}

		#endregion
		#endregion Views methods
	}
}
