// Stand-in for Flickr's sign-in pages on www.flickr.com, as NewAuthenticationLoginController loads them: the
// desktop auth page /services/auth/?api_key=..&perms=..&frob=..&api_sig=.. (the address FlickrNet's AuthCalcUrl
// builds) approves the frob at once for the user of <data>/signin/flickr and redirects to /services/auth/, the
// page Flickr shows when the application is authorized; / is the home page. It also plays the one API call of
// that flow, api.flickr.com/services/rest?method=flickr.auth.getToken&frob=.., which gives the approved frob's token
// (FlickrNet's own calls are played by stubs/FlickrNet on the store).
using System.Text;
using System.Security;
using Newtonsoft.Json.Linq;

namespace StandinServer
{
    public static class FlickrAuthPages
    {
        public static pbmReply handle(pbmRequest req)
        {
            var query = req.query;
            string path = req.url.AbsolutePath;
            if (path == "/services/auth/" || path == "/services/auth")
            {
                if (string.IsNullOrEmpty(query["frob"]))
                    return page("You have successfully authorized the application. You can close this window.");
                if (string.IsNullOrEmpty(query["api_key"]) || string.IsNullOrEmpty(query["api_sig"]))
                    return new pbmReply(400, "text/html", Encoding.UTF8.GetBytes("<html><body>Invalid API key or signature.</body></html>"));
                CloudStore.record("flickr", "frob", query["frob"], CloudStore.signInUser("flickr"), new JObject { { "perms", query["perms"] } });
                return pbmReply.redirect("http://www.flickr.com/services/auth/");
            }
            if (path == "/")
                return page("Flickr");
            return new pbmReply(404, "not found");
        }

        public static pbmReply handleApi(pbmRequest req)
        {
            var query = req.query;
            if (req.url.AbsolutePath.TrimEnd('/') != "/services/rest" || query["method"] != "flickr.auth.getToken")
                return rsp("fail", "<err code=\"112\" msg=\"Method not found\" />");
            JObject frob = CloudStore.find("flickr", "frob", query["frob"]);
            if (frob == null)
                return rsp("fail", "<err code=\"108\" msg=\"Invalid frob\" />");
            CloudStore.revoke(query["frob"]);
            string user = SecurityElement.Escape((string)frob["user"]);
            string token = CloudStore.issue("flickr", "access", (string)frob["user"]);
            return rsp("ok", "<auth><token>" + SecurityElement.Escape(token) + "</token><perms>" + SecurityElement.Escape((string)frob["perms"]) + "</perms><user nsid=\"" + user + "\" username=\"" + user + "\" fullname=\"" + user + "\" /></auth>");
        }

        static pbmReply rsp(string stat, string inner)
        {
            return new pbmReply(200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n<rsp stat=\"" + stat + "\">" + inner + "</rsp>"));
        }

        static pbmReply page(string text)
        {
            return new pbmReply(200, "text/html", Encoding.UTF8.GetBytes("<html><head><title>Flickr</title></head><body>" + text + "</body></html>"));
        }
    }
}
