/*
 * Controller for the StatsFacebook nib view. Its outlets are one container view and two text
 * fields. Every constructor ends in the empty Initialize, and View returns the root view cast to
 * StatsFacebook.
 */
using System;

using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.Security.Cryptography;
using Facebook;

namespace DravoTia
{
	[Register ("StatsFacebookController")]
	public class StatsFacebookController : MonoMac.AppKit.NSViewController
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public StatsFacebookController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public StatsFacebookController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// Loads the StatsFacebook nib from the main bundle through the base initializer.
		/// </summary>
		public StatsFacebookController (TokenCl tcL) : base("StatsFacebook",NSBundle.MainBundle)
		{

			Initialize ();

		}

		// Call to load from the XIB/NIB file
		void Initialize ()
		{
		
		}
		
		//strongly typed view accessor
		public new StatsFacebook View {
			get {
				// A root view of any other class makes this cast throw InvalidCastException.
				return (StatsFacebook)base.View; 
			}
		}

		#region Outlets

		[Outlet] MonoMac.AppKit.NSView nsflowLayoutPanel1 { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslabel1 { get; set; }

		[Outlet] MonoMac.AppKit.NSTextField nslabel4 { get; set; }

		/// <summary>
		/// Disposes and nulls each bound outlet; outlets already null are skipped.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (nsflowLayoutPanel1 != null) {
				nsflowLayoutPanel1.Dispose ();
				nsflowLayoutPanel1 = null;
			}

			if (nslabel4 != null) {
				nslabel4.Dispose ();
				nslabel4 = null;
			}

			if (nslabel1 != null) {
				nslabel1.Dispose ();
				nslabel1 = null;
			}
		}

		#endregion

		#endregion
	}
}
