using System;
using System.Linq;
using System.Windows.Forms;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;

namespace DravoTia
{
    public partial class NewAuthenticationLoginController : MonoMac.AppKit.NSWindowController
    {
        /// <summary>
        /// Set only when a load ends on one of the exact addresses checked below.
        /// </summary>
        public bool authenticated=false;
        string url=string.Empty;
        public string tempFlickrOb = string.Empty;
        private bool running = true;
        #region Constructors
        // Called when created from unmanaged code
        public NewAuthenticationLoginController(IntPtr handle) : base (handle)
        {
            Initialize ();
        }
		
		// Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public NewAuthenticationLoginController (NSCoder coder) : base (coder)
        {
            Initialize ();
        }
        public NewAuthenticationLoginController() : base("NewAuthenticationLogin")
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        void Initialize ()
        {
        }
        #endregion

        //strongly typed window accessor
        public new NewAuthenticationLogin Window {
            get {
                return (NewAuthenticationLogin)base.Window;
            }
        }
        public bool Running
        {
            get { return this.running; }
            private set { this.running = value; }
        }
        public override void Close()
        {
            base.Close();
            Running = false;
        }
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
            this.Window.WindowShouldClose += new NSObjectPredicate(sender =>
            {
                Close();
                return true;
            });
            try
            {
                // Gets a new frob and loads the Flickr auth address with delete permission in the
                // window's web view; errors are logged, not raised.
                tempFlickrOb = staticGlobalConst.myFlickr.AuthGetFrob();
                string authUrl = staticGlobalConst.myFlickr.AuthCalcUrl(tempFlickrOb, FlickrNet.AuthLevel.Delete); 
                this.Window.wbflickr.FinishedLoad += HandleFinishedLoad;
                this.Window.wbflickr.MainFrameUrl = authUrl;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }
     

        /// <summary>
        /// Compares whole addresses exactly, ignoring case, so a trailing query or a missing slash
        /// means neither branch runs.
        /// </summary>
        private void HandleFinishedLoad(object sender, WebFrameEventArgs e){

            try
            {
                string urlToCheck = ((WebView)sender).MainFrameUrl;
                // A load of the Flickr home page is treated as the user backing out: the window
                // closes and authenticated stays false.
                if (urlToCheck.ToUpper().Equals("http://www.flickr.com/".ToUpper()))
                {

                    this.Close();
                }
                else if (urlToCheck.ToUpper().Equals("https://www.flickr.com/services/auth/".ToUpper()) || urlToCheck.ToUpper().Equals("http://www.flickr.com/services/auth/".ToUpper()) || urlToCheck.ToUpper().Equals("http://www.photosaver.example".ToUpper()))
                {

                    // Reaching the auth page or the callback host counts as approval. The caller
                    // (the add-account window) exchanges the frob for the token.
                    authenticated = true;
                    base.InvokeOnMainThread(delegate
                    {
                        this.Close();
                    });

                }
            }
            catch (Exception ex)
            {

            }
        }
        void ez()
        {
            this.Close();
        }
    }
}
