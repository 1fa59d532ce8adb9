// Stand-in for the OAuthBase helper file (namespace OAuth): OAuth 1.0 signing (RFC 5849) with HMAC-SHA1.
// The oauth_* values go into the parameter string as the caller gives them (callers encode a token that
// needs it); the query of the url is taken as it stands, already encoded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace OAuth
{
    public class OAuthBase
    {
        public enum SignatureTypes { HMACSHA1 }

        // Whether oauth_version=1.0 is one of the signed parameters.
        public bool includeVersion;

        public string GenerateTimeStamp()
        {
            return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
        }

        public string GenerateNonce()
        {
            return Guid.NewGuid().ToString("N");
        }

        // RFC 3986 percent-encoding of the UTF-8 bytes, with upper-case hex; only unreserved characters stay.
        public string UrlEncode(string value)
        {
            var result = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(value ?? string.Empty))
            {
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~')
                {
                    result.Append(c);
                }
                else
                {
                    result.Append('%').Append(b.ToString("X2"));
                }
            }

            return result.ToString();
        }

        public string GenerateSignature(Uri url, string consumerKey, string consumerSecret, string token, string tokenSecret, string httpMethod, string timeStamp, string nonce, SignatureTypes signatureType, out string normalizedUrl, out string normalizedRequestParameters)
        {
            var parameters = url.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => new KeyValuePair<string, string>(p.Split('=')[0], p.Contains('=') ? p.Substring(p.IndexOf('=') + 1) : string.Empty))
                .ToList();
            parameters.Add(new KeyValuePair<string, string>("oauth_consumer_key", consumerKey));
            parameters.Add(new KeyValuePair<string, string>("oauth_nonce", nonce));
            parameters.Add(new KeyValuePair<string, string>("oauth_signature_method", "HMAC-SHA1"));
            parameters.Add(new KeyValuePair<string, string>("oauth_timestamp", timeStamp));
            if (!string.IsNullOrEmpty(token))
            {
                parameters.Add(new KeyValuePair<string, string>("oauth_token", token));
            }

            if (includeVersion)
            {
                parameters.Add(new KeyValuePair<string, string>("oauth_version", "1.0"));
            }

            normalizedUrl = url.Scheme + "://" + url.Host + (url.IsDefaultPort ? string.Empty : ":" + url.Port) + url.AbsolutePath;
            normalizedRequestParameters = string.Join("&", parameters.OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value));
            string signatureBase = httpMethod.ToUpper() + "&" + UrlEncode(normalizedUrl) + "&" + UrlEncode(normalizedRequestParameters);
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(UrlEncode(consumerSecret) + "&" + UrlEncode(tokenSecret))))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(signatureBase)));
            }
        }
    }
}
