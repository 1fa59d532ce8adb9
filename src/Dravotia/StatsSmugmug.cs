using System;

using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	[Register ("StatsSmugmug")]
	public partial class StatsSmugmug : NSView
	{
		#region Constructors

		// Called when created from unmanaged code
		public StatsSmugmug (IntPtr handle) : base (handle)
		{
			// Both constructors funnel into Initialize so that setup added there runs whichever
			// way the view is created.
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsSmugmug (NSCoder coder) : base (coder)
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
