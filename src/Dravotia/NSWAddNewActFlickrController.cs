using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using MonoMac.Foundation;
using MonoMac.AppKit;
using Newtonsoft.Json.Linq;

namespace DravoTia
{
	/// <summary>
	/// The add-account window of one service: it lists the service's linked accounts as
	/// NSUcFlickrMultiTemp1Controller rows and opens that service's sign-in window; when the sign-in
	/// window closes signed in, the account is added (pbmUser.addUser) and the rows and the account
	/// tab are refreshed. SmugMug, Box, Facebook and Google Drive have no sign-in in the code (it only
	/// uses and refreshes stored tokens), so for them the window only lists their accounts.
	/// </summary>
	[Register ("NSWAddNewActFlickrController")]
	public class NSWAddNewActFlickrController : NSWindowController
	{
		MainWindowController frmParentDravotia;
		string accountType;
		public List<NSUcFlickrMultiTemp1Controller> liActRows = new List<NSUcFlickrMultiTemp1Controller> ();
		BackgroundWorker bgwSignIn = new BackgroundWorker ();
		Func<bool> signInRunning;
		Func<TokenCl> signedInToken;
		// The service's sign-in window, kept so that it lives while it is shown.
		public NSWindowController loginWindow;

		// Call to load from the XIB/NIB file
		public NSWAddNewActFlickrController (MainWindowController frmParentDravotiaL, string accountTypeL) : base ("NSWAddNewActFlickr")
		{
			frmParentDravotia = frmParentDravotiaL;
			accountType = accountTypeL;
			bgwSignIn.DoWork += new DoWorkEventHandler (bgwSignIn_DoWork);
		}

		[Outlet]
		NSView nsvActList { get; set; }

		//strongly typed window accessor
		public new NSWAddNewActFlickr Window {
			get {
				return (NSWAddNewActFlickr)base.Window;
			}
		}

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();
			try {
				loadActRows ();
				bool isDefault = staticGlobalConst.pbmUserObj.getDefaultClass (utilityFn.liTokenSearchMulti (accountType)) == null;
				switch (accountType) {
				case staticGlobalConst.FLICKR:
					var flickr = new NewAuthenticationLoginController ();
					loginWindow = flickr;
					signInRunning = () => flickr.Running;
					signedInToken = () => flickr.authenticated ? new TokenCl (accountType, isDefault, string.Empty, staticGlobalConst.myFlickr.AuthGetToken (flickr.tempFlickrOb).Token, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty) : null;
					break;
				case staticGlobalConst.PICASA:
					// The Picasa window adds the account itself.
					var picasa = new cswPicassaController ();
					loginWindow = picasa;
					signInRunning = () => picasa.Running;
					signedInToken = () => null;
					break;
				case staticGlobalConst.SKYDRIVE:
					var skydrive = new cwcSkydriveController ();
					loginWindow = skydrive;
					signInRunning = () => skydrive.Running;
					signedInToken = () => skydrive.authenticated ? getSkydriveToken (skydrive.urlToPass, isDefault) : null;
					break;
				case staticGlobalConst.DROPBOX:
					var dropbox = new NSWdropboxLoginController ();
					loginWindow = dropbox;
					signInRunning = () => dropbox.Running;
					signedInToken = () => dropbox.authenticated ? new TokenCl (accountType, isDefault, string.Empty, staticGlobalConst.oauthToken_dropbox.Token, staticGlobalConst.oauthToken_dropbox.Secret, string.Empty, string.Empty, string.Empty, string.Empty) : null;
					break;
				case staticGlobalConst.PHOTOBUCKET:
					var photobucket = new cswPhotobucketController (this, frmParentDravotia);
					loginWindow = photobucket;
					signInRunning = () => photobucket.Running;
					signedInToken = () => photobucket.authenticated ? new TokenCl (accountType, isDefault, string.Empty, photobucket.accessToken, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty) : null;
					break;
				case staticGlobalConst.FOURSQUARE:
					var foursquare = new NSWfoursquareLoginController ("https://foursquare.com/oauth2/authenticate?client_id=" + staticGlobalConst.Foursquare_CLIENT_ID + "&response_type=token&redirect_uri=http://www.photosaver.example/dummy");
					loginWindow = foursquare;
					signInRunning = () => foursquare.Running;
					signedInToken = () => foursquare.authenticated ? new TokenCl (accountType, isDefault, string.Empty, getFragmentToken (foursquare.urlToPass), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty) : null;
					break;
				case staticGlobalConst.INSTAGRAM:
					var instagram = new NSWinstagramLoginController ("https://api.instagram.com/oauth/authorize/?client_id=" + staticGlobalConst.Instagram_CLIENT_ID + "&redirect_uri=http://www.photosaver.example/dummy&response_type=token");
					loginWindow = instagram;
					signInRunning = () => instagram.Running;
					signedInToken = () => instagram.authenticated ? new TokenCl (accountType, isDefault, string.Empty, getFragmentToken (instagram.urlToPass), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty) : null;
					break;
				}
				if (loginWindow != null) {
					loginWindow.ShowWindow (this);
					bgwSignIn.RunWorkerAsync ();
				}
			} catch (Exception ex) {
				utilityFn.errorLogging (ex);
			}
		}

		/// <summary>
		/// One row for each linked account of the service, in the order of the user's token list.
		/// </summary>
		public void loadActRows ()
		{
			try {
				foreach (NSUcFlickrMultiTemp1Controller row in liActRows)
					row.View.RemoveFromSuperview ();
				liActRows.Clear ();
				foreach (TokenCl tc in utilityFn.liTokenSearchMulti (accountType)) {
					NSUcFlickrMultiTemp1Controller row = new NSUcFlickrMultiTemp1Controller (frmParentDravotia, tc, this);
					liActRows.Add (row);
					nsvActList.AddSubview (row.View);
				}
			} catch (Exception ex) {
				utilityFn.errorLogging (ex);
			}
		}

		/// <summary>
		/// Waits for the sign-in window to close; a sign-in that ended with a token adds the account,
		/// then the rows and the service's account-tab row are loaded again.
		/// </summary>
		void bgwSignIn_DoWork (object sender, DoWorkEventArgs e)
		{
			try {
				while (signInRunning ())
					Thread.Sleep (200);
				TokenCl tc = signedInToken ();
				if (tc != null)
					staticGlobalConst.pbmUserObj.addUser (tc);
				InvokeOnMainThread (loadActRows);
				if (!frmParentDravotia.bgwLoadAccountTab.IsBusy)
					frmParentDravotia.bgwLoadAccountTab.RunWorkerAsync (accountType);
			} catch (Exception ex) {
				utilityFn.errorLogging (ex);
			}
		}

		/// <summary>
		/// The caller of the SkyDrive sign-in exchanges the code of the redirect for the tokens, at
		/// the token address refreshSkydriveAccessToken uses.
		/// </summary>
		TokenCl getSkydriveToken (string urlWithCode, bool isDefault)
		{
			string code = urlWithCode.Substring (urlWithCode.IndexOf ("code=") + 5).Split ('&') [0];
			string tokenUrl = "https://login.live.com/oauth20_token.srf?client_id=" + staticGlobalConst.skydrive_client_id + "&client_secret=" + staticGlobalConst.skydrive_client_secret + "&redirect_uri=https://oauth.live.com/desktop&grant_type=authorization_code&code=" + code;
			using (var response = WebRequest.Create (tokenUrl).GetResponse ()) {
				JObject tokenJson = JObject.Parse (new StreamReader (response.GetResponseStream ()).ReadToEnd ());
				return new TokenCl (accountType, isDefault, string.Empty, tokenJson ["access_token"].ToString (), tokenJson ["refresh_token"].ToString (), code, string.Empty, string.Empty, string.Empty);
			}
		}

		// The token of a redirect to ...#access_token=<token>.
		static string getFragmentToken (string url)
		{
			return url.Substring (url.IndexOf ("#access_token=") + 14).Split ('&') [0];
		}
	}
}
