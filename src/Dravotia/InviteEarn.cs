/*
 * Presents an invitation web page in a document window and routes the page's requests for new
 * windows back through AppKit's document machinery. When the nib named by WindowNibName loads,
 * WindowControllerDidLoadNib creates a document controller, points the webinvite view at the page
 * and makes this object its UI delegate, so WebKit then calls CreateWebView and WebViewShow.
 * Saving and reading are refused with an error.
 */
using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;

namespace DravoTia
{
	[Register ("InviteEarn")]
	public class InviteEarn : MonoMac.AppKit.NSDocument
	{
		#region Constructors
		
		// Called when created from unmanaged code
		public InviteEarn (IntPtr handle) : base (handle)
		{
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public InviteEarn (NSCoder coder) : base (coder)
		{
		}

		#endregion
		#region Constructors
		/// <summary>
		/// Null until WindowControllerDidLoadNib runs, so the WebKit callbacks below depend on the
		/// nib having loaded first.
		/// </summary>
		NSDocumentController myDocumentController;
		public InviteEarn (MainWindowController mL)
		{
		}
		public override void WindowControllerDidLoadNib (NSWindowController windowController)
		{
			// Called when a the document's window has loaded
			base.WindowControllerDidLoadNib (windowController);
			
			// Add any code here that needs to be executed once the windowController has loaded the document's window.
			myDocumentController = new NSDocumentController ();
			
			webinvite.MainFrame.LoadRequest (new NSUrlRequest (new NSUrl ("http://www.dravotia.example/desk-invitation/?inv=INVITE_CODE")));
			
			// Without this delegate WebKit would not call the exported selectors below.
			webinvite.WeakUIDelegate = this;
			webinvite.GroupName = "MyDocument";
		}



		[Export ("webView:createWebViewWithRequest:")]
		public WebView CreateWebView (WebView sender, NSUrlRequest request)
		{
			NSError error;
			// Opens an untitled document and hands back the requesting view itself.
			myDocumentController.OpenUntitledDocument (true, out error);
			return sender;
		}
		
		[Export ("webViewShow:")]
		public void WebViewShow (WebView sender)
		{
			NSDocument document = myDocumentController.DocumentForWindow (sender.Window);
			document.ShowWindows ();
		}

		#region NSDocument Members
		
		public override NSData GetAsData (string documentType, out NSError outError)
		{
			// Both data methods fail with code -4 in the OSStatus domain.
			outError = NSError.FromDomain (NSError.OsStatusErrorDomain, -4);
			return null;
		}
		
		public override bool ReadFromData (NSData data, string typeName, out NSError outError)
		{
			outError = NSError.FromDomain (NSError.OsStatusErrorDomain, -4);
			return false;
		}
		
		public override string WindowNibName { 
			get { return "InviteEarn"; }
		}
		#endregion

		[Outlet]
		WebView webinvite { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (webinvite != null) {
				webinvite.Dispose ();
				webinvite = null;
			}
		}
		#endregion
	}
}
