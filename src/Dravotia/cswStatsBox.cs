namespace DravoTia
{
	using System;
	using System.Linq;
	using MonoMac.AppKit;
	using MonoMac.Foundation;
	using MonoMac.ObjCRuntime;
	using MonoMac.CoreGraphics;


	/// <summary>
	/// View for the Box stats panel; all behaviour lives in its controller.
	/// </summary>
	[Register ("cswStatsBox")]
	public class cswStatsBox : NSView
	{
		
		#region Constructors

		// Called when created from unmanaged code
		public cswStatsBox (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cswStatsBox (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		#endregion

		//Release outlet designer elements, as we are about to release the NSView
		void ReleaseDesignerOutlets()
		{
		}

		/// <summary>
		/// Left empty; every constructor calls it for shared setup.
		/// </summary>
		void Initialize ()
		{
		}
	}
}
