using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	/// <summary>
	/// Window class bound to the cswPhotobucket XIB by its registered name; it adds no behaviour.
	/// </summary>
	[Register ("cswPhotobucket")]
	public class cswPhotobucket : NSWindow
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public cswPhotobucket (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cswPhotobucket (NSCoder coder) : base (coder)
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
