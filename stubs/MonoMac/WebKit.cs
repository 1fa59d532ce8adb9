// Stand-in for MonoMac (the Cocoa binding): MonoMac.WebKit, with only the members the Mac program calls.
// A web view fetches nothing: it records the address it is sent to and raises its load events with it.
using System;
using MonoMac.AppKit;
using MonoMac.Foundation;

namespace MonoMac.WebKit
{
    public class WebFrameEventArgs : EventArgs { }

    public class WebResourceCompletedEventArgs : EventArgs { }

    public class WebView : NSView
    {
        string url;

        public WebView() { MainFrame = new WebFrame(this); }

        public WebFrame MainFrame { get; private set; }
        public string GroupName { get; set; }
        public WebPolicyDelegate PolicyDelegate { get; set; }
        public NSObject WeakUIDelegate { get; set; }
        public event EventHandler<WebFrameEventArgs> FinishedLoad;

        // The page "loads" later on the main thread, as in Cocoa (at once when no main loop runs).
        public string MainFrameUrl
        {
            get { return url; }
            set
            {
                url = value;
                NSApplication.Post(() => { if (FinishedLoad != null) FinishedLoad(this, new WebFrameEventArgs()); }, false);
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
