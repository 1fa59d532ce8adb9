// Stand-in for what the photo services have in common: their stores, the hosts that serve their photos, and
// their sign-in accounts and tokens.
// - The store is the one the library stand-ins (stubs/FlickrNet, stubs/Facebook ...) use: the folder named by
//   DRAVOTIA_CLOUD (else <data>/cloud), one tree per service: <service>/<user>/<album>/<file>.
// - Every stored photo is served at http://cloud.standin.example/<service>/<user>/<album>/<size>/<file>; the
//   store keeps only originals, so every size name (original, s9999 ...) serves the stored file. The addresses
//   handed out name the size "original"; a caller that puts its own size before the file name (Picasa's
//   .../original/s9999/<file>) gets the same file.
// - A sign-in page signs in as the user named in <data>/signin/<service> (a text file; "alice" when absent).
//   The tokens, codes and frobs it issues are kept in <data>/signin/tokens.json; each is "<user>~<random>", so
//   that the library stand-ins, which take the part before "~" as the user, find the same store.
// - www.photosaver.example and www.dravotia.example, where the sign-in flows send the browser back, answer a plain page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandinServer
{
    public static class CloudStore
    {
        public const string host = "cloud.standin.example";
        public static string root;
        static readonly object tokenLock = new object();
        static readonly string[] videoExtensions = { ".mp4", ".mov", ".avi", ".wmv", ".m4v", ".3gp", ".mpg", ".mpeg", ".mkv", ".flv" };

        public static string userDir(string service, string user)
        {
            return Path.Combine(root, service, user);
        }

        // The address of a stored file (a path below root).
        public static string url(string file)
        {
            string[] parts = file.Substring(root.Length).Trim('/').Split('/');
            parts = parts.Take(parts.Length - 1).Concat(new[] { "original", parts.Last() }).ToArray();
            return "http://" + host + "/" + string.Join("/", parts.Select(Uri.EscapeDataString));
        }

        public static pbmReply serve(pbmRequest req)
        {
            string[] parts = req.url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            if (parts.Length < 4 || parts.Any(p => p == ".." || p == "."))
                return new pbmReply(404, "not found");
            string file = Path.Combine(root, string.Join("/", parts.Take(parts.Length - 2)), parts.Last());
            if (!File.Exists(file) && parts.Length > 4 && System.Text.RegularExpressions.Regex.IsMatch(parts[parts.Length - 3], "^(original|s[0-9]+)$"))
                file = Path.Combine(root, string.Join("/", parts.Take(parts.Length - 3)), parts.Last());
            if (!File.Exists(file))
                return new pbmReply(404, "not found");
            return new pbmReply(200, contentType(file), File.ReadAllBytes(file));
        }

        public static pbmReply redirectTarget(pbmRequest req)
        {
            return new pbmReply(200, "text/html", Encoding.UTF8.GetBytes("<html><body>Signed in. You can close this window.</body></html>"));
        }

        public static bool isVideo(string file)
        {
            return videoExtensions.Contains(Path.GetExtension(file).ToLower());
        }

        public static string contentType(string file)
        {
            switch (Path.GetExtension(file).ToLower())
            {
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".png": return "image/png";
                case ".gif": return "image/gif";
                case ".mp4": return "video/mp4";
                case ".mov": return "video/quicktime";
                default: return isVideo(file) ? "video/" + Path.GetExtension(file).TrimStart('.').ToLower() : "application/octet-stream";
            }
        }

        // Each upload is an item of its own: a name already taken gets " (1)", " (2)" ... before its extension.
        public static string newFile(string dir, string name)
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, Path.GetFileName(name));
            for (int i = 1; File.Exists(path) || Directory.Exists(path); i++)
                path = Path.Combine(dir, Path.GetFileNameWithoutExtension(name) + " (" + i + ")" + Path.GetExtension(name));
            return path;
        }

        public static long bytesStored(string dir)
        {
            return Directory.Exists(dir) ? new DirectoryInfo(dir).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length) : 0;
        }

        // An id of a path below a folder (hex of its UTF-8), and back.
        public static string id(string relativePath)
        {
            return BitConverter.ToString(Encoding.UTF8.GetBytes(relativePath.Replace('\\', '/'))).Replace("-", string.Empty).ToLower();
        }

        public static string pathOf(string dir, string id)
        {
            byte[] bytes = new byte[id.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(id.Substring(2 * i, 2), 16);
            string relative = Encoding.UTF8.GetString(bytes);
            if (relative.Split('/').Any(p => p == ".."))
                throw new ArgumentException("bad id");
            return Path.Combine(dir, relative);
        }

        // A stable number for a user name, for the services whose user ids are numbers.
        public static long number(string user)
        {
            return BitConverter.ToUInt32(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(user)), 0) % 1000000000L;
        }

        public static long unixTime(DateTime time)
        {
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        // The user that the sign-in page of service signs in as.
        public static string signInUser(string service)
        {
            string file = Path.Combine(Program.dataDir, "signin", service);
            string user = File.Exists(file) ? File.ReadAllText(file).Trim() : string.Empty;
            return user.Length > 0 ? user : "alice";
        }

        // Issues a token of a kind (request, code, access, refresh, frob ...) for a user; extra values are kept with it.
        public static string issue(string service, string kind, string user, JObject extra = null)
        {
            string token = user + "~" + Guid.NewGuid().ToString("N");
            record(service, kind, token, user, extra);
            return token;
        }

        // Keeps a value the code made itself (a Flickr frob) as a token of the service for a user.
        public static void record(string service, string kind, string token, string user, JObject extra = null)
        {
            lock (tokenLock)
            {
                JObject tokens = readTokens();
                JObject entry = extra ?? new JObject();
                entry["service"] = service;
                entry["kind"] = kind;
                entry["user"] = user;
                tokens[token] = entry;
                writeTokens(tokens);
            }
        }

        // The token's entry, or null when the service never issued a token of that kind with that value.
        public static JObject find(string service, string kind, string token)
        {
            if (string.IsNullOrEmpty(token))
                return null;
            lock (tokenLock)
            {
                JObject entry = readTokens()[token] as JObject;
                return entry != null && (string)entry["service"] == service && (string)entry["kind"] == kind ? entry : null;
            }
        }

        public static void update(string token, string name, string value)
        {
            lock (tokenLock)
            {
                JObject tokens = readTokens();
                tokens[token][name] = value;
                writeTokens(tokens);
            }
        }

        public static void revoke(string token)
        {
            lock (tokenLock)
            {
                JObject tokens = readTokens();
                tokens.Remove(token);
                writeTokens(tokens);
            }
        }

        public static string secret()
        {
            return Guid.NewGuid().ToString("N");
        }

        static JObject readTokens()
        {
            string file = Path.Combine(Program.dataDir, "signin", "tokens.json");
            return File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject();
        }

        static void writeTokens(JObject tokens)
        {
            Directory.CreateDirectory(Path.Combine(Program.dataDir, "signin"));
            File.WriteAllText(Path.Combine(Program.dataDir, "signin", "tokens.json"), tokens.ToString(Formatting.Indented));
        }

        // The oauth_* values of an OAuth 1.0 request, from its Authorization header or its query.
        public static Dictionary<string, string> oauthValues(pbmRequest req)
        {
            var values = new Dictionary<string, string>();
            string header;
            if (req.headers.TryGetValue("Authorization", out header) && header.StartsWith("OAuth"))
            {
                foreach (string pair in header.Substring(5).Split(','))
                {
                    int eq = pair.IndexOf('=');
                    if (eq > 0)
                        values[pair.Substring(0, eq).Trim()] = Uri.UnescapeDataString(pair.Substring(eq + 1).Trim().Trim('"'));
                }
            }
            var query = req.query;
            foreach (string key in query.AllKeys.Where(k => k != null && k.StartsWith("oauth_")))
                values[key] = query[key];
            return values;
        }

        // The parts of a multipart post, each as its head (the boundary line and the part's headers) and its content;
        // null when the Content-Type names no boundary. Lines end in CRLF, or in LF as GData writes them under mono.
        public static List<KeyValuePair<string, byte[]>> multipartParts(pbmRequest req)
        {
            string type;
            req.headers.TryGetValue("Content-Type", out type);
            string boundary = type == null ? null : type.Split(';').Select(p => p.Trim()).Where(p => p.StartsWith("boundary=")).Select(p => p.Substring(9).Trim('"')).FirstOrDefault();
            if (boundary == null)
                return null;
            var parts = new List<KeyValuePair<string, byte[]>>();
            byte[] body = req.bodyBytes, mark = Encoding.ASCII.GetBytes("--" + boundary);
            for (int start = indexOf(body, mark, 0); start >= 0;)
            {
                int crlf = indexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start), lf = indexOf(body, Encoding.ASCII.GetBytes("\n\n"), start);
                int headEnd = lf >= 0 && (crlf < 0 || lf < crlf) ? lf : crlf;
                int next = indexOf(body, mark, start + mark.Length);
                if (headEnd < 0 || next < 0)
                    break;
                int contentStart = headEnd + (headEnd == lf ? 2 : 4);
                int contentEnd = next - (body[next - 2] == '\r' ? 2 : 1);
                parts.Add(new KeyValuePair<string, byte[]>(Encoding.UTF8.GetString(body, start, headEnd - start), body.Skip(contentStart).Take(contentEnd - contentStart).ToArray()));
                start = next;
            }
            return parts;
        }

        static int indexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }

        public static string bearer(pbmRequest req)
        {
            string header;
            return req.headers.TryGetValue("Authorization", out header) && header.StartsWith("Bearer ") ? header.Substring(7).Trim() : null;
        }
    }
}
