// Stand-in for the BoxApi.V2 library (the Box content API client), with only the members DravoTia calls.
// It works on a local store: $DRAVOTIA_CLOUD/box/<user id>/<folder>/.../<file>. The access token names its
// user (the token is that id, or "<id>~..." as the stand-in server's sign-in issues them). The root folder has the id "0"; every other
// folder or file has as id its path below the user folder, e.g. "TRIPS/ROME/a.jpg".
// Uploads do not go through this library: the program posts them to upload.box.com with RestSharp. A token refresh
// goes, as in BoxApi.V2, to Box's OAuth 2.0 token endpoint (https://www.box.com/api/oauth2/token).
using System;
using System.IO;
using System.Linq;
using System.Net;
using BoxApi.V2.Model;
using BoxApi.V2.Model.Enum;

namespace BoxApi.V2.Model.Enum
{
    public enum BoxManagerOptions { None }
}

namespace BoxApi.V2.Authentication.OAuth2
{
    public class OAuthToken
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
    }

    public class TokenProvider
    {
        private readonly string clientId;
        private readonly string clientSecret;
        private readonly IWebProxy proxy;

        public TokenProvider(string clientId, string clientSecret, IWebProxy proxy = null, BoxManagerOptions options = BoxManagerOptions.None)
        {
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            this.proxy = proxy;
        }

        // A refresh asks Box's token endpoint (played by the stand-in server) for a fresh token pair of the same user.
        public OAuthToken RefreshAccessToken(string refreshToken)
        {
            using (var client = new WebClient())
            {
                if (proxy != null)
                {
                    client.Proxy = proxy;
                }

                var form = new System.Collections.Specialized.NameValueCollection
                {
                    { "grant_type", "refresh_token" }, { "refresh_token", refreshToken }, { "client_id", clientId }, { "client_secret", clientSecret }
                };
                Newtonsoft.Json.Linq.JObject answer = Newtonsoft.Json.Linq.JObject.Parse(System.Text.Encoding.UTF8.GetString(client.UploadValues("https://www.box.com/api/oauth2/token", form)));
                return new OAuthToken { AccessToken = (string)answer["access_token"], RefreshToken = (string)answer["refresh_token"] };
            }
        }
    }
}

namespace BoxApi.V2
{
    public class BoxManager
    {
        // Limits of a free account: 10 GB of storage, 250 MB per file.
        private const double SpaceMax = 10L << 30;
        private const double FileMax = 250L << 20;

        private readonly string userId;
        private readonly string root;

        public BoxManager(string accessToken)
        {
            userId = accessToken.Split('~')[0];
            root = Path.GetFullPath(Path.Combine(Environment.GetEnvironmentVariable("DRAVOTIA_CLOUD"), "box", userId));
            Directory.CreateDirectory(root);
        }

        public User Me()
        {
            long used = new DirectoryInfo(root).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
            return new User { Id = userId, Name = userId, SpaceAmount = SpaceMax, SpaceUsed = used, MaxUploadSize = FileMax };
        }

        public Folder GetFolder(string id)
        {
            string path = FullPath(id);
            if (!Directory.Exists(path))
            {
                throw new DirectoryNotFoundException("Box folder not found: " + id);
            }

            var items = new DirectoryInfo(path).EnumerateDirectories().OrderBy(d => d.Name)
                .Select(d => new Entity { Id = IdOf(d.FullName), Name = d.Name })
                .Concat(new DirectoryInfo(path).EnumerateFiles().OrderBy(f => f.Name)
                .Select(f => new Entity { Id = IdOf(f.FullName), Name = f.Name }))
                .ToList();
            return new Folder
            {
                Id = id,
                Name = id == "0" ? "All Files" : Path.GetFileName(path),
                ItemCollection = new ItemCollection { TotalCount = items.Count, Entries = items }
            };
        }

        public Folder CreateFolder(string parentId, string name)
        {
            string path = Path.Combine(FullPath(parentId), name);
            if (!Directory.Exists(FullPath(parentId)) || Directory.Exists(path) || System.IO.File.Exists(path))
            {
                throw new IOException("Box folder cannot be created: " + name);
            }

            Directory.CreateDirectory(path);
            return GetFolder(IdOf(path));
        }

        private string FullPath(string id)
        {
            return id == "0" ? root : Path.Combine(root, id);
        }

        private string IdOf(string path)
        {
            return path.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
        }
    }
}
