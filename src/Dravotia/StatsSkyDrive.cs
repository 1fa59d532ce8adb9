using System;

using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.ObjCRuntime;

namespace DravoTia
{
	/// <summary>
	/// Root view type expected by StatsSkyDriveController's View cast.
	/// </summary>
	[Register ("StatsSkyDrive")]
	public class StatsSkyDrive : MonoMac.AppKit.NSView
	{

		#region Constructors
		
		// Called when created from unmanaged code
		public StatsSkyDrive (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsSkyDrive (NSCoder coder) : base (coder)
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
