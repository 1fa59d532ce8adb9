using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;
namespace DravoTia
{
	[Register ("NSWskydriveLogin")]
	public partial class NSWskydriveLogin : MonoMac.AppKit.NSWindow
	{
		#region Constructors

		// Called when created from unmanaged code
		public NSWskydriveLogin (System.IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NSWskydriveLogin (NSCoder coder) : base (coder)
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
