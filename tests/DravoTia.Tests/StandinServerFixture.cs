// Starts the stand-in server with stubs/with-standins for the tests that run jobs against it, and points this
// process's web requests at it, as http_proxy does for a program started through the script.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace DravoTia.Tests
{
    /// <summary>
    /// Every test class marked [Collection("standins")] receives the same StandinServerFixture
    /// instance. It is created before the first of those tests and disposed after the last one.
    /// </summary>
    [CollectionDefinition("standins")]
    public class StandinCollection : ICollectionFixture<StandinServerFixture>
    {
    }

    public class StandinServerFixture : IDisposable
    {
        /// <summary>
        /// A Guid in the name gives each test run its own data folder under the temp directory, and
        /// Dispose deletes it.
        /// </summary>
        public readonly string dataDir = Path.Combine(Path.GetTempPath(), "dravotia-standin-" + Guid.NewGuid().ToString("N"));
        public readonly string proxyUrl;
        public readonly string cloudDir;
        /// <summary>
        /// The SMTP port is picked when the field is initialized, before the constructor body runs.
        /// </summary>
        public readonly int smtpPort = freePort();
        readonly Process script;
        /// <summary>
        /// The proxy in force before the fixture is captured here, so that Dispose can put it back.
        /// </summary>
        readonly IWebProxy previousProxy = WebRequest.DefaultWebProxy;

        public StandinServerFixture()
        {
            // The directory climbs one parent at a time until it holds stubs/with-standins.
            // TrimEnd is needed because BaseDirectory ends with a slash, and GetDirectoryName of
            // "a/b/" returns "a/b" itself.
            string repoDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repoDir, "stubs", "with-standins")))
                repoDir = Path.GetDirectoryName(repoDir.TrimEnd('/'));
            int port = freePort();
            proxyUrl = "http://127.0.0.1:" + port;
            cloudDir = Path.Combine(dataDir, "cloud");
            // The script keeps the server up while its command (cat) runs, i.e. until Dispose closes cat's input.
            ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + Path.Combine(repoDir, "stubs", "with-standins") + "\" cat") { UseShellExecute = false, RedirectStandardInput = true };
            psi.EnvironmentVariables["STANDIN_DATA"] = dataDir;
            psi.EnvironmentVariables["STANDIN_PORT"] = port.ToString();
            psi.EnvironmentVariables["STANDIN_SMTP_PORT"] = smtpPort.ToString();
            psi.EnvironmentVariables["DRAVOTIA_CLOUD"] = cloudDir;
            script = Process.Start(psi);
            // The loop tries to connect up to 600 times at 100 ms, about 60 s in all. It stops at
            // the first connection that succeeds, or as soon as the script has exited.
            for (int i = 0; i < 600 && !script.HasExited; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // The default proxy is set only after the wait, so that requests made by this process
            // go to the server once it is up.
            WebRequest.DefaultWebProxy = new WebProxy(proxyUrl);
        }

        public static int freePort()
        {
            // Port 0 lets the system choose a free loopback port. The listener is stopped again,
            // and only the port number is kept.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            // The proxy is restored before the server stops.
            WebRequest.DefaultWebProxy = previousProxy;
            // Closing its standard input ends cat, and the script then shuts the server down. The
            // wait allows up to 30 s before the data folder is deleted.
            script.StandardInput.Close();
            script.WaitForExit(30000);
            Directory.Delete(dataDir, true);
        }
    }
}
