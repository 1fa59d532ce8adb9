/*
 * Runs a web-based OAuth sign-in for Picasa inside a window and saves the resulting token. The
 * parameterless constructor fills the shared staticGlobalConst.Picasa_parameters, fetches a
 * request token and builds signInUrl. AwakeFromNib then loads that URL. HandleFinishedLoad watches
 * each finished load for the callback carrying oauth_verifier, exchanges it for an access token on
 * the same shared parameters, and stores a validated token.
 */
namespace DravoTia
{
	using System;
	using System.Linq;
	using System.Web;
	using MonoMac.Foundation;
	using MonoMac.AppKit;

	using MonoMac.WebKit;

	using Google.GData.Client;
	using minera_OAuthUtil = Google.GData.Client.OAuthUtil;


	[Register ("cswPicassaController")]
	public class cswPicassaController : NSWindowController
	{
		/// <summary>
		/// Set only when a validated, unexpired token was added; urlToPass then holds the full
		/// callback URL.
		/// </summary>
		public bool authenticated=false;
		public string urlToPass=string.Empty;
		public Uri signInUrl;
		bool running = true;
		#region Constructors
		// Called when creating the view controller from a XIB file
		public cswPicassaController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created from unmanaged code
		[Export ("initWithCoder:")]
		public cswPicassaController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Call to load from the XIB/NIB file
		public cswPicassaController () : base ("cswPicassa")
		{
			Initialize ();

			// Only this constructor fills the shared parameters and signInUrl. Order matters: the
			// request token fetched next is written into these parameters, and the authorization
			// URL is built from them.
			staticGlobalConst.Picasa_parameters = new OAuthParameters()
			{
				ConsumerKey = staticGlobalConst.Picasa_CONSUMER_KEY,
				ConsumerSecret = staticGlobalConst.Picasa_CONSUMER_SECRET,
				Scope = staticGlobalConst.Picasa_SCOPE,
				Callback = staticGlobalConst.Picasa_CALLBACK_URL,
				SignatureMethod = "HMAC-SHA1"
			};

			minera_OAuthUtil.GetUnauthorizedRequestToken(staticGlobalConst.Picasa_parameters);
			string results = minera_OAuthUtil.CreateUserAuthorizationUrl(staticGlobalConst.Picasa_parameters);
			signInUrl = new Uri(results);
		}
		#endregion

		//strongly typed window accessor
		new public cswPicassa Window
		{
			get
			{
				return (cswPicassa)base.Window;
			}
		}
		public override void Close()
		{
			base.Close();
			Window.Close();
			Running = false;
		}
		[Outlet]
		MonoMac.WebKit.WebView wbPicassa {get;set;}
		
		//Release outlet designer elements, as we are about to release the NSView
		void ReleaseDesignerOutlets()
		{

			if (wbPicassa != null) {
				wbPicassa.Dispose ();
				wbPicassa = null;
			}
		}
		public bool Running
		{
			get
			{
				return running;
			}
			private set
			{
				running = value;
			}
		}
		#region Initialization
		void Initialize ()
		{
		}
		#endregion
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
			var window = this.Window;
			window.WindowShouldClose += sender =>
			{
				Close();
				return true;
			};
			
			// Cookies are wiped before the first load so the sign-in page does not reuse a session
			// left in the shared cookie storage.
			clearCookie();

			wbPicassa.FinishedLoad += new EventHandler<WebFrameEventArgs> (this.HandleFinishedLoad);

			wbPicassa.MainFrameUrl =   signInUrl.ToString();
		}

		public void clearCookie()
		{
			NSHttpCookieStorage cookies = NSHttpCookieStorage.SharedStorage;
			NSHttpCookie[] cookieList = cookies.Cookies;

			for (int i = 0; i < cookieList.Length; i++)
			{
				cookies.DeleteCookie(cookieList[i]);
			}
		}
		private void HandleFinishedLoad(object sender, WebFrameEventArgs e)
		{
			// Handle the event here
			try
			{
				string t = ((WebView)sender).MainFrameUrl;

				// Both checks must pass: a page under the callback prefix without oauth_verifier
				// is ignored and the window stays open.
				if (t.ToString().Contains("http://www.photobackup.example/?") && t.ToString().Contains("oauth_verifier"))
				{
					// Stripping the prefix leaves just the query string, which the next call
					// parses into the shared parameters.
					string opt = t.ToString().Replace("http://www.photobackup.example/?", string.Empty).Trim();

					OAuthUtil.UpdateOAuthParametersFromCallback(opt, staticGlobalConst.Picasa_parameters);


					minera_OAuthUtil.GetAccessToken(staticGlobalConst.Picasa_parameters);
					string oauthToken = staticGlobalConst.Picasa_parameters.Token;
					string oauthTokenSecret = staticGlobalConst.Picasa_parameters.TokenSecret;
					// isDefault is true only when no default PICASA token is returned, so the
					// first such account becomes the default.
					bool isDefault = staticGlobalConst.pbmUserObj.getDefaultClass(utilityFn.liTokenSearch("PICASA")) == null ? true : false;
					TokenCl tc = new TokenCl("PICASA", isDefault, string.Empty, oauthToken, oauthTokenSecret, string.Empty, string.Empty, string.Empty, string.Empty);

					belsaRen.pbmServiceTokenRelated.validateAccount(tc);
					if (tc.tokenExpired == false)
					{
						staticGlobalConst.pbmUserObj.addUser(tc);
						authenticated=true;
						urlToPass=t.ToString();
					}
	
					// The window closes once the callback is reached, whether or not the token
					// passed validation.
					this.Close();
				}
			}
			catch (Exception)
			{
				// Any failure in the exchange also closes the window, on the main thread.
				InvokeOnMainThread(delegate
				{
					this.Close();
				});
			}
		}
	}
}
