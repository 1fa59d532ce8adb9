// Stand-in for Box's hosts that the code reaches over HTTP: the upload API upload.box.com/api/2.0/files/content
// (the RestSharp multipart post of pbmServiceTokenRelated.Upload_Doc: parent_id and the file, Bearer token), and the
// OAuth 2.0 sign-in on www.box.com/api/oauth2 that the BoxApi.V2 stand-in's TokenProvider uses: authorize (approves
// at once for the user of <data>/signin/box and redirects to redirect_uri?code=..) and token (authorization_code and
// refresh_token grants, each answering a new token pair). Folder ids are those of stubs/BoxApi.V2: "0" is the root
// of $DRAVOTIA_CLOUD/box/<user>, any other is the folder's path below it. As Box does, a name already taken in the
// folder is refused with 409 item_name_in_use.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace StandinServer
{
    public static class BoxServer
    {
        public static pbmReply handleWww(pbmRequest req)
        {
            var query = req.query;
            string path = req.url.AbsolutePath.TrimEnd('/');
            // Any non-empty client_id and redirect_uri are accepted, and response_type is never
            // read, while Box checks the client_id against a registered app and requires
            // response_type=code.
            if (path == "/api/oauth2/authorize")
            {
                string redirect = query["redirect_uri"];
                if (string.IsNullOrEmpty(query["client_id"]) || string.IsNullOrEmpty(redirect))
                    return new pbmReply(400, "invalid_request");
                string code = CloudStore.issue("box", "code", CloudStore.signInUser("box"));
                return pbmReply.redirect(redirect + (redirect.Contains("?") ? "&" : "?") + "code=" + Uri.EscapeDataString(code) + (query["state"] != null ? "&state=" + Uri.EscapeDataString(query["state"]) : string.Empty));
            }
            if (path == "/api/oauth2/token" && req.method == "POST")
            {
                // Neither client_id nor client_secret in the form is checked, though Box's token
                // endpoint requires both; any grant_type other than refresh_token is handled as an
                // authorization code.
                var form = HttpUtility.ParseQueryString(req.body);
                bool refresh = form["grant_type"] == "refresh_token";
                string value = refresh ? form["refresh_token"] : form["code"];
                JObject entry = CloudStore.find("box", refresh ? "refresh" : "code", value);
                if (entry == null)
                    return pbmReply.json(400, new JObject { { "error", "invalid_grant" }, { "error_description", refresh ? "Invalid refresh token" : "Auth code doesn't exist or is invalid for the client" } });
                CloudStore.revoke(value);
                string user = (string)entry["user"];
                return pbmReply.json(200, new JObject
                {
                    { "access_token", CloudStore.issue("box", "access", user) }, { "expires_in", 3600 }, { "restricted_to", new JArray() },
                    { "refresh_token", CloudStore.issue("box", "refresh", user) }, { "token_type", "bearer" }
                });
            }
            return new pbmReply(404, "not found");
        }

        public static pbmReply handleUpload(pbmRequest req)
        {
            JObject entry = CloudStore.find("box", "access", CloudStore.bearer(req));
            if (entry == null)
                return new pbmReply(401, "application/json", new byte[0]);
            if (req.url.AbsolutePath.TrimEnd('/') != "/api/2.0/files/content" || req.method != "POST")
                return error(404, "not_found", "Not Found");
            string root = CloudStore.userDir("box", (string)entry["user"]);
            string parentId = null, name = null;
            byte[] content = null;
            var parts = CloudStore.multipartParts(req);
            if (parts == null)
                return error(400, "bad_request", "multipart/form-data expected");
            foreach (var part in parts)
            {
                string head = part.Key;
                if (head.Contains("name=\"parent_id\""))
                    parentId = Encoding.UTF8.GetString(part.Value);
                else if (head.Contains("filename=\""))
                {
                    int at = head.IndexOf("filename=\"") + 10;
                    name = head.Substring(at, head.IndexOf('"', at) - at);
                    content = part.Value;
                }
            }
            string folder = parentId == "0" ? root : Path.Combine(root, parentId ?? "-");
            if (content == null || parentId == null || parentId.Split('/').Any(p => p == ".." || p == ".") || !Directory.Exists(folder))
                return error(404, "not_found", "Not Found");
            string file = Path.Combine(folder, Path.GetFileName(name));
            if (File.Exists(file) || Directory.Exists(file))
                return error(409, "item_name_in_use", "Item with the same name already exists");
            Directory.CreateDirectory(root);
            File.WriteAllBytes(file, content);
            JObject item = new JObject
            {
                { "type", "file" }, { "id", file.Substring(root.Length + 1) }, { "name", Path.GetFileName(file) }, { "size", content.Length },
                { "created_at", File.GetCreationTimeUtc(file).ToString("yyyy-MM-ddTHH:mm:ssZ") },
                { "parent", new JObject { { "type", "folder" }, { "id", parentId }, { "name", parentId == "0" ? "All Files" : Path.GetFileName(folder) } } }
            };
            return pbmReply.json(201, new JObject { { "total_count", 1 }, { "entries", new JArray(item) } });
        }

        static pbmReply error(int status, string code, string message)
        {
            return pbmReply.json(status, new JObject { { "type", "error" }, { "status", status }, { "code", code }, { "message", message } });
        }
    }
}
