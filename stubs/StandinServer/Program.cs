// Stand-in for the outside hosts that the DravoTia programs call over http and https (the product's own
// server, the update/download hosts, the status and activity hosts, the photo services' web APIs and
// sign-in pages, one file each) and for the SMTP server they mail to.
// The programs reach it unchanged through http_proxy: plain http arrives as an absolute-URI request, https
// as CONNECT host:443, after which the TLS session is terminated here with the certificate that
// stubs/with-standins makes. A host it does not play gets 502, never a pass-through.
// Usage: mono StandinServer.exe <data folder> <proxy port> <smtp port> <server.pfx>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace StandinServer
{
    public class pbmRequest
    {
        public string method;
        public Uri url;
        public Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string body = string.Empty;
        public byte[] bodyBytes = new byte[0];
        public string remoteIp;

        // The query (and for a form post, the body) values by name.
        public System.Collections.Specialized.NameValueCollection query
        {
            get { return System.Web.HttpUtility.ParseQueryString(url.Query); }
        }
    }

    public class pbmReply
    {
        public int status;
        public string contentType;
        public byte[] body;
        public Dictionary<string, string> headers = new Dictionary<string, string>();

        public pbmReply(int status, string contentType, byte[] body)
        {
            this.status = status;
            this.contentType = contentType;
            this.body = body;
        }

        public pbmReply(int status, string text) : this(status, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text))
        {
        }

        // A redirect, as a sign-in page answers once it has approved.
        public static pbmReply redirect(string location)
        {
            pbmReply reply = new pbmReply(302, "text/html", Encoding.UTF8.GetBytes("<html><body><a href=\"" + location + "\">continue</a></body></html>"));
            reply.headers["Location"] = location;
            return reply;
        }

        public static pbmReply json(int status, object value)
        {
            return new pbmReply(status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(value)));
        }
    }

    class Program
    {
        public static string dataDir;
        static X509Certificate2 serverCert;

        // The hosts played, by name; each photo service is played by a file of its own (DropboxServer.cs ...).
        static Dictionary<string, Func<pbmRequest, pbmReply>> hosts = new Dictionary<string, Func<pbmRequest, pbmReply>>(StringComparer.OrdinalIgnoreCase)
        {
            { "api.photovault.example", pbmProductServer.handle },
            { "secure.photovault.example", pbmProductServer.handle },
            { "www.service.example", pbmProductServer.handleOldApi },
            { "www.photobackup.example", pbmProductServer.handleOldApi },
            { "downloads.example", serveFile },
            { "updates.vendor.example", serveFile },
            { "www.vendor.example", serveFile },
            { "www.photo-backup.example", serveFile },
            { "www.status.example", pbmProductServer.handleStatusReport },
            { "checkip.dyndns.org", checkIp },
            { "www.google.com", GoogleServer.handleWww },
            { "google.com", probe },
            { CloudStore.host, CloudStore.serve },
            { "www.photosaver.example", CloudStore.redirectTarget },
            { "www.flickr.com", FlickrAuthPages.handle },
            { "api.flickr.com", FlickrAuthPages.handleApi },
            { "api.dropbox.com", DropboxServer.handleApi },
            { "api-content.dropbox.com", DropboxServer.handleContent },
            { "www.dropbox.com", DropboxServer.handleWww },
            { "oauth.live.com", SkyDriveServer.handleOAuth },
            { "login.live.com", SkyDriveServer.handleOAuth },
            { "apis.live.net", SkyDriveServer.handleApi },
            { "api.foursquare.com", FoursquareServer.handleApi },
            { "foursquare.com", FoursquareServer.handlePages },
            { "api.instagram.com", InstagramServer.handle },
            { "accounts.google.com", GoogleServer.handleAccounts },
            { "www.googleapis.com", GoogleServer.handleApis },
            { "picasaweb.google.com", PicasaServer.handle },
            { "secure.smugmug.com", SmugMugServer.handleApi },
            { "upload.smugmug.com", SmugMugServer.handleUpload },
            { "upload.box.com", BoxServer.handleUpload },
            { "www.box.com", BoxServer.handleWww },
            { "graph.facebook.com", FacebookGraphServer.handle },
            { "www.facebook.com", FacebookGraphServer.handleDialog },
            { "photobucket.com", PhotobucketLoginPages.handle },
            { "www.dravotia.example", CloudStore.redirectTarget },
        };

        static void Main(string[] args)
        {
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            dataDir = Path.GetFullPath(args[0]);
            CloudStore.root = Path.GetFullPath(Environment.GetEnvironmentVariable("DRAVOTIA_CLOUD") ?? Path.Combine(dataDir, "cloud"));
            serverCert = new X509Certificate2(args[3], string.Empty);
            TcpListener proxy = new TcpListener(IPAddress.Loopback, Convert.ToInt32(args[1]));
            TcpListener smtp = new TcpListener(IPAddress.Loopback, Convert.ToInt32(args[2]));
            proxy.Start();
            smtp.Start();
            new Thread(() => acceptLoop(smtp, serveSmtp)) { IsBackground = true }.Start();
            Console.WriteLine("stand-in server: proxy 127.0.0.1:" + args[1] + ", smtp 127.0.0.1:" + args[2] + ", data " + dataDir + ", store " + CloudStore.root);
            acceptLoop(proxy, serveHttp);
        }

        static void acceptLoop(TcpListener listener, Action<TcpClient> serve)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        using (client)
                            serve(client);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("stand-in server: " + ex.Message);
                    }
                });
            }
        }

        static void serveHttp(TcpClient client)
        {
            Stream stream = client.GetStream();
            string remoteIp = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
            pbmRequest req = readRequest(stream, null);
            if (req == null)
                return;
            if (req.method == "CONNECT")
            {
                string host = req.url.Host;
                if (!hosts.ContainsKey(host))
                {
                    writeReply(stream, req, new pbmReply(502, "the stand-in server does not play " + host));
                    return;
                }
                byte[] established = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                stream.Write(established, 0, established.Length);
                SslStream ssl = new SslStream(stream);
                ssl.AuthenticateAsServer(serverCert, false, SslProtocols.Tls12, false);
                stream = ssl;
                req = readRequest(stream, "https://" + host);
                if (req == null)
                    return;
            }
            req.remoteIp = remoteIp;
            Func<pbmRequest, pbmReply> handler;
            pbmReply reply;
            try
            {
                reply = hosts.TryGetValue(req.url.Host, out handler) ? handler(req) : new pbmReply(502, "the stand-in server does not play " + req.url.Host);
            }
            catch (Exception ex)
            {
                reply = new pbmReply(500, ex.Message);
            }
            Console.WriteLine("stand-in server: " + req.method + " " + req.url + " -> " + reply.status);
            writeReply(stream, req, reply);
        }

        // Reads one request; a target without scheme and host (inside a CONNECT tunnel) is joined to baseUrl.
        static pbmRequest readRequest(Stream stream, string baseUrl)
        {
            string requestLine = readLine(stream);
            if (string.IsNullOrEmpty(requestLine))
                return null;
            string[] parts = requestLine.Split(' ');
            pbmRequest req = new pbmRequest();
            req.method = parts[0];
            string line;
            while ((line = readLine(stream)) != string.Empty)
            {
                int colon = line.IndexOf(':');
                req.headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            if (req.method == "CONNECT")
                req.url = new Uri("https://" + parts[1]);
            else if (parts[1].StartsWith("/"))
                req.url = new Uri((baseUrl ?? "http://" + req.headers["Host"]) + parts[1]);
            else
                req.url = new Uri(parts[1]);

            string value;
            if (req.headers.TryGetValue("Expect", out value) && value.ToLower() == "100-continue")
            {
                byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(cont, 0, cont.Length);
            }
            if (req.headers.TryGetValue("Content-Length", out value))
                req.bodyBytes = readBytes(stream, Convert.ToInt32(value));
            else if (req.headers.TryGetValue("Transfer-Encoding", out value) && value.ToLower() == "chunked")
            {
                MemoryStream body = new MemoryStream();
                int size;
                while ((size = Convert.ToInt32(readLine(stream).Split(';')[0].Trim(), 16)) > 0)
                {
                    byte[] chunk = readBytes(stream, size);
                    body.Write(chunk, 0, chunk.Length);
                    readLine(stream);
                }
                while (!string.IsNullOrEmpty(readLine(stream)))
                {
                }
                req.bodyBytes = body.ToArray();
            }
            req.body = Encoding.UTF8.GetString(req.bodyBytes).TrimStart('\uFEFF');
            return req;
        }

        static byte[] readBytes(Stream stream, int length)
        {
            byte[] body = new byte[length];
            int read = 0;
            while (read < body.Length)
            {
                int n = stream.Read(body, read, body.Length - read);
                if (n <= 0)
                    break;
                read += n;
            }
            if (read < length)
                Array.Resize(ref body, read);
            return body;
        }

        static string readLine(Stream stream)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != -1 && b != '\n')
            {
                if (b != '\r')
                    sb.Append((char)b);
            }
            return (b == -1 && sb.Length == 0) ? null : sb.ToString();
        }

        // Each connection serves one request. Through a proxy, Mono's client takes Proxy-Connection, not Connection, for
        // whether it may send the next request on the same connection: both say close.
        static void writeReply(Stream stream, pbmRequest req, pbmReply reply)
        {
            // The reason phrase is the HttpStatusCode name, not the standard phrase: a 404 goes
            // out as "NotFound" where an HTTP server sends "Not Found".
            string head = "HTTP/1.1 " + reply.status + " " + ((HttpStatusCode)reply.status) + "\r\nContent-Type: " + reply.contentType
                + "\r\nContent-Length: " + reply.body.Length + "\r\nConnection: close\r\nProxy-Connection: close\r\n";
            foreach (KeyValuePair<string, string> header in reply.headers)
                head += header.Key + ": " + header.Value + "\r\n";
            head += "\r\n";
            byte[] headBytes = Encoding.ASCII.GetBytes(head);
            stream.Write(headBytes, 0, headBytes.Length);
            if (req.method != "HEAD")
                stream.Write(reply.body, 0, reply.body.Length);
            stream.Flush();
        }

        // The update and download hosts serve what is put in <data>/files/<host>/<path>.
        static pbmReply serveFile(pbmRequest req)
        {
            string path = Path.GetFullPath(Path.Combine(dataDir, "files", req.url.Host, Uri.UnescapeDataString(req.url.AbsolutePath).TrimStart('/')));
            if (!path.StartsWith(Path.Combine(dataDir, "files") + "/") || !File.Exists(path))
                return new pbmReply(404, "not found: " + req.url.AbsolutePath);
            return new pbmReply(200, "application/octet-stream", File.ReadAllBytes(path));
        }

        // checkip answers the caller's address in the page layout that mineraActivity.GetExternalIp cuts up.
        static pbmReply checkIp(pbmRequest req)
        {
            return new pbmReply(200, "text/html", Encoding.ASCII.GetBytes("<html><head><title>Current IP Check</title></head><body>Current IP Address: " + req.remoteIp + "</body></html>\r\n"));
        }

        // The connectivity probe: reaching it means the network is up.
        internal static pbmReply probe(pbmRequest req)
        {
            return new pbmReply(200, "text/html", Encoding.ASCII.GetBytes("<html><body>up</body></html>"));
        }

        // Takes each mail on loopback SMTP and keeps it as a file in <data>/mail.
        static void serveSmtp(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("220 stand-in ESMTP");
            StringBuilder envelope = new StringBuilder();
            string line;
            while ((line = readLine(stream)) != null)
            {
                string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpper() : line.ToUpper();
                if (verb == "QUIT")
                {
                    writer.WriteLine("221 bye");
                    return;
                }
                // DATA is taken even when no MAIL or RCPT came first, where a server following RFC
                // 5321 answers 503; the kept file then has no X-Envelope lines.
                if (verb == "DATA")
                {
                    writer.WriteLine("354 end with <CRLF>.<CRLF>");
                    StringBuilder message = new StringBuilder(envelope.ToString());
                    while ((line = readLine(stream)) != null && line != ".")
                        message.Append((line.StartsWith(".") ? line.Substring(1) : line) + "\r\n");
                    Directory.CreateDirectory(Path.Combine(dataDir, "mail"));
                    string file = Path.Combine(dataDir, "mail", DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".eml");
                    File.WriteAllText(file, message.ToString());
                    envelope.Clear();
                    writer.WriteLine("250 kept as " + Path.GetFileName(file));
                }
                else if (verb == "MAIL" || verb == "RCPT")
                {
                    // Every sender and recipient is accepted with 250 whatever the address, and
                    // the message is only written to a file, never relayed, unlike a mail server,
                    // which may refuse an address with a 5xx reply.
                    envelope.Append("X-Envelope-" + (verb == "MAIL" ? "From" : "To") + ": " + line.Substring(line.IndexOf(':') + 1).Trim() + "\r\n");
                    writer.WriteLine("250 OK");
                }
                else if (verb == "EHLO" || verb == "HELO" || verb == "RSET" || verb == "NOOP")
                {
                    if (verb == "RSET")
                        envelope.Clear();
                    // EHLO gets a single 250 line with no extensions, so a client sees no AUTH,
                    // STARTTLS or SIZE offered; those verbs, if sent anyway, get 502.
                    writer.WriteLine("250 stand-in");
                }
                else
                    writer.WriteLine("502 not implemented");
            }
        }
    }
}
