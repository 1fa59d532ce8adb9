namespace DravoTia
{
	using System;
	using System.Linq;
	using MonoMac.AppKit;
	using MonoMac.Foundation;
	using MonoMac.ObjCRuntime;
	using MonoMac.CoreGraphics;


	/// <summary>
	/// View for the Google Drive stats panel; it has no behaviour of its own.
	/// </summary>
	[Register ("cswStatsGoogleDrive")]
	public class cswStatsGoogleDrive : NSView
	{
		#region Constructors

		// Called when created from unmanaged code
		public cswStatsGoogleDrive (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cswStatsGoogleDrive (NSCoder coder) : base (coder)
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
