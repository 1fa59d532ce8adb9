/*
 * Registered view controller built only from a native handle; it adds no behavior and declares no
 * outlets.
 */
using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	[Register ("NController")]
	public class NController : NSViewController
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public NController (IntPtr handle) : base (handle)
		{
		}
		
		#endregion

		void ReleaseDesignerOutlets ()
		{
		}
	}
}
