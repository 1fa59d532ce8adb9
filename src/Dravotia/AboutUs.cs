using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
    [Register ("AboutUs")]
    public class AboutUs : NSWindow
    {
        #region Constructors

        // Called when created from unmanaged code
        public AboutUs (IntPtr handle) : base (handle)
        {
            Initialize ();
        }
		
        // Called when created directly from a XIB file
        [Export ("initWithCoder:")]
        public AboutUs (NSCoder coder) : base (coder)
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
