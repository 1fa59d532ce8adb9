using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	[Register ("NSWAuthenticateFlickr")]
	public partial class NSWAuthenticateFlickr : MonoMac.AppKit.NSWindow
	{
		#region Constructors

		// Called when created from unmanaged code
		public NSWAuthenticateFlickr (System.IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NSWAuthenticateFlickr (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		// Shared initialization code
		void Initialize ()
		{
		}

		#endregion
	}
}
