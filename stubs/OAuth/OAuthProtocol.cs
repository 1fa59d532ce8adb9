// Stand-in for the OAuthProtocol helpers (OAuthToken, OAuth.SignRequest) that the Dropbox OAuth 1.0 code uses;
// the signing itself is OAuth.OAuthBase.
using System;

namespace OAuthProtocol
{
    public class OAuthToken
    {
        public OAuthToken(string token, string secret)
        {
            Token = token;
            Secret = secret;
        }

        public string Token { get; private set; }
        public string Secret { get; private set; }
    }

    public class OAuth
    {
        // Returns the uri with the oauth_* parameters and their HMAC-SHA1 signature added to its query.
        public Uri SignRequest(Uri uri, string consumerKey, string consumerSecret, OAuthToken token, string httpMethod)
        {
            var oauthBase = new global::OAuth.OAuthBase { includeVersion = true };
            string normalizedUrl, normalizedParameters;
            string signature = oauthBase.GenerateSignature(uri, oauthBase.UrlEncode(consumerKey), consumerSecret, oauthBase.UrlEncode(token.Token), token.Secret, httpMethod, oauthBase.GenerateTimeStamp(), oauthBase.GenerateNonce(), global::OAuth.OAuthBase.SignatureTypes.HMACSHA1, out normalizedUrl, out normalizedParameters);
            return new Uri(normalizedUrl + "?" + normalizedParameters + "&oauth_signature=" + oauthBase.UrlEncode(signature));
        }
    }
}
