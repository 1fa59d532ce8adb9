using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;
using MonoMac.CoreGraphics;

namespace DravoTia
{
	/// <summary>
	/// Window controller that loads a fixed test page into its web view; it reads no result back.
	/// </summary>
	[Register ("pbmSkydriveController")]
	public class pbmSkydriveController : NSWindowController
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public pbmSkydriveController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public pbmSkydriveController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		// Call to load from the XIB/NIB file
		public pbmSkydriveController () : base ("pbmSkydrive")
		{
			Initialize ();
		}

		[Outlet]
		WebView wbsky { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (wbsky != null) {
				wbsky.Dispose ();
				wbsky = null;
			}
		}

		//Shared initialization code
		void Initialize ()
		{
		}
		
		//strongly typed window accessor
		public new pbmSkydrive Window {
			get {
				return (pbmSkydrive)base.Window;
			}
		}

		#endregion
		
		//=============================================================================
		public override void  AwakeFromNib()
		{			
			// Any exception here, including an outlet that was not connected, is swallowed, so the
			// window may open blank with no sign of an error.
			try {
				base.AwakeFromNib();
				this.wbsky.MainFrameUrl = "http://www.google.com";
			} catch (Exception) {
			}
		}
	}
}
