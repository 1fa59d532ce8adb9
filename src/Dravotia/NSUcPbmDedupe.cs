using System;

using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	[Register ("NSUcPbmDedupe")]
	public partial class NSUcPbmDedupe : NSView
	{
		#region Constructors

		// Called when created from unmanaged code
		public NSUcPbmDedupe (IntPtr handle) : base (handle)
		{
			// Both constructors funnel into Initialize so shared setup runs however the view is
			// created.
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NSUcPbmDedupe (NSCoder coder) : base (coder)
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
