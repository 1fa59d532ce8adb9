/*
 * Shows the photo service's sign-in page in an embedded web view and checks the address after
 * every finished load. AwakeFromNib hooks the close button and the load handler, clears all shared
 * cookies, then loads the address given to the string constructor. An access-token fragment
 * anywhere in the address sets authenticated, keeps the address in urlToPass and closes.
 * Otherwise, an error query on the callback address closes with authenticated still false. Close
 * sets Running to false.
 */
using System;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;
namespace DravoTia
{
    [Register("NSWinstagramLoginController")]
    public partial class NSWinstagramLoginController : MonoMac.AppKit.NSWindowController
    {
        public bool authenticated = false;
        string navigateUrl = string.Empty;
        /// <summary>
        /// Holds the full redirect address with its fragment. The token is left for the caller to
        /// extract.
        /// </summary>
        public string urlToPass = string.Empty;
        private bool running = true;

        #region Constructors

        // Called when created from unmanaged code
        public NSWinstagramLoginController(IntPtr handle)
            : base(handle)
        {
            Initialize();


        }
        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public NSWinstagramLoginController(NSCoder coder)
            : base(coder)
        {
            Initialize();

        }
        public NSWinstagramLoginController(string navigateUrlL)
            : base("NSWinstagramLogin")
        {
         
             // If Initialize throws, navigateUrl keeps its empty default.
             try
             {
                 Initialize();
                 navigateUrl = navigateUrlL;
             }
             catch (Exception ex)
             {

             }
        }

        #endregion

        void Initialize ()
        {
      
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
            this.nswebBrowser1.FinishedLoad+=new EventHandler<WebFrameEventArgs>(HandleFinishedLoad);
            // Cookies are deleted before the first load so that no earlier session is reused.
            clearCookie();
            // Assigning MainFrameUrl starts the load. FinishedLoad is already subscribed, so this
            // load is checked too.
            this.nswebBrowser1.MainFrameUrl = navigateUrl;
        }

        public void clearCookie()
        {
            // The shared store belongs to the whole process, so cookies for every site are
            // removed.
            var cookieJar = NSHttpCookieStorage.SharedStorage;
            NSHttpCookie[] cookies = cookieJar.Cookies;
            foreach (NSHttpCookie cookie in cookies)
            {
                cookieJar.DeleteCookie(cookie);
            }
        }

        private void HandleFinishedLoad(object sender, WebFrameEventArgs e)
        {

            try
            {
                string urlToCheck = ((WebView)sender).MainFrameUrl;
                // Only the part before '#' is printed, so the token stays out of the console. For
                // example, "x#access_token=t" prints "navigated x".
                Console.WriteLine("navigated "+ urlToCheck.ToString().Split('#')[0]);
                // Both sides are uppercased, so the match ignores case. The host is not checked:
                // the token test runs first and accepts any address with that fragment.
                if (this.nswebBrowser1.MainFrameUrl.ToString().ToUpper().Contains("#access_token=".ToUpper()))
                {
                    this.authenticated = true;
                    this.urlToPass = this.nswebBrowser1.MainFrameUrl.ToString();
                    this.Close();
                }

                else if (this.nswebBrowser1.MainFrameUrl.ToString().ToUpper().Contains("http://www.photosaver.example/dummy?error_".ToUpper()))
                {
                    this.Close();
                }

            }
            catch (Exception ex)
            {

            }

        }
     
        //strongly typed window accessor
        public new NSWinstagramLogin Window
        {
            get
            {
                return (NSWinstagramLogin)base.Window;
            }
        }
    
        [Outlet]
        private MonoMac.WebKit.WebView nswebBrowser1 { get; set; }

        void ReleaseDesignerOutlets()
        {
            // The null check and reset to null make a repeated call a no-op.
            if (nswebBrowser1 != null) {
                nswebBrowser1.Dispose ();
                nswebBrowser1 = null;
            }
        }
    }
}
