/*
 * Shows the check-in service's sign-in page in an embedded web view and watches each finished load
 * for a redirect to the app's callback address. The string constructor keeps the address.
 * AwakeFromNib then hooks the close button and the load handler, deletes every cookie in the
 * shared store and starts the load. An error redirect closes the window. A callback carrying an
 * access-token fragment sets authenticated, keeps the full address in urlToPass and closes. Close
 * sets Running to false.
 */
using System;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;
namespace DravoTia
{
    [Register("NSWfoursquareLoginController")]
    public partial class NSWfoursquareLoginController : MonoMac.AppKit.NSWindowController
    {
        /// <summary>
        /// Becomes true only in HandleFinishedLoad, when the callback address carries an
        /// access-token fragment.
        /// </summary>
        public bool authenticated = false;
        string navigateUrl = string.Empty;
        /// <summary>
        /// Holds the whole redirect address, fragment included. The token is not cut out here.
        /// </summary>
        public string urlToPass = string.Empty;
        private bool running = true;

        #region Constructors

        // Called when created from unmanaged code
        public NSWfoursquareLoginController(IntPtr handle)
            : base(handle)
        {
            Initialize();


        }
        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public NSWfoursquareLoginController(NSCoder coder)
            : base(coder)
        {
            Initialize();

        }
        /// <summary>
        /// Keeps the sign-in address, which AwakeFromNib loads into the web view.
        /// </summary>
        public NSWfoursquareLoginController(string navigateUrlL)
            : base("NSWfoursquareLogin")
        {
            Initialize();
             try
             {
                 navigateUrl = navigateUrlL;
             }
             catch (Exception ex)
             {

             }
        }

        #endregion


        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
            // The title-bar close runs Close, so Running drops to false. Returning true lets the
            // window close.
            this.Window.WindowShouldClose += new NSObjectPredicate(sender =>
            {
                Close();
                return true;
            });
            this.nswebBrowser1.FinishedLoad += new EventHandler<WebFrameEventArgs>(HandleFinishedLoad);
            // Cookies are cleared before the first load, so no earlier session carries over and
            // the page asks for credentials again.
            clearCookie();
            // The handler is already subscribed, so even this first load's result is checked.
            this.nswebBrowser1.MainFrameUrl = navigateUrl;

        }

        public void clearCookie()
        {
            // SharedStorage is shared by the whole process, so this loop removes cookies for every
            // site, not just this service.
            var cookieJar = NSHttpCookieStorage.SharedStorage;
            NSHttpCookie[] cookies = cookieJar.Cookies;
            foreach (NSHttpCookie cookie in cookies)
            {
                cookieJar.DeleteCookie(cookie);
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
            this.Window.Close();
            Running = false;
        }

        private void HandleFinishedLoad(object sender, WebFrameEventArgs e)
        {

            try
            {
                string urlToCheck = ((WebView)sender).MainFrameUrl;
                // The error redirect is the callback address followed by "#error". Closing here
                // leaves authenticated false and urlToPass empty.
                if (urlToCheck.ToString().Contains("http://www.photosaver.example/dummy#error"))
                {
                    this.Close();
                }
                else if (urlToCheck.ToString().Contains("http://www.photosaver.example/dummy") && urlToCheck.ToString().ToUpper().Contains("#access_token=".ToUpper()))
                {
                    // The token test is case-insensitive because both sides are uppercased, so
                    // "#Access_Token=" also matches. The callback test before it is
                    // case-sensitive.
                    this.authenticated = true;
                    this.urlToPass = urlToCheck.ToString();
                    this.Close();
                }

            }
            catch (Exception ex)
            {

            }

        }
    
        //strongly typed window accessor
        public new NSWfoursquareLogin Window
        {
            get
            {
                return (NSWfoursquareLogin)base.Window;
            }
        }
    
        void Initialize ()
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
