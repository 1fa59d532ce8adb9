/*
 * Runs a Live sign-in in a web view and keeps the outcome for the caller. The parameterless
 * constructor loads the cwcSkydrive nib and builds signInUrl from staticGlobalConst values;
 * AwakeFromNib then clears every shared cookie, hooks HandleFinishedLoad and starts the page. Each
 * finished load is checked: a denial redirect closes the window, while a URL containing "code="
 * sets authenticated, stores the full URL in urlToPass and closes it. Close also sets Running to
 * false.
 */
using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;
using MonoMac.CoreGraphics;

namespace DravoTia
{
	[Register ("cwcSkydriveController")]
	public class cwcSkydriveController: NSWindowController
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public cwcSkydriveController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cwcSkydriveController (NSCoder coder)
			: base (coder)
		{
			Initialize ();
		}
		
		// Call to load from the XIB/NIB file
		public cwcSkydriveController () : base ("cwcSkydrive")
		{
			Initialize ();

			// Only this constructor sets signInUrl, which AwakeFromNib reads; instances made from
			// a handle or a coder leave it null.
			this.signInUrl = new Uri (string.Format (
				"https://login.live.com/oauth20_authorize.srf?client_id={0}&redirect_uri=https://oauth.live.com/desktop&response_type=code&scope={1}",									
				staticGlobalConst.skydrive_client_id,
				staticGlobalConst.scope));
		}

		// Shared initialization code
		void Initialize ()
		{
		}
		
		//strongly typed window accessor
		public new cwcSkydrive Window {
			get {
				return (cwcSkydrive)base.Window;
			}
		}

		public bool Running {
			get {
				return running;
			}
			private set {
				this.running = value;
			}
		}
		public override void Close ()
		{
			base.Close ();
			this.Window.Close ();
			Running = false;
		}
		private void HandleFinishedLoad (object sender, WebFrameEventArgs e)
		{			
			try {
				var url = ((WebView)sender).MainFrameUrl;

				// Denial is tested first, so an error redirect closes the window without setting
				// authenticated.
				if (url.ToString ().Contains ("https://oauth.live.com/desktop?error=access_denied"))
				{
					
					this.Close ();
				}
				else if (url.ToString ().Contains ("code="))
				{
					authenticated = true;
					// The whole URL is kept, not just the code: for ".../desktop?code=abc&lc=1"
					// urlToPass holds that entire string.
					urlToPass = url.ToString ();

					InvokeOnMainThread (() => {
						this.Close ();
					});
				}
			} catch (Exception) {
			}
		}

		#endregion
		
		public bool authenticated;
		public Uri signInUrl;
		public string urlToPass=string.Empty;
		bool running = true;
        //=============================================================================
        // AwakeFromNib method:
        //
        // Functional description:
        //              Invoked when NIB finished loading.
        //
        // Parameters:
        //              None.
        //
        // Return value:
        //              None.
        //=============================================================================
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            this.Window.WindowShouldClose += delegate(NSObject  sender ) {
                this.Close ();
                return  true ;
            };

			// Emptying the shared cookie store before loading means the page cannot reuse an
			// earlier signed-in session.
			clearCookie ();
			this.webcsky.FinishedLoad += HandleFinishedLoad;

			this.webcsky.MainFrameUrl = this.signInUrl.ToString();
        }

		public void clearCookie()
		{
			//setup:
			NSHttpCookieStorage store = NSHttpCookieStorage.SharedStorage;
			//Do Query:
			NSHttpCookie[] cookies = store.Cookies;
			//delete each cookie:
			foreach (NSHttpCookie cookie in cookies) {
				store.DeleteCookie (cookie);
			}
		}

		[Outlet]
		NSView cvView { get; set; }

		[Outlet]
		WebView webcsky { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (webcsky != null) {
				webcsky.Dispose ();
				webcsky = null;
			}
			if (cvView != null) {
				cvView.Dispose ();
				cvView = null;
			}
		}
    }
}
