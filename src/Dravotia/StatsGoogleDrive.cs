using System;

using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.ObjCRuntime;

namespace DravoTia
{
	/// <summary>
	/// Root view type expected by StatsGoogleDriveController's View cast.
	/// </summary>
	[Register ("StatsGoogleDrive")]
	public class StatsGoogleDrive : MonoMac.AppKit.NSView
	{

		#region Constructors
		
		// Called when created from unmanaged code
		public StatsGoogleDrive (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsGoogleDrive (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		// Shared initialization code
		void Initialize ()
		{
		}

		/// <summary>
		/// Empty because this view declares no outlets.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
		}
		
		#endregion
	}
}
