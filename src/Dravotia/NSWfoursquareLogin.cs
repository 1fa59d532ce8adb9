using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	[Register ("NSWfoursquareLogin")]
	public partial class NSWfoursquareLogin : MonoMac.AppKit.NSWindow
	{
		#region Constructors

		// Called when created from unmanaged code
		public NSWfoursquareLogin (System.IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NSWfoursquareLogin (NSCoder coder) : base (coder)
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
