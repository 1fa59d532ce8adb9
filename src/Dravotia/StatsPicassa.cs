using System;

using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.ObjCRuntime;

namespace DravoTia
{
	/// <summary>
	/// Root view type expected by StatsPicassaController's View cast.
	/// </summary>
	[Register ("StatsPicassa")]
	public class StatsPicassa : MonoMac.AppKit.NSView
	{

		#region Constructors
		
		// Called when created from unmanaged code
		public StatsPicassa (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsPicassa (NSCoder coder) : base (coder)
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
