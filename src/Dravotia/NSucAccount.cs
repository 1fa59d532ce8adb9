using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
    /// <summary>
    /// Account tile view; its image subview forwards clicks here.
    /// </summary>
    [Register ("NSucAccount")]
    public class NSucAccount : NSView
    {
		private MainWindowController pbmMainWC;
		private string accountType;
		// The open add-account window, kept so that it lives while it is shown.
		public NSWAddNewActFlickrController addNewActWindow;
        #region Constructors

        // Called when created from unmanaged code
        public NSucAccount (IntPtr handle) : base (handle)
        {
            Initialize ();
        }
		
        // Called when created directly from a XIB file
        [Export ("initWithCoder:")]
        public NSucAccount (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        // Shared initialization code
        void Initialize ()
        {
        }

        #endregion
		
		/// <summary>
		/// Must run before linkClicked, which passes these values to the add-account window
		/// controller.
		/// </summary>
		public void myMethod(MainWindowController pbmMainL, string accountTypeL)
		{
			pbmMainWC = pbmMainL;
			accountType = accountTypeL;
		}
		
		/// <summary>
		/// Opens a new add-account window on each click for the stored account type.
		/// </summary>
		public void linkClicked (NSObject sender)
		{
			addNewActWindow = new NSWAddNewActFlickrController(pbmMainWC, accountType);
			addNewActWindow.ShowWindow(sender);
		}
		
        private void ReleaseDesignerOutlets()
        {
        }
    }
}
