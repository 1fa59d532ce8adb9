// Stand-in for Facebook's Graph API on graph.facebook.com and its sign-in dialog on www.facebook.com, beside the
// Facebook SDK stand-in (stubs/Facebook), which answers the same Graph reads from the same store for the calls made
// through FacebookClient. Played here: GET /me, /me/albums, /<album id>/photos and /me/videos/uploaded with limit and
// offset (a page that leaves more behind gives paging.next, which pbmServiceTokenRelated.readFacebookNextPage reads),
// and the dialog www.facebook.com/dialog/oauth (approves at once for the user of <data>/signin/facebook and redirects to
// redirect_uri#access_token=..).
// The store is $DRAVOTIA_CLOUD/facebook/<user>/<album>/<file>; ids as in stubs/Facebook (hex of the path below the user).
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandinServer
{
    public static class FacebookGraphServer
    {
        public static pbmReply handleDialog(pbmRequest req)
        {
            var query = req.query;
            string redirect = query["redirect_uri"];
            if (req.url.AbsolutePath.TrimEnd('/') != "/dialog/oauth")
                return new pbmReply(404, "not found");
            if (string.IsNullOrEmpty(query["client_id"]) || string.IsNullOrEmpty(redirect))
                return new pbmReply(400, "text/html", System.Text.Encoding.UTF8.GetBytes("<html><body>Invalid App ID or redirect_uri.</body></html>"));
            return pbmReply.redirect(redirect + "#access_token=" + Uri.EscapeDataString(CloudStore.issue("facebook", "access", CloudStore.signInUser("facebook"))) + "&expires_in=5183999");
        }

        public static pbmReply handle(pbmRequest req)
        {
            var query = req.query;
            string[] parts = req.url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            JObject entry = CloudStore.find("facebook", "access", query["access_token"]);
            if (entry == null)
                return error("Invalid OAuth access token.", 190, "OAuthException");
            string user = (string)entry["user"];
            string home = CloudStore.userDir("facebook", user);
            bool me = parts.Length > 0 && (parts[0] == "me" || parts[0] == user);
            if (parts.Length == 1 && me)
                return pbmReply.json(200, new JObject { { "id", user }, { "name", user } });
            string[] items;
            Func<string, JObject> json;
            if (parts.Length == 2 && me && parts[1] == "albums")
            {
                items = Directory.Exists(home) ? Directory.GetDirectories(home).OrderBy(d => d).ToArray() : new string[0];
                json = d => new JObject { { "id", CloudStore.id(Path.GetFileName(d)) }, { "name", Path.GetFileName(d) }, { "count", Directory.GetFiles(d).Count(f => !CloudStore.isVideo(f)) }, { "created_time", time(d) } };
            }
            else if (parts.Length == 3 && me && parts[1] == "videos" && parts[2] == "uploaded")
            {
                items = Directory.Exists(home) ? Directory.GetFiles(home, "*", SearchOption.AllDirectories).Where(CloudStore.isVideo).OrderBy(f => f).ToArray() : new string[0];
                json = f => new JObject { { "id", CloudStore.id(f.Substring(home.Length + 1)) }, { "source", CloudStore.url(f) }, { "created_time", time(f) } };
            }
            else if (parts.Length == 2 && !me && parts[1] == "photos" && Directory.Exists(CloudStore.pathOf(home, parts[0])))
            {
                items = Directory.GetFiles(CloudStore.pathOf(home, parts[0])).Where(f => !CloudStore.isVideo(f)).OrderBy(f => f).ToArray();
                json = f => new JObject
                {
                    { "id", CloudStore.id(f.Substring(home.Length + 1)) }, { "name", Path.GetFileName(f) },
                    { "images", new JArray(new JObject { { "source", CloudStore.url(f) } }) }, { "created_time", time(f) }
                };
            }
            else if (parts.Length == 2 && me && parts[1] == "photos")
            {
                // The user's own /photos edge lists the photos others tagged the user in; the store holds none.
                items = new string[0];
                json = null;
            }
            else
                return error("Unsupported get request.", 100, "GraphMethodException");
            int limit, offset;
            if (!int.TryParse(query["limit"], out limit) || limit <= 0)
                limit = 25;
            int.TryParse(query["offset"], out offset);
            JObject paging = new JObject();
            if (offset + limit < items.Length)
                paging["next"] = "https://graph.facebook.com/" + string.Join("/", parts.Select(Uri.EscapeDataString)) + "?access_token=" + Uri.EscapeDataString(query["access_token"]) + "&limit=" + limit + "&offset=" + (offset + limit);
            return pbmReply.json(200, new JObject { { "data", new JArray(items.Skip(offset).Take(limit).Select(json)) }, { "paging", paging } });
        }

        static string time(string path)
        {
            return File.GetLastWriteTime(path).ToString("s");
        }

        static pbmReply error(string message, int code, string type)
        {
            return pbmReply.json(400, new JObject { { "error", new JObject { { "message", message }, { "type", type }, { "code", code } } } });
        }
    }
}
