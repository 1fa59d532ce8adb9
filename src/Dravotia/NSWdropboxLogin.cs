using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	[Register ("NSWdropboxLogin")]
	public partial class NSWdropboxLogin : MonoMac.AppKit.NSWindow
	{
		#region Constructors

		// Called when created from unmanaged code
		public NSWdropboxLogin (System.IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NSWdropboxLogin (NSCoder coder) : base (coder)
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
