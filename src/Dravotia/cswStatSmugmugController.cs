namespace DravoTia
{
	using System;
	using System.Linq;

	using MonoMac.Foundation;
	using MonoMac.AppKit;
	using System.ComponentModel;





	/// <summary>
	/// SmugMug stats controller; its worker runs but fetches nothing.
	/// </summary>
	[Register ("cswStatSmugmugController")]
	public class cswStatSmugmugController : NSViewController
	{

		#region Constructors
		private BackgroundWorker bgwRetrieveStats;
		TokenCl tc;
		// Called when creating the view controller from a XIB file
		public cswStatSmugmugController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created from unmanaged code
		[Export ("initWithCoder:")]
		public cswStatSmugmugController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Call to load from the XIB/NIB file
		public cswStatSmugmugController (TokenCl tcL) : base ("cswStatSmugmug", NSBundle.MainBundle)
		{
			Initialize ();
			tc = tcL;
			bgwRetrieveStats = new BackgroundWorker();
			bgwRetrieveStats.DoWork +=new DoWorkEventHandler(bgwRetrieveStats_DoWork);
		}
		#endregion

		[Outlet]
		NSTextField tempnslabel4 { get; set; }

		//strongly typed view accessor
		new public cswStatSmugmug View
		{
			get
			{
				return (cswStatSmugmug)base.View;
			}
		}

		//Release outlet designer elements, as we are about to release the NSView
		void ReleaseDesignerOutlets()
		{
			if (tempnslabel4 != null) {
				tempnslabel4.Dispose ();
				tempnslabel4 = null;
			}

		
		}

		#region Initialization
		// shared initialization code
		void Initialize ()
		{
		}
		#endregion
		/// <summary>
		/// The try block is empty, so the worker ends at once without touching the view.
		/// </summary>
		private void bgwRetrieveStats_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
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
				return;
			}
			else
			{
				// Guards against starting the worker twice, which would throw.
				if (!bgwRetrieveStats.IsBusy)
				{
					bgwRetrieveStats.RunWorkerAsync();
				}
			}
		}

		private void pictureBox7_Click(object sender, EventArgs e)
		{

		}
	}
}
