/*
 * Runs an authorization-code sign-in in an embedded web view. The parameterless constructor builds
 * the authorize address from the shared client id and scope, with the desktop redirect and
 * response_type=code. AwakeFromNib hooks the close button, subscribes HandleFinishedLoad and loads
 * that address. A finished load that lands on the access-denied redirect closes the window. Any
 * address containing "code=" sets authenticated, keeps the full address in urlToPass and closes on
 * the main thread. Close sets Running to false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;

namespace DravoTia
{
    [Register("NSWskydriveLoginController")]
    public partial class NSWskydriveLoginController : MonoMac.AppKit.NSWindowController
    {
        public bool authenticated=false;
        public Uri signInUrl;
        /// <summary>
        /// Holds the whole redirect address. The caller must still pull out the code and redeem it.
        /// </summary>
        public string urlToPass = string.Empty;
        private bool running = true;
        #region Constructors
        // Called when created from unmanaged code
        public NSWskydriveLoginController(IntPtr handle) : base (handle)
        {
            Initialize ();
        }
		
		// Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public NSWskydriveLoginController (NSCoder coder) : base (coder)
        {
            Initialize ();
        }
        public NSWskydriveLoginController()
            : base("NSWskydriveLogin")
        {
            Initialize();
            // response_type=code asks for a one-time code in the redirect's query rather than a
            // token. signInUrl is set only here, so with the other constructors it is null when
            // AwakeFromNib reads it.
            signInUrl = new Uri(string.Format("https://oauth.live.com/authorize?client_id={0}&redirect_uri=https://oauth.live.com/desktop&response_type=code&scope={1}", staticGlobalConst.skydrive_client_id, staticGlobalConst.scope));
      }
        // Call to load from the XIB/NIB file
        void Initialize ()
        {
        }
        #endregion

        //strongly typed window accessor
        public new NSWskydriveLogin Window {
            get {
                return (NSWskydriveLogin)base.Window;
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

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
            NSWskydriveLogin ow = this.Window;
            // The title-bar close runs Close, so Running drops to false. Returning true lets the
            // window close.
            ow.WindowShouldClose += new NSObjectPredicate(sender =>
            {
                Close();
                return true;
            });
            // Subscribes HandleFinishedLoad so redirects are seen, then sets the address.
            this.nswebBrowser.FinishedLoad += HandleFinishedLoad;
            this.nswebBrowser.MainFrameUrl = signInUrl.ToString();
          
        }

        private void HandleFinishedLoad(object sender, WebFrameEventArgs e)
        {

            try
            {
                string skydrive_code_string = ((WebView)sender).MainFrameUrl;
                // Denial is tested first. A refused consent redirects with error=access_denied,
                // and the window closes with authenticated still false.
                if (skydrive_code_string.ToString().Contains("https://oauth.live.com/desktop?error=access_denied"))
                {
                    this.Close();
                }
                else if (skydrive_code_string.ToString().Contains("code="))
                {
                    // The test "code=" is case-sensitive and can match anywhere in the address,
                    // query or path.
                    this.authenticated = true;
                    urlToPass = skydrive_code_string.ToString();
                    // Close touches AppKit objects, so it is queued to the main thread.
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
        [Outlet]
        private MonoMac.WebKit.WebView nswebBrowser { get; set; }

        void ReleaseDesignerOutlets()
        {
            // The null check and reset to null make a repeated call a no-op, with no second
            // Dispose.
            if (nswebBrowser != null) {
                nswebBrowser.Dispose ();
                nswebBrowser = null;
            }
        }
    }
}
