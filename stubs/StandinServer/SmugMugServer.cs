// Stand-in for SmugMug's API 1.3.0 as pbmServiceTokenRelated calls it on secure.smugmug.com/services/api/json/1.3.0/
// (JSON) and .../rest/1.3.0/ (XML): smugmug.auth.checkAccessToken, smugmug.albums.get, smugmug.albums.create,
// smugmug.images.get, smugmug.images.getInfo, smugmug.images.delete; the upload to upload.smugmug.com (the bytes
// as the body, X-Smug-AlbumID and X-Smug-FileName headers, Content-MD5 checked); and the OAuth 1.0 sign-in that
// gives its tokens, secure.smugmug.com/services/oauth/getRequestToken.mg, authorize.mg (approves at once for the user
// of <data>/signin/smugmug and redirects to oauth_callback with oauth_token) and getAccessToken.mg.
// OAuth tokens come in the query or the Authorization header; signatures are not checked. As SmugMug does, a
// failed call answers 200 with stat "fail". The store is $DRAVOTIA_CLOUD/smugmug/<user>/<album>/<file>; album ids
// are the hex of the album name, image ids the hex of "<album>/<file>", keys the first 6 hex digits of their MD5.
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StandinServer
{
    public static class SmugMugServer
    {
        public static pbmReply handleApi(pbmRequest req)
        {
            string path = req.url.AbsolutePath;
            var oauth = CloudStore.oauthValues(req);
            string token, callback;
            oauth.TryGetValue("oauth_token", out token);
            if (path.StartsWith("/services/oauth/"))
                return signIn(req, path.Substring("/services/oauth/".Length), token, oauth.TryGetValue("oauth_callback", out callback) ? callback : req.query["oauth_callback"]);
            bool xml = path.StartsWith("/services/api/rest/");
            if (!xml && !path.StartsWith("/services/api/json/"))
                return new pbmReply(404, "not found");
            string method = req.query["method"];
            JObject entry = CloudStore.find("smugmug", "access", token);
            if (entry == null)
                return answer(xml, method, null, 98, "invalid/expired token");
            string user = (string)entry["user"];
            string home = CloudStore.userDir("smugmug", user);
            Directory.CreateDirectory(home);
            switch (method)
            {
                case "smugmug.auth.checkAccessToken":
                    return answer(xml, method, new JObject { { "Auth", new JObject
                    {
                        { "Token", new JObject { { "id", token }, { "Secret", (string)entry["secret"] } } }, { "Permissions", "Modify" }, { "Access", "Full" },
                        { "User", new JObject { { "id", CloudStore.number(user) }, { "Name", user }, { "NickName", user }, { "DisplayName", user } } }
                    } } });
                case "smugmug.albums.get":
                    // Heavy and other album options are ignored, so each album carries only id,
                    // Key and Title.
                    return answer(xml, method, new JObject { { "Albums", new JArray(Directory.GetDirectories(home).OrderBy(d => d).Select(d => album(d, null))) } });
                case "smugmug.albums.create":
                    string title = req.query["Title"];
                    if (string.IsNullOrEmpty(title) || title.Contains("/") || title == "." || title == "..")
                        return answer(xml, method, null, 5, "system error (invalid Title)");
                    Directory.CreateDirectory(Path.Combine(home, title));
                    // Options besides Title, such as a category or public setting, are not read
                    // and have no effect here.
                    return answer(xml, method, new JObject { { "Album", album(Path.Combine(home, title), null) } });
            }
            if (method == "smugmug.images.get")
            {
                string dir = CloudStore.pathOf(home, req.query["AlbumID"] ?? string.Empty);
                if (!Directory.Exists(dir) || req.query["AlbumKey"] != key(Path.GetFileName(dir)))
                    return answer(xml, method, null, 15, "empty set - invalid album");
                string[] images = Directory.GetFiles(dir).OrderBy(f => f).ToArray();
                JObject result = album(dir, images.Length);
                result["Images"] = new JArray(images.Select(f => new JObject { { "id", CloudStore.id(f.Substring(home.Length + 1)) }, { "Key", key(f.Substring(home.Length + 1)) } }));
                return answer(xml, method, new JObject { { "Album", result } });
            }
            if (method == "smugmug.images.getInfo" || method == "smugmug.images.delete")
            {
                string file = CloudStore.pathOf(home, req.query["ImageID"] ?? string.Empty);
                if (!File.Exists(file) || method == "smugmug.images.getInfo" && req.query["ImageKey"] != key(file.Substring(home.Length + 1)))
                    return answer(xml, method, null, 5, "system error (invalid ImageID)");
                if (method == "smugmug.images.delete")
                {
                    File.Delete(file);
                    return answer(xml, method, new JObject());
                }
                return answer(xml, method, new JObject { { "Image", image(home, file) } });
            }
            return answer(xml, method, null, 17, "invalid method");
        }

        public static pbmReply handleUpload(pbmRequest req)
        {
            string token;
            CloudStore.oauthValues(req).TryGetValue("oauth_token", out token);
            JObject entry = CloudStore.find("smugmug", "access", token);
            const string method = "smugmug.images.upload";
            // Upload replies are always JSON here; the X-Smug-ResponseType header SmugMug honours
            // for choosing the reply format is not read.
            if (entry == null)
                return answer(false, method, null, 98, "invalid/expired token");
            string home = CloudStore.userDir("smugmug", (string)entry["user"]);
            string albumId, name, md5;
            req.headers.TryGetValue("X-Smug-AlbumID", out albumId);
            req.headers.TryGetValue("X-Smug-FileName", out name);
            string dir = CloudStore.pathOf(home, albumId ?? string.Empty);
            if (albumId == null || !Directory.Exists(dir) || dir == home)
                return answer(false, method, null, 4, "wrong format (AlbumID)");
            string sum = BitConverter.ToString(MD5.Create().ComputeHash(req.bodyBytes)).Replace("-", string.Empty);
            if (req.headers.TryGetValue("Content-MD5", out md5) && !md5.Equals(sum, StringComparison.OrdinalIgnoreCase))
                return answer(false, method, null, 5, "system error (MD5 mismatch)");
            string file = CloudStore.newFile(dir, string.IsNullOrEmpty(name) ? "photo.jpg" : name);
            File.WriteAllBytes(file, req.bodyBytes);
            JObject info = image(home, file);
            return answer(false, method, new JObject { { "Image", new JObject { { "id", info["id"] }, { "Key", info["Key"] }, { "URL", info["OriginalURL"] } } } });
        }

        static pbmReply signIn(pbmRequest req, string step, string token, string callback)
        {
            if (step == "getRequestToken.mg")
            {
                string secret = CloudStore.secret();
                return new pbmReply(200, "oauth_token=" + Uri.EscapeDataString(CloudStore.issue("smugmug", "request", string.Empty, new JObject { { "secret", secret } })) + "&oauth_token_secret=" + secret + "&oauth_callback_confirmed=true");
            }
            JObject request = CloudStore.find("smugmug", "request", token);
            if (request == null)
                return new pbmReply(401, "invalid request token");
            if (step == "authorize.mg")
            {
                CloudStore.update(token, "approvedBy", CloudStore.signInUser("smugmug"));
                if (string.IsNullOrEmpty(callback))
                    return new pbmReply(200, "text/html", Encoding.UTF8.GetBytes("<html><body>Authorized. You can close this window.</body></html>"));
                return pbmReply.redirect(callback + (callback.Contains("?") ? "&" : "?") + "oauth_token=" + Uri.EscapeDataString(token));
            }
            if (step == "getAccessToken.mg" && request["approvedBy"] != null)
            {
                CloudStore.revoke(token);
                string secret = CloudStore.secret();
                return new pbmReply(200, "oauth_token=" + Uri.EscapeDataString(CloudStore.issue("smugmug", "access", (string)request["approvedBy"], new JObject { { "secret", secret } })) + "&oauth_token_secret=" + secret);
            }
            return new pbmReply(401, "request token not authorized");
        }

        static string key(string relativePath)
        {
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(relativePath))).Replace("-", string.Empty).Substring(0, 6);
        }

        static JObject album(string dir, int? count)
        {
            string name = Path.GetFileName(dir);
            JObject json = new JObject { { "id", CloudStore.id(name) }, { "Key", key(name) }, { "Title", name } };
            if (count != null)
                json["ImageCount"] = count.Value;
            return json;
        }

        static JObject image(string home, string file)
        {
            string relative = file.Substring(home.Length + 1);
            string name = Path.GetFileName(Path.GetDirectoryName(file));
            return new JObject
            {
                { "id", CloudStore.id(relative) }, { "Key", key(relative) }, { "FileName", Path.GetFileName(file) },
                { "Date", File.GetLastWriteTime(file).ToString("yyyy-MM-dd HH:mm:ss") }, { "Size", new FileInfo(file).Length },
                { "OriginalURL", CloudStore.url(file) }, { "Album", new JObject { { "id", CloudStore.id(name) }, { "Key", key(name) } } }
            };
        }

        // {"stat":"ok","method":..,<result>} or {"stat":"fail","code":..,"message":..}; for the REST flavour the same as <rsp>.
        static pbmReply answer(bool xml, string method, JObject result, int code = 0, string message = null)
        {
            JObject json = result == null ? new JObject { { "stat", "fail" }, { "method", method }, { "code", code }, { "message", message } } : new JObject { { "stat", "ok" }, { "method", method } };
            if (result != null)
                json.Merge(result);
            if (!xml)
                return pbmReply.json(200, json);
            StringBuilder rsp = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n<rsp stat=\"" + json["stat"] + "\"><method>" + SecurityElement.Escape(method) + "</method>");
            if (result == null)
                rsp.Append("<err code=\"" + code + "\" msg=\"" + SecurityElement.Escape(message) + "\"/>");
            // Only flat values become attributes: nested objects such as Token, User or an image's
            // Album are dropped, where SmugMug's REST replies nest them as child elements.
            foreach (JProperty part in result == null ? new JProperty[0] : result.Properties().ToArray())
                rsp.Append("<" + part.Name + string.Concat(((JObject)part.Value).Properties().Where(p => p.Value.Type != JTokenType.Object).Select(p => " " + p.Name + "=\"" + SecurityElement.Escape(p.Value.ToString()) + "\"")) + "/>");
            return new pbmReply(200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(rsp.Append("</rsp>").ToString()));
        }
    }
}
