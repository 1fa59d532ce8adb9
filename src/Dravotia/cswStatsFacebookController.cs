namespace DravoTia
{
	using System;
	using System.Linq;
	using MonoMac.AppKit;
	using MonoMac.Foundation;





	/// <summary>
	/// Facebook stats controller; it holds the token but starts no background fetch.
	/// </summary>
	[Register ("cswStatsFacebookController")]
	public class cswStatsFacebookController : NSViewController
	{
		#region Constructors
		TokenCl tc;
		// Called when creating the view controller from a XIB file
		public cswStatsFacebookController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created from unmanaged code
		[Export ("initWithCoder:")]
		public cswStatsFacebookController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Call to load from the XIB/NIB file
		public cswStatsFacebookController (TokenCl tcL) : base ("cswStatsFacebook", NSBundle.MainBundle)
		{
			Initialize ();
			tc = tcL;
		}
		#endregion

		[Outlet]
		NSTextField tmpnslabel1 { get; set; }

		[Outlet]
		NSTextField tmpnslabel4 { get; set; }

		//strongly typed view accessor
		new public cswStatsFacebook View
		{
			get
			{
				return (cswStatsFacebook)base.View;
			}
		}

		//Release Outlet designer elements, as we are about to release the NSView		
		void ReleaseDesignerOutlets()
		{
			if (tmpnslabel4 != null) {
				tmpnslabel4.Dispose ();
				tmpnslabel4 = null;
			}

			if (tmpnslabel1 != null) {
				tmpnslabel1.Dispose ();
				tmpnslabel1 = null;
			}

		}
		#region Initialization
		// shared initialization code
		void Initialize ()
		{
		}
		#endregion
		/// <summary>
		/// Does nothing more than the base call whether or not a token was given.
		/// </summary>
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
			if (this.tc == null)
			{
				return;
			}
			else
			{
			}
		}

	}
}
