// Stand-in for Instagram as pbmServiceTokenRelated and NSWinstagramLoginController use it, all on api.instagram.com:
// the sign-in page /oauth/authorize (approves at once for the user of <data>/signin/instagram and redirects to
// redirect_uri#access_token=..), and the API
// /v1/users/self and /v1/users/self/media/recent (newest first, 20 a page, next_url while more remain). The store is
// $DRAVOTIA_CLOUD/instagram/<user>/<album>/<file>; a media id is the hex of its path below the user folder.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandinServer
{
    public static class InstagramServer
    {
        const int pageSize = 20;

        public static pbmReply handle(pbmRequest req)
        {
            var query = req.query;
            string path = req.url.AbsolutePath.TrimEnd('/');
            if (path == "/oauth/authorize")
            {
                string redirect = query["redirect_uri"];
                if (string.IsNullOrEmpty(query["client_id"]) || string.IsNullOrEmpty(redirect))
                    return pbmReply.json(400, new JObject { { "code", 400 }, { "error_type", "OAuthException" }, { "error_message", "You must include a valid client_id and redirect_uri" } });
                // Only the implicit flow is served: response_type and scope are never read, and
                // the token always goes in the fragment, where Instagram gave a code instead when
                // response_type=code asked for one.
                return pbmReply.redirect(redirect + "#access_token=" + Uri.EscapeDataString(CloudStore.issue("instagram", "access", CloudStore.signInUser("instagram"))));
            }
            JObject entry = CloudStore.find("instagram", "access", query["access_token"]);
            if (entry == null)
                return pbmReply.json(400, new JObject { { "meta", new JObject { { "error_type", "OAuthAccessTokenException" }, { "code", 400 }, { "error_message", "The access_token provided is invalid." } } } });
            string name = (string)entry["user"];
            string home = CloudStore.userDir("instagram", name);
            string[] media = Directory.Exists(home) ? Directory.GetFiles(home, "*", SearchOption.AllDirectories).OrderByDescending(File.GetLastWriteTimeUtc).ThenBy(f => f).ToArray() : new string[0];
            if (path == "/v1/users/self")
                return pbmReply.json(200, new JObject { { "meta", new JObject { { "code", 200 } } }, { "data", userJson(name, media.Length) } });
            if (path == "/v1/users/self/media/recent")
            {
                int start = 0;
                if (!string.IsNullOrEmpty(query["max_id"]))
                    start = Array.FindIndex(media, f => CloudStore.id(f.Substring(home.Length + 1)) == query["max_id"]) + 1;
                string[] page = media.Skip(start).Take(pageSize).ToArray();
                JObject pagination = new JObject();
                if (start + pageSize < media.Length)
                {
                    string last = CloudStore.id(page.Last().Substring(home.Length + 1));
                    pagination["next_max_id"] = last;
                    pagination["next_url"] = "https://api.instagram.com/v1/users/self/media/recent?access_token=" + Uri.EscapeDataString(query["access_token"]) + "&max_id=" + last;
                }
                return pbmReply.json(200, new JObject { { "pagination", pagination }, { "meta", new JObject { { "code", 200 } } }, { "data", new JArray(page.Select(f => mediaJson(home, f))) } });
            }
            return pbmReply.json(404, new JObject { { "meta", new JObject { { "error_type", "APINotFoundError" }, { "code", 404 }, { "error_message", "this request path does not exist" } } } });
        }

        static JObject userJson(string name, int media)
        {
            // profile_picture is always empty and full_name repeats the user name, where Instagram
            // gave the account's own picture link and display name.
            return new JObject { { "id", CloudStore.number(name).ToString() }, { "username", name }, { "full_name", name }, { "profile_picture", string.Empty }, { "counts", new JObject { { "media", media } } } };
        }

        static JObject mediaJson(string home, string file)
        {
            bool video = CloudStore.isVideo(file);
            JObject resolution = new JObject { { "standard_resolution", new JObject { { "url", CloudStore.url(file) }, { "width", 640 }, { "height", 640 } } } };
            JObject json = new JObject
            {
                { "id", CloudStore.id(file.Substring(home.Length + 1)) }, { "type", video ? "video" : "image" },
                { "created_time", CloudStore.unixTime(File.GetLastWriteTimeUtc(file)).ToString() }, { "images", resolution }
            };
            if (video)
                json["videos"] = resolution.DeepClone();
            return json;
        }
    }
}
