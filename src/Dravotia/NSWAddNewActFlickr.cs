using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
    /// <summary>
    /// Window class for adding a new account, registered for the nib; both native constructors
    /// share the empty Initialize.
    /// </summary>
    [Register ("NSWAddNewActFlickr")]
    public class NSWAddNewActFlickr : NSWindow
    {
        #region Constructors

        // Called when created from unmanaged code
        public NSWAddNewActFlickr (IntPtr handle) : base (handle)
        {
            Initialize ();
        }
		
        // Called when created directly from a XIB file
        [Export ("initWithCoder:")]
        public NSWAddNewActFlickr (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        // Shared initialization code
        void Initialize ()
        {
        }

        #endregion
        private void ReleaseDesignerOutlets()
        {
        }
    }
}
