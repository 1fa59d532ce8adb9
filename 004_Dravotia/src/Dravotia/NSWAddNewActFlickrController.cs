using System;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	/// <summary>
	/// The add-account window of one service; it opens that service's sign-in window. Services
	/// without a sign-in window controller (SmugMug, Box, Facebook, Google Drive), or whose
	/// controller needs a sign-in address the code does not hold (Foursquare, Instagram), get
	/// only this window.
	/// </summary>
	[Register ("NSWAddNewActFlickrController")]
	public class NSWAddNewActFlickrController : NSWindowController
	{
		MainWindowController frmParentDravotia;
		string accountType;

		// Call to load from the XIB/NIB file
		public NSWAddNewActFlickrController (MainWindowController frmParentDravotiaL, string accountTypeL) : base ("NSWAddNewActFlickr")
		{
			frmParentDravotia = frmParentDravotiaL;
			accountType = accountTypeL;
		}

		//strongly typed window accessor
		public new NSWAddNewActFlickr Window {
			get {
				return (NSWAddNewActFlickr)base.Window;
			}
		}

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();
			try {
				NSWindowController loginWindow = null;
				switch (accountType) {
				case staticGlobalConst.FLICKR:
					loginWindow = new NSWflickrLoginController ();
					break;
				case staticGlobalConst.PICASA:
					loginWindow = new cswPicassaController ();
					break;
				case staticGlobalConst.SKYDRIVE:
					loginWindow = new cwcSkydriveController ();
					break;
				case staticGlobalConst.DROPBOX:
					loginWindow = new NSWdropboxLoginController ();
					break;
				case staticGlobalConst.PHOTOBUCKET:
					loginWindow = new cswPhotobucketController (this, frmParentDravotia);
					break;
				}
				if (loginWindow != null)
					loginWindow.ShowWindow (this);
			} catch (Exception ex) {
				utilityFn.errorLogging (ex);
			}
		}
	}
}
