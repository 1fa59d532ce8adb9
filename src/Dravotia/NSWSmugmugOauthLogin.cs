using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	[Register ("NSWSmugmugOauthLogin")]
	public partial class NSWSmugmugOauthLogin : MonoMac.AppKit.NSWindow
	{
		#region Constructors

		// Called when created from unmanaged code
		public NSWSmugmugOauthLogin (System.IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NSWSmugmugOauthLogin (NSCoder coder) : base (coder)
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
