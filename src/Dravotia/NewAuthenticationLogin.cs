using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;

namespace DravoTia
{
	[Register ("NewAuthenticationLogin")]
	public partial class NewAuthenticationLogin : MonoMac.AppKit.NSWindow
	{
		#region Constructors

		// Called when created from unmanaged code
		public NewAuthenticationLogin (System.IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NewAuthenticationLogin (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		// Shared initialization code
		void Initialize ()
		{
		}

		#endregion
		/// <summary>
		/// The web view for Flickr sign-in. It is released and nulled once, and the null check
		/// makes a repeat release harmless.
		/// </summary>
		[Outlet]
		internal WebView wbflickr { get; set; }
        void ReleaseDesignerOutlets()
        {
            if (wbflickr != null) {
                wbflickr.Dispose ();
                wbflickr = null;
            }
        }
	}
}
