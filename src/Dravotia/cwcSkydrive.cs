using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	/// <summary>
	/// Window class bound to the cwcSkydrive XIB by its registered name; it adds no behaviour.
	/// </summary>
	[Register ("cwcSkydrive")]
	public class cwcSkydrive : NSWindow
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public cwcSkydrive (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cwcSkydrive (NSCoder coder) : base (coder)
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
