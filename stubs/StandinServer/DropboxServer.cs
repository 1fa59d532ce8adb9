// Stand-in for Dropbox's REST API v1 as ObreNex.DropboxApi, pbmServiceTokenRelated and NSWdropboxLoginController
// call it: api.dropbox.com/1 (oauth/request_token, oauth/access_token, account/info, metadata, fileops/create_folder,
// media), api-content.dropbox.com/1 (files_put, files) and the sign-in page www.dropbox.com/1/oauth/authorize.
// OAuth 1.0: the tokens are taken from the query (or the Authorization header); signatures are not checked.
// The store is $DRAVOTIA_CLOUD/dropbox/<user>/<path>; a Dropbox path "/a/b.jpg" is <user>/a/b.jpg.
using System;
using System.IO;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;

namespace StandinServer
{
    public static class DropboxServer
    {
        const long quota = 2L << 30;

        public static pbmReply handleWww(pbmRequest req)
        {
            var query = req.query;
            if (req.url.AbsolutePath.TrimEnd('/') != "/1/oauth/authorize")
                return new pbmReply(404, "not found");
            JObject request = CloudStore.find("dropbox", "request", query["oauth_token"]);
            if (request == null)
                return new pbmReply(400, "text/html", System.Text.Encoding.UTF8.GetBytes("<html><body>This request token is not valid.</body></html>"));
            string user = CloudStore.signInUser("dropbox");
            CloudStore.update(query["oauth_token"], "approvedBy", user);
            if (string.IsNullOrEmpty(query["oauth_callback"]))
                return new pbmReply(200, "text/html", System.Text.Encoding.UTF8.GetBytes("<html><body>Success! You can return to the application.</body></html>"));
            string callback = query["oauth_callback"];
            return pbmReply.redirect(callback + (callback.Contains("?") ? "&" : "?") + "uid=" + CloudStore.number(user) + "&oauth_token=" + Uri.EscapeDataString(query["oauth_token"]));
        }

        public static pbmReply handleApi(pbmRequest req)
        {
            string path = req.url.AbsolutePath;
            var oauth = CloudStore.oauthValues(req);
            string token;
            oauth.TryGetValue("oauth_token", out token);
            if (path == "/1/oauth/request_token")
            {
                string secret = CloudStore.secret();
                string request = CloudStore.issue("dropbox", "request", string.Empty, new JObject { { "secret", secret } });
                return new pbmReply(200, "oauth_token_secret=" + secret + "&oauth_token=" + request);
            }
            if (path == "/1/oauth/access_token")
            {
                JObject request = CloudStore.find("dropbox", "request", token);
                if (request == null || request["approvedBy"] == null)
                    return error(401, "Unauthorized");
                CloudStore.revoke(token);
                string user = (string)request["approvedBy"];
                string secret = CloudStore.secret();
                string access = CloudStore.issue("dropbox", "access", user, new JObject { { "secret", secret } });
                return new pbmReply(200, "oauth_token_secret=" + secret + "&oauth_token=" + access + "&uid=" + CloudStore.number(user));
            }
            JObject entry = CloudStore.find("dropbox", "access", token);
            if (entry == null)
                return error(401, "Invalid or expired token.");
            string userName = (string)entry["user"];
            string home = CloudStore.userDir("dropbox", userName);
            Directory.CreateDirectory(home);
            if (path == "/1/account/info")
                return pbmReply.json(200, new JObject
                {
                    { "uid", CloudStore.number(userName) }, { "display_name", userName }, { "email", userName + "@dropbox.standin.example" },
                    { "quota_info", new JObject { { "quota", quota }, { "normal", CloudStore.bytesStored(home) }, { "shared", 0 } } }
                });
            if (path.StartsWith("/1/metadata/dropbox"))
            {
                string target = local(home, path.Substring("/1/metadata/dropbox".Length));
                if (!File.Exists(target) && !Directory.Exists(target))
                    return error(404, "Path '" + dropboxPath(home, target) + "' not found");
                return pbmReply.json(200, metadata(home, target, req.query["list"] != "false"));
            }
            // Only the path query value is read; the root parameter that Dropbox's create_folder
            // requires is ignored, so every call acts on the dropbox root.
            if (path == "/1/fileops/create_folder" && req.method == "POST")
            {
                string target = local(home, req.query["path"]);
                if (File.Exists(target) || Directory.Exists(target))
                    return error(403, "A file or folder already exists at path '" + dropboxPath(home, target) + "'.");
                Directory.CreateDirectory(target);
                return pbmReply.json(200, metadata(home, target, false));
            }
            if (path.StartsWith("/1/media/dropbox"))
            {
                string target = local(home, path.Substring("/1/media/dropbox".Length));
                if (!File.Exists(target))
                    return error(404, "Path '" + dropboxPath(home, target) + "' not found");
                return pbmReply.json(200, new JObject { { "url", CloudStore.url(target) }, { "expires", DateTime.UtcNow.AddHours(4).ToString("r") } });
            }
            return error(404, "Unknown API call " + path);
        }

        public static pbmReply handleContent(pbmRequest req)
        {
            string token;
            CloudStore.oauthValues(req).TryGetValue("oauth_token", out token);
            JObject entry = CloudStore.find("dropbox", "access", token);
            if (entry == null)
                return error(401, "Invalid or expired token.");
            string home = CloudStore.userDir("dropbox", (string)entry["user"]);
            string path = req.url.AbsolutePath;
            // The overwrite and parent_rev query values that Dropbox honours on files_put are not
            // read here.
            if (path.StartsWith("/1/files_put/dropbox/") && (req.method == "PUT" || req.method == "POST"))
            {
                string target = local(home, path.Substring("/1/files_put/dropbox".Length));
                target = CloudStore.newFile(Path.GetDirectoryName(target), Path.GetFileName(target));
                File.WriteAllBytes(target, req.bodyBytes);
                return pbmReply.json(200, metadata(home, target, false));
            }
            // A rev query value, which Dropbox uses to fetch an older revision, is ignored, so the
            // current file is always returned.
            if (path.StartsWith("/1/files/dropbox/") && req.method == "GET")
            {
                string target = local(home, path.Substring("/1/files/dropbox".Length));
                if (!File.Exists(target))
                    return error(404, "File not found");
                pbmReply reply = new pbmReply(200, CloudStore.contentType(target), File.ReadAllBytes(target));
                reply.headers["x-dropbox-metadata"] = metadata(home, target, false).ToString(Newtonsoft.Json.Formatting.None);
                return reply;
            }
            return error(404, "Unknown API call " + path);
        }

        // An escaped Dropbox path ("/a%2Fb.jpg" or "/a/b.jpg") -> the file in the user's folder. Dropbox paths are
        // case-insensitive: a part names the entry already there whatever its case.
        static string local(string home, string escapedPath)
        {
            string[] parts = HttpUtility.UrlDecode(escapedPath ?? string.Empty).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Any(p => p == ".." || p == "."))
                throw new ArgumentException("bad path");
            string target = home;
            foreach (string part in parts)
            {
                string found = Directory.Exists(target) ? Directory.GetFileSystemEntries(target).FirstOrDefault(e => string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase)) : null;
                target = found ?? Path.Combine(target, part);
            }
            return target;
        }

        static string dropboxPath(string home, string target)
        {
            return "/" + target.Substring(home.Length).Trim('/');
        }

        static JObject metadata(string home, string target, bool list)
        {
            bool dir = Directory.Exists(target);
            DateTime modified = dir ? Directory.GetLastWriteTimeUtc(target) : File.GetLastWriteTimeUtc(target);
            long bytes = dir ? 0 : new FileInfo(target).Length;
            // Dropbox's metadata also has fields such as icon and thumb_exists, which this object
            // leaves out.
            JObject meta = new JObject
            {
                { "size", bytes + " bytes" }, { "bytes", bytes }, { "rev", modified.Ticks.ToString("x") }, { "is_dir", dir },
                { "path", dropboxPath(home, target) }, { "root", "dropbox" }, { "modified", modified.ToString("r") }
            };
            if (!dir)
                meta["mime_type"] = CloudStore.contentType(target);
            // Dropbox caps a listing by file_limit (10,000 by default) and answers 406 beyond it,
            // and it answers 304 to an unchanged hash; here every entry is always listed, and hash
            // is not read.
            if (dir && list)
                meta["contents"] = new JArray(Directory.GetDirectories(target).Concat(Directory.GetFiles(target)).OrderBy(p => p).Select(p => metadata(home, p, false)));
            return meta;
        }

        static pbmReply error(int status, string message)
        {
            return pbmReply.json(status, new JObject { { "error", message } });
        }
    }
}
