/*
 * Controller for the StatsPicassa nib view. It is built from a native handle, from an NSCoder, or
 * from code with no arguments, and all three paths end in the empty Initialize. Outlets bind a
 * container view, a second view, and three text fields, and View gives the root view cast to
 * StatsPicassa.
 */
using System;

using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.Security.Cryptography;
using Google.GData.Photos;

namespace DravoTia
{
	[Register ("StatsPicassaController")]
	public class StatsPicassaController : MonoMac.AppKit.NSViewController
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public StatsPicassaController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsPicassaController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// Unlike its sibling controllers, this one takes no token; it only names the StatsPicassa
		/// nib in the main bundle.
		/// </summary>
		public StatsPicassaController () : base("StatsPicassa",NSBundle.MainBundle)
		{

			Initialize ();

		}

		// Call to load from the XIB/NIB file
		void Initialize ()
		{
		
		}
		
		//strongly typed view accessor
		public new StatsPicassa View {
			get {
				// This cast throws InvalidCastException if the root view is some other class.
				return (StatsPicassa)base.View; 
			}
		}

		#region Outlets

		[Outlet] MonoMac.AppKit.NSView nsflowLayoutPanel1 { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblAvailable { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblQuota { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblUsed { get; set; }

		[Outlet] MonoMac.AppKit.NSView nspbBusy { get; set; }

		/// <summary>
		/// Disposes and nulls each outlet that is set, leaving all of them null afterward.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (nslblQuota != null) {
				nslblQuota.Dispose ();
				nslblQuota = null;
			}

			if (nslblUsed != null) {
				nslblUsed.Dispose ();
				nslblUsed = null;
			}

			if (nslblAvailable != null) {
				nslblAvailable.Dispose ();
				nslblAvailable = null;
			}

			if (nsflowLayoutPanel1 != null) {
				nsflowLayoutPanel1.Dispose ();
				nsflowLayoutPanel1 = null;
			}

			if (nspbBusy != null) {
				nspbBusy.Dispose ();
				nspbBusy = null;
			}
		}

		#endregion

		#endregion
	}
}
