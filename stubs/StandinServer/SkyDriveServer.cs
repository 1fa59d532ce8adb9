// Stand-in for SkyDrive (Live Connect) as pbmServiceTokenRelated, cwcSkydriveController, NSWskydriveLoginController and
// cswStatsSkydriveController call it: the sign-in pages oauth.live.com/authorize and login.live.com/oauth20_authorize.srf
// (approve at once for the user of <data>/signin/skydrive and redirect to redirect_uri?code=..), the token endpoints
// oauth.live.com/token and login.live.com/oauth20_token.srf (authorization_code and refresh_token grants), the desktop
// redirect page, and the REST API apis.live.net/v5.0 (me, me/skydrive, me/skydrive/quota, me/skydrive/files, folder
// create, <folder>/files list and upload, <file> delete). The store is $DRAVOTIA_CLOUD/skydrive/<user>/<folder>/<file>;
// ids are "folder.<hex of path>" and "file.<hex of path>", the root folder is "folder.root".
using System;
using System.IO;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;

namespace StandinServer
{
    public static class SkyDriveServer
    {
        const long quota = 7L << 30;
        const string api = "https://apis.live.net/v5.0/";

        public static pbmReply handleOAuth(pbmRequest req)
        {
            string path = req.url.AbsolutePath;
            var query = req.query;
            if (path == "/authorize" || path == "/oauth20_authorize.srf")
            {
                string redirect = query["redirect_uri"];
                if (string.IsNullOrEmpty(query["client_id"]) || string.IsNullOrEmpty(redirect))
                    return pbmReply.redirect("https://oauth.live.com/desktop?error=invalid_request");
                string code = CloudStore.issue("skydrive", "code", CloudStore.signInUser("skydrive"));
                return pbmReply.redirect(redirect + (redirect.Contains("?") ? "&" : "?") + "code=" + Uri.EscapeDataString(code));
            }
            if (path == "/desktop")
                return new pbmReply(200, "text/html", System.Text.Encoding.UTF8.GetBytes("<html><body></body></html>"));
            if (path == "/token" || path == "/oauth20_token.srf")
            {
                // client_id, client_secret and redirect_uri are never checked at the token
                // endpoint, unlike Live, which rejects a grant whose values do not match.
                var form = HttpUtility.ParseQueryString(req.body);
                string grant = query["grant_type"] ?? form["grant_type"];
                string value = grant == "refresh_token" ? (query["refresh_token"] ?? form["refresh_token"]) : (query["code"] ?? form["code"]);
                JObject entry = CloudStore.find("skydrive", grant == "refresh_token" ? "refresh" : "code", value);
                if (entry == null)
                    return pbmReply.json(400, new JObject { { "error", "invalid_grant" }, { "error_description", "The provided value for the input parameter '" + (grant == "refresh_token" ? "refresh_token" : "code") + "' is not valid." } });
                // A code is used once; a refresh token stays valid when a new one is issued, as Live's do (the program
                // refreshes the same account from two workers at once: its account-tab row and its add-account row).
                if (grant != "refresh_token")
                    CloudStore.revoke(value);
                string user = (string)entry["user"];
                return pbmReply.json(200, new JObject
                {
                    { "access_token", CloudStore.issue("skydrive", "access", user) }, { "expires_in", 3600 },
                    { "refresh_token", CloudStore.issue("skydrive", "refresh", user) }, { "token_type", "bearer" }, { "scope", "wl.skydrive_update wl.offline_access" }
                });
            }
            return new pbmReply(404, "not found");
        }

        public static pbmReply handleApi(pbmRequest req)
        {
            JObject entry = CloudStore.find("skydrive", "access", req.query["access_token"] ?? CloudStore.bearer(req));
            if (entry == null)
                return pbmReply.json(401, new JObject { { "error", new JObject { { "code", "request_token_invalid" }, { "message", "The access token isn't valid." } } } });
            string user = (string)entry["user"];
            string home = CloudStore.userDir("skydrive", user);
            Directory.CreateDirectory(home);
            string[] parts = req.url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(Uri.UnescapeDataString).ToArray();
            string path = string.Join("/", parts);
            if (path == "me")
                return pbmReply.json(200, new JObject { { "id", user }, { "name", user }, { "first_name", user }, { "last_name", string.Empty }, { "locale", "en_US" } });
            if (path == "me/skydrive/quota")
                return pbmReply.json(200, new JObject { { "quota", quota }, { "available", quota - CloudStore.bytesStored(home) } });
            string folder = parts.Length > 0 && parts[0] == "me" ? (path == "me/skydrive" || path == "me/skydrive/files" ? home : null) : local(home, parts.FirstOrDefault());
            if (folder == null)
                return notFound(path);
            bool files = parts.Length > 1 && parts.Last() == "files" || path == "me/skydrive/files";
            if (req.method == "GET" && !files && parts.Length <= 2)
                return Directory.Exists(folder) || File.Exists(folder) ? pbmReply.json(200, item(home, folder)) : notFound(path);
            // limit, offset and filter are ignored: the whole folder comes back in one list, where
            // Live pages and filters it.
            if (req.method == "GET" && files && Directory.Exists(folder))
                return pbmReply.json(200, new JObject { { "data", new JArray(Directory.GetDirectories(folder).Concat(Directory.GetFiles(folder)).OrderBy(p => p).Select(p => item(home, p))) } });
            // The bytes are sent directly here, where Live answers a content request with a
            // redirect to a download location unless redirects are suppressed.
            if (req.method == "GET" && parts.Length == 2 && parts[1] == "content" && File.Exists(folder))
                return new pbmReply(200, CloudStore.contentType(folder), File.ReadAllBytes(folder));
            if (req.method == "POST" && !files && Directory.Exists(folder))
            {
                string name = (string)JObject.Parse(req.body)["name"];
                string target = Path.Combine(folder, name);
                if (Directory.Exists(target) || File.Exists(target) || name.Contains("/"))
                    return pbmReply.json(400, new JObject { { "error", new JObject { { "code", "resource_already_exists" }, { "message", "The resource couldn't be created because a resource named '" + name + "' already exists." } } } });
                Directory.CreateDirectory(target);
                return pbmReply.json(201, item(home, target));
            }
            // Only PUT uploads are handled; a multipart POST to the files path, which Live also
            // accepts, falls through to the not-found reply.
            if ((req.method == "PUT" && parts.Length == 3 && parts[1] == "files") && Directory.Exists(folder))
            {
                string target = CloudStore.newFile(folder, parts[2]);
                File.WriteAllBytes(target, req.bodyBytes);
                JObject created = item(home, target);
                return pbmReply.json(201, new JObject { { "id", created["id"] }, { "name", created["name"] }, { "source", created["source"] } });
            }
            if (req.method == "DELETE" && parts.Length == 1 && (File.Exists(folder) || Directory.Exists(folder)) && folder != home)
            {
                if (File.Exists(folder))
                    File.Delete(folder);
                else
                    Directory.Delete(folder, true);
                return new pbmReply(204, "application/json", new byte[0]);
            }
            return notFound(path);
        }

        // "folder.<hex>" / "file.<hex>" / "folder.root" -> its path in the user's folder (null when not an id).
        static string local(string home, string id)
        {
            if (id == "folder.root")
                return home;
            if (id == null || !(id.StartsWith("folder.") || id.StartsWith("file.")))
                return null;
            return CloudStore.pathOf(home, id.Substring(id.IndexOf('.') + 1));
        }

        static JObject item(string home, string path)
        {
            bool dir = Directory.Exists(path);
            string id = path == home ? "folder.root" : (dir ? "folder." : "file.") + CloudStore.id(path.Substring(home.Length + 1));
            DateTime time = dir ? Directory.GetCreationTimeUtc(path) : File.GetLastWriteTimeUtc(path);
            JObject json = new JObject
            {
                { "id", id }, { "name", path == home ? "SkyDrive" : Path.GetFileName(path) },
                { "type", dir ? (path == home ? "folder" : "album") : (CloudStore.isVideo(path) ? "video" : "photo") },
                { "size", dir ? CloudStore.bytesStored(path) : new FileInfo(path).Length },
                { "created_time", time.ToString("yyyy-MM-ddTHH:mm:ss+0000") }, { "updated_time", time.ToString("yyyy-MM-ddTHH:mm:ss+0000") }
            };
            if (dir)
            {
                json["count"] = Directory.GetFileSystemEntries(path).Length;
                json["upload_location"] = api + id + "/files/";
            }
            else
                json["source"] = CloudStore.url(path);
            return json;
        }

        static pbmReply notFound(string path)
        {
            return pbmReply.json(404, new JObject { { "error", new JObject { { "code", "resource_not_found" }, { "message", "The resource '" + path + "' doesn't exist." } } } });
        }
    }
}
