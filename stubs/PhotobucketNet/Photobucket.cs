// Stand-in for the PhotobucketNet library (the Photobucket API client), with only the members DravoTia
// calls. It works on a local store: $DRAVOTIA_CLOUD/photobucket/<user name>/<album path>/<file>. The base
// album is the user folder; album paths are "<user name>/<album>/...". A user token names its user (a token
// is handed out for a user id and is that id, or "<id>~..." from the stand-in server's sign-in page), so a token
// without a user name signs in that user. Each upload
// gets a file name of its own in its album; media addresses are those at which the stand-in server serves the
// store (http://cloud.standin.example/photobucket/<user>/<album>/original/<file>).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PhotobucketNet
{
    /// <summary>
    /// Fakes the Photobucket client on the local folder tree. Every album and media call builds its
    /// paths from UserToken.Username, so that name must be set first, either when the token is made
    /// or by ValidateUserToken, which takes the part of the token before the first "~". Albums are
    /// folders, and their sub-albums are read recursively in sorted order. Uploads need a media
    /// stream that is a FileStream; it is copied in 64 KB blocks under a free name, and
    /// OnUploadMediaProgress is raised after each block with the bytes written so far and the
    /// total. Space used is the sum of the file sizes, rounded down to whole megabytes, against a
    /// fixed quota.
    /// </summary>
    public delegate void UploadMediaProgressHandler(object sender, UploadMediaProgressEventArgs e, bool photoOrVideo, DateTime dtStart, Action<long, long, DateTime, bool> progress);

    public class UploadMediaProgressEventArgs : EventArgs
    {
        public UploadMediaProgressEventArgs(int dataSent, int dataToSend)
        {
            DataSent = dataSent;
            DataToSend = dataToSend;
        }

        public int DataSent { get; private set; }
        public int DataToSend { get; private set; }
    }

    public class UserToken
    {
        public UserToken(string token, string tokenSecret, string username, string subdomain, string userHomeUrl)
        {
            Token = token;
            Username = username;
            Subdomain = subdomain;
            UserHomeUrl = userHomeUrl;
        }

        public string Token { get; set; }
        public string Username { get; set; }
        public string Subdomain { get; set; }
        public string UserHomeUrl { get; set; }
    }

    public class User
    {
        public int MegabytesAllowed { get; internal set; }
        public int MegabytesUsed { get; internal set; }
    }

    public class Album
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public AlbumList SubAlbums { get; internal set; }
    }

    public class AlbumList : List<Album> { }

    public class MediaItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
        public string BrowserUrl { get; internal set; }
        public DateTime UploadDate { get; internal set; }
        public Stream MediaStream { get; set; }
    }

    public class MediaItemList : List<MediaItem> { }

    public class Photobucket
    {
        // A free account holds 1 GB.
        private const int MegabytesQuota = 1024;
        private readonly string apiKey;

        public Photobucket(string apiKey, string apiSecret, bool getLoginToken)
        {
            this.apiKey = apiKey;
        }

        public event UploadMediaProgressHandler OnUploadMediaProgress;

        public UserToken UserToken { get; set; }

        private string Root
        {
            get { return System.IO.Path.Combine(Environment.GetEnvironmentVariable("DRAVOTIA_CLOUD"), "photobucket"); }
        }

        public string GenerateUserLoginUrl()
        {
            return "http://photobucket.com/apilogin/login?oauth_consumer_key=" + Uri.EscapeDataString(apiKey);
        }

        public bool ValidateUserToken(UserToken userToken)
        {
            if (userToken == null || string.IsNullOrEmpty(userToken.Token))
            {
                return false;
            }

            if (string.IsNullOrEmpty(userToken.Username))
            {
                userToken.Username = userToken.Token.Split('~')[0];
            }

            userToken.Subdomain = "api.photobucket.com";
            userToken.UserHomeUrl = new Uri(System.IO.Path.Combine(Root, userToken.Username)).AbsoluteUri;
            return true;
        }

        public bool ValidateCurrentUserToken()
        {
            return ValidateUserToken(UserToken);
        }

        public User GetCurrentUser()
        {
            string dir = System.IO.Path.Combine(Root, UserToken.Username);
            long used = Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length) : 0;
            return new User { MegabytesAllowed = MegabytesQuota, MegabytesUsed = (int)(used >> 20) };
        }

        public Album GetCurrentUsersBaseAlbum()
        {
            return GetCurrentUsersAlbum(UserToken.Username);
        }

        // Takes an album path ("<user>/<album>") or an album name below the base album.
        public Album GetCurrentUsersAlbum(string albumPath)
        {
            if (albumPath != UserToken.Username && !albumPath.StartsWith(UserToken.Username + "/"))
            {
                albumPath = UserToken.Username + "/" + albumPath;
            }

            string dir = System.IO.Path.Combine(Root, albumPath);
            if (!Directory.Exists(dir))
            {
                throw new Exception("Album not found: " + albumPath);
            }

            var subAlbums = new AlbumList();
            foreach (string sub in Directory.GetDirectories(dir).OrderBy(d => d))
            {
                subAlbums.Add(GetCurrentUsersAlbum(albumPath + "/" + System.IO.Path.GetFileName(sub)));
            }

            return new Album { Name = System.IO.Path.GetFileName(dir), Path = albumPath, SubAlbums = subAlbums };
        }

        public MediaItemList GetAllCurrentUsersMedia()
        {
            var items = new MediaItemList();
            string dir = System.IO.Path.Combine(Root, UserToken.Username);
            if (Directory.Exists(dir))
            {
                foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f))
                {
                    string url = StandinStore.StoreFiles.Url(file);
                    items.Add(new MediaItem { Title = System.IO.Path.GetFileName(file), Url = url, BrowserUrl = url, UploadDate = File.GetLastWriteTime(file) });
                }
            }

            return items;
        }

        public Album CreateNewAlbumAtBase(string albumName)
        {
            Directory.CreateDirectory(System.IO.Path.Combine(Root, UserToken.Username, albumName));
            return GetCurrentUsersAlbum(albumName);
        }

        // The local store keeps no privacy settings: every album is private to its user.
        public void MakeAlbumPrivate(Album album, string password)
        {
        }

        public MediaItem CreateCurrentUsersImageMediaItemFromFile(string filePath)
        {
            return new MediaItem { Title = System.IO.Path.GetFileName(filePath), MediaStream = File.OpenRead(filePath) };
        }

        public MediaItem CreateCurrentUsersVideoMediaItemFromFile(string filePath)
        {
            return CreateCurrentUsersImageMediaItemFromFile(filePath);
        }

        public MediaItem UploadMediaItemToAlbum(MediaItem mediaItem, Album album, bool photoOrVideo, DateTime dtStart, Action<long, long, DateTime, bool> progress)
        {
            string name = System.IO.Path.GetFileName(((FileStream)mediaItem.MediaStream).Name);
            string target = System.IO.Path.Combine(Root, album.Path, StandinStore.StoreFiles.FreeName(name, n => File.Exists(System.IO.Path.Combine(Root, album.Path, n))));

            Stream input = mediaItem.MediaStream;
            using (FileStream output = File.Create(target))
            {
                var buffer = new byte[65536];
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    if (OnUploadMediaProgress != null)
                    {
                        OnUploadMediaProgress(this, new UploadMediaProgressEventArgs((int)output.Length, (int)input.Length), photoOrVideo, dtStart, progress);
                    }
                }
            }

            string url = StandinStore.StoreFiles.Url(target);
            return new MediaItem { Title = mediaItem.Title, Description = mediaItem.Description, Url = url, BrowserUrl = url, UploadDate = File.GetLastWriteTime(target) };
        }
    }
}
