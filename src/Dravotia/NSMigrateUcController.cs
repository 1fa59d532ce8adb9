/*
 * Controls a view loaded from the NSMigrateUc nib in the main bundle, which holds an account icon,
 * two name labels and a set of service checkboxes. The controller only declares the outlets and a
 * strongly typed View accessor. Nothing in this class reads or writes the outlets beyond disposing
 * them. ReleaseDesignerOutlets disposes every connected outlet and nulls it.
 */
using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	[Register ("NSMigrateUcController")]
	public class NSMigrateUcController : NSViewController
	{
		#region Constructors

		// Called when created from unmanaged code
		public NSMigrateUcController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public NSMigrateUcController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		// Call to load from the XIB/NIB file
		public NSMigrateUcController () : base ("NSMigrateUc", NSBundle.MainBundle)
		{
			Initialize ();
		}

		/// <summary>
		/// The outlets are private and are filled by the nib loader when the view loads, so they
		/// stay null until then.
		/// </summary>
		[Outlet]
		MonoMac.AppKit.NSImageView acc_icon { get; set; }

		[Outlet]
		MonoMac.AppKit.NSTextField migrate_accnm { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton nschkBox { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton nschkDropbox { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton nschkFacebook { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton nschkFlickr { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton nschkGoogleDrive { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton nschkMycomputer { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton nschkPhotoBucket { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton nschkPicasa { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton nschkSkydrive { get; set; }

		[Outlet]
		MonoMac.AppKit.NSButton nschkSmugMug { get; set; }

		[Outlet]
		MonoMac.AppKit.NSTextField nslblActualName { get; set; }

        void Initialize()
        {
        }
        /// <summary>
        /// Each outlet is checked for null because it may never have been connected; nulling after
        /// disposal makes a repeated call a no-op.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (nschkFlickr != null)
            {
                nschkFlickr.Dispose();
                nschkFlickr = null;
            }

            if (nschkPicasa != null)
            {
                nschkPicasa.Dispose();
                nschkPicasa = null;
            }

            if (nschkSmugMug != null)
            {
                nschkSmugMug.Dispose();
                nschkSmugMug = null;
            }

            if (nschkSkydrive != null)
            {
                nschkSkydrive.Dispose();
                nschkSkydrive = null;
            }

            if (nschkDropbox != null)
            {
                nschkDropbox.Dispose();
                nschkDropbox = null;
            }

            if (nschkBox != null)
            {
                nschkBox.Dispose();
                nschkBox = null;
            }

            if (nschkPhotoBucket != null)
            {
                nschkPhotoBucket.Dispose();
                nschkPhotoBucket = null;
            }

            if (nschkFacebook != null)
            {
                nschkFacebook.Dispose();
                nschkFacebook = null;
            }

            if (nschkGoogleDrive != null)
            {
                nschkGoogleDrive.Dispose();
                nschkGoogleDrive = null;
            }

            if (nschkMycomputer != null)
            {
                nschkMycomputer.Dispose();
                nschkMycomputer = null;
            }

            if (migrate_accnm != null)
            {
                migrate_accnm.Dispose();
                migrate_accnm = null;
            }

            if (nslblActualName != null)
            {
                nslblActualName.Dispose();
                nslblActualName = null;
            }

            if (acc_icon != null)
            {
                acc_icon.Dispose();
                acc_icon = null;
            }
        }
		#endregion

		//strongly typed view accessor
		public new NSMigrateUc View {
			get {
				// The cast throws an InvalidCastException if the nib's top-level view is not an
				// NSMigrateUc.
				return (NSMigrateUc)base.View;
			}
		}
	}
}
