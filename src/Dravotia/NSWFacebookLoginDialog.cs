using MonoMac.ObjCRuntime;
using System;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;
using MonoMac.CoreGraphics;

namespace DravoTia
{
	[Register ("NSWFacebookLoginDialog")]
	public partial class NSWFacebookLoginDialog : MonoMac.AppKit.NSWindow
	{
		#region Constructors

		// Called when created from unmanaged code
		public NSWFacebookLoginDialog (System.IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NSWFacebookLoginDialog (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		// Shared initialization code
		void Initialize ()
		{
		}

		#endregion
        void ReleaseDesignerOutlets()
        {
        }
    }
}
