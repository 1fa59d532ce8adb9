/*
 * Builds status text from photo counts in the local SQLite store, handles the buttons that add
 * accounts, folders or a save path, persists per-login checkbox settings, and drives the
 * background photo upload. SQL is built by string concatenation, and every string value goes
 * through sqlLiteral before it is placed between quotes. The status methods run their queries on
 * the calling thread and touch labels only inside InvokeOnMainThread. Settings handlers look at
 * the bgwUploadPhoto, bgwUploadVideo and bgwMigrate workers before they change anything. Shared
 * state sits in staticGlobalConst: the logged-in pbmUserObj, myComputerSavePath and the
 * uploadAgainRequiredPhoto flag that keeps uploadPhoto looping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.Threading;

namespace DravoTia
{
	public partial class MainWindowController : NSWindowController
	{
		/// <summary>
		/// Turns a value into text that can sit between single quotes in SQL. Null becomes an empty
		/// string; otherwise each quote is doubled, so O'Neil becomes O''Neil. Numbers placed
		/// without quotes, such as the duration in pbmTestRecordInsert, do not use it.
		/// </summary>
		static string sqlLiteral(object value)
		{
			return value == null ? string.Empty : value.ToString().Replace("'", "''");
		}

		/// <summary>
		/// Refreshes the dedupe labels. For each of four account types it runs three counts, all
		/// filtered by the login email and that type's default user id: rows in pbmHttpUrl,
		/// distinct folderId values there, and pbmHttpUrlDeduped rows with deDuped = '1'. With
		/// counts of 120, 4 and 15 the label reads "120 photos found in 4 albums. 15 photos
		/// deduped." beforeUpload only decides whether the first status line is rewritten.
		/// </summary>
		public void getDedupeStatusMessage(bool beforeUpload){
			DateTime tm = DateTime.Now;
			try{

				if(beforeUpload){
					// This label is set directly on the calling thread, before any query runs. It
					// shows the number of accounts added for dedupe.
					this.nslblDedupeStatusLine1.StringValue	 = utilityFn.getDedupeStatusAccountsAdded() + " accounts added for dedupe.";
				}


				string flickrText = string.Empty;
				string picasaText = string.Empty;
				string smugmugText = string.Empty;
				string facebookText = string.Empty;
				string totDedupeText = string.Empty;

				string flickrTotPhotosStr = string.Empty;
				string flickrTotAlbumsStr = string.Empty;
				string flickrTotDedupeStr = string.Empty;

				string picasaTotPhotosStr = string.Empty;
				string picasaTotAlbumsStr = string.Empty;
				string picasaTotDedupeStr = string.Empty;

				string smugmugTotPhotosStr = string.Empty;
				string smugmugTotAlbumsStr = string.Empty;
				string smugmugTotDedupeStr = string.Empty;

				string facebookTotPhotosStr = string.Empty;
				string facebookTotAlbumsStr = string.Empty;
				string facebookTotDedupeStr = string.Empty;

				// The same three-query pattern repeats for each account type below; only the
				// accountType literal and the default user id lookup change.
				string q = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FLICKR' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("FLICKR"))+"'";
				flickrTotPhotosStr = pbmSqliteHelper.scalarQuery(q).ToString();

				q = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FLICKR' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("FLICKR"))+"'";
				flickrTotAlbumsStr = pbmSqliteHelper.scalarQuery(q).ToString();

				q = "SELECT count(*) from pbmHttpUrlDeduped where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FLICKR' AND deDuped = '1' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("FLICKR"))+"'";
				flickrTotDedupeStr    = pbmSqliteHelper.scalarQuery(q).ToString();

				flickrText = flickrTotPhotosStr + " photos found in " + flickrTotAlbumsStr + " albums. " + flickrTotDedupeStr + " photos deduped.";


				q = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PICASA' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("PICASA"))+"'";
				picasaTotPhotosStr = pbmSqliteHelper.scalarQuery(q).ToString();

				q = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PICASA' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("PICASA"))+"'";
				picasaTotAlbumsStr = pbmSqliteHelper.scalarQuery(q).ToString();

				q = "SELECT count(*) from pbmHttpUrlDeduped where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PICASA' AND deDuped = '1' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("PICASA"))+"'";
				picasaTotDedupeStr    = pbmSqliteHelper.scalarQuery(q).ToString();

				picasaText = picasaTotPhotosStr + " photos found in " + picasaTotAlbumsStr + " albums. " + picasaTotDedupeStr + " photos deduped.";


				q = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='SMUGMUG' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("SMUGMUG"))+"'";
				smugmugTotPhotosStr = pbmSqliteHelper.scalarQuery(q).ToString();

				q = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='SMUGMUG' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("SMUGMUG"))+"'";
				smugmugTotAlbumsStr = pbmSqliteHelper.scalarQuery(q).ToString();

				q = "SELECT count(*) from pbmHttpUrlDeduped where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='SMUGMUG' AND deDuped = '1' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("SMUGMUG"))+"'";
				smugmugTotDedupeStr    = pbmSqliteHelper.scalarQuery(q).ToString();

				smugmugText = smugmugTotPhotosStr + " photos found in " + smugmugTotAlbumsStr + " albums. " + smugmugTotDedupeStr + " photos deduped.";


				q = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FACEBOOK' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("FACEBOOK"))+"'";
				facebookTotPhotosStr = pbmSqliteHelper.scalarQuery(q).ToString();

				q = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FACEBOOK' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("FACEBOOK"))+"'";
				facebookTotAlbumsStr = pbmSqliteHelper.scalarQuery(q).ToString();

				q = "SELECT count(*) from pbmHttpUrlDeduped where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FACEBOOK' AND deDuped = '1' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("FACEBOOK"))+"'";
				facebookTotDedupeStr    = pbmSqliteHelper.scalarQuery(q).ToString();

				facebookText = facebookTotPhotosStr + " photos found in " + facebookTotAlbumsStr + " albums. " + facebookTotDedupeStr + " photos deduped.";


				// This total has no accountType or sourceActUserId filter, so it counts deduped
				// rows for every account under this login email, not just the default users.
				q = "SELECT count(*) from pbmHttpUrlDeduped where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND deDuped = '1'";
				string dedupeTotStr    = pbmSqliteHelper.scalarQuery(q).ToString();

				totDedupeText = dedupeTotStr + " photos deduped so far.";


				// Every query has already finished by this point, so an exception in any of them
				// jumps to the catch and leaves all labels unchanged. The texts are captured by
				// the closure and applied on the UI thread.
				this.InvokeOnMainThread(delegate {

					foreach (NSUcPbmDedupeController child in accusrcnt1) {
						// Matches the exact runtime type name, so a subclass of
						// NSUcPbmDedupeController would be skipped.
						if (child.GetType().Name == "NSUcPbmDedupeController") {

							NSUcPbmDedupeController conFlick = child as NSUcPbmDedupeController;

							// Each child control gets the text for its own accountType; a child
							// with any other type keeps its current label.
							if (conFlick.accountType == "FLICKR") {
								conFlick.setLblUserName(flickrText);
							} 
							if (conFlick.accountType == "PICASA") {
								conFlick.setLblUserName(picasaText);
							} 
							if (conFlick.accountType == "SMUGMUG") {
								conFlick.setLblUserName(smugmugText);
							} 
							if (conFlick.accountType == "FACEBOOK") {
								conFlick.setLblUserName(facebookText);
							} 

						}
					}

					this.nslblDedupeStatusLine2.StringValue = totDedupeText;			

					return;


				});

			}catch(Exception ex){
				utilityFn.errorLogging(ex);
			}
		}

		/// <summary>
		/// Computes a "found" message only for the one account named in account; an unrecognised
		/// name runs no query and leaves message empty. Each case counts pbmHttpUrl rows for the
		/// login email and that type's default user id, then counts albums. Counts of 250 and 6
		/// give "250 photos (or videos) found in 6 albums."
		/// </summary>
		public void getMigrateStatusMessage(bool beforeUpload,string account){

			DateTime tm = DateTime.Now;
			try{

				string message = string.Empty;
				string flickrText = string.Empty;
				string photobucketText = string.Empty;
				string picasaText = string.Empty;
				string smugmugText = string.Empty;
				string facebookText = string.Empty;
				string foursquareText = string.Empty;
				string instagramText = string.Empty;

				string flickrTotPhotosStr = string.Empty;
				string flickrTotAlbumsStr = string.Empty;

				string photobucketTotPhotosStr = string.Empty;
				string photobucketTotAlbumsStr = string.Empty;

				string picasaTotPhotosStr = string.Empty;
				string picasaTotAlbumsStr = string.Empty;

				string smugmugTotPhotosStr = string.Empty;
				string smugmugTotAlbumsStr = string.Empty;

				string facebookTotPhotosStr = string.Empty;
				string facebookTotAlbumsStr = string.Empty;


				string fourSquareTotPhotosStr = string.Empty;
				string fourSquareTotAlbumsStr = string.Empty;

				string instagramTotPhotosStr = string.Empty;
				string instagramTotAlbumsStr = string.Empty;

				string q = string.Empty;
				switch(account){

				case "FLICKR":
					q = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FLICKR' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("FLICKR"))+"'";
					flickrTotPhotosStr = pbmSqliteHelper.scalarQuery(q).ToString();

					q = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FLICKR' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("FLICKR"))+"'";
					flickrTotAlbumsStr = pbmSqliteHelper.scalarQuery(q).ToString();

					message = flickrTotPhotosStr + " photos (or videos) found in " + flickrTotAlbumsStr + " albums.";
					flickrText = message;
					break;

				case "PHOTOBUCKET":
					q = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PHOTOBUCKET' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("PHOTOBUCKET"))+"'";
					photobucketTotPhotosStr = pbmSqliteHelper.scalarQuery(q).ToString();

					// PHOTOBUCKET counts albums by distinct albumName, while every other case
					// counts distinct folderId.
					q = "SELECT count(distinct(albumName)) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PHOTOBUCKET' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("PHOTOBUCKET"))+"'";
					photobucketTotAlbumsStr = pbmSqliteHelper.scalarQuery(q).ToString();

					message = photobucketTotPhotosStr + " photos (or videos) found in " + photobucketTotAlbumsStr + " albums.";
					photobucketText = message;
					break;

				case "PICASA":
					q = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PICASA' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("PICASA"))+"'";
					picasaTotPhotosStr = pbmSqliteHelper.scalarQuery(q).ToString();

					q = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PICASA' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("PICASA"))+"'";
					picasaTotAlbumsStr = pbmSqliteHelper.scalarQuery(q).ToString();

					message = picasaTotPhotosStr + " photos (or videos) found in " + picasaTotAlbumsStr + " albums.";
					picasaText = message;
					break;

				case "SMUGMUG":
					q = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='SMUGMUG' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("SMUGMUG"))+"'";
					smugmugTotPhotosStr = pbmSqliteHelper.scalarQuery(q).ToString();

					q = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='SMUGMUG' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("SMUGMUG"))+"'";
					smugmugTotAlbumsStr = pbmSqliteHelper.scalarQuery(q).ToString();

					message = smugmugTotPhotosStr + " photos (or videos) found in " + smugmugTotAlbumsStr + " albums.";
					smugmugText = message;
					break;

				case "FACEBOOK":
					q = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FACEBOOK' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("FACEBOOK"))+"'";
					facebookTotPhotosStr = pbmSqliteHelper.scalarQuery(q).ToString();

					q = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FACEBOOK' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("FACEBOOK"))+"'";
					facebookTotAlbumsStr = pbmSqliteHelper.scalarQuery(q).ToString();

					message = facebookTotPhotosStr + " photos (or videos) found in " + facebookTotAlbumsStr + " albums.";
					facebookText = message;
					break;

				case "FOURSQUARE":
					q = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FOURSQUARE' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("FOURSQUARE"))+"'";
					fourSquareTotPhotosStr = pbmSqliteHelper.scalarQuery(q).ToString();

					q = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FOURSQUARE' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("FOURSQUARE"))+"'";
					fourSquareTotAlbumsStr = pbmSqliteHelper.scalarQuery(q).ToString();

					message = fourSquareTotPhotosStr + " photos (or videos) found in " + fourSquareTotAlbumsStr + " albums.";
					foursquareText = message;
					break;

				case "INSTAGRAM":
					q = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='INSTAGRAM' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("INSTAGRAM"))+"'";
					instagramTotPhotosStr = pbmSqliteHelper.scalarQuery(q).ToString();

					q = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType ='INSTAGRAM' AND sourceActUserId = '"+sqlLiteral(utilityFn.getDefaultUserId("INSTAGRAM"))+"'";
					instagramTotAlbumsStr = pbmSqliteHelper.scalarQuery(q).ToString();

					message = instagramTotPhotosStr + " photos (or videos) found in " + instagramTotAlbumsStr + " albums.";
					instagramText = message;
					break;


				}

				this.InvokeOnMainThread(delegate {
					return;
				});

			}catch(Exception ex){
				utilityFn.errorLogging(ex);
			}


		}


		#region DravoTia Managing Account Button Click - Add

		/// <summary>
		/// Opens the source-accounts window as a modal session. It refuses while bgwMigrate is
		/// busy, so accounts cannot change during a migration.
		/// </summary>
		[Action ("nspbAddAccount_photo_Click:")]
		void nspbAddAccount_photo_Click(NSObject sender)
		{
			try{
				if (this.bgwMigrate.IsBusy){

					var alert = NSAlert.WithMessage("Migration is in progress.. please wait...", "OK", string.Empty, string.Empty, string.Empty);
					alert.RunModal();

					return;
				}
				NS_SourceAccountsController nsCon = new NS_SourceAccountsController(this);

				// BeginModalSession has to be paired with the EndModalSession below; the loop
				// between them keeps the dialog responsive.
				var s = NSApplication.SharedApplication.BeginModalSession( (NSWindow)nsCon.Window);
				var result = NSRunResponse.Continues;
				// The loop runs until the controller clears Running or the session stops returning
				// Continues. RunUntil with DistantFuture waits for the next run-loop input, so the
				// check repeats after each event rather than spinning.
				while(nsCon.Running && result == NSRunResponse.Continues){
					result = (NSRunResponse)NSApplication.SharedApplication.RunModalSession (s);
					NSRunLoop.Current.RunUntil (NSRunLoopMode.Default, NSDate.DistantFuture);
				}
				NSApplication.SharedApplication.EndModalSession (s);

			}catch (Exception ex){
				utilityFn.errorLogging(ex);
			}
		}

		/// <summary>
		/// Adds a video folder. It refuses while bgwUploadVideo is busy.
		/// </summary>
		[Action ("nspbAddFolder_video_Click:")]
		void nspbAddFolder_video_Click(NSObject sender)
		{
			try{
				if (this.bgwUploadVideo.IsBusy){

					var alert = NSAlert.WithMessage("Video upload is in porgress.. please wait...", "OK", string.Empty, null, string.Empty);
					alert.RunModal();

					return;
				} 

				string flPath = string.Empty;

				string path = string.Empty;

				NSOpenPanel open1 = new NSOpenPanel();
				open1.CanChooseDirectories = true;
				open1.CanChooseFiles = false;

				// BeginSheet returns at once, and the callback runs after the user closes the
				// panel. The surrounding try therefore does not catch errors raised inside the
				// callback.
				open1.BeginSheet(this.Window, delegate(int result) { 
					// A result of 1 is the panel's OK button. Each chosen directory is passed with
					// false, the video flag; the photo handler below passes true, and an activity
					// entry is logged for each one.
					if (result == 1) {

						foreach (string filename in open1.Filenames) {

							Console.WriteLine ("Selected file===>" + filename);

							path = filename.ToString();
							addPHotoVideoFolderThroughRightClick(path.ToString(), false);
							belsaRen.pbmActivity.insertActivity("video folder added");


						}
					}
				});



			}catch (Exception ex){
				utilityFn.errorLogging(ex);
			}
		}

		/// <summary>
		/// Adds a photo folder in the same way as the video handler. It is blocked while
		/// bgwUploadPhoto is busy and passes true to addPHotoVideoFolderThroughRightClick.
		/// </summary>
		[Action ("nsML_pbAddFolder_photo:")]
		void nsML_pbAddFolder_photo(NSObject sender)
		{
			try{
				if (this.bgwUploadPhoto.IsBusy) 
				{

					var alert = NSAlert.WithMessage("Photo upload is in progress.. please wait...", "OK", string.Empty, string.Empty, string.Empty);
					alert.RunModal();

					return;
				}

				string folderName = string.Empty;

				string path = string.Empty;

				NSOpenPanel open1 = new NSOpenPanel();
				open1.CanChooseDirectories = true;
				open1.CanChooseFiles = false;

				open1.BeginSheet(this.Window, delegate(int result) { 
					if (result == 1) {

						foreach (string filename in open1.Filenames) {

							Console.WriteLine ("Selected file===>" + filename);

							path = filename.ToString();
							addPHotoVideoFolderThroughRightClick(path.ToString(), true);
							belsaRen.pbmActivity.insertActivity("photo folder added");



						}
					}
				});


			}catch(Exception ex){
				utilityFn.errorLogging(ex);
			}
		}

		#endregion

		#region Path related action

		/// <summary>
		/// Lets the user pick the folder used as myComputerSavePath. The choice is checked, then
		/// stored in the global, the label, the pbmIndividualSetting row for this login, and
		/// pbmUserObj, in that order.
		/// </summary>
		[Action ("lblChangePath:")]
		void lblChangePath(NSObject sender)
		{
			try{

				string path = string.Empty;

				NSOpenPanel open1 = new NSOpenPanel();
				open1.CanChooseDirectories = true;
				open1.CanChooseFiles = false;

				open1.BeginSheet(this.Window, delegate(int result) { 
					if (result == 1) {

						// If several entries come back, path keeps only the last one.
						foreach (string filename in open1.Filenames) {

							Console.WriteLine ("Selected file===>" + filename);

							path = filename.ToString();


						}

						if(path == string.Empty){
							return;
						}

						// This rejects a path ending in "/". For example, "/" leaves an empty name
						// after the last slash and is refused, while "/Users/me/Pictures" leaves
						// "Pictures" and passes.
						if (path.Substring(path.LastIndexOf("/") + 1  ) == string.Empty) {

							var alert1 = NSAlert.WithMessage("Sorry you cannot select a ROOT directory to associate with DravoTia.", "OK", string.Empty, null, string.Empty);
							alert1.RunModal();
							return;
						}

						// Checks that the directory still exists before anything is saved, so a
						// failed check leaves every stored copy of the path unchanged.
						DirectoryInfo dirPath =new DirectoryInfo(path);
						if (!dirPath.Exists) {
							var alert2 = NSAlert.WithMessage("The path you selected is not valid. Try again.", "OK", string.Empty, null, string.Empty);
							alert2.RunModal();
							return;
						}
						staticGlobalConst.myComputerSavePath = path;

						this.lblMycomputerSavePath.StringValue = path;

						string q = "update pbmIndividualSetting SET myComputerSavePath = '" + sqlLiteral(staticGlobalConst.myComputerSavePath) + "' WHERE pbmLoginId ='" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginId) + "'";
						pbmSqliteHelper.insertDeleteUpdateQuery(q);

						staticGlobalConst.pbmUserObj.myComputerSavePath = staticGlobalConst.myComputerSavePath;

					}
				});
			}catch(Exception ex){
				utilityFn.errorLogging(ex);
			}
		}


		#endregion

		#region chkbxAllowDuplicate_Click

		/// <summary>
		/// Saves the allow-duplicate checkbox. While any upload or migration worker is busy it
		/// shows an alert and flips the box back, because the click has already toggled it.
		/// </summary>
		[Action ("chkbxAllowDuplicate:")]
		void chkbxAllowDuplicate(NSObject sender)
		{
			try{
				if (this.bgwUploadPhoto.IsBusy || this.bgwUploadVideo.IsBusy || this.bgwMigrate.IsBusy)
				{

					var alert = NSAlert.WithMessage("You can't make changes to settings while photo and/or video upload is in progress.", "OK", string.Empty, string.Empty, string.Empty);
					alert.RunModal();


					if (nschkbxAllowDupulicate.State == NSCellStateValue.On)
					{
						nschkbxAllowDupulicate.State = NSCellStateValue.Off;
					}
					else
					{
						nschkbxAllowDupulicate.State = NSCellStateValue.On;
					}

				}

				// This update runs on both paths and stores whatever state the box shows now. It
				// writes the integer form to the row for pbmLoginId, then mirrors the bool form
				// into pbmUserObj.
				string q = "update pbmIndividualSetting SET allowDuplicate = '" + utilityFn.convertCheckboxStateToInt(this.nschkbxAllowDupulicate) + "' WHERE pbmLoginId ='" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginId) + "'";
				pbmSqliteHelper.insertDeleteUpdateQuery(q);

				staticGlobalConst.pbmUserObj.allowDuplicate = utilityFn.convertCheckboxStateToBool(this.nschkbxAllowDupulicate);
			}catch(Exception ex){
				utilityFn.errorLogging(ex);
			}
		}

		#endregion

		#region chkbxBackupAgain_Click

		// Stores the box's state as the backupAgain setting: the box's action, and the reset after an upload.
		void saveBackupAgain()
		{
			// The database row and pbmUserObj.backupAgain are both read from the same box, so they
			// stay in step.
			string q = "update pbmIndividualSetting SET backupAgain = '" + utilityFn.convertCheckboxStateToInt(this.nschkbxBackupAgain) + "' WHERE pbmLoginId ='" + sqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginId) + "'";
			pbmSqliteHelper.insertDeleteUpdateQuery(q);

			staticGlobalConst.pbmUserObj.backupAgain = utilityFn.convertCheckboxStateToBool(this.nschkbxBackupAgain);
		}

		/// <summary>
		/// Handles the backup-again checkbox. It uses the same busy-check-and-revert as allow
		/// duplicate, saves the state, then refreshes every status area.
		/// </summary>
		[Action ("chkbxBackupAgain:")]
		void chkbxBackupAgain(NSObject sender)
		{
			try{
				if (this.bgwUploadPhoto.IsBusy || this.bgwUploadVideo.IsBusy || this.bgwMigrate.IsBusy)
				{

					var alert = NSAlert.WithMessage("You can't make changes to settings while photo and/or video upload is in progress.", "OK", string.Empty, string.Empty, string.Empty);
					alert.RunModal();


					if (nschkbxBackupAgain.State == NSCellStateValue.On)
					{
						nschkbxBackupAgain.State = NSCellStateValue.Off;
					}
					else
					{
						nschkbxBackupAgain.State = NSCellStateValue.On;
					}

				}

				saveBackupAgain();

				// Each refresh passes the negation of its own worker's IsBusy as beforeUpload. The
				// photo call pairs bgwUploadPhoto with true, and the video call pairs
				// bgwUploadVideo with false.
				getPhotoStatusMessage(!this.bgwUploadPhoto.IsBusy,true);
				getPhotoStatusMessage(!this.bgwUploadVideo.IsBusy,false);
				getMigrateStatusMessage(!this.bgwMigrate.IsBusy);
				getDedupeStatusMessage(!this.bgwDedupe.IsBusy);

			}catch(Exception ex){
				utilityFn.errorLogging(ex);
			}

		}

		#endregion

		#region chkbxUploadWhenIdle_CheckedChanged

		void chkbxUploadWhenIdle_CheckedChanged (object sender, EventArgs e)
		{
			try{
			}catch(Exception ex){
				utilityFn.errorLogging(ex);
			}
		}

		#endregion

		#region updateLoadonStartupRegistry

		void updateLoadonStartupRegistry(bool addToStartup)
		{
		}

		#endregion

		#region chkbxLoadOnStartup_CheckedChanged

		void chkbxLoadOnStartup_CheckedChanged (object sender, EventArgs e)
		{
			try{
			}catch(Exception ex){
				utilityFn.errorLogging(ex);
			}
		}

		#endregion

		/// <summary>
		/// Background photo upload. It refreshes the quota, stops on a reached free limit or when
		/// there is nothing to upload, and prepares the default accounts. It then calls
		/// actualUploadPart in passes for as long as uploadAgainRequiredPhoto stays set. Every
		/// exit, including the early returns inside the try, runs the finally block that refreshes
		/// the photo status.
		/// </summary>
		void uploadPhoto(object value){
			bool firstTime = true;

			if (staticGlobalConst.pbmUserObj == null) {
				return;
			}

			try{

				// The quota is reloaded before the check below so that it compares current
				// numbers.
				staticGlobalConst.pbmUserObj.loadQuotaInfo ();

				//Check whether paid or free - and if the whether free limit has been reached 
				if (!staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.isPaidAccount && staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.photoMax != -1 && staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.photoUsed >= staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.photoMax) {
					// A photoMax of -1 skips this limit. For example, a free account with photoMax
					// 500 and photoUsed 500 reaches this line and throws pbmQuotaExpiredException,
					// which the outer catch logs and hands to handleGeneralException.
					utilityFn.sendDataToNurture (string.Empty, "Free Photo Limit");

					throw new belsaRen.pbmQuotaExpiredException ("photoLimit");
				}

				// Stops when getFilesToUploadSpecialForPhotos(true) reports zero files. The status
				// refresh in finally still runs.
				if(utilityFn.getFilesToUploadSpecialForPhotos(true) == 0){
					return;
				}


				List<TokenCl> liTokens = null;

				liTokens = staticGlobalConst.pbmUserObj.liTokens;


				this.InvokeOnMainThread(delegate {
					this.nslblPhotoStatusLine1.StringValue = "Initializing accounts.. plz wait.. it may take few minutes...";


					return;
				});


				// First pass over the tokens. A null user or either pause flag ends the whole
				// method. Only default accounts that validationRequired flags get initialised,
				// validated and have their albums loaded, in that order. The inner try lets one
				// failing token be logged without skipping the rest.
				using (IEnumerator<TokenCl> tEnum = liTokens.GetEnumerator()) {
					while (tEnum.MoveNext()) {
						TokenCl tCl = tEnum.Current;

						try {

							if (staticGlobalConst.pbmUserObj == null) {
								return;
							}

							if (staticGlobalConst.pbmUserObj.pauseUpload) {
								return;
							}

							if (staticGlobalConst.pbmUserObj.pausePhoto) {
								return;
							}

							if (tCl.defaultAccount && utilityFn.validationRequired(true, tCl, staticGlobalConst.pbmUserObj.liFilesPhoto)) {
								belsaRen.pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(tCl);

								belsaRen.pbmServiceTokenRelated.validateAccount(tCl);
								belsaRen.pbmServiceTokenRelated.loadAlbum(tCl);
							}
						}catch (Exception ex) {
							utilityFn.errorLogging(ex);
						}


					}
				}


				// These per-account counters are passed by ref, so actualUploadPart can update
				// them across calls. They go back to zero before each repeat pass.
				int flickrUploadedC_try = 0;
				int picasaUploadedC_try = 0;
				int smugmugUploadedC_try = 0;
				int facebookUploadedC_try = 0;
				int photobucketUploadedC_try = 0;


				// The loop always runs at least one pass. The pause flags are checked only before
				// each pass, so a pause takes effect when actualUploadPart returns.
				do{


					if (staticGlobalConst.pbmUserObj.pauseUpload) {
						break;
					}
					if (staticGlobalConst.pbmUserObj.pausePhoto) {
						break;
					}

					actualUploadPart(ref firstTime, liTokens, ref flickrUploadedC_try, ref picasaUploadedC_try, ref smugmugUploadedC_try, ref facebookUploadedC_try, ref photobucketUploadedC_try);

					// When another pass is needed, backupAgain is cleared in memory only, the
					// counters reset, and this thread sleeps 20 seconds. The flag is read again
					// after the sleep, so if it clears meanwhile no extra pass runs.
					if (staticGlobalConst.uploadAgainRequiredPhoto) {
						staticGlobalConst.pbmUserObj.backupAgain = false;
						flickrUploadedC_try = 0;
						picasaUploadedC_try = 0;
						smugmugUploadedC_try = 0;
						facebookUploadedC_try = 0;
						photobucketUploadedC_try = 0;
						//wait 20 secs and then go
						System.Threading.Thread.Sleep(20000);
					}


				} while (staticGlobalConst.uploadAgainRequiredPhoto);


				return;

			}catch(Exception ex){
				utilityFn.errorLogging(ex);
				belsaRen.pbmExceptionHandler.handleGeneralException(ex);
			}finally{
				try{
				    // Any error from the refresh is swallowed, so it cannot replace an exception
				    // already being handled by the catch.
				    getPhotoStatusMessage(true,true);
				}catch(Exception){
					//Deliberately left empty.. 
				}
			}
		}

		#region pbmTestRecordInsert

		/// <summary>
		/// Inserts a timing row only when the first argument equals 2; any other value writes
		/// nothing. The duration is formatted with InvariantCulture so the decimal separator is
		/// always a dot, for example 12.5 rather than "12,5", which would split the VALUES list.
		/// Failures are ignored.
		/// </summary>
		void pbmTestRecordInsert(int flickrUploaded, string accountType, double duration)
		{
			try
			{
				if (flickrUploaded == 2)
				{
					string q = "INSERT INTO pbmTestRecord(accountType,timeTaken) values ('" + sqlLiteral(accountType) + "'," + duration.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
					pbmSqliteHelper.insertDeleteUpdateQuery(q);
				}

			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns the smallest recorded timeTaken for the account type as text. Any exception,
		/// including one from the query or from ToString, yields an empty string.
		/// </summary>
		private string pbmTestRecordInsertGetBest(string accountType)
		{
			try
			{
				string q = "select min(timeTaken) from pbmTestRecord where accountType = '" + sqlLiteral(accountType) + "'";
				return pbmSqliteHelper.scalarQuery(q).ToString();

			}
			catch (Exception)
			{
				return string.Empty;
			}

		}

		#endregion
	}
}
