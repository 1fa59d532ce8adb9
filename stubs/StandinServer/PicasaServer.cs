// Stand-in for the Picasa Web Albums Data API (picasaweb.google.com/data) as Google GData (the real library) and
// stubs/GDataExtensions speak it for pbmServiceTokenRelated and cswStatsPicassaController: the user feed
// (/data/feed/api/user/<user>, its albums and the gphoto quota), an album's feed (.../albumid/<id>, its photos),
// album create (an Atom entry posted to the user feed), photo insert (the media, alone or in a multipart/related
// post with its entry, posted to the album feed) and entry delete (DELETE of an entry's edit link). A Google token
// (OAuth 1.0 oauth_token or OAuth 2.0 Bearer/access_token) from the stand-in's Google sign-in is needed.
// The store is $DRAVOTIA_CLOUD/picasa/<user>/<album>/<file>; album ids are the hex of the album name, photo ids
// the hex of "<album>/<file>"; a photo's content is its address on the store's host.
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace StandinServer
{
    public static class PicasaServer
    {
        const long quota = 1L << 30;
        const string baseUrl = "https://picasaweb.google.com/data/";

        public static pbmReply handle(pbmRequest req)
        {
            string user = GoogleServer.user(req);
            if (user == null)
                return new pbmReply(401, "Token invalid - Invalid AuthSub token.");
            // /data/{feed|entry}/api/user/<user>[/albumid/<album>[/photoid/<photo>]]
            string[] parts = req.url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            if (parts.Length < 5 || parts[0] != "data" || parts[2] != "api" || parts[3] != "user")
                return new pbmReply(404, "not found");
            if (parts[4] != user && parts[4] != "default")
                return new pbmReply(403, "Not authorized to access this user's feed.");
            string home = CloudStore.userDir("picasa", user);
            Directory.CreateDirectory(home);
            // Album ids are not checked against the user given in the path beyond the earlier user
            // match; whatever parts[6] maps to under this user's folder is used.
            string album = parts.Length >= 7 && parts[5] == "albumid" ? CloudStore.pathOf(home, parts[6]) : null;
            string photo = album != null && parts.Length >= 9 && parts[7] == "photoid" ? CloudStore.pathOf(home, parts[8]) : null;
            string method = req.headers.ContainsKey("X-HTTP-Method-Override") ? req.headers["X-HTTP-Method-Override"] : req.method;
            if (album != null && !Directory.Exists(album) || photo != null && !File.Exists(photo))
                return new pbmReply(404, "No entry found.");

            if (method == "DELETE")
            {
                if (photo != null)
                    File.Delete(photo);
                else if (album != null)
                    Directory.Delete(album, true);
                return new pbmReply(200, "application/atom+xml", new byte[0]);
            }
            if (method == "POST" && album == null)
            {
                // Only the title of the posted entry is read: gphoto:access, summary and any other
                // fields are dropped, and every album reports private access, unlike Picasa, which
                // keeps the posted values.
                string title = XElement.Parse(req.body).Elements().First(e => e.Name.LocalName == "title").Value.Trim();
                string dir = Path.Combine(home, title);
                // Titles containing a slash are refused here because they become folder names;
                // Picasa takes any text as an album title.
                if (title.Length == 0 || title.Contains("/") || title == "." || title == "..")
                    return new pbmReply(400, "Invalid album title.");
                Directory.CreateDirectory(dir);
                return atom(201, "<?xml version='1.0' encoding='UTF-8'?>" + albumEntry(user, home, dir, true));
            }
            if (method == "POST" && photo == null)
            {
                string name;
                byte[] media = mediaOf(req, out name);
                if (media == null)
                    return new pbmReply(400, "No media in the request.");
                string file = CloudStore.newFile(album, name);
                File.WriteAllBytes(file, media);
                return atom(201, "<?xml version='1.0' encoding='UTF-8'?>" + photoEntry(user, home, file, true));
            }
            // Entry updates by PUT get 405 here, where Picasa lets an album or photo entry be
            // edited.
            if (method != "GET")
                return new pbmReply(405, "Method not allowed.");
            if (photo != null)
                return atom(200, "<?xml version='1.0' encoding='UTF-8'?>" + photoEntry(user, home, photo, true));
            // Query parameters such as kind, start-index and max-results are ignored: the user
            // feed always lists albums, every entry comes back in one page and startIndex is
            // always 1, unlike Picasa's paged feeds.
            StringBuilder feed = new StringBuilder("<?xml version='1.0' encoding='UTF-8'?><feed " + namespaces + ">");
            if (album == null)
            {
                string[] albums = Directory.GetDirectories(home).OrderBy(d => d).ToArray();
                feed.Append("<id>" + baseUrl + "feed/user/" + X(user) + "</id><updated>" + time(DateTime.UtcNow) + "</updated>")
                    .Append("<category scheme='http://schemas.google.com/g/2005#kind' term='http://schemas.google.com/photos/2007#user'/>")
                    .Append("<title type='text'>" + X(user) + "</title><author><name>" + X(user) + "</name></author>")
                    .Append(links(baseUrl + "feed/api/user/" + Uri.EscapeDataString(user)))
                    .Append("<openSearch:totalResults>" + albums.Length + "</openSearch:totalResults><openSearch:startIndex>1</openSearch:startIndex>")
                    .Append("<gphoto:user>" + X(user) + "</gphoto:user><gphoto:nickname>" + X(user) + "</gphoto:nickname>")
                    .Append("<gphoto:quotalimit>" + quota + "</gphoto:quotalimit><gphoto:quotacurrent>" + CloudStore.bytesStored(home) + "</gphoto:quotacurrent><gphoto:maxPhotosPerAlbum>1000</gphoto:maxPhotosPerAlbum>");
                foreach (string dir in albums)
                    feed.Append(albumEntry(user, home, dir, false));
            }
            else
            {
                string[] photos = Directory.GetFiles(album).OrderBy(f => f).ToArray();
                string albumId = CloudStore.id(Path.GetFileName(album));
                feed.Append("<id>" + baseUrl + "feed/user/" + X(user) + "/albumid/" + albumId + "</id><updated>" + time(Directory.GetLastWriteTimeUtc(album)) + "</updated>")
                    .Append("<category scheme='http://schemas.google.com/g/2005#kind' term='http://schemas.google.com/photos/2007#album'/>")
                    .Append("<title type='text'>" + X(Path.GetFileName(album)) + "</title><author><name>" + X(user) + "</name></author>")
                    .Append(links(baseUrl + "feed/api/user/" + Uri.EscapeDataString(user) + "/albumid/" + albumId))
                    .Append("<openSearch:totalResults>" + photos.Length + "</openSearch:totalResults><openSearch:startIndex>1</openSearch:startIndex>")
                    .Append("<gphoto:id>" + albumId + "</gphoto:id><gphoto:name>" + X(Path.GetFileName(album)) + "</gphoto:name><gphoto:access>private</gphoto:access><gphoto:numphotos>" + photos.Length + "</gphoto:numphotos>");
                foreach (string file in photos)
                    feed.Append(photoEntry(user, home, file, false));
            }
            return atom(200, feed.Append("</feed>").ToString());
        }

        const string namespaces = "xmlns='http://www.w3.org/2005/Atom' xmlns:openSearch='http://a9.com/-/spec/opensearchrss/1.0/' xmlns:gphoto='http://schemas.google.com/photos/2007' xmlns:media='http://search.yahoo.com/mrss/'";

        static string albumEntry(string user, string home, string dir, bool alone)
        {
            string albumId = CloudStore.id(Path.GetFileName(dir));
            string api = baseUrl + "entry/api/user/" + Uri.EscapeDataString(user) + "/albumid/" + albumId;
            return "<entry" + (alone ? " " + namespaces : string.Empty) + "><id>" + baseUrl + "entry/user/" + X(user) + "/albumid/" + albumId + "</id>"
                + "<published>" + time(Directory.GetCreationTimeUtc(dir)) + "</published><updated>" + time(Directory.GetLastWriteTimeUtc(dir)) + "</updated>"
                + "<category scheme='http://schemas.google.com/g/2005#kind' term='http://schemas.google.com/photos/2007#album'/>"
                + "<title type='text'>" + X(Path.GetFileName(dir)) + "</title><summary type='text'></summary>"
                + "<link rel='http://schemas.google.com/g/2005#feed' type='application/atom+xml' href='" + baseUrl + "feed/api/user/" + Uri.EscapeDataString(user) + "/albumid/" + albumId + "'/>"
                + "<link rel='self' type='application/atom+xml' href='" + api + "'/><link rel='edit' type='application/atom+xml' href='" + api + "'/>"
                + "<author><name>" + X(user) + "</name></author>"
                + "<gphoto:id>" + albumId + "</gphoto:id><gphoto:name>" + X(Path.GetFileName(dir)) + "</gphoto:name><gphoto:access>private</gphoto:access>"
                + "<gphoto:timestamp>" + CloudStore.unixTime(Directory.GetCreationTimeUtc(dir)) * 1000 + "</gphoto:timestamp><gphoto:numphotos>" + Directory.GetFiles(dir).Length + "</gphoto:numphotos>"
                + "<gphoto:user>" + X(user) + "</gphoto:user><gphoto:nickname>" + X(user) + "</gphoto:nickname></entry>";
        }

        static string photoEntry(string user, string home, string file, bool alone)
        {
            string albumId = CloudStore.id(Path.GetFileName(Path.GetDirectoryName(file)));
            string photoId = CloudStore.id(file.Substring(home.Length + 1));
            string api = baseUrl + "entry/api/user/" + Uri.EscapeDataString(user) + "/albumid/" + albumId + "/photoid/" + photoId;
            string type = CloudStore.contentType(file), url = X(CloudStore.url(file));
            DateTime taken = File.GetLastWriteTimeUtc(file);
            return "<entry" + (alone ? " " + namespaces : string.Empty) + "><id>" + baseUrl + "entry/user/" + X(user) + "/albumid/" + albumId + "/photoid/" + photoId + "</id>"
                + "<published>" + time(taken) + "</published><updated>" + time(taken) + "</updated>"
                + "<category scheme='http://schemas.google.com/g/2005#kind' term='http://schemas.google.com/photos/2007#photo'/>"
                + "<title type='text'>" + X(Path.GetFileName(file)) + "</title><summary type='text'></summary>"
                + "<content type='" + type + "' src='" + url + "'/>"
                + "<link rel='self' type='application/atom+xml' href='" + api + "'/><link rel='edit' type='application/atom+xml' href='" + api + "'/>"
                + "<gphoto:id>" + photoId + "</gphoto:id><gphoto:albumid>" + albumId + "</gphoto:albumid><gphoto:size>" + new FileInfo(file).Length + "</gphoto:size>"
                + "<gphoto:timestamp>" + CloudStore.unixTime(taken) * 1000 + "</gphoto:timestamp>"
                + "<media:group><media:content url='" + url + "' type='" + type + "' medium='" + (CloudStore.isVideo(file) ? "video" : "image") + "'/>"
                + "<media:title type='plain'>" + X(Path.GetFileName(file)) + "</media:title></media:group></entry>";
        }

        static string links(string feed)
        {
            return "<link rel='http://schemas.google.com/g/2005#feed' type='application/atom+xml' href='" + feed + "'/>"
                + "<link rel='http://schemas.google.com/g/2005#post' type='application/atom+xml' href='" + feed + "'/>"
                + "<link rel='self' type='application/atom+xml' href='" + feed + "'/>";
        }

        // The media of an insert: the binary part of a multipart/related post (its name from the entry's title), or the
        // whole body (its name from the Slug header).
        static byte[] mediaOf(pbmRequest req, out string name)
        {
            string type, slug;
            req.headers.TryGetValue("Content-Type", out type);
            name = req.headers.TryGetValue("Slug", out slug) ? Uri.UnescapeDataString(slug) : "photo.jpg";
            if (type == null || !type.StartsWith("multipart/related"))
                return req.bodyBytes.Length > 0 ? req.bodyBytes : null;
            byte[] media = null;
            foreach (var part in CloudStore.multipartParts(req))
            {
                string head = part.Key.ToLower();
                if (head.Contains("application/atom+xml"))
                {
                    XElement title = XElement.Parse(Encoding.UTF8.GetString(part.Value)).Elements().FirstOrDefault(e => e.Name.LocalName == "title");
                    if (title != null && title.Value.Trim().Length > 0)
                        name = title.Value.Trim();
                }
                else if (head.Contains("content-type"))
                    media = part.Value;
            }
            return media;
        }

        static string time(DateTime utc)
        {
            return utc.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
        }

        static string X(string text)
        {
            return SecurityElement.Escape(text);
        }

        static pbmReply atom(int status, string xml)
        {
            return new pbmReply(status, "application/atom+xml; charset=UTF-8", Encoding.UTF8.GetBytes(xml));
        }
    }
}
