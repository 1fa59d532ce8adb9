/*
 * Web policy delegate that, when a page asks to open a new window, writes the target URL to the
 * console and hands http or https links to NSWorkspace to open in the system's default handler.
 */
using System;
using MonoMac.WebKit;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace ObreNex
{
    public class MyWebPolicyDelegate : WebPolicyDelegate
    {
        public MyWebPolicyDelegate()
        {
        }
        public override void DecidePolicyForNewWindow(WebView webView, NSDictionary actionInformation, NSUrlRequest request, string newFrameName, NSObject decisionToken)
        {

            Console.WriteLine(request.Url.AbsoluteUrl.AbsoluteString);
            NSUrl url = new NSUrl(request.Url.AbsoluteUrl.AbsoluteString);
            // Any other scheme, e.g. mailto or file, is not opened.
            string scheme = url == null ? null : url.Scheme;
            if (string.Equals(scheme, "http", StringComparison.OrdinalIgnoreCase)
                || string.Equals(scheme, "https", StringComparison.OrdinalIgnoreCase))
            {
                NSWorkspace.SharedWorkspace.OpenUrl(url);
            }

        }

    }
}
