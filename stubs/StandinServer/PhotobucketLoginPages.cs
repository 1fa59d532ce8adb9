// Stand-in for Photobucket's sign-in page photobucket.com/apilogin/login?oauth_consumer_key=.., the address that
// PhotobucketNet's GenerateUserLoginUrl gives and cswPhotobucketController loads in its web view. It approves at once
// for the user of <data>/signin/photobucket and sends the browser to the application's callback,
// http://www.dravotia.example/?oauth_token=<token> (one value: the controller takes the text after the first '=').
// The PhotobucketNet stand-in takes the token's part before "~" as the user. www.dravotia.example answers a plain page.
using System;
using System.Text;

namespace StandinServer
{
    public static class PhotobucketLoginPages
    {
        public static pbmReply handle(pbmRequest req)
        {
            if (req.url.AbsolutePath.TrimEnd('/') != "/apilogin/login")
                return new pbmReply(404, "not found");
            if (string.IsNullOrEmpty(req.query["oauth_consumer_key"]))
                return new pbmReply(400, "text/html", Encoding.UTF8.GetBytes("<html><body>Missing consumer key.</body></html>"));
            string token = CloudStore.issue("photobucket", "access", CloudStore.signInUser("photobucket"));
            return pbmReply.redirect("http://www.dravotia.example/?oauth_token=" + Uri.EscapeDataString(token));
        }
    }
}
