using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	/// <summary>
	/// Window class bound to the cswFoursquare XIB by its registered name; it adds no behaviour.
	/// </summary>
	[Register ("cswFoursquare")]
	public class cswFoursquare : NSWindow
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public cswFoursquare (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cswFoursquare (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		// Shared initialization code
		void Initialize ()
		{
		}
		
		#endregion

		void ReleaseDesignerOutlets ()
		{
		}
	}
}
