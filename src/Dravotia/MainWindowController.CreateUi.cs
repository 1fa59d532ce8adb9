/*
 * Builds and switches the main window's content for the Mac app. macInitialize creates the
 * BackgroundWorkers for migration, uploads, dedupe, login, update checks and tab loading, and
 * binds each to its handlers. createUi adds every content panel to nsvPnlContent hidden, turns
 * three labels into clickable links, builds the per-service account rows for the migrate and
 * dedupe lists, prepares the default save folder and the two combo-box value tables, and ends with
 * only the login panel visible. The layout methods stack a container's subviews from its top edge
 * down. The action handlers switch which panel is shown or open the upgrade page in the browser.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using FlickrNet;
using Google.GData.Photos;
using Google.GData.Client;
using PhotobucketNet;
using Newtonsoft.Json;
using RestSharp;
using DotNetOpenAuth.OAuth2;
using Google.Apis.Authentication.OAuth2;
using Google.Apis.Authentication.OAuth2.DotNetOpenAuth;
using Google.Apis.Drive.v2;
using Google.Apis.Drive.v2.Data;
using System.Dynamic;
using Mono.Data.Sqlite;
using NLog;

using MonoMac.Foundation;
using MonoMac.AppKit;
using System.Web.UI.WebControls;



namespace DravoTia
{
	public partial class MainWindowController : NSWindowController
	{
		public void macInitialize()
		{
			// Only the migrate, upload, dedupe and HTTP-URL workers enable progress and
			// cancellation; calling ReportProgress or CancelAsync on any other worker here throws
			// InvalidOperationException.
			bgwMigrate = new BackgroundWorker();

			bgwMigrate.WorkerReportsProgress = true;
			bgwMigrate.WorkerSupportsCancellation = true;
			bgwMigrate.DoWork += new DoWorkEventHandler(bgwMigrate_DoWork);
			bgwMigrate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwMigrate_RunWorkerCompleted);

			// The update-check worker has no completion handler, so any result or exception from
			// its DoWork is not picked up here.
			bgwCheckUpdate = new BackgroundWorker();

			bgwCheckUpdate.DoWork += new DoWorkEventHandler(bgwCheckUpdate_DoWork);

			bgwUploadVideo = new BackgroundWorker();

			bgwUploadPhoto = new BackgroundWorker();

			bgwDedupe = new BackgroundWorker();



			bgwUploadVideo.WorkerReportsProgress = true;
			bgwUploadVideo.WorkerSupportsCancellation = true;
			bgwUploadVideo.DoWork += new DoWorkEventHandler(bgwUploadVideo_DoWork);
			bgwUploadVideo.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwUploadVideo_RunWorkerCompleted);


			bgwUploadPhoto.WorkerReportsProgress = true;
			bgwUploadPhoto.WorkerSupportsCancellation = true;
			bgwUploadPhoto.DoWork += new DoWorkEventHandler(bgwUploadPhoto_DoWork);
			bgwUploadPhoto.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwUploadPhoto_RunWorkerCompleted);

			bgwDedupe.WorkerReportsProgress = true;
			bgwDedupe.WorkerSupportsCancellation = true;
			bgwDedupe.DoWork += new DoWorkEventHandler(bgwDedupe_DoWork);
			bgwDedupe.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwDedupe_RunWorkerCompleted);

			bgwPbmStart = new BackgroundWorker();

			bgwPbmStart.DoWork += new DoWorkEventHandler(bgwPbmStart_DoWork);
			bgwPbmStart.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwPbmStart_RunWorkerCompleted);

			bgwLogin = new BackgroundWorker();

			bgwLogin.DoWork += new DoWorkEventHandler(bgwLogin_DoWork);
			bgwLogin.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwLogin_RunWorkerCompleted);

			bgwResetPwd = new BackgroundWorker();

			bgwResetPwd.DoWork += new DoWorkEventHandler(bgwResetPwd_DoWork);



			bgwLoadPhotoTab = new BackgroundWorker();

			bgwLoadPhotoTab.DoWork += new DoWorkEventHandler(bgwLoadPhotoTab_DoWork);

			bgwLoadMigrateTab = new BackgroundWorker();

			bgwLoadMigrateTab.DoWork += new DoWorkEventHandler(bgwLoadMigrateTab_DoWork);
			bgwLoadVideoTab = new BackgroundWorker();

			bgwLoadVideoTab.DoWork += new DoWorkEventHandler(bgwLoadVideoTab_DoWork);


			// Ten per-service loader workers are created, one for each service, so loads for
			// different services can run at the same time.
			bgwLoadFlickr = new BackgroundWorker();
			bgwLoadPicasa = new BackgroundWorker();
			bgwLoadSmugmug = new BackgroundWorker();
			bgwLoadSkydrive = new BackgroundWorker();
			bgwLoadDropbox = new BackgroundWorker();
			bgwLoadBox = new BackgroundWorker();
			bgwLoadGoogleDrive = new BackgroundWorker();
			bgwLoadFacebook = new BackgroundWorker();
			bgwLoadFoursquare = new BackgroundWorker();
			bgwLoadInstagram = new BackgroundWorker();

			// All ten loader workers run the same bgwLoadFlickr_DoWork handler, so anything
			// service-specific must come from the sender or the argument passed to RunWorkerAsync.
			bgwLoadFlickr.DoWork += new DoWorkEventHandler(bgwLoadFlickr_DoWork);
			bgwLoadPicasa.DoWork += new DoWorkEventHandler(bgwLoadFlickr_DoWork);
			bgwLoadSmugmug.DoWork += new DoWorkEventHandler(bgwLoadFlickr_DoWork);
			bgwLoadSkydrive.DoWork += new DoWorkEventHandler(bgwLoadFlickr_DoWork);
			bgwLoadDropbox.DoWork += new DoWorkEventHandler(bgwLoadFlickr_DoWork);
			bgwLoadBox.DoWork += new DoWorkEventHandler(bgwLoadFlickr_DoWork);
			bgwLoadGoogleDrive.DoWork += new DoWorkEventHandler(bgwLoadFlickr_DoWork);
			bgwLoadFacebook.DoWork += new DoWorkEventHandler(bgwLoadFlickr_DoWork);
			bgwLoadFoursquare.DoWork += new DoWorkEventHandler(bgwLoadFlickr_DoWork);
			bgwLoadInstagram.DoWork += new DoWorkEventHandler(bgwLoadFlickr_DoWork);

			bgwLoadDedupeTab = new BackgroundWorker();

			bgwLoadDedupeTab.DoWork += new DoWorkEventHandler(bgwLoadDedupeTab_DoWork);

			bgwShowFolderTree = new BackgroundWorker();

			bgwShowFolderTree.DoWork += new DoWorkEventHandler(bgwShowFolderTree_DoWork);

			bgwLoadHttpUrls = new BackgroundWorker();
			bgwLoadHttpUrls.WorkerReportsProgress = true;
			bgwLoadHttpUrls.WorkerSupportsCancellation = true;
			bgwLoadHttpUrls.DoWork += new DoWorkEventHandler(bgwLoadHttpUrls_DoWork);
			bgwLoadHttpUrls.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwLoadHttpUrls_RunWorkerCompleted);

			bgwLoadAccountTab = new BackgroundWorker();

			bgwLoadAccountTab.DoWork += new DoWorkEventHandler(bgwLoadAccountTab_DoWork);
			// Both loggers come from GetCurrentClassLogger in the same class, so their entries
			// carry the same logger name.
			Registerlogger = LogManager.GetCurrentClassLogger();
			SignInlogger = LogManager.GetCurrentClassLogger();

		}
		[MonoMac.Foundation.Action("UpgradeMigrate:")]
		void UpgradeMigrate (MonoMac.Foundation.NSObject sender)
		{
			// The affiliate code is read from the current user object, so this action needs a
			// signed-in user; with none set, the access throws before the browser opens.
			string url = "http://www.appsite.example/loginuser/" + staticGlobalConst.pbmUserObj.pbmAffiliateCode;
			NSUrl nsUrl = new NSUrl(url);
			NSWorkspace.SharedWorkspace.OpenUrl(nsUrl);
		}
		[MonoMac.Foundation.Action("toolbarPopup:")]
		void toolbarPopup (MonoMac.Foundation.NSObject sender)
		{
			Console.Write(DateTime.Now.ToString() + "toolbarPopup clicked " + ((NSPopUpButton)sender).SelectedTag);
			// Tag 1 shows the settings panel, tag 2 opens the same upgrade page as UpgradeMigrate,
			// and tag 3 shows the login panel with the toolbar hidden; any other tag is only
			// written to the console.
			if (((NSPopUpButton)sender).SelectedTag == 1)
			{
				makeInvisible();
				makeVisible(nsflpSettings);
			}
			else if (((NSPopUpButton)sender).SelectedTag == 2)
			{
				string url = "http://www.appsite.example/loginuser/" + staticGlobalConst.pbmUserObj.pbmAffiliateCode;
				NSUrl nsUrl = new NSUrl(url);
				NSWorkspace.SharedWorkspace.OpenUrl(nsUrl);
			}
			else if (((NSPopUpButton)sender).SelectedTag == 3)
			{
				makeInvisible();
				makeVisible(csvpnlLogin);
				pbmtoolbar.Visible = false;
			}
		}
		void createUi()
		{
			try
			{
				// Every content panel is added once to the shared content view and then hidden, so
				// later code shows a panel by unhiding it rather than re-adding it.
				nsvPnlContent.AddSubview(nsflpPhotoOuter);
				nsvPnlContent.AddSubview(csvpnlLogin);
				nsvPnlContent.AddSubview(nspnlAccount);
				nsvPnlContent.AddSubview(nsflpSettings);
				nsvPnlContent.AddSubview(nspnlInviteEarn);
				nsvPnlContent.AddSubview(cswVideopanel);
				nsvPnlContent.AddSubview(pnlDedupeView);
				nsvPnlContent.AddSubview(flpMigrate);
				nsvPnlContent.AddSubview(nsflpWhiteSettings);

				nsflpPhotoOuter.Hidden = true;
				csvpnlLogin.Hidden = true;
				nspnlAccount.Hidden = true;
				nsflpSettings.Hidden = true;
				nspnlInviteEarn.Hidden = true;
				nsflpWhiteSettings.Hidden = true;
				cswVideopanel.Hidden = true;
				pnlDedupeView.Hidden = true;
				flpMigrate.Hidden = true;
				popupBtn.Hidden = true;
				// Both FlickrNet cache switches are turned off before any Flickr call is made from
				// the UI.
				FlickrNet.Cache.CacheDisabled = true;
				FlickrNet.Flickr.CacheDisabled = true;

				nsflpSettings.DrawRect(new RectangleF());
				// The mailto link is built as an attributed string carrying the link, blue colour
				// and single underline. Font and paragraph style are copied from the label itself,
				// so replacing its text does not change how it is laid out.
				NSMutableAttributedString linum = new NSMutableAttributedString("team@mailhost.example");
				NSRange rang = new NSRange(0, linum.Length);
				NSUrl ld = new NSUrl("mailto:team@mailhost.example");
				NSFont trFont = lnkteam.Font;
				NSMutableParagraphStyle trPara = new NSMutableParagraphStyle();
				trPara.LineBreakMode = lnkteam.Cell.LineBreakMode;
				trPara.Alignment = lnkteam.Alignment;
				linum.BeginEditing();
				linum.AddAttribute(NSAttributedString.LinkAttributeName, ld, rang);
				linum.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, rang);
				linum.AddAttribute(NSAttributedString.UnderlineStyleAttributeName, new NSNumber(1), rang);
				linum.AddAttribute(NSAttributedString.FontAttributeName, trFont, new NSRange(0, linum.Length));
				linum.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, trPara, new NSRange(0, linum.Length));
				linum.EndEditing();
				lnkteam.AttributedStringValue = linum;
				// An NSTextField only reacts to link clicks when it is selectable and allows
				// editing of text attributes, so both flags must stay set.
				lnkteam.Selectable = true;
				lnkteam.AllowsEditingTextAttributes = true;


				NSMutableAttributedString forum = new NSMutableAttributedString("Forum");
				NSRange range1 = new NSRange(0, forum.Length);
				NSUrl link2 = new NSUrl("http://blog.appsite.example/forum/");
				NSFont font2 = lnkForum.Font;
				NSMutableParagraphStyle paragraph2 = new NSMutableParagraphStyle();
				paragraph2.LineBreakMode = lnkForum.Cell.LineBreakMode;
				paragraph2.Alignment = lnkForum.Alignment;
				forum.BeginEditing();
				forum.AddAttribute(NSAttributedString.LinkAttributeName, link2, range1);
				forum.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, range1);
				forum.AddAttribute(NSAttributedString.UnderlineStyleAttributeName, new NSNumber(1), range1);
				// This string takes its font from trFont, the mailto label's font, while the
				// paragraph style comes from the forum label.
				forum.AddAttribute(NSAttributedString.FontAttributeName, trFont, new NSRange(0, forum.Length));
				forum.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, paragraph2, new NSRange(0, forum.Length));
				forum.EndEditing();
				lnkForum.AttributedStringValue = forum;
				lnkForum.Selectable = true;
				lnkForum.AllowsEditingTextAttributes = true;


				NSMutableAttributedString pbmtwitter = new NSMutableAttributedString("@appteam");
				NSRange trange = new NSRange(0, pbmtwitter.Length);
				NSUrl pLink = new NSUrl("http://twitter.com/appteam");
				NSFont pFont = lnkdravotia.Font;
				NSMutableParagraphStyle pPara = new NSMutableParagraphStyle();
				pPara.LineBreakMode = lnkdravotia.Cell.LineBreakMode;
				pPara.Alignment = lnkdravotia.Alignment;
				pbmtwitter.BeginEditing();
				pbmtwitter.AddAttribute(NSAttributedString.LinkAttributeName, pLink, trange);
				pbmtwitter.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, trange);
				pbmtwitter.AddAttribute(NSAttributedString.UnderlineStyleAttributeName, new NSNumber(1), trange);
				pbmtwitter.AddAttribute(NSAttributedString.FontAttributeName, pFont, new NSRange(0, pbmtwitter.Length));
				pbmtwitter.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, pPara, new NSRange(0, pbmtwitter.Length));
				pbmtwitter.EndEditing();
				// The handle link follows the same pattern; its font and paragraph settings come
				// from lnkdravotia, the label it is assigned to.
				lnkdravotia.AttributedStringValue = pbmtwitter;
				lnkdravotia.Selectable = true;
				lnkdravotia.AllowsEditingTextAttributes = true;


				//add controls to migrate flow component
				flickrTemp = new NSucAccountController("Flickr", "FLICKR", this, null);

				// Each account row gets a display name and an upper-case service key, with this
				// controller as its owner; the fourth argument is null for every row.
				picasaTemp = new NSucAccountController("Picasa", "PICASA", this, null);
				SmugmugTemp = new NSucAccountController("Smugmug", "SMUGMUG", this, null);
				SkydriveTemp = new NSucAccountController("Skydrive", "SKYDRIVE", this, null);
				DropboxTemp = new NSucAccountController("Dropbox", "DROPBOX", this, null);
				BoxTemp = new NSucAccountController("Box", "BOX", this, null);
				PhotobucketTemp = new NSucAccountController("Photobucket", "PHOTOBUCKET", this, null);
				FacebookTemp = new NSucAccountController("Facebook", "FACEBOOK", this, null);

				GoogleDriveTemp = new NSucAccountController("Google Drive", "GOOGLEDRIVE", this, null);
				FoursquareTemp = new NSucAccountController("Foursquare", "FOURSQUARE", this, null);
				InstagramTemp = new NSucAccountController("Instagram", "INSTAGRAM", this, null);

				// The order of AddSubview calls sets the order of Subviews, which layout walks, so
				// Flickr ends up on top and Instagram at the bottom.
				nsflowLayoutPanel5.AddSubview(flickrTemp.View);
				nsflowLayoutPanel5.AddSubview(picasaTemp.View);
				nsflowLayoutPanel5.AddSubview(SmugmugTemp.View);
				nsflowLayoutPanel5.AddSubview(SkydriveTemp.View);
				nsflowLayoutPanel5.AddSubview(DropboxTemp.View);
				nsflowLayoutPanel5.AddSubview(BoxTemp.View);
				nsflowLayoutPanel5.AddSubview(PhotobucketTemp.View);
				nsflowLayoutPanel5.AddSubview(FacebookTemp.View);
				nsflowLayoutPanel5.AddSubview(GoogleDriveTemp.View);
				nsflowLayoutPanel5.AddSubview(FoursquareTemp.View);
				nsflowLayoutPanel5.AddSubview(InstagramTemp.View);




				// The controllers are added to accusrcnt in the same order as their views, so the
				// list and the on-screen rows match index for index.
				accusrcnt.Add(flickrTemp);
				accusrcnt.Add(picasaTemp);
				accusrcnt.Add(SmugmugTemp);
				accusrcnt.Add(SkydriveTemp);

				accusrcnt.Add(DropboxTemp);
				accusrcnt.Add(BoxTemp);
				accusrcnt.Add(PhotobucketTemp);
				accusrcnt.Add(FacebookTemp);
				accusrcnt.Add(GoogleDriveTemp);
				accusrcnt.Add(FoursquareTemp);
				accusrcnt.Add(InstagramTemp);

				// layout must run after all rows are added, because it positions only the subviews
				// present at the time of the call.
				float catsi = layout();
				// adding to dedupe acounts flowpanel
				flickrDedupe = new NSUcPbmDedupeController("Flickr", "FLICKR", this);
				smugmugDedupe = new NSUcPbmDedupeController("Smugmug", "SMUGMUG", this);
				facebookDedupe = new NSUcPbmDedupeController("Facebook", "FACEBOOK", this);

				dedupecstm.AddSubview(flickrDedupe.View);
				dedupecstm.AddSubview(smugmugDedupe.View);
				dedupecstm.AddSubview(facebookDedupe.View);


				accusrcnt1.Add(flickrDedupe);
				accusrcnt1.Add(smugmugDedupe);
				accusrcnt1.Add(facebookDedupe);
				// With three rows of height h in a container of height H, layoutDedupe places them
				// at H-h, H-2h and H-3h and returns H-4h.
				float ccfi = layoutDedupe();

				// The save folder defaults to a DravoTia folder on the Desktop and is created if
				// it is missing. Any failure here is swallowed so the rest of the UI still gets
				// built.
				try
				{
					// Only an empty string triggers the default Desktop path; a path that is
					// already set is kept and only created if it is missing.
					if (staticGlobalConst.myComputerSavePath == string.Empty)
					{
						staticGlobalConst.myComputerSavePath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop), "DravoTia");
					}

					if (!Directory.Exists(staticGlobalConst.myComputerSavePath))
					{
						Directory.CreateDirectory(staticGlobalConst.myComputerSavePath);
					}
				}
				catch (Exception)
				{
				}
				// Keys are intervals in milliseconds and values are their labels. For example,
				// 60000 ms is 1 minute and 86400000 ms is 24 hours. A repeated key would make Add
				// throw and send the whole method to the outer catch.
				diUploadInterval = new Dictionary<long, string>();
				diUploadInterval.Add(60000, "1min");
				diUploadInterval.Add(120000, "2min");
				diUploadInterval.Add(300000, "5min");
				diUploadInterval.Add(900000, "15min");
				diUploadInterval.Add(1800000, "30min");
				diUploadInterval.Add(3600000, "1hour");
				diUploadInterval.Add(10800000, "3hours");
				diUploadInterval.Add(21600000, "6hours");
				diUploadInterval.Add(43200000, "12hours");
				diUploadInterval.Add(86400000, "24hours");
				// Instantiate a data source
				c = new CountryDataSource();

				//Set the ComboBox data source
				this.nscmbxUploadInterval.UsesDataSource = true;
				// Completes lets the combo box auto-complete typed text against the items its data
				// source supplies.
				this.nscmbxUploadInterval.Completes = true;

				this.nscmbxUploadInterval.DataSource = c;
				// Each label is passed on in the order the dictionary enumerates its keys, and the
				// values are echoed to the console.
				foreach (long key in diUploadInterval.Keys)
				{
					Console.WriteLine(key);
					Console.WriteLine(diUploadInterval[key]);
					v.Add(diUploadInterval[key]);
				}


				diMaxUploadCount = new Dictionary<long, string>();
				// -1 is paired with the label All; it is the only key that is not itself a count.
				diMaxUploadCount.Add(-1, "All");
				diMaxUploadCount.Add(500, "500");
				diMaxUploadCount.Add(1000, "1000");
				diMaxUploadCount.Add(5000, "5000");
				diMaxUploadCount.Add(10000, "10000");
				diMaxUploadCount.Add(25000, "25000");
				diMaxUploadCount.Add(50000, "50000");
				// Instantiate a data source
				c1 = new CountryDataSource1();

				//Set the ComboBox data source
				this.nscmbxMaxCount.UsesDataSource = true;
				this.nscmbxMaxCount.Completes = true;

				this.nscmbxMaxCount.DataSource = c1;
				foreach (long key in diMaxUploadCount.Keys)
				{
					Console.WriteLine(key);
					Console.WriteLine(diMaxUploadCount[key]);
					v1.Add(diMaxUploadCount[key]);


				}


				// In AppKit, adding a view that already has a superview removes it and adds it
				// again at the end of Subviews, so these two calls move the login and account
				// panels to the front.
				nsvPnlContent.AddSubview(csvpnlLogin);
				nsvPnlContent.AddSubview(nspnlAccount);
				nsflpPhotoOuter.Hidden = true;
				csvpnlLogin.Hidden = true;
				nspnlAccount.Hidden = true;
				// After these steps every panel is hidden except the login panel, which is what
				// the window shows first.
				csvpnlLogin.Hidden = false;
			}
			catch (Exception catc)
			{
				// Any exception stops the build at that point, so the panels, links and rows after
				// it are never set up; the exception is only logged.
				utilityFn.errorLogging(catc);
			}
		}
		[MonoMac.Foundation.Action("ForgotPasswordAction:")]
		void ForgotPasswordAction (MonoMac.Foundation.NSObject sender)
		{
			// Forgot-password and Back swap the same two panels in opposite directions, so exactly
			// one of them is visible after either action.
			nsvpnlLoginRegister.Hidden = true;
			nspnlResetResult.Hidden = false;

		}
		[MonoMac.Foundation.Action("BackAction:")]
		void BackAction (MonoMac.Foundation.NSObject sender)
		{
			nsvpnlLoginRegister.Hidden = false;
			nspnlResetResult.Hidden = true;

		}
		public event EventHandler myevent;


		public float layout()
		{
			// AppKit measures y from the bottom, so the first subview is placed flush with the
			// container's top edge. Each later one goes directly below the one before it, with x
			// fixed at 0 and size unchanged.
			NSView[] controlArray = nsflowLayoutPanel5.Subviews;

			// With no subviews, indexing element 0 throws IndexOutOfRangeException, so callers
			// must add at least one row first.
			PointF location = new PointF(0, ((nsflowLayoutPanel5.Bounds.Size.Height) - (controlArray[0].Frame.Height)));

			foreach (NSView c in controlArray)
			{
				RectangleF barFrame = new RectangleF(location.X, location.Y, c.Frame.Width, c.Frame.Height);
				setViewFrame(c, barFrame);

				// Adjust for next subview.
				location.Y = location.Y - c.Frame.Height;
			}

			// The return value is the y just below the last row. For a 500-high container with
			// eleven 100-high rows, rows sit at 400 down to -600 and -700 is returned; a negative
			// value means the rows overflow the container.
			return location.Y;
		}
		public float layoutDedupe()
		{
			NSView[] controlArray = dedupecstm.Subviews;

			PointF location = new PointF(0, ((dedupecstm.Bounds.Size.Height) - (controlArray[0].Frame.Height)));

			foreach (NSView c in controlArray)
			{
				RectangleF barFrame = new RectangleF(location.X, location.Y, c.Frame.Width, c.Frame.Height);
				setViewFrame(c, barFrame);

				// Adjust for next subview.
				location.Y = location.Y - c.Frame.Height;
			}

			return location.Y;
		}
		public float layoutPhoto()
		{
			// The vertical scroller is shown from 10 photo rows upward and hidden below that,
			// whatever the row heights.
			NSView[] controlArray = nsflpContainer_photo.Subviews;
			int subViewsCount = nsflpContainer_photo.Subviews.Length;
			if (subViewsCount < 10)
			{
				// The scroller change is queued onto the main thread, so this method can be called
				// from a BackgroundWorker handler.
				base.InvokeOnMainThread(delegate
					{
						photoscroll.HasVerticalScroller = false;
					}
				);

			}
			else if (subViewsCount >= 10)
			{
				base.InvokeOnMainThread(delegate
					{
						photoscroll.HasVerticalScroller = true;
					}
				);
			}


			PointF location = new PointF(0, ((nsflpContainer_photo.Bounds.Size.Height) - (controlArray[0].Frame.Height)));

			foreach (NSView c in controlArray)
			{
				RectangleF barFrame = new RectangleF(location.X, location.Y, c.Frame.Width, c.Frame.Height);
				setViewFrame(c, barFrame);

				// Adjust for next subview.
				location.Y = location.Y - c.Frame.Height;
			}

			return location.Y;
		}
		public float layoutVideo()
		{
			// The video list uses the same 10-row threshold for its scroller as the photo list.
			int subViewsCount = nsflpContainer_video.Subviews.Length;
			if (subViewsCount < 10)
			{
				base.InvokeOnMainThread(delegate
					{
						videoscroll.HasVerticalScroller = false;
					}
				);

			}
			else if (subViewsCount >= 10)
			{
				base.InvokeOnMainThread(delegate
					{
						videoscroll.HasVerticalScroller = true;
					}
				);
			}

			// The subviews are read after the scroller check; rows added between the count and
			// this read are still laid out.
			NSView[] controlArray = nsflpContainer_video.Subviews;
			PointF location = new PointF(0, ((nsflpContainer_video.Bounds.Size.Height) - (controlArray[0].Frame.Height)));

			foreach (NSView c in controlArray)
			{
				RectangleF barFrame = new RectangleF(location.X, location.Y, c.Frame.Width, c.Frame.Height);
				setViewFrame(c, barFrame);

				// Adjust for next subview.
				location.Y = location.Y - c.Frame.Height;
			}

			return location.Y;
		}
		public float layoutMigrate()
		{
			// Unlike the other layout methods, this one catches any exception, including an empty
			// container, and returns 0. A 0 here can therefore mean either a failure or rows that
			// end exactly at the bottom edge.
			try
			{
				NSView[] controlArray = nsflpContainer_migrate.Subviews;
				PointF location = new PointF(0, ((nsflpContainer_migrate.Bounds.Size.Height) - (controlArray[0].Frame.Height)));
				foreach (NSView c in controlArray)
				{
					RectangleF barFrame = new RectangleF(location.X, location.Y, c.Frame.Width, c.Frame.Height);
					setViewFrame(c, barFrame);

					// Adjust for next subview.
					location.Y = location.Y - c.Frame.Height;
				}

				return location.Y;
			}
			catch (Exception)
			{
				return 0;
			}
		}
		/// <summary>
		/// Frames are set directly, with no animation. Every layout method goes through this one
		/// place.
		/// </summary>
		private void setViewFrame(NSView subView, RectangleF toFrame)
		{
			// Setting Frame moves and resizes the view at once, without animation.
			subView.Frame = toFrame;
		}

		/// <summary>
		/// handles the activated event
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">the <see cref="System.EventArgs"/></param>

		private void HandleActivated(object sender, EventArgs e)
		{
			// Hides whatever panel is showing and brings up the invite-and-earn panel in its
			// place.
			makeInvisible();

			makeVisible(nspnlInviteEarn);
		}
	}

}
