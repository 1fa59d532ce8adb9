using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
    /// <summary>
    /// Plain window subclass registered for the nib, with no behaviour beyond NSWindow.
    /// </summary>
    [Register ("NormalWindow")]
    public class NormalWindow : NSWindow
    {
        #region Constructors

        // Called when created from unmanaged code
        public NormalWindow (IntPtr handle) : base (handle)
        {
            Initialize ();
        }
		
        // Called when created directly from a XIB file
        [Export ("initWithCoder:")]
        public NormalWindow (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        // Shared initialization code
        void Initialize ()
        {
        }

        #endregion
    }
}
