using System;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	/// <summary>
	/// Window of the Picasa sign-in (cswPicassaController), bound to the cswPicassa nib by its
	/// registered name.
	/// </summary>
	[Register ("cswPicassa")]
	public class cswPicassa : NSWindow
	{
		// Called when created from unmanaged code
		public cswPicassa (IntPtr handle) : base (handle)
		{
		}

		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cswPicassa (NSCoder coder) : base (coder)
		{
		}
	}
}
