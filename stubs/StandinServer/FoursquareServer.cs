// Stand-in for Foursquare as pbmServiceTokenRelated and NSWfoursquareLoginController use it: the sign-in page
// foursquare.com/oauth2/authenticate (approves at once for the user of <data>/signin/foursquare and redirects to
// redirect_uri#access_token=..), and the API api.foursquare.com/v2 users/self and users/self/checkins. The store is
// $DRAVOTIA_CLOUD/foursquare/<user>/<check-in (venue)>/<photo>; a photo's address is prefix + size + suffix.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandinServer
{
    public static class FoursquareServer
    {
        public static pbmReply handlePages(pbmRequest req)
        {
            var query = req.query;
            string path = req.url.AbsolutePath.TrimEnd('/');
            // Only the token flow exists here: response_type is not read, so the token always
            // comes back in the fragment, whereas Foursquare answers response_type=code with a
            // ?code= redirect.
            if (path == "/oauth2/authenticate")
            {
                string redirect = query["redirect_uri"];
                if (string.IsNullOrEmpty(query["client_id"]) || string.IsNullOrEmpty(redirect))
                    return new pbmReply(400, "invalid request: client_id and redirect_uri are needed");
                return pbmReply.redirect(redirect + "#access_token=" + Uri.EscapeDataString(CloudStore.issue("foursquare", "access", CloudStore.signInUser("foursquare"))));
            }
            return new pbmReply(404, "not found");
        }

        public static pbmReply handleApi(pbmRequest req)
        {
            JObject entry = CloudStore.find("foursquare", "access", req.query["oauth_token"]);
            if (entry == null)
                return pbmReply.json(401, new JObject { { "meta", new JObject { { "code", 401 }, { "errorType", "invalid_auth" }, { "errorDetail", "OAuth token invalid or revoked." } } }, { "response", new JObject() } });
            string user = (string)entry["user"];
            string home = CloudStore.userDir("foursquare", user);
            string path = req.url.AbsolutePath.TrimEnd('/');
            JObject response;
            if (path == "/v2/users/self")
                response = new JObject { { "user", new JObject { { "id", user }, { "firstName", user }, { "lastName", string.Empty } } } };
            else if (path == "/v2/users/self/checkins")
            {
                JArray items = new JArray();
                // Every check-in is returned at once, and limit and offset are ignored, while
                // Foursquare returns 20 by default.
                foreach (string checkin in Directory.Exists(home) ? Directory.GetDirectories(home).OrderByDescending(Directory.GetCreationTimeUtc).ToArray() : new string[0])
                {
                    JArray photos = new JArray(Directory.GetFiles(checkin).Where(f => !CloudStore.isVideo(f)).OrderBy(f => f).Select(f =>
                    {
                        string url = CloudStore.url(f);
                        int size = url.LastIndexOf("/original/");
                        return new JObject
                        {
                            { "id", CloudStore.id(f.Substring(home.Length + 1)) }, { "createdAt", CloudStore.unixTime(File.GetLastWriteTimeUtc(f)) },
                            { "prefix", url.Substring(0, size + 1) }, { "suffix", url.Substring(size + "/original".Length) }
                        };
                    }));
                    items.Add(new JObject
                    {
                        { "id", CloudStore.id(Path.GetFileName(checkin)) }, { "createdAt", CloudStore.unixTime(Directory.GetCreationTimeUtc(checkin)) },
                        { "venue", new JObject { { "name", Path.GetFileName(checkin) } } }, { "photos", new JObject { { "count", photos.Count }, { "items", photos } } }
                    });
                }
                response = new JObject { { "checkins", new JObject { { "count", items.Count }, { "items", items } } } };
            }
            else
                return pbmReply.json(404, new JObject { { "meta", new JObject { { "code", 404 }, { "errorType", "endpoint_error" }, { "errorDetail", "Endpoint not found" } } }, { "response", new JObject() } });
            return pbmReply.json(200, new JObject { { "meta", new JObject { { "code", 200 } } }, { "response", response } });
        }
    }
}
