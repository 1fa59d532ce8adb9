using MonoMac.ObjCRuntime;
using System;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;
using MonoMac.CoreGraphics;

namespace DravoTia
{
	[Register ("NSWSmugmugOauthLoginTemp")]
	public partial class NSWSmugmugOauthLoginTemp : MonoMac.AppKit.NSWindow
	{
		#region Constructors

		// Called when created from unmanaged code
		public NSWSmugmugOauthLoginTemp(System.IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NSWSmugmugOauthLoginTemp(NSCoder coder) : base (coder)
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
