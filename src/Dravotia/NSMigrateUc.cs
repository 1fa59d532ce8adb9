using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
    /// <summary>
    /// View class registered under this name so the XIB can instantiate it; its shared Initialize
    /// is empty, so both native constructors only run the base.
    /// </summary>
    [Register ("NSMigrateUc")]
    public class NSMigrateUc : NSView
    {
        #region Constructors

        // Called when created from unmanaged code
        public NSMigrateUc (IntPtr handle) : base (handle)
        {
            Initialize ();
        }
		
        // Called when created directly from a XIB file
        [Export ("initWithCoder:")]
        public NSMigrateUc (NSCoder coder) : base (coder)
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
