namespace DravoTia
{
	using System;
	using System.Linq;
	using MonoMac.AppKit;
	using MonoMac.Foundation;
	using MonoMac.ObjCRuntime;
	using MonoMac.CoreGraphics;


	/// <summary>
	/// View for the SkyDrive stats panel; all behaviour lives in its controller.
	/// </summary>
	[Register ("cswStatsSkydrive")]
	public class cswStatsSkydrive : NSView
	{
		#region Constructors

		// Called when created from unmanaged code
		public cswStatsSkydrive (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cswStatsSkydrive (NSCoder coder) : base (coder)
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
