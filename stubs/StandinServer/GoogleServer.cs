// Stand-in for Google's sign-in and account hosts as the Picasa and Google Drive code calls them:
// - accounts.google.com/o/oauth2: the sign-in page /auth (approves at once for the user of <data>/signin/google and
//   redirects to redirect_uri?code=..) and /token (authorization_code and refresh_token grants; a refresh gives a new access token);
// - www.google.com/accounts/OAuthGetRequestToken, OAuthAuthorizeToken, OAuthGetAccessToken: the OAuth 1.0 sign-in
//   that Google GData's OAuthUtil runs for Picasa (the authorize page redirects to the callback with oauth_verifier);
//   every other www.google.com address is the connectivity probe (200);
// - www.googleapis.com: oauth2/v1/userinfo and oauth2/v2/userinfo (the user's id is the user name) and
//   drive/v2/about (quota used: the bytes of the user's googledrive and picasa stores).
// A Google token works for both services; the stores are $DRAVOTIA_CLOUD/googledrive/<user> and picasa/<user>.
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace StandinServer
{
    public static class GoogleServer
    {
        const long quota = 15L << 30;

        public static pbmReply handleAccounts(pbmRequest req)
        {
            var query = req.query;
            string path = req.url.AbsolutePath;
            if (path == "/o/oauth2/auth")
            {
                string redirect = query["redirect_uri"];
                if (string.IsNullOrEmpty(query["client_id"]) || string.IsNullOrEmpty(redirect))
                    return new pbmReply(400, "Error: invalid_request (Missing required parameter: client_id or redirect_uri)");
                string code = CloudStore.issue("google", "code", CloudStore.signInUser("google"));
                return pbmReply.redirect(redirect + (redirect.Contains("?") ? "&" : "?") + "code=" + Uri.EscapeDataString(code) + (query["state"] != null ? "&state=" + Uri.EscapeDataString(query["state"]) : string.Empty));
            }
            if (path == "/o/oauth2/token" && req.method == "POST")
            {
                var form = HttpUtility.ParseQueryString(req.body);
                bool refresh = form["grant_type"] == "refresh_token";
                string value = refresh ? form["refresh_token"] : form["code"];
                JObject entry = CloudStore.find("google", refresh ? "refresh" : "code", value);
                if (entry == null)
                    return pbmReply.json(400, new JObject { { "error", "invalid_grant" } });
                string user = (string)entry["user"];
                JObject answer = new JObject { { "access_token", CloudStore.issue("google", "access", user) }, { "token_type", "Bearer" }, { "expires_in", 3600 } };
                if (!refresh)
                {
                    CloudStore.revoke(value);
                    answer["refresh_token"] = CloudStore.issue("google", "refresh", user);
                }
                return pbmReply.json(200, answer);
            }
            return new pbmReply(404, "not found");
        }

        // The OAuth 1.0 endpoints of GData's OAuthUtil; anything else on www.google.com is the probe.
        public static pbmReply handleWww(pbmRequest req)
        {
            string path = req.url.AbsolutePath;
            Dictionary<string, string> oauth = CloudStore.oauthValues(req);
            string token, value;
            oauth.TryGetValue("oauth_token", out token);
            if (path == "/accounts/OAuthGetRequestToken")
            {
                string secret = CloudStore.secret();
                oauth.TryGetValue("oauth_callback", out value);
                string request = CloudStore.issue("google", "request", string.Empty, new JObject { { "secret", secret }, { "callback", value } });
                return new pbmReply(200, "oauth_token=" + Uri.EscapeDataString(request) + "&oauth_token_secret=" + secret + "&oauth_callback_confirmed=true");
            }
            if (path == "/accounts/OAuthAuthorizeToken")
            {
                JObject request = CloudStore.find("google", "request", token);
                if (request == null)
                    return new pbmReply(400, "text/html", Encoding.UTF8.GetBytes("<html><body>The page you requested is invalid.</body></html>"));
                string verifier = CloudStore.secret();
                CloudStore.update(token, "approvedBy", CloudStore.signInUser("google"));
                CloudStore.update(token, "verifier", verifier);
                string callback = (string)request["callback"];
                if (string.IsNullOrEmpty(callback) || callback == "oob")
                    return new pbmReply(200, "text/html", Encoding.UTF8.GetBytes("<html><body>Your verification code is " + verifier + "</body></html>"));
                return pbmReply.redirect(callback + (callback.Contains("?") ? "&" : "?") + "oauth_token=" + Uri.EscapeDataString(token) + "&oauth_verifier=" + verifier);
            }
            if (path == "/accounts/OAuthGetAccessToken")
            {
                JObject request = CloudStore.find("google", "request", token);
                oauth.TryGetValue("oauth_verifier", out value);
                if (request == null || request["approvedBy"] == null || (string)request["verifier"] != value)
                    return new pbmReply(400, "The request token is invalid.");
                CloudStore.revoke(token);
                string secret = CloudStore.secret();
                string access = CloudStore.issue("google", "access", (string)request["approvedBy"], new JObject { { "secret", secret } });
                return new pbmReply(200, "oauth_token=" + Uri.EscapeDataString(access) + "&oauth_token_secret=" + secret);
            }
            return Program.probe(req);
        }

        // The user of a request's Google token (OAuth 2.0 access_token or Bearer, or OAuth 1.0 oauth_token), or null.
        public static string user(pbmRequest req)
        {
            string token = req.query["access_token"] ?? CloudStore.bearer(req);
            if (token == null)
                CloudStore.oauthValues(req).TryGetValue("oauth_token", out token);
            JObject entry = CloudStore.find("google", "access", token);
            return entry == null ? null : (string)entry["user"];
        }

        public static pbmReply handleApis(pbmRequest req)
        {
            string user = GoogleServer.user(req);
            if (user == null)
                return pbmReply.json(401, new JObject { { "error", new JObject { { "code", 401 }, { "message", "Invalid Credentials" }, { "errors", new JArray(new JObject { { "domain", "global" }, { "reason", "authError" }, { "message", "Invalid Credentials" } }) } } } });
            string path = req.url.AbsolutePath;
            if (path == "/oauth2/v1/userinfo" || path == "/oauth2/v2/userinfo")
                return pbmReply.json(200, new JObject { { "id", user }, { "email", user + "@gmail.standin.example" }, { "verified_email", true }, { "name", user }, { "given_name", user } });
            if (path == "/drive/v2/about")
            {
                long used = CloudStore.bytesStored(CloudStore.userDir("googledrive", user)) + CloudStore.bytesStored(CloudStore.userDir("picasa", user));
                return pbmReply.json(200, new JObject
                {
                    { "kind", "drive#about" }, { "name", user }, { "user", new JObject { { "displayName", user }, { "emailAddress", user + "@gmail.standin.example" } } },
                    { "quotaBytesTotal", quota.ToString() }, { "quotaBytesUsed", used.ToString() }, { "quotaBytesUsedInTrash", "0" }, { "rootFolderId", "root" }
                });
            }
            return pbmReply.json(404, new JObject { { "error", new JObject { { "code", 404 }, { "message", "Not Found" } } } });
        }
    }
}
