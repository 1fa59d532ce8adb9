// Stand-in for the FlickrNet library (the Flickr API client), with only the members DravoTia calls.
// It works on a local store: $DRAVOTIA_CLOUD/flickr/<user id>/<photoset title>/<file>; an uploaded photo
// lies in the user folder until it is put in a set. The auth token names its user (the token is that id, or
// "<id>~..." as the stand-in server's sign-in issues them). Each upload gets a file name of its own in the user's
// tree; a photo's id is the hex of that name, so it stays when the photo goes into a set; a photoset's id is the
// hex of its title. Photo addresses are those the stand-in server serves from the store
// (http://cloud.standin.example/flickr/<user id>/<set>/original/<file>).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace FlickrNet
{
    public enum AuthLevel { Delete }
    public enum MediaType { Photos, Videos }
    public enum PermissionComment { Nobody }
    public enum PermissionAddMeta { Owner }

    public static class Cache
    {
        /// <summary>
        /// Setting this changes nothing, since no call here caches anything, whereas FlickrNet uses
        /// it to turn off its response cache.
        /// </summary>
        public static bool CacheDisabled { get; set; }
    }

    public class FoundUser
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
    }

    public class Auth
    {
        public string Token { get; set; }
        public FoundUser User { get; set; }
    }

    public class UserStatus
    {
        public long BandwidthMax { get; set; }
        public long BandwidthUsed { get; set; }
        public long BandwidthRemaining { get; set; }
        public long FileSizeMax { get; set; }
        public bool IsPro { get; set; }
        public bool IsUnlimited { get; set; }
    }

    public class Photoset
    {
        public string PhotosetId { get; set; }
        public string Title { get; set; }
        public int NumberOfPhotos { get; set; }
        public int NumberOfVideos { get; set; }
    }

    public class Photo
    {
        public string PhotoId { get; set; }
        public string Title { get; set; }
        public DateTime DateTaken { get; set; }
        public string Media { get; set; }
        public string OriginalUrl { get; internal set; }
        // The store keeps only the original, no resized copies.
        public string LargeUrl { get; internal set; }
        public string MediumUrl { get; internal set; }
    }

    public class Size
    {
        public string Label { get; set; }
        public string Source { get; set; }
        public MediaType MediaType { get; set; }
    }

    public class PhotosetCollection : List<Photoset> { }
    public class PhotosetPhotoCollection : List<Photo> { }
    public class SizeCollection : List<Size> { }

    public class Flickr
    {
        // Limits of a free account: 1 TB of storage, 200 MB per file.
        private const long StorageMax = 1L << 40;
        private const long FileMax = 200L << 20;
        private static readonly string[] VideoExtensions = { ".mp4", ".mov", ".avi", ".wmv", ".m4v", ".3gp", ".mpg", ".mpeg", ".mkv", ".flv" };
        private readonly string apiKey;
        private readonly string sharedSecret;

        public Flickr(string apiKey, string sharedSecret)
        {
            this.apiKey = apiKey;
            this.sharedSecret = sharedSecret;
        }

        public static bool CacheDisabled { get; set; }
        public bool InstanceCacheDisabled { get; set; }
        public string AuthToken { get; set; }

        private string UserDir
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("DRAVOTIA_CLOUD"), "flickr", AuthToken.Split('~')[0]); }
        }

        public string AuthGetFrob()
        {
            // The frob is made locally as a random GUID, whereas FlickrNet fetches it from Flickr
            // through flickr.auth.getFrob.
            return Guid.NewGuid().ToString("N");
        }

        public string AuthCalcUrl(string frob, AuthLevel level)
        {
            string perms = level.ToString().ToLower();
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(sharedSecret + "api_key" + apiKey + "frob" + frob + "perms" + perms));
            return "http://www.flickr.com/services/auth/?api_key=" + apiKey + "&perms=" + perms + "&frob=" + frob + "&api_sig=" + Hex(hash);
        }

        // The one call of the sign-in that goes to Flickr itself (the stand-in server plays it): the token of an
        // approved frob.
        public Auth AuthGetToken(string frob)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(sharedSecret + "api_key" + apiKey + "frob" + frob + "methodflickr.auth.getToken"));
            var rsp = System.Xml.Linq.XElement.Parse(new System.Net.WebClient().DownloadString("https://api.flickr.com/services/rest/?method=flickr.auth.getToken&api_key=" + apiKey + "&frob=" + frob + "&api_sig=" + Hex(hash)));
            if ((string)rsp.Attribute("stat") != "ok")
            {
                throw new Exception((string)rsp.Element("err").Attribute("msg"));
            }

            var auth = rsp.Element("auth");
            var user = auth.Element("user");
            return new Auth { Token = (string)auth.Element("token"), User = new FoundUser { UserId = (string)user.Attribute("nsid"), UserName = (string)user.Attribute("username") } };
        }

        public Auth AuthCheckToken(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                throw new Exception("Invalid auth token");
            }

            // The token is not checked with Flickr as flickr.auth.checkToken would do, so any
            // non-empty token passes, its part before '~' becomes both user id and name, and Token
            // stays null.
            string user = token.Split('~')[0];
            return new Auth { User = new FoundUser { UserId = user, UserName = user } };
        }

        public UserStatus PeopleGetUploadStatus()
        {
            long used = Directory.Exists(UserDir) ? Directory.GetFiles(UserDir, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length) : 0;
            // The bytes stored in the user's tree are reported as bandwidth used against a fixed 1
            // TB, and IsPro and IsUnlimited stay false, whereas Flickr reports the account's own
            // upload bandwidth and status.
            return new UserStatus { BandwidthMax = StorageMax, BandwidthUsed = used, BandwidthRemaining = StorageMax - used, FileSizeMax = FileMax };
        }

        public PhotosetCollection PhotosetsGetList()
        {
            var sets = new PhotosetCollection();
            if (Directory.Exists(UserDir))
            {
                foreach (string dir in Directory.GetDirectories(UserDir).OrderBy(d => d))
                {
                    string[] files = Directory.GetFiles(dir);
                    int videos = files.Count(IsVideo);
                    sets.Add(new Photoset { PhotosetId = Id(Path.GetFileName(dir)), Title = Path.GetFileName(dir), NumberOfVideos = videos, NumberOfPhotos = files.Length - videos });
                }
            }

            return sets;
        }

        public Photoset PhotosetsCreate(string title, string description, string primaryPhotoId)
        {
            Directory.CreateDirectory(Path.Combine(UserDir, title));
            PhotosetsAddPhoto(Id(title), primaryPhotoId);
            return new Photoset { PhotosetId = Id(title), Title = title, NumberOfPhotos = Directory.GetFiles(Path.Combine(UserDir, title)).Length };
        }

        public void PhotosetsAddPhoto(string photosetId, string photoId)
        {
            string source = PhotoPath(photoId);
            string target = Path.Combine(FullPath(photosetId), Path.GetFileName(source));
            if (File.Exists(target))
            {
                throw new Exception("Photo already in set");
            }

            // The file is moved, so a photo sits in at most one set and leaves the user folder,
            // whereas on Flickr a photo can be in many sets at once.
            File.Move(source, target);
        }

        public PhotosetPhotoCollection PhotosetsGetPhotos(string photosetId, int page, int perPage)
        {
            var photos = new PhotosetPhotoCollection();
            foreach (string file in Directory.GetFiles(FullPath(photosetId)).OrderBy(f => f).Skip((page - 1) * perPage).Take(perPage))
            {
                // DateTaken is the file's last write time and Title is the file name without its
                // extension, not the date and title Flickr keeps, and LargeUrl and MediumUrl stay
                // null.
                photos.Add(new Photo
                {
                    PhotoId = Id(Path.GetFileName(file)),
                    Title = Path.GetFileNameWithoutExtension(file),
                    DateTaken = File.GetLastWriteTime(file),
                    Media = IsVideo(file) ? "video" : "photo",
                    OriginalUrl = StandinStore.StoreFiles.Url(file)
                });
            }

            return photos;
        }

        public SizeCollection PhotosGetSizes(string photoId)
        {
            string file = PhotoPath(photoId);
            bool video = IsVideo(file);
            // Only the original size is listed, whereas Flickr also lists each resized copy.
            return new SizeCollection { new Size { Label = video ? "Video Original" : "Original", Source = StandinStore.StoreFiles.Url(file), MediaType = video ? MediaType.Videos : MediaType.Photos } };
        }

        public void PhotosDelete(string photoId)
        {
            File.Delete(PhotoPath(photoId));
        }

        // The local store keeps no permissions, so there is nothing to set.
        public void PhotosSetPerms(string photoId, int isPublic, int isFriend, int isFamily, PermissionComment permComment, PermissionAddMeta permAddMeta)
        {
        }

        /// <summary>
        /// The title, description, tags and privacy flags are ignored, so the photo's title later
        /// comes from its file name.
        /// </summary>
        public string UploadPicture(string filename, string title, string description, string tags, bool isPublic, bool isFamily, bool isFriend, Action<long, long, DateTime, bool> progress)
        {
            Directory.CreateDirectory(UserDir);
            var taken = new HashSet<string>(Directory.GetFiles(UserDir, "*", SearchOption.AllDirectories).Select(Path.GetFileName));
            string name = StandinStore.StoreFiles.FreeName(Path.GetFileName(filename), taken.Contains);

            DateTime start = DateTime.Now;
            using (FileStream input = File.OpenRead(filename))
            using (FileStream output = File.Create(Path.Combine(UserDir, name)))
            {
                var buffer = new byte[65536];
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    if (progress != null)
                    {
                        progress(input.Length, output.Length, start, true);
                    }
                }
            }

            return Id(name);
        }

        private static bool IsVideo(string file)
        {
            return VideoExtensions.Contains(Path.GetExtension(file).ToLower());
        }

        // The photo of an id, in the user folder or in one of its sets.
        private string PhotoPath(string photoId)
        {
            string name = Path.GetFileName(FullPath(photoId));
            string file = Directory.Exists(UserDir) ? Directory.GetFiles(UserDir, "*", SearchOption.AllDirectories).FirstOrDefault(f => Path.GetFileName(f) == name) : null;
            if (file == null)
            {
                throw new Exception("Photo not found");
            }

            return file;
        }

        private static string Id(string relativePath)
        {
            return Hex(Encoding.UTF8.GetBytes(relativePath));
        }

        private string FullPath(string id)
        {
            var bytes = new byte[id.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(id.Substring(2 * i, 2), 16);
            }

            return Path.Combine(UserDir, Encoding.UTF8.GetString(bytes));
        }

        private static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", string.Empty).ToLower();
        }
    }
}
