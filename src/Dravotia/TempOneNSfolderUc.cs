/*
 * View holding a path and the main window controller. Both are public fields that outside code
 * must fill in.
 */
using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
    [Register ("TempOneNSfolderUc")]
    public class TempOneNSfolderUc : NSView
    {
		public pbmPath path;
		public MainWindowController pbmMain;
        #region Constructors

        // Called when created from unmanaged code
        public TempOneNSfolderUc (IntPtr handle) : base (handle)
        {
            Initialize ();
        }
		
        // Called when created directly from a XIB file
        [Export ("initWithCoder:")]
        public TempOneNSfolderUc (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        // Shared initialization code
        void Initialize ()
        {
        }

        #endregion
		public void CheckDisappear()
		{
			// A fresh controller is built from the current path and pbmMain on each call and is
			// dropped once lockControl returns. Both fields are passed as they stand, so they
			// should be set before this runs.
			TempOneNSfolderUcController nsctrl = new TempOneNSfolderUcController(path,pbmMain);
			nsctrl.lockControl();
		}
		
        private void ReleaseDesignerOutlets()
        {
        }
    }
}
