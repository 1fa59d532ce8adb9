/*
 * Runs the photo-hosting service's sign-in in an embedded web view. A caller sets signInUrl before
 * the nib is loaded, and AwakeFromNib loads it once the close button and load handler are hooked.
 * Each finished load is checked for the app's callback host. On a match, the first query value
 * becomes accessToken, authenticated is set and the window closes on the main thread. The
 * two-argument constructor only stores the two parent controllers it receives. Close sets Running
 * to false.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;

namespace DravoTia
{
    [Register("NSWphotobucketLoginController")]
    public partial class NSWphotobucketLoginController : MonoMac.AppKit.NSWindowController
    {
        MainWindowController frmParentDravotia= null;
        NSWAddNewActFlickrController frmParentAddNewFlickr = null;
        /// <summary>
        /// Must be set before the window is first requested, because AwakeFromNib reads it when the
        /// nib loads. If it is null, nothing is loaded.
        /// </summary>
        public Uri signInUrl;
        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
        public bool authenticated=false;
        /// <summary>
        /// Filled from the callback address's first query value; it stays empty until then.
        /// </summary>
        public string accessToken=string.Empty;
        private bool running = true;
        #region Constructors
        // Called when created from unmanaged code
        public NSWphotobucketLoginController(IntPtr handle) : base (handle)
        {
            Initialize ();


        }
		
		// Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public NSWphotobucketLoginController (NSCoder coder) : base (coder)
        {
            Initialize ();
        }
        public NSWphotobucketLoginController (NSWAddNewActFlickrController frmParentAddNewFlickrL,MainWindowController frmparentDravotiaL) : base ("NSWphotobucketLogin")
        {
         
             try
             {
                 
                 frmParentAddNewFlickr = frmParentAddNewFlickrL;
                 frmParentDravotia = frmparentDravotiaL;
                 Initialize();
               
             }
             catch (Exception ex)
             {

             }
        }
        #endregion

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
            NSWphotobucketLogin ow = this.Window;
            // The title-bar close runs Close, so Running drops to false. Returning true lets the
            // window close.
            ow.WindowShouldClose += new NSObjectPredicate(sender =>
            {
                Close();
                return true;
            });
            nswebBrowser.FinishedLoad += HandleFinishedLoad;
            if (signInUrl != null)
                nswebBrowser.MainFrame.LoadRequest(new NSUrlRequest(new NSUrl(signInUrl.AbsoluteUri)));
        }

        private void HandleFinishedLoad(object sender, WebFrameEventArgs e)
        {

            string urlToCheck = ((WebView)sender).MainFrameUrl;


            try
            {
                // A case-insensitive match of the callback host anywhere in the address.
                if(urlToCheck.ToUpper().Contains("http://www.photosaver.example/".ToUpper()))
                {
                    // Takes the text between the first '=' and the next '&' after the '?'. For
                    // "cb/?t=abc&x=1": the query is "t=abc&x=1", the piece after '=' is "abc&x",
                    // and the result is "abc". With no '?', indexing throws, the catch takes it,
                    // and authenticated stays false.
                    accessToken = urlToCheck.Split('?')[1].Split('=')[1].Split('&')[0];
                    authenticated = true;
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
     
        //strongly typed window accessor
        public new NSWphotobucketLogin Window
        {
            get
            {
                return (NSWphotobucketLogin)base.Window;
            }
        }

        void Initialize ()
        {
        }
        [Outlet]
        private MonoMac.WebKit.WebView nswebBrowser { get; set; }

        void ReleaseDesignerOutlets()
        {
            // The null check and reset to null make a repeated call a no-op.
            if (nswebBrowser != null) {
                nswebBrowser.Dispose ();
                nswebBrowser = null;
            }
        }
    }
}
