/*
 * Loads the NSWflickrLogin nib and exposes its window through a typed accessor and its web view
 * through the nswebBrowser1 outlet. The cancel handler closes the controller and passes any
 * exception to utilityFn.errorLogging rather than raising it. ReleaseDesignerOutlets disposes the
 * web view outlet and nulls it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;

namespace DravoTia
{
    [Register("NSWflickrLoginController")]
    public partial class NSWflickrLoginController : MonoMac.AppKit.NSWindowController
    {
        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
        public bool authenticated = false;
        string url = string.Empty;
        public string tempFlickrOb = string.Empty;
        public bool stillRunning = true;
        #region Constructors
        // Called when created from unmanaged code
        public NSWflickrLoginController(IntPtr handle) : base (handle)
        {
            Initialize ();
        }
		
		// Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public NSWflickrLoginController (NSCoder coder) : base (coder)
        {
            Initialize ();
        }
        public NSWflickrLoginController() : base("NSWflickrLogin")
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        void Initialize ()
        {


        }
        #endregion

        //strongly typed window accessor
        public new NSWflickrLogin Window {
            get {
                // The cast works because the parameterless constructor names the NSWflickrLogin
                // nib, whose window is of that registered class.
                return (NSWflickrLogin)base.Window;
            }
        }

        /// <summary>
        /// This is an ordinary method, not an override, so AppKit does not call it when the nib
        /// loads. base.AwakeFromNib runs only when code invokes this method directly.
        /// </summary>
        public void AwakeFromNib1()
        {
            base.AwakeFromNib();
        }

        private void HandleFinishedLoad(object sender, WebFrameEventArgs e)
        {
 
        }

        private void HandleOnFinishedLoading(object sender, WebResourceCompletedEventArgs e)
        {
 
 
        }
        /// <summary>
        /// An exception raised while closing is logged through utilityFn.errorLogging instead of
        /// propagating to the caller.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }
        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
        }
        private void webBrowser1_NewWindow(object sender, CancelEventArgs e)
        {
        }
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }
        private void LinkClicked(object sender, EventArgs e)
        {
        }
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
        }


        [Outlet]
        private MonoMac.WebKit.WebView nswebBrowser1 { get; set; }

        void ReleaseDesignerOutlets()
        {
            // The null check and reset to null make a repeated call a no-op, with no second
            // Dispose.
            if (nswebBrowser1 != null) {
                nswebBrowser1.Dispose ();
                nswebBrowser1 = null;
            }
        }
    }
}
