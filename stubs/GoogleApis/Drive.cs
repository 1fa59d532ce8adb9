// Stand-in for the Google Drive v2 client of the Google APIs client (Google.Apis.Drive.v2), with only the members
// DravoTia calls. It works on a local store: $DRAVOTIA_CLOUD/googledrive/<user id>/<folder>/.../<file>. A request
// acts for the user of the service's authenticator (the token is that user id, or "<id>~..." as the stand-in server's
// sign-in issues them). The root folder has the id "root"; every other folder or file has as id its path below the
// user folder, e.g. "TRIPS/ROME/a.jpg"; a new file whose title is taken in its folder is stored as "a (1).jpg".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Apis.Authentication;
using Google.Apis.Drive.v2.Data;
using File = Google.Apis.Drive.v2.Data.File;

namespace Google.Apis.Drive.v2
{
    public class DriveService
    {
        public DriveService(IAuthenticator authenticator)
        {
            Authenticator = authenticator;
            Files = new FilesResource(this);
        }

        internal IAuthenticator Authenticator { get; }
        public FilesResource Files { get; }
    }

    public abstract class DriveRequest
    {
        internal const string FolderMimeType = "application/vnd.google-apps.folder";
        private readonly DriveService service;

        internal DriveRequest(DriveService service)
        {
            this.service = service;
        }

        internal string Root
        {
            get
            {
                string token = service.Authenticator?.AccessToken;
                if (string.IsNullOrEmpty(token))
                {
                    throw new UnauthorizedAccessException("Google Drive: 401 Unauthorized, no access token");
                }

                string root = Path.Combine(Environment.GetEnvironmentVariable("DRAVOTIA_CLOUD"), "googledrive", token.Split('~')[0]);
                Directory.CreateDirectory(root);
                return root;
            }
        }

        internal string FullPath(string id)
        {
            return id == "root" ? Root : Path.Combine(Root, id);
        }

        internal string IdOf(string root, string path)
        {
            return path == root ? "root" : path.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
        }

        internal File ToFile(string root, string path)
        {
            string parent = Path.GetDirectoryName(path);
            return new File
            {
                Id = IdOf(root, path),
                Title = Path.GetFileName(path),
                MimeType = Directory.Exists(path) ? FolderMimeType : System.Web.MimeMapping.GetMimeMapping(path),
                Parents = new List<ParentReference> { new ParentReference { Id = IdOf(root, parent), IsRoot = parent == root } }
            };
        }

        // The folder a new file goes to: its first parent, else the root; a file never takes the place of another.
        internal string TargetPath(File body)
        {
            string parentId = body.Parents != null && body.Parents.Count > 0 ? body.Parents[0].Id : "root";
            string dir = FullPath(parentId);
            return Path.Combine(dir, StandinStore.StoreFiles.FreeName(body.Title, name => body.MimeType != FolderMimeType && (System.IO.File.Exists(Path.Combine(dir, name)) || Directory.Exists(Path.Combine(dir, name)))));
        }
    }

    public class FilesResource
    {
        private readonly DriveService service;

        internal FilesResource(DriveService service)
        {
            this.service = service;
        }

        public ListRequest List()
        {
            return new ListRequest(service);
        }

        public InsertRequest Insert(File body)
        {
            return new InsertRequest(service, body);
        }

        public InsertMediaUpload Insert(File body, Stream stream, string contentType)
        {
            return new InsertMediaUpload(service, body, stream);
        }

        // Lists every file and folder of the user, page by page.
        public class ListRequest : DriveRequest
        {
            internal ListRequest(DriveService service) : base(service)
            {
            }

            public string PageToken { get; set; }

            public FileList Fetch()
            {
                string root = Root;
                IEnumerable<File> all = Directory.EnumerateFileSystemEntries(root, "*", SearchOption.AllDirectories)
                    .OrderBy(p => p, StringComparer.Ordinal).Select(p => ToFile(root, p));
                List<File> files = all.ToList();
                int start = string.IsNullOrEmpty(PageToken) ? 0 : int.Parse(PageToken);
                int size = 100;
                return new FileList
                {
                    Items = files.Skip(start).Take(size).ToList(),
                    NextPageToken = start + size < files.Count ? (start + size).ToString() : null
                };
            }
        }

        // Creates a folder, or an empty file for any other mime type.
        public class InsertRequest : DriveRequest
        {
            private readonly File body;

            internal InsertRequest(DriveService service, File body) : base(service)
            {
                this.body = body;
            }

            public File Fetch()
            {
                string root = Root;
                string path = TargetPath(body);
                if (body.MimeType == FolderMimeType)
                {
                    Directory.CreateDirectory(path);
                }
                else
                {
                    System.IO.File.WriteAllBytes(path, new byte[0]);
                }

                return ToFile(root, path);
            }
        }

        // Stores the bytes of the stream as the file body names, in chunks, telling progress after each one as
        // (total bytes, bytes sent, start time, true) and at the end with DateTime.MinValue (all sent).
        public class InsertMediaUpload : DriveRequest
        {
            private const int ChunkSize = 256 * 1024;
            private readonly File body;
            private readonly Stream stream;

            internal InsertMediaUpload(DriveService service, File body, Stream stream) : base(service)
            {
                this.body = body;
                this.stream = stream;
            }

            public File ResponseBody { get; private set; }

            public void Upload(Action<long, long, DateTime, bool> progress)
            {
                string root = Root;
                string path = TargetPath(body);
                DateTime start = DateTime.Now;
                long total = stream.Length, sent = 0;
                var buffer = new byte[ChunkSize];
                using (FileStream target = System.IO.File.Create(path))
                {
                    int read;
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        target.Write(buffer, 0, read);
                        sent += read;
                        progress?.Invoke(total, sent, start, true);
                    }
                }

                progress?.Invoke(total, sent, DateTime.MinValue, true);
                ResponseBody = ToFile(root, path);
            }
        }
    }
}

namespace Google.Apis.Drive.v2.Data
{
    public class File
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string MimeType { get; set; }
        public IList<ParentReference> Parents { get; set; }
    }

    public class ParentReference
    {
        public string Id { get; set; }
        public bool? IsRoot { get; set; }
    }

    public class FileList
    {
        public IList<File> Items { get; set; }
        public string NextPageToken { get; set; }
    }
}
