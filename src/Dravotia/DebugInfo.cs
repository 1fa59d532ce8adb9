using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
    /// <summary>
    /// Debug window class registered for the nib; both constructors run the empty Initialize.
    /// </summary>
    [Register ("DebugInfo")]
    public class DebugInfo : NSWindow
    {
        #region Constructors

        // Called when created from unmanaged code
        public DebugInfo (IntPtr handle) : base (handle)
        {
            Initialize ();
        }
		
        // Called when created directly from a XIB file
        [Export ("initWithCoder:")]
        public DebugInfo (NSCoder coder) : base (coder)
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
