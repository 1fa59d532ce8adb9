/*
 * Controller for the StatsDropbox nib view. It has the same constructor pattern as the other stats
 * controllers: a native handle, an NSCoder, or a TokenCl, with every path ending in the empty
 * Initialize. Its outlets are a container view, a second view, and four text fields. View exposes
 * the loaded root view cast to StatsDropbox.
 */
using System;

using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.Security.Cryptography;


namespace DravoTia
{
	[Register ("StatsDropboxController")]
	public class StatsDropboxController : MonoMac.AppKit.NSViewController
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public StatsDropboxController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsDropboxController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// Asks the base to load the StatsDropbox nib from the main bundle; the view is built
		/// lazily on first access to View.
		/// </summary>
		public StatsDropboxController (TokenCl tcL) : base("StatsDropbox",NSBundle.MainBundle)
		{

			Initialize ();

		}

		// Call to load from the XIB/NIB file
		void Initialize ()
		{
		
		}
		
		//strongly typed view accessor
		public new StatsDropbox View {
			get {
				// Throws InvalidCastException if the nib's root view is not a StatsDropbox.
				return (StatsDropbox)base.View; 
			}
		}

		#region Outlets

		[Outlet] MonoMac.AppKit.NSView nsflowLayoutPanel1 { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblAvailable { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblNormalUse { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblQuota { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblSharedUse { get; set; }

		[Outlet] MonoMac.AppKit.NSView nspbBusy { get; set; }

		/// <summary>
		/// Each non-null outlet is disposed and then set to null, which makes the method safe to
		/// call twice.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (nslblQuota != null) {
				nslblQuota.Dispose ();
				nslblQuota = null;
			}

			if (nslblNormalUse != null) {
				nslblNormalUse.Dispose ();
				nslblNormalUse = null;
			}

			if (nslblSharedUse != null) {
				nslblSharedUse.Dispose ();
				nslblSharedUse = null;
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
