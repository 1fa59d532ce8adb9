/*
 * Runs an OAuth 1.0 sign-in, signed with HMAC-SHA1, against the service's version-1 token
 * endpoints. The first button fetches a request token, stores it in the shared
 * staticGlobalConst.oauthToken_dropbox field and opens the authorize page in the default browser.
 * The second action later trades that stored token for an access token, writes it back into the
 * same field and sets authenticated. Both steps read and write that one global, so they must run
 * in that order. The parameterless constructor clears the global first, and Close sets Running to
 * false.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.Runtime.InteropServices;
using System.Diagnostics;
using OAuthProtocol;

namespace DravoTia
{
    [Register("NSWdropboxLoginController")]
    public partial class NSWdropboxLoginController : MonoMac.AppKit.NSWindowController
    {
        /// <summary>
        /// Set to true only in nsbutton2_ClickOrig, after the access-token exchange returns;
        /// nothing here resets it.
        /// </summary>
        public bool authenticated=false;
        public Uri signInUrl;
        [DllImport("wininet.dll", SetLastError = true)]
        private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);
        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;

        public string urlToPass = string.Empty;
        /// <summary>
        /// Both legs sign with this key and secret; the key also travels in clear in each query
        /// string.
        /// </summary>
        private string consumerKey =staticGlobalConst.dropbox_appkey;
        private string consumerSecret = staticGlobalConst.dropbox_appsecret;
        /// <summary>
        /// Starts true; only Close sets it to false, through the private setter of Running.
        /// </summary>
        private bool running = true;

        #region Constructors
        // Called when created from unmanaged code
        public NSWdropboxLoginController(IntPtr handle) : base (handle)
        {
            Initialize ();


        }
		
		// Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public NSWdropboxLoginController (NSCoder coder) : base (coder)
        {
            Initialize ();
        }
        public NSWdropboxLoginController () : base ("NSWdropboxLogin")
        {
            Initialize ();
            // With the global cleared, running the second action before the first passes null to
            // GetAccessToken. The exception that follows is caught and the dialog stays open.
            staticGlobalConst.oauthToken_dropbox = null;
        }

        // Call to load from the XIB/NIB file
        void Initialize ()
        {
        }
        #endregion

        //strongly typed window accessor
        public new NSWdropboxLogin Window {
            get {
                // base.Window is loaded from the NSWdropboxLogin nib named in the parameterless
                // constructor; the cast gives typed access to it.
                return (NSWdropboxLogin)base.Window;
            }
        }

        #region --> Dropbox code

/// <summary>
/// First leg. It signs a GET with the consumer pair and an empty token and secret, because no token
/// exists yet, then reads the two values out of the form-encoded reply.
/// </summary>
private OAuthToken GetRequestToken()
{
string TOKEN_URL = "https://api.dropbox.com/1/oauth/request_token";
Uri uri = new Uri(TOKEN_URL);

OAuth.OAuthBase oAuth = new OAuth.OAuthBase();
string nonce = oAuth.GenerateNonce();
string timeStamp = oAuth.GenerateTimeStamp();
string normalizedUrl;
string normalizedRequestParameters;
// The normalized URL and parameter outputs are not used afterwards; only the signature is kept.
string signature = oAuth.GenerateSignature(uri, this.consumerKey, this.consumerSecret, string.Empty, string.Empty, "GET", timeStamp, nonce, OAuth.OAuthBase.SignatureTypes.HMACSHA1, out normalizedUrl, out normalizedRequestParameters);
// The Base64 signature can contain '+', '/' and '='. These must be percent-encoded to pass intact
// inside the query string.
signature = System.Web.HttpUtility.UrlEncode(signature);
StringBuilder requestUri = new StringBuilder(uri.ToString());
// The nonce and timestamp placed in the query must be the ones that were signed. Otherwise the
// server's recomputed signature does not match.
requestUri.AppendFormat("?oauth_consumer_key={0}&", this.consumerKey);
requestUri.AppendFormat("oauth_nonce={0}&", nonce);
requestUri.AppendFormat("oauth_timestamp={0}&", timeStamp);
requestUri.AppendFormat("oauth_signature_method={0}&", "HMAC-SHA1");
requestUri.AppendFormat("oauth_version={0}&", "1.0");
requestUri.AppendFormat("oauth_signature={0}", signature);
HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(requestUri.ToString()));

request.Method = "GET";
// A non-success status makes GetResponse throw a WebException, which reaches the catch in
// nsbutton1_Click.
WebResponse webResponse =request.GetResponse();
string result = new StreamReader(webResponse.GetResponseStream()).ReadToEnd();
// Values are taken by position, not by key: the text after the first '=' of each pair. For
// example, "a=1&b=2" yields "1" from pair 0 and "2" from pair 1. A reply with fewer than two pairs
// throws IndexOutOfRangeException.
string[] keyValPairs = result.Split('&');
string oauth_token_secret = keyValPairs[1].Substring(keyValPairs[1].IndexOf('=') + 1);
string oauth_token = keyValPairs[0].Substring(keyValPairs[0].IndexOf('=') + 1);

return new OAuthToken(oauth_token_secret, oauth_token);
}

/// <summary>
/// Get Access Token
/// </summary>
private OAuthToken GetAccessToken(OAuthToken oauthToken)
{
// Second leg. The request token's secret now joins the signing key, and oauth_token is added to
// the query.
string ACCESS_TOKEN_URL = "https://api.dropbox.com/1/oauth/access_token";

OAuth.OAuthBase oAuth = new OAuth.OAuthBase();

string nonce = oAuth.GenerateNonce();
string timeStamp = oAuth.GenerateTimeStamp();
string normalizedUrl;
string normalizedRequestParameters;
// A request token the user never approved makes the server refuse this request, so GetResponse
// throws.
string signature = oAuth.GenerateSignature(new Uri(ACCESS_TOKEN_URL), consumerKey, consumerSecret, oauthToken.Token, oauthToken.Secret, "GET", timeStamp, nonce, OAuth.OAuthBase.SignatureTypes.HMACSHA1, out normalizedUrl, out normalizedRequestParameters);
signature = System.Web.HttpUtility.UrlEncode(signature);
StringBuilder accessUri = new StringBuilder(ACCESS_TOKEN_URL);
accessUri.AppendFormat("?oauth_consumer_key={0}&", this.consumerKey);
accessUri.AppendFormat("oauth_token={0}&", oauthToken.Token);
accessUri.AppendFormat("oauth_nonce={0}&", nonce);
accessUri.AppendFormat("oauth_timestamp={0}&", timeStamp);
accessUri.AppendFormat("oauth_signature_method={0}&", "HMAC-SHA1");
accessUri.AppendFormat("oauth_version={0}&", "1.0");
accessUri.AppendFormat("oauth_signature={0}", signature);
HttpWebRequest request = (HttpWebRequest)WebRequest.Create(accessUri.ToString());

request.Method = "GET";
WebResponse webResponse = request.GetResponse();
var dataStream = webResponse.GetResponseStream();
var reader = new StreamReader(dataStream);

string result = reader.ReadToEnd();
// As in GetRequestToken, values are read by position. Here pair 1 goes into oauth_token and pair 0
// into oauth_token_secret.
string[] keyValPairs = result.Split('&');
string oauth_token = keyValPairs[1].Substring(keyValPairs[1].IndexOf('=') + 1);
string oauth_token_secret = keyValPairs[0].Substring(keyValPairs[0].IndexOf('=') + 1);
return new OAuthToken(oauth_token, oauth_token_secret);
}
      
#endregion


        /// <summary>
        /// The request token is stored in the shared field before the browser opens, because
        /// nsbutton2_ClickOrig reads it from there.
        /// </summary>
        [Action("nsbutton1_Click:")]
        void nsbutton1_Click(NSObject sender)
        {

                // If GetRequestToken throws, the assignment never happens and the global keeps its
                // previous value.
                try
                {
                        staticGlobalConst.oauthToken_dropbox = GetRequestToken();

                        string RequestParams = string.Format("oauth_token={0}", staticGlobalConst.oauthToken_dropbox.Token);
                        // The authorize address carries the request token and a callback address.
                        string Url = "https://www.dropbox.com/1/oauth/authorize?" + RequestParams+"&oauth_callback=http://www.photosaver.example/dropbox-connected/";
                        // Process.Start hands the address to the system's default browser. This
                        // dialog gets no signal when the user finishes, so the second button has
                        // to be pressed.
                        Process.Start(Url);
                }
                catch (Exception ex)
                {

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

        /// <summary>
        /// The title-bar close runs Close, so Running drops to false. Returning true lets the
        /// window close.
        /// </summary>
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
            NSWdropboxLogin ow = this.Window;
            ow.WindowShouldClose += new NSObjectPredicate(sender =>
            {
                Close();
                return true;
            });
        }

        

        /// <summary>
        /// On the user's word that the browser step finished, exchanges the approved request token
        /// for the access token (kept in the same global) and marks sign-in as done, then closes on
        /// the main thread. A token the user did not approve fails the exchange: the dialog stays.
        /// </summary>
        [Action("nsbutton2_ClickOrig:")]
        void nsbutton2_ClickOrig(NSObject sender)
        {
            try
            {
                staticGlobalConst.oauthToken_dropbox = GetAccessToken(staticGlobalConst.oauthToken_dropbox);
                authenticated = true;
              
                // Close touches AppKit objects, so it is queued to the main thread.
                base.InvokeOnMainThread(delegate
                {
                    Close();
                });
            }
            catch (Exception ex)
            {

            }
        }
      
        /// <summary>
        /// This is a button outlet despite its handler-like name. ReleaseDesignerOutlets disposes
        /// it and nulls it, so calling that method twice does nothing more.
        /// </summary>
        [Outlet]
        private MonoMac.AppKit.NSButton nsbutton2_Click { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (nsbutton2_Click != null) {
                nsbutton2_Click.Dispose ();
                nsbutton2_Click = null;
            }
        }
    }
}
