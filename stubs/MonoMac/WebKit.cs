// Stand-in for MonoMac (the Cocoa binding): MonoMac.WebKit, with only the members the Mac program calls.
// A web view loads its page as a browser would, on a worker thread: through WebRequest's default proxy
// (http_proxy), following redirects (a fragment is kept when the new address has none). When the last page
// has arrived, whatever its status, MainFrameUrl is that page's address and FinishedLoad is raised on the
// main-thread loop, as Cocoa does. Nothing is drawn; a page that cannot be reached raises no event.
using System;
using System.IO;
using System.Net;
using MonoMac.AppKit;
using MonoMac.Foundation;

namespace MonoMac.WebKit
{
    public class WebFrameEventArgs : EventArgs { }

    public class WebResourceCompletedEventArgs : EventArgs { }

    public class WebView : NSView
    {
        string url;
        int loadNumber;

        public WebView() { MainFrame = new WebFrame(this); }

        public WebFrame MainFrame { get; private set; }
        public string GroupName { get; set; }
        public WebPolicyDelegate PolicyDelegate { get; set; }
        public NSObject WeakUIDelegate { get; set; }
        public event EventHandler<WebFrameEventArgs> FinishedLoad;

        public string MainFrameUrl
        {
            get { return url; }
            set
            {
                url = value;
                int load = System.Threading.Interlocked.Increment(ref loadNumber);
                System.Threading.ThreadPool.QueueUserWorkItem(_ => this.load(value, load));
            }
        }

        // While it loads, MainFrameUrl is the address asked for. A newer load started meanwhile wins, as a browser drops the page it was loading.
        void load(string address, int load)
        {
            try
            {
                for (int hop = 0; hop < 20; hop++)
                {
                    var request = (HttpWebRequest)WebRequest.Create(address);
                    request.AllowAutoRedirect = false;
                    request.UserAgent = "Mozilla/5.0 (Macintosh) AppleWebKit (stand-in)";
                    HttpWebResponse response;
                    try
                    {
                        response = (HttpWebResponse)request.GetResponse();
                    }
                    catch (WebException ex)
                    {
                        if (ex.Response == null)
                            return;
                        response = (HttpWebResponse)ex.Response;
                    }
                    using (response)
                    {
                        string location = response.Headers["Location"];
                        if ((int)response.StatusCode / 100 == 3 && location != null)
                        {
                            Uri next = new Uri(new Uri(address), location);
                            string fragment = new Uri(address).Fragment;
                            address = next.Fragment.Length == 0 && fragment.Length > 0 ? next.AbsoluteUri + fragment : next.AbsoluteUri;
                            continue;
                        }
                        new StreamReader(response.GetResponseStream()).ReadToEnd();
                    }
                    NSApplication.Post(() =>
                    {
                        if (load != loadNumber)
                            return;
                        url = address;
                        if (FinishedLoad != null)
                            FinishedLoad(this, new WebFrameEventArgs());
                    }, false);
                    return;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("WebView: " + address + ": " + ex.Message);
            }
        }
    }

    public class WebFrame : NSObject
    {
        readonly WebView webView;
        internal WebFrame(WebView webView) { this.webView = webView; }
        public virtual void LoadRequest(NSUrlRequest request) { webView.MainFrameUrl = request.Url.AbsoluteString; }
    }

    public class WebPolicyDelegate : NSObject
    {
        public virtual void DecidePolicyForNewWindow(WebView webView, NSDictionary actionInformation, NSUrlRequest request, string newFrameName, NSObject decisionToken) { }
    }
}
