/*
 * Controller for the StatsBox nib view. Its constructors cover creation from a native handle, from
 * an NSCoder when unarchived, and from code with a TokenCl, and each ends in the empty Initialize.
 * Outlets bind the views and text fields declared in that nib, and View returns the loaded view
 * typed as StatsBox.
 */
using System;

using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	[Register ("StatsBoxController")]
	public class StatsBoxController : MonoMac.AppKit.NSViewController
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public StatsBoxController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsBoxController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// The nib name and main bundle go to the base, so the view is read from the StatsBox nib
		/// in the app bundle when View is first used.
		/// </summary>
		public StatsBoxController (TokenCl tcL) : base("StatsBox",NSBundle.MainBundle)
		{

			Initialize ();

		}

		// Call to load from the XIB/NIB file
		void Initialize ()
		{
		
		}
		
		//strongly typed view accessor
		public new StatsBox View {
			get {
				// The explicit cast throws InvalidCastException if the nib's root view is another
				// class; a null base view comes back as null.
				return (StatsBox)base.View; 
			}
		}

		#region Outlets

		[Outlet] MonoMac.AppKit.NSView nsflowLayoutPanel1 { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblAvailable { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblMaxUpload { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblTotal { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblUsed { get; set; }

		[Outlet] MonoMac.AppKit.NSView nspbBusy { get; set; }

		/// <summary>
		/// Disposes each outlet that is set and then clears it, so a repeated call finds them all
		/// null and does nothing.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (nslblAvailable != null) {
				nslblAvailable.Dispose ();
				nslblAvailable = null;
			}

			if (nslblMaxUpload != null) {
				nslblMaxUpload.Dispose ();
				nslblMaxUpload = null;
			}

			if (nslblTotal != null) {
				nslblTotal.Dispose ();
				nslblTotal = null;
			}

			if (nslblUsed != null) {
				nslblUsed.Dispose ();
				nslblUsed = null;
			}

			if (nspbBusy != null) {
				nspbBusy.Dispose ();
				nspbBusy = null;
			}

			if (nsflowLayoutPanel1 != null) {
				nsflowLayoutPanel1.Dispose ();
				nsflowLayoutPanel1 = null;
			}
		}
	
		#endregion

		#endregion
	}
}
