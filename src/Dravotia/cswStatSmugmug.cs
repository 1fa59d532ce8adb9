namespace DravoTia
{
	using System;
	using System.Linq;
	using MonoMac.AppKit;
	using MonoMac.Foundation;
	using MonoMac.ObjCRuntime;
	using MonoMac.CoreGraphics;


	/// <summary>
	/// View for the SmugMug stats panel; all behaviour lives in its controller.
	/// </summary>
	[Register ("cswStatSmugmug")]
	public class cswStatSmugmug : NSView
	{
		#region Constructors

		// Called when created from unmanaged code
		public cswStatSmugmug (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cswStatSmugmug (NSCoder coder) : base (coder)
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
