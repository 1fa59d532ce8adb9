// Stand-in for the Facebook C# SDK (FacebookClient and the Graph API), with only the members DravoTia calls.
// It answers the Graph paths the program uses from a local store: $DRAVOTIA_CLOUD/facebook/<user id>/<album>/<file>;
// videos posted to /me/videos go to the album "Videos". The access token names its user (the token is that id, or
// "<id>~..." as the stand-in server's sign-in issues them). Album and photo ids are the hex of the path below the
// user folder; each upload gets a file name of its own in its album. Photo and video sources are the addresses
// at which the stand-in server serves the store (http://cloud.standin.example/facebook/<user id>/<album>/original/<file>).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace Facebook
{
    public class JsonObject : Dictionary<string, object>
    {
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

    public class FacebookMediaObject
    {
        private byte[] value;

        public string ContentType { get; set; }
        public string FileName { get; set; }

        public FacebookMediaObject SetValue(byte[] value)
        {
            this.value = value;
            return this;
        }

        internal byte[] GetValue()
        {
            return value;
        }
    }

    public class FacebookApiEventArgs : AsyncCompletedEventArgs
    {
        public FacebookApiEventArgs(Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
        }
    }

    public class FacebookClient
    {
        private static readonly string[] VideoExtensions = { ".mp4", ".mov", ".avi", ".wmv", ".m4v", ".3gp", ".mpg", ".mpeg", ".mkv", ".flv" };
        private readonly string accessToken;

        public FacebookClient(string accessToken)
        {
            // Only the part before the first '~' is kept, and it serves as the user id and the
            // name of the store folder, whereas the SDK keeps and sends the whole token.
            this.accessToken = accessToken.Split('~')[0];
        }

        public event EventHandler<FacebookApiEventArgs> DeleteCompleted;

        private string UserDir
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("DRAVOTIA_CLOUD"), "facebook", accessToken); }
        }

        public object Get(string path)
        {
            string[] parts = Parts(path);
            bool me = parts[0] == "me" || parts[0] == accessToken;
            if (parts.Length == 1 && me)
            {
                // The name given is the id itself, whereas the Graph API answers /me with the
                // user's profile name.
                return new JsonObject { { "id", accessToken }, { "name", accessToken } };
            }

            var data = new List<object>();
            if (parts.Length == 2 && me && parts[1] == "albums")
            {
                foreach (string dir in Directory.Exists(UserDir) ? Directory.GetDirectories(UserDir).OrderBy(d => d).ToArray() : new string[0])
                {
                    // Only id, name, count and created_time are filled in, and count leaves out
                    // the videos in the folder, whereas Graph album objects carry many more
                    // fields.
                    data.Add(new JsonObject { { "id", Id(Path.GetFileName(dir)) }, { "name", Path.GetFileName(dir) }, { "count", Directory.GetFiles(dir).Count(f => !IsVideo(f)) }, { "created_time", Time(dir) } });
                }
            }
            else if (parts.Length == 3 && me && parts[1] == "videos" && parts[2] == "uploaded")
            {
                foreach (string file in Directory.Exists(UserDir) ? Directory.GetFiles(UserDir, "*", SearchOption.AllDirectories).Where(IsVideo).OrderBy(f => f).ToArray() : new string[0])
                {
                    data.Add(new JsonObject { { "id", Id(file.Substring(UserDir.Length + 1)) }, { "source", StandinStore.StoreFiles.Url(file) }, { "created_time", Time(file) } });
                }
            }
            else if (parts.Length == 2 && !me && parts[1] == "photos")
            {
                string album = FullPath(parts[0]);
                foreach (string file in Directory.GetFiles(album).Where(f => !IsVideo(f)).OrderBy(f => f))
                {
                    var image = new JsonObject { { "source", StandinStore.StoreFiles.Url(file) } };
                    data.Add(new JsonObject { { "id", Id(Path.GetFileName(album) + "/" + Path.GetFileName(file)) }, { "name", Path.GetFileName(file) }, { "images", new List<object> { image } }, { "created_time", Time(file) } });
                }
            }
            else if (!(parts.Length == 2 && me && parts[1] == "photos"))
            {
                // The user's own /photos edge lists the photos others tagged the user in; the store holds none.
                throw new Exception("Unsupported Graph path: " + path);
            }

            // Every item comes back in one page and paging stays empty, whereas the Graph API
            // splits long lists into pages and puts the next-page links in paging.
            return new JsonObject { { "data", data }, { "paging", new JsonObject() } };
        }

        public object Post(string path, IDictionary<string, object> parameters, Action<long, long, DateTime, bool> progress)
        {
            string[] parts = Parts(path);
            if (parts.Length == 2 && parts[0] == "me" && parts[1] == "albums")
            {
                string albumName = (string)parameters["name"];
                Directory.CreateDirectory(Path.Combine(UserDir, albumName));
                return new JsonObject { { "id", Id(albumName) } };
            }

            string albumDir;
            if (parts.Length == 2 && parts[0] == "me" && parts[1] == "videos")
            {
                albumDir = Path.Combine(UserDir, "Videos");
                Directory.CreateDirectory(albumDir);
            }
            else if (parts.Length == 2 && parts[1] == "photos")
            {
                albumDir = FullPath(parts[0]);
            }
            else
            {
                throw new Exception("Unsupported Graph path: " + path);
            }

            FacebookMediaObject media = parameters.Values.OfType<FacebookMediaObject>().First();
            byte[] bytes = media.GetValue();
            string fileName = StandinStore.StoreFiles.FreeName(Path.GetFileName(media.FileName), name => File.Exists(Path.Combine(albumDir, name)));

            DateTime start = DateTime.Now;
            using (FileStream output = File.Create(Path.Combine(albumDir, fileName)))
            {
                for (int sent = 0; sent < bytes.Length; sent += 65536)
                {
                    output.Write(bytes, sent, Math.Min(65536, bytes.Length - sent));
                    if (progress != null)
                    {
                        progress(bytes.Length, output.Length, start, true);
                    }
                }
            }

            return new JsonObject { { "id", Id(Path.GetFileName(albumDir) + "/" + fileName) } };
        }

        public void DeleteAsync(string path)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                Exception error = null;
                try
                {
                    string file = FullPath(Parts(path)[0]);
                    if (!File.Exists(file))
                    {
                        throw new Exception("Object does not exist: " + path);
                    }

                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                if (DeleteCompleted != null)
                {
                    DeleteCompleted(this, new FacebookApiEventArgs(error, false, null));
                }
            });
        }

        // "/me/albums" or "https://graph.facebook.com/<id>/photos?access_token=..." -> its path segments.
        private static string[] Parts(string path)
        {
            if (path.StartsWith("http"))
            {
                path = new Uri(path).AbsolutePath;
            }

            return path.Split('?')[0].Trim('/').Split('/');
        }

        private static bool IsVideo(string file)
        {
            return VideoExtensions.Contains(Path.GetExtension(file).ToLower());
        }

        private static string Time(string path)
        {
            return File.GetLastWriteTime(path).ToString("s");
        }

        private static string Id(string relativePath)
        {
            return BitConverter.ToString(Encoding.UTF8.GetBytes(relativePath)).Replace("-", string.Empty).ToLower();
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
    }
}
