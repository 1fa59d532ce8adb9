using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.Security;
using MonoMac.WebKit;

namespace DravoTia
{
	/// <summary>
	/// Window controller that runs the sign-in in a web view and extracts an access token from the
	/// redirect.
	/// </summary>
	[Register ("cswPhotobucketController")]
	public class cswPhotobucketController : NSWindowController
	{
		MainWindowController frmParentDravotia;
		NSWAddNewActFlickrController frmParentAddNewFlickr;
		#region Constructors
		
		// Called when created from unmanaged code
		public cswPhotobucketController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public cswPhotobucketController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}
		
		// Call to load from the XIB/NIB file
		public cswPhotobucketController (NSWAddNewActFlickrController frmParentAddNewFlickrL,MainWindowController frmparentDravotiaL) : base ("cswPhotobucket")
		{
			try {
				this.frmParentAddNewFlickr = frmParentAddNewFlickrL;
				this.frmParentDravotia = frmparentDravotiaL;
				Initialize ();
			} catch (Exception) {
			}
		}

		#endregion

		[Outlet]
		WebView wbphotobucket { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (wbphotobucket != null) {
				wbphotobucket.Dispose ();
				wbphotobucket = null;
			}
		}

		// Shared initialization code
		void Initialize ()
		{
		}

		//strongly typed window accessor
		public new cswPhotobucket Window {
			get {
				return (cswPhotobucket)base.Window;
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

		//=============================================================================
		public override void  AwakeFromNib()
		{			
            base.AwakeFromNib();

			// Closing from the title bar goes through Close so Running is reset the same way.
			this.Window.WindowShouldClose += delegate(NSObject  sender ) {
                this.Close ();
                return  true ;
            };

			// Cookies are cleared first so a stored session cannot skip the login form.
			clearCookie ();

			// The handler is attached before the URL is set so the first page load is not missed.
			wbphotobucket.FinishedLoad += HandleFinishedLoad;

			string url = staticGlobalConst._photobucket.GenerateUserLoginUrl();
			wbphotobucket.MainFrameUrl = url;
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
		private void HandleFinishedLoad (object sender, WebFrameEventArgs e)
		{
			string strurl = ((WebView)sender).MainFrameUrl;
			try {
				// Matching is case-insensitive, and any page under this address counts as the
				// redirect.
				if (strurl.ToUpper ().Contains (("http://www.dravotia.example/").ToString ().ToUpper ())) {
					// The token is the text after the first '=' of the query, cut at the next '&'.
					// For "...?t=abc&x=1" this gives "abc", so the value must be the first
					// parameter. With no '?' or '=' the index throws and is swallowed, leaving
					// accessToken empty.
					accessToken = strurl.Split ('?') [1].Split ('=') [1].Split ('&') [0];
					this.authenticated = true;
					// Closing is marshalled to the main thread because AppKit windows must be
					// closed there.
					InvokeOnMainThread (() => { 
						this.Close ();											
					});
				}
			} catch (Exception) {
			}
		}
		//=============================================================================

        #region Variables
        public Uri signInUrl;
		const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
		public bool authenticated;
		public string accessToken=string.Empty;
		bool running = true;
        #endregion
    }
}
