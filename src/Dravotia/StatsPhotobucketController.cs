/*
 * Controller for the StatsPhotobucket nib view. It has constructors for a native handle, an
 * NSCoder, or a TokenCl, and each reaches the empty Initialize. The outlets are a container view,
 * a second view, and three text fields. View returns the root view cast to StatsPhotobucket.
 */
using System;

using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.Security.Cryptography;

namespace DravoTia
{
	[Register ("StatsPhotobucketController")]
	public class StatsPhotobucketController : MonoMac.AppKit.NSViewController
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public StatsPhotobucketController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsPhotobucketController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// The base loads the StatsPhotobucket nib from the main bundle the first time View is
		/// read.
		/// </summary>
		public StatsPhotobucketController (TokenCl tcL) : base("StatsPhotobucket",NSBundle.MainBundle)
		{

			Initialize ();

		}

		// Call to load from the XIB/NIB file
		void Initialize ()
		{
		
		}
		
		//strongly typed view accessor
		public new StatsPhotobucket View {
			get {
				// This cast throws InvalidCastException if the nib's root view has a different
				// class.
				return (StatsPhotobucket)base.View; 
			}
		}

		#region Outlets

		[Outlet] MonoMac.AppKit.NSView nsflowLayoutPanel1 { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblAvailable { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblNormalUse { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslblQuota { get; set; }

		[Outlet] MonoMac.AppKit.NSView nspbBusy { get; set; }

		/// <summary>
		/// Each outlet is disposed and then nulled only when set, so repeated calls do nothing.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (nspbBusy != null) {
				nspbBusy.Dispose ();
				nspbBusy = null;
			}

			if (nslblQuota != null) {
				nslblQuota.Dispose ();
				nslblQuota = null;
			}

			if (nslblNormalUse != null) {
				nslblNormalUse.Dispose ();
				nslblNormalUse = null;
			}

			if (nslblAvailable != null) {
				nslblAvailable.Dispose ();
				nslblAvailable = null;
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
