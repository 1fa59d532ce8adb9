/*
 * Controller for the StatsSkyDrive nib view. Its three constructors (native handle, NSCoder,
 * TokenCl) all end in the empty Initialize. Outlets bind a container view, a second view, and
 * three text fields, and View returns the loaded root view cast to StatsSkyDrive.
 */
using System;

using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.Security.Cryptography;

namespace DravoTia
{
	[Register ("StatsSkyDriveController")]
	public class StatsSkyDriveController : MonoMac.AppKit.NSViewController
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public StatsSkyDriveController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsSkyDriveController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// Loads the StatsSkyDrive nib from the main bundle through the base initializer.
		/// </summary>
		public StatsSkyDriveController (TokenCl tcL) : base("StatsSkyDrive",NSBundle.MainBundle)
		{

			Initialize ();

		}

		// Call to load from the XIB/NIB file
		void Initialize ()
		{
		
		}
		
		//strongly typed view accessor
		public new StatsSkyDrive View {
			get {
				// A root view of another class makes the cast throw InvalidCastException.
				return (StatsSkyDrive)base.View; 
			}
		}

		#region Outlets

		[Outlet] MonoMac.AppKit.NSView nsflowLayoutPanel1 { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblAvailable { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblQuota { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblUsed { get; set; }

		[Outlet] MonoMac.AppKit.NSView nspbBusy { get; set; }

		/// <summary>
		/// Each bound outlet is disposed and then nulled; outlets that are null are skipped.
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
