namespace DravoTia
{
	using System;
	using System.Linq;
	using MonoMac.AppKit;
	using MonoMac.Foundation;
	using MonoMac.ObjCRuntime;
	using MonoMac.CoreGraphics;


	/// <summary>
	/// View for the Facebook stats panel; all behaviour lives in its controller.
	/// </summary>
	[Register ("cswStatsFacebook")]
	public class cswStatsFacebook : NSView
	{
		#region Constructors

		// Called when created from unmanaged code
		public cswStatsFacebook (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cswStatsFacebook (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		#endregion

		//Release outlet designer elements, as we are about to release the NSView
		void ReleaseDesignerOutlets()
		{
		}
		#region Initialization
		// shared initialization code
		void Initialize ()
		{
		}
		#endregion
	}
}
