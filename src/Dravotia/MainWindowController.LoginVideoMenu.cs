/*
 * Drives the main window's login, password reset, photo and video upload, folder-adding and
 * retry-setting actions, plus a few tray menu handlers. Click handlers run on the main thread.
 * Each one checks the shared flags on staticGlobalConst.pbmUserObj (uploadOnIdle, pauseUpload and
 * the per-kind pause flags) and then starts a BackgroundWorker. Each DoWork body runs off the main
 * thread and sends every AppKit change through InvokeOnMainThread. Its RunWorkerCompleted handler
 * restores the buttons and unlocks the folder rows. Pausing only sets a flag that the running
 * worker reads, and the shared upload icon timer stops only when no other worker is busy.
 */
using System;
using System.Runtime.InteropServices;
using MonoMac.Foundation;
using MonoMac.AppKit;
using DravoTia.belsaRen;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DravoTia;
using System.Diagnostics;
using SyncIO = System.IO;
using NLog;
using System.Runtime;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using MonoMac.Security;
using System.Drawing;

namespace DravoTia
{
	/// <summary>
	/// Main PBM Setting Windows
	/// </summary>


	public partial class MainWindowController : NSWindowController
	{

		#region "Functions - Login Control Related"

		//New  a sub to Click on the menu item when We Upload a photo

		[Action("NSpbUpload_click:")]
		void NSpbUpload_click(NSObject sender)
		{
			try
			{
				// The photo pause flag is cleared before the guards run, so even a refused click
				// discards an earlier pause request.
				staticGlobalConst.pbmUserObj.pausePhoto = false;  
				DravoTia.belsaRen.pbmActivity.insertActivity("photo upload clicked");
				//if user has checked upload when idle
				if (staticGlobalConst.pbmUserObj.uploadOnIdle)
				{
					// Upload-when-idle is checked before the global pause, so each click shows at
					// most one alert, as a sheet on the main window.
					NSAlert.WithMessage("You have checked <upload when idle> , Kindly uncheck it to proceed.", "OK", string.Empty, null, string.Empty).RunSheetModal(this.Window);
				}
					else if (staticGlobalConst.pbmUserObj.pauseUpload) {
					NSAlert.WithMessage("You have paused DravoTia, Kindly select <resume> by right clicking DravoTia icon.", "OK", string.Empty, null, string.Empty).RunSheetModal(this.Window);

				} else
				{
					// RunWorkerAsync throws on a worker that is already busy, so the busy check
					// comes first and a repeat click only shows the in-progress alert.
					if (!bgwUploadPhoto.IsBusy)
					{
						bgwUploadPhoto.RunWorkerAsync();
					} else
					{
						NSAlert.WithMessage("Photo upload is in progress, please wait.", "OK", string.Empty, null, string.Empty).RunSheetModal(this.Window);

					}
				}

			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}

		}



		//---------------------------------------------------------------------------------------------
		// No: 01 Auto Login
		//---------------------------------------------------------------------------------------------

		private string[] retrieveLoginInfo()
		{

			try
			{
				// Reads the single settings row (pbmSettingId 1) and returns the login id and
				// password, also filling the login fields. If the row is missing or any step
				// fails, the error is logged and null is returned, so callers must handle null.
				string strQuery = "select loginId, loginPwd FROM pbmSetting WHERE pbmSettingId=1";
				DataSet dsLastUser = pbmSqliteHelper.readerQuery(strQuery);
				// The stored password was written through protectPassword in savePassword and is
				// read back here through unprotectPassword.
				string[] strLoginInfo = new string[] {
					dsLastUser.Tables[0].Rows[0]["loginId"].ToString(),
					utilityFn.unprotectPassword(dsLastUser.Tables[0].Rows[0] ["loginPwd"].ToString ())
				};
				// InvokeOnMainThread waits for the block to finish, so the fields are filled
				// before the array is returned.
				InvokeOnMainThread(new NSAction(() =>
				{
					//Populated Old Or BlankEmail&Pwd in Login Info Reset tab
					nstxtbxEmail.StringValue = strLoginInfo[0];
					nstxtbxPwd.StringValue = strLoginInfo[1];
				}));
				return strLoginInfo;

			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
			return null;
		}

		//---------------------------------------------------------------------------------------------
		// Function: savePassword
		//---------------------------------------------------------------------------------------------

		private void savePassword(string userid, string pwd)
		{

			try
			{
				string strSQL = "";
				// The password is protected first and then escaped, and both values go into quoted
				// literals. Passing two empty strings clears the remembered login.
				strSQL = "update pbmSetting set loginId ='" + sqlEscape(userid) + "' , loginPwd ='" + sqlEscape(utilityFn.protectPassword(pwd)) + "' WHERE pbmSettingId=1";
				pbmSqliteHelper.insertDeleteUpdateQuery(strSQL);

			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}

		}

		/// <summary>
		/// Each single quote is doubled so the value can sit inside a quoted SQL literal; for
		/// example O'Neil becomes O''Neil. A null input returns null, which string concatenation
		/// then treats as empty.
		/// </summary>
		private static string sqlEscape(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		//---------------------------------------------------------------------------------------------
		// View Events
		//---------------------------------------------------------------------------------------------

		//===================Login Click Event==========================//

		//---------------------------------------------------------------------------------------------
		// Function: loginToPBM
		//---------------------------------------------------------------------------------------------
		private void bgwLogin_DoWork(Object sender, DoWorkEventArgs e)
		{
			try
			{

				#region "Show Login Busy"

				// The busy indicator shown here is hidden again in bgwLogin_RunWorkerCompleted,
				// which runs however DoWork ends.
				InvokeOnMainThread(new NSAction(() =>
				{
					nspbLoginBusy.Hidden = false;
				}));
				#endregion
				// The argument must be a string array with the email at index 0 and the password
				// at index 1. Anything else throws, and the outer catch logs it.
				string[] loginCredentials = (string[])e.Argument;

				string resultJson = pbmWebServiceNew.authenticateUser(loginCredentials[0], loginCredentials[1]);
				// An empty response from authenticateUser counts as a failed login. It is only
				// logged, with the email and external IP, and no alert is shown here.
				if (resultJson != string.Empty)
				{
					JObject authResult = JObject.Parse(resultJson);
					try
					{
						// The status is upper-cased first, so "success" and "Success" both match.
						// A missing key throws and is logged by the inner catch.
						if (authResult["status"].ToString().ToUpper() == "SUCCESS")
						{
							closeNetErrorForm(string.Empty);
							// The number of entries in data picks the outcome. Zero means a wrong
							// email or password, one means a match, and any larger count falls to
							// default and does nothing.
							int intResult = authResult["data"].Count();
							switch (intResult)
							{
								case 0:
									loginInvalidLoginPwd();
									break;

								case 1:
									
									// The checkbox and the password field are AppKit controls, so
									// they are read on the main thread. The call is synchronous,
									// so both locals are set before they are used below.
									NSCellStateValue remeberMe = NSCellStateValue.Off;
									string strloginPwd = string.Empty;
									//Get Ui Control Values

									InvokeOnMainThread(new NSAction(() =>
									{
										remeberMe = this.nsUi_chkbxRemember.State;
										strloginPwd = nstxtbxPwd.StringValue.ToString().Trim();
									}));

									// With Remember me on, the credentials from the worker
									// argument are stored. With it off, the stored login and
									// password are cleared.
									if (remeberMe == NSCellStateValue.On)
									{
										savePassword(loginCredentials[0], loginCredentials[1]);
									} else
									{
										savePassword(String.Empty, String.Empty);
									}
									// The session keeps the trimmed password from the field only
									// when Remember me is on, and an empty string otherwise.
									string pwdToStoreInSession = remeberMe == NSCellStateValue.On ? strloginPwd : string.Empty;

									// Every value comes from the single data entry. A missing key
									// or a non-numeric loginId throws before loginSuccess is
									// called, and the inner catch logs it.
									loginSuccess(
										Convert.ToInt32(authResult["data"][0]["loginId"].ToString()),
										authResult["data"][0]["loginEmail"].ToString(),
										authResult["data"][0]["affiliateCode"].ToString(),
										pwdToStoreInSession,
										authResult["data"][0]["picUploadCount"].ToString(),
										authResult["data"][0]["vidUploadCount"].ToString(),
										authResult["data"][0]["lastLogin"].ToString(),
										authResult["data"][0]["createdDateTime"].ToString(),
										authResult["data"][0]["installedPbmVersion"].ToString(),
										authResult["data"][0]["migrateCount"].ToString(),
										authResult["data"][0]["dedupeCount"].ToString());
									break;

									//------------------------------------------------
								default:

									break;
							}
						} else
						{
							// A non-success status is only logged, together with the email and the
							// external IP.
							SignInlogger.Fatal("Login Failure Mac: " + loginCredentials[0].ToString() + " : " + DravoTia.belsaRen.pbmActivity.externalIP.ToString());
						}
					} catch (Exception ex)
					{
						utilityFn.errorLogging(ex);
					}
				} else
				{
					SignInlogger.Fatal("Login Failure : " + loginCredentials[0].ToString() + " : " + DravoTia.belsaRen.pbmActivity.externalIP.ToString());
				}
			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}


		//---------------------------------------------------------------------------------------------
		// New  Event Register
		// Function: Get registerCredentials From Modal Form
		//---------------------------------------------------------------------------------------------
		private void bgwRegister_DoWork(Object sender, DoWorkEventArgs e)
		{


		}

		private void bgwResetPwd_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				string email = string.Empty;
				// Showing the busy indicator and reading the email happen in one synchronous
				// main-thread call, so the trimmed email is ready before the service call.
				InvokeOnMainThread(new NSAction(() =>
				{
					nspbResetBusy.Hidden = false;
					email = nstxtbxResetPwdEmail.StringValue.Trim();

				}));

				string response = pbmWebServiceNew.ResetPassword(email);

				// Only the exact response "true" shows the confirmation sheet. The response
				// "false" and any other value show nothing.
				if (response == "true")
				{
					InvokeOnMainThread(new NSAction(() =>
					{
						NSAlert.WithMessage("Password Reset mail sent to your email address. Thanks", "OK", string.Empty, null, string.Empty).RunSheetModal(this.Window);
					}));

				} else if (response == "false")
				{
				} else
				{
					InvokeOnMainThread(new NSAction(() =>
					{
					}));
				}

			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
			// This sits outside the try, so the busy indicator is hidden whether the reset
			// succeeded, failed or threw.
			InvokeOnMainThread(new NSAction(() =>
			{
				nspbResetBusy.Hidden = true;
			}));

		}

		private void bgwLogin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			InvokeOnMainThread(new NSAction(() =>
			{
				nspbLoginBusy.Hidden = true;
			}));
		}


		private void bgwLoadAccountTab_DoWork(Object sender, DoWorkEventArgs e)
		{
			// The argument is passed on as text, so a null argument throws before loadAccountTab
			// is reached.
			loadAccountTab(e.Argument.ToString());

		}


		private void Ui_lnklblLogout_Click(System.Object sender, System.EventArgs e)
		{

		}


		//Function addPHotoVideoFolderThroughRightClick('path of the new folder to be added')

		private void addPHotoVideoFolderThroughRightClick(string path, bool photoOrVideo)
		{
			try
			{
				//register the selected folder path into dravotia's database 
				if (path == string.Empty)
				{
					// An empty path is ignored without an alert.
					return;
				}

				// The text after the last '/' must not be empty. For "/" it is empty, so the root
				// is refused, and a path ending in a slash such as "/Users/a/" is refused the same
				// way.
				if (path.Substring(path.LastIndexOf("/") + 1) == string.Empty)
				{
					//sorry you cannot select a ROOT directory to associate with DravoTia.
					NSAlert.WithMessage("Sorry you cannot select a ROOT directory to associate with DravoTia.", "OK", string.Empty, null, string.Empty).RunModal();
					return;
				}
				DirectoryInfo dir = new DirectoryInfo(path);

				// The literal "iPhotos Folder" skips the existence check. Every other path must be
				// an existing directory.
				if ((path != "iPhotos Folder") && !dir.Exists)
				{
					//ThePath you selected is not valid. Try again.
					NSAlert.WithMessage("The path you selected is not valid. Try again.", "OK", string.Empty, null, string.Empty).RunModal();
					return;
				}

				if (photoOrVideo)
				{
					// The last-folder value is recorded before the busy check, so it changes even
					// when the add is then refused.
					staticGlobalConst.pbmUserObj.lastPhotoFolder = path;
					if (bgwUploadPhoto.IsBusy)
					{
						//Photo upload is In progress. You can't add photo folder when photo upload is running.
						NSAlert.WithMessage("Photo upload is in progress. You can't add photo folder when photo upload is running.", "OK", string.Empty, null, string.Empty).RunModal();
						return;
					}

				} else
				{
					staticGlobalConst.pbmUserObj.lastVideoFolder = path;
					if (bgwUploadVideo.IsBusy)
					{
						//Video upload is In progress. You can't add Video when video uplaod is running.
						NSAlert.WithMessage("Video upload is in progress. You can't add Video when video uplaod is running.", "OK", string.Empty, null, string.Empty).RunModal();
						return;
					}
				}


				// The last path segment becomes the sharing folder name, so "/Users/a/Trips" gives
				// "Trips". Each service flag comes from getDefaultActLoggedOrNot for that service.
				var sharingFolderName = new DirectoryInfo(path).Name;
				utilityFn.addNewLpathPhoto(
					staticGlobalConst.pbmUserObj.pbmLoginId,
					path,
					sharingFolderName,
					false,
					"FOLDER",
					false,
					utilityFn.getDefaultActLoggedOrNot("FLICKR"),
					utilityFn.getDefaultActLoggedOrNot("PICASA"),
					utilityFn.getDefaultActLoggedOrNot("SMUGMUG"),
					utilityFn.getDefaultActLoggedOrNot("SKYDRIVE"),
					utilityFn.getDefaultActLoggedOrNot("DROPBOX"),
					utilityFn.getDefaultActLoggedOrNot("BOX"),
					utilityFn.getDefaultActLoggedOrNot("FACEBOOK"),
					utilityFn.getDefaultActLoggedOrNot("GOOGLEDRIVE"),
					false,
					photoOrVideo,
					utilityFn.getDefaultActLoggedOrNot("PHOTOBUCKET")
				);

				//Load photo tab with newly added folder path

				if (photoOrVideo)
				{
					// The "true,<path>" argument makes the tab loader rebuild its rows and then
					// show the folder tree for the new path.
					loadPhotoTab("true," + path);
				} else
				{
					loadVideoTab("true," + path);
				}


			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}

		}


		#endregion



		#region "Functions - Video Control Related"

		//---------------------------------------------------------------------------------------------
		// Function: loadVideoTab
		//---------------------------------------------------------------------------------------------

		private void bgwLoadVideoTab_DoWork(Object sender, DoWorkEventArgs e)
		{
			try
			{
				// The argument has the form "<bool>" or "<bool>,<path>". For
				// "true,/Users/a/Movies", addRemovePath is true, folderPath is "/Users/a/Movies"
				// and the folder tree is shown at the end. Only the text between the first and
				// second comma is taken as the path.
				var Arguments = e.Argument.ToString();
				bool addRemovePath;
				bool blFolderAdded = false;
				string folderPath = string.Empty;

				// The first part must parse with Convert.ToBoolean, which accepts true or false in
				// any letter case. Anything else throws and ends the load through the catch.
				if ((Arguments.Split(new char[] { ',' }).Length) > 1)
				{
					blFolderAdded = true;
					folderPath = (Arguments.Split(new char[] { ',' }))[1];
					addRemovePath = Convert.ToBoolean((Arguments.Split(new char[] { ',' }))[0]);
				} else
				{
					addRemovePath = Convert.ToBoolean((Arguments.Split(new char[] { ',' }))[0]);
				}
                

                // When rebuilding, every existing row view is removed on the main thread before
                // new rows are added.
                InvokeOnMainThread(new NSAction(() =>
				{
					//clear the child control of the  panel first----disableifrequired

					if (addRemovePath)
					{
						//remove all controls first
						foreach (NSView nsview in nsflpContainer_video.Subviews)
						{
							nsview.RemoveFromSuperview();
						}
					}

				}));

				// The in-memory video folder list is rebuilt from the database rows in order, even
				// when the views are not rebuilt.
				staticGlobalConst.pbmUserObj.lipathVideo.Clear();


				DataSet dsFolderVideo = utilityFn.getLpathPhotoDataset(false);
				//If(if its not false) there are some folders registered in the database
				if (dsFolderVideo.Tables.Count > 0)
				{
					InvokeOnMainThread(new NSAction(() =>
					{
						// docView is a shared field that the migrate loader also sets. It is grown
						// below as rows are added.
						docView = videoscroll.DocumentView as NSView;
					}));
						foreach (DataRow DataRowFolderVideo in dsFolderVideo.Tables[0].Rows)
					{
						// lPathPhotoId goes through Convert.ToInt16, so it must lie between -32768
						// and 32767. A larger id or a non-boolean flag column throws, which stops
						// the load and leaves later rows out.
						pbmPath pPath = new pbmPath(
							(int)Convert.ToInt16(DataRowFolderVideo["lPathPhotoId"].ToString()),
							DataRowFolderVideo["fullPath"].ToString(),
							DataRowFolderVideo["uploadInFolder"].ToString(),
							DataRowFolderVideo["FileFolderAccount"].ToString(),
							DataRowFolderVideo["pbmUserId_fullPath"].ToString(),

							Convert.ToBoolean(DataRowFolderVideo["uploadSubfolders"].ToString()),
							Convert.ToBoolean(DataRowFolderVideo["autoAddSubfolder"].ToString()),
							Convert.ToBoolean(DataRowFolderVideo["uploadInFlickr"].ToString()),
							Convert.ToBoolean(DataRowFolderVideo["uploadInPicasa"].ToString()),
							Convert.ToBoolean(DataRowFolderVideo["uploadInSmugmug"].ToString()),
							Convert.ToBoolean(DataRowFolderVideo["uploadInSkydrive"].ToString()),
							Convert.ToBoolean(DataRowFolderVideo["uploadInDropbox"].ToString()),
							Convert.ToBoolean(DataRowFolderVideo["uploadInBox"].ToString()),
							Convert.ToBoolean(DataRowFolderVideo["uploadInFacebook"].ToString()),
							Convert.ToBoolean(DataRowFolderVideo["uploadInGoogleDrive"].ToString()),
							Convert.ToBoolean(DataRowFolderVideo["uploadInMyComputer"].ToString()),
							DataRowFolderVideo["defaultFolder"].ToString(),
							Convert.ToBoolean(DataRowFolderVideo["photoOrVideo"].ToString()),
							Convert.ToBoolean(DataRowFolderVideo["uploadInPhotobucket"].ToString())
							   );
						InvokeOnMainThread(new NSAction(() =>
						{
							if (addRemovePath)
							{
								// Each row view is tracked in arlistFoldersVideo. The video upload
								// worker locks these rows and its completed handler unlocks them.
								objFolder = new TempOneNSfolderUcController(pPath, this);
								arlistFoldersVideo.Add(objFolder);

								nsflpContainer_video.AddSubview(objFolder.View);
								// If layoutVideo reports a height of zero or less, the scroll
								// document is extended by this row's height here. A positive
								// height leaves the sizing to the layout.
								float viewHeight = layoutVideo();
								if (viewHeight <= 0)
								    {
									docView.SetFrameSize(new System.Drawing.SizeF(docView.Frame.Size.Width, docView.Frame.Size.Height + objFolder.View.Frame.Height));
									}
							}

						}));
						staticGlobalConst.pbmUserObj.lipathVideo.Add(pPath);

					}

					// With no rows, the header and scroll view hide and the empty box shows.
					// Otherwise the reverse happens.
					if (dsFolderVideo.Tables[0].Rows.Count == 0)
					{
						InvokeOnMainThread(new NSAction(() =>
						{
							nsflpVideoHeader.Hidden = true;
							boxvideo.Hidden = false;
							videoscroll.Hidden = true;

						}));

					} else
					{
						
						InvokeOnMainThread(new NSAction(() =>
						{
							nsflpVideoHeader.Hidden = false;
							boxvideo.Hidden = true;
							videoscroll.Hidden = false;
						}));
					}
				}

				if (addRemovePath)
				{
					InvokeOnMainThread(new NSAction(() =>
					{

					}));
				}

				// UI update to show under Video Tab : Photo in folder + Photos Uploaded = Total Photos in Folder
				getVideoStatusMessage(true, false);
				// The folder tree worker gets the new path and the kind "VIDEO" only when a path
				// came in the argument. If that worker is already busy, RunWorkerAsync throws and
				// the catch logs it.
				if (blFolderAdded)
				{
					string[] arguments = { folderPath, "VIDEO" };
					bgwShowFolderTree.RunWorkerAsync(arguments);
				}


			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}

		}

		private void bgwUploadVideo_DoWork(Object sender, DoWorkEventArgs e)
		{

			try
			{
				// Any earlier video limit notice is closed before the run starts.
				closeNetErrorForm("videoLimit");
				Console.WriteLine(DateTime.Now.ToString() + " > bgwUploadVideo_DoWork fired");
				// The failed list and the file list are rebuilt for every run, so results from an
				// earlier run are not carried over.
				staticGlobalConst.liVideoUploadListFailed.Clear();

				staticGlobalConst.pbmUserObj.liFilesVideo = utilityFn.getFilesToUpload(false);
				getPhotoStatusMessage(false, false);

				InvokeOnMainThread(new NSAction(() =>
				{
					// The upload and pause buttons swap here, and
					// bgwUploadVideo_RunWorkerCompleted swaps them back.
					nspbUploadVideo.Hidden = true;
					nspbPauseVideo.Hidden = false;
				}));

				//Block All Folders
				InvokeOnMainThread(new NSAction(() =>
				{

					// Every video folder row is locked for the run so its settings can't change
					// mid-upload.
					foreach (TempOneNSfolderUcController objUcFolder in arlistFoldersVideo)
					{
						objUcFolder.lockControl();
					}

				}));

				//change upload icon
				staticGlobalConst.pbmUserObj.pbmUserTimer.tmrChangeUploadIcon.Start();
				// uploadVideo receives the worker argument, which is null when the run was started
				// from the upload button.
				uploadVideo(e.Argument);

			} catch (Exception ex)
			{
				pbmExceptionHandler.handleGeneralException(ex);
			}

		}
		#endregion
		//===================Video Start Upload Click Event==========================//


		[Action("nspbUploadVideo_Click:")]
		void nspbUploadVideo_Click(NSObject sender)
		{

			try
			{
				// The flag is cleared before the guards, so a refused click still discards an
				// earlier video pause.
				staticGlobalConst.pbmUserObj.pauseVideo = false;
				DravoTia.belsaRen.pbmActivity.insertActivity("video upload started");
				if (staticGlobalConst.pbmUserObj.uploadOnIdle)
				{
					// These alerts run as app-modal dialogs, not as sheets like the photo button's
					// alerts.
					NSAlert.WithMessage("You have checked <upload when idle> , Kindly uncheck it to proceed.", "OK", string.Empty, null, string.Empty).RunModal();
				}
				else if (staticGlobalConst.pbmUserObj.pauseUpload)
				{
					NSAlert.WithMessage("You have paused DravoTia, Kindly select <resume> by right clicking DravoTia icon.", "OK", string.Empty, null, string.Empty).RunModal();
				} else
				{
					if (!bgwUploadVideo.IsBusy)
					{
						bgwUploadVideo.RunWorkerAsync();
					} else
					{
						NSAlert.WithMessage("Video upload is in progress, please wait for it to finish or pause upload.", "OK", string.Empty, null, string.Empty).RunModal();
					}
				}


			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);

			}
		}

		//===================Video completed Event==========================//


		private void bgwUploadVideo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{

			try
			{
				InvokeOnMainThread(new NSAction(() =>
				{
					// Buttons are restored and the time-remaining label is emptied on the main
					// thread.
					nspbUploadVideo.Hidden = false;
					nspbPauseVideo.Hidden = true;
					nslblTimeRemVideo.StringValue = string.Empty;
				}));
				// The pause flag is reset so the next start does not stop at once.
				staticGlobalConst.pbmUserObj.pauseVideo = false;
				InvokeOnMainThread(new NSAction(resetBackupAgainVideo));

				//Unlock all folders 
				InvokeOnMainThread(new NSAction(() =>
				{
					foreach (TempOneNSfolderUcController objUcFolder in arlistFoldersVideo)
					{
						objUcFolder.ublockControl();
					}
				}));
				InvokeOnMainThread(new NSAction(() =>
				{
					nspnlPbarVideo.Hidden = true;
				}));

				// UI update to show under Video Tab : Photo in folder + Photos Uploaded  = Total Photos in Folder
				getVideoStatusMessage(true, true);


			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			} finally
			{
				//stop uploading icon flashing
				try
				{
					// The shared upload icon timer stops only when photo upload, migrate and
					// dedupe are all idle, so another running job keeps its animation. Errors in
					// this check are swallowed.
					if (!(this.bgwUploadPhoto.IsBusy)
							&& !(this.bgwMigrate.IsBusy)
							&& !(this.bgwDedupe.IsBusy))
					{
						staticGlobalConst.pbmUserObj.pbmUserTimer.tmrChangeUploadIcon.Stop();
						InvokeOnMainThread(new NSAction(() =>
						{

                    }));
					}
				} catch (Exception ex)
				{
				}
			}

		}

		//---------------------------------------------------------------------------------------------
		// END  Video Tab Events
		//---------------------------------------------------------------------------------------------


		#region "Functions  - Login Reset Related"
		//08Jul-UPedit-Signout tab - USER hits Proceed



		private void Ui_pbReset_Click(System.Object sender, System.EventArgs e)
		{

			try
			{
				// The result panel is hidden first so an old result does not stay visible.
				nspnlResetResult.Hidden = true;
				// The email is checked before the worker starts. An invalid one shows a sheet, and
				// no request is sent.
				if (!utilityFn.validateEmailAdd(nstxtbxResetPwdEmail.StringValue))
				{
					InvokeOnMainThread(new NSAction(() =>
					{
						NSAlert.WithMessage("Invalid Email Address.", "OK", string.Empty, null, string.Empty).RunSheetModal(this.Window);
					}));
					return;
				}

				// Calling this while bgwResetPwd is still busy throws InvalidOperationException,
				// which the catch logs.
				bgwResetPwd.RunWorkerAsync();
			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}

		#endregion

		#region "Manual Update"

		//-------------------------------------------------------------------------------
		//       Function:   System tray  Update,  AboutUs,Term of service,privacy policy  Clicks Event
		//-------------------------------------------------------------------------------

		private void ctmAboutUs_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}

		/// <summary>
		/// CTMs the tips_ click.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		private void ctmTips_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				showNotification("TIP");
			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}


		private void showNotification(string showAlwaysEtc)
		{
			try
			{
				// The notification XML is downloaded, converted to JSON and walked under
				// root.Advertisement. A network error, bad XML or missing key is logged and ends
				// the method.
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://www.photo-backup.example/setupfiles/autoupdate/pbmAds.xml");
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				StreamReader reader = new StreamReader(response.GetResponseStream());
				string strResult = reader.ReadToEnd();
				string jsonResult = utilityFn.XmlToJSON(strResult);
				JObject objResult = JObject.Parse(jsonResult);
				List<string> listResult = new List<string>();
				listResult.Clear();
				// Only the "TIP" mode is handled, so any other value of showAlwaysEtc adds
				// nothing.
				foreach (var result in objResult["root"]["Advertisement"])
				{
					switch (showAlwaysEtc)
					{
						case ("TIP"):
							if (result["tip"].ToString() == "yes")
							{
								// Entries with tip set to "yes" are kept as description, link,
								// linkText and uniqueId joined by '{'. For the values A, B, C and
								// 7 the entry is "A{B{C{7".
								listResult.Add(result["description"].ToString() + "{" + result["link"].ToString() + "{" + result["linkText"].ToString() + "{" + result["uniqueId"].ToString());
							}
							break;
					}
				}
				// An empty list ends the method early.
				if (listResult.Count() == 0)
				{
					return;
				}
			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}
		private void ctmPauseUpload_Click(System.Object sender, System.EventArgs e)
		{

		}


		/// <summary>
		/// Purpose to check for newer version of PBM Online
		/// </summary>
		private void ctmCheckUpdate_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				belsaRen.pbmActivity.insertActivity("checking for update clicked");
				// While an update check is running, repeat clicks do nothing and show no alert.
				if (!this.bgwCheckUpdate.IsBusy)
				{
					this.bgwCheckUpdate.RunWorkerAsync();
				}
			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}
		#endregion




		private void chkbxUploadLimit_CheckedChanged(object sender, System.EventArgs e)
		{

		}

		#region "Upload - Photo  Video  Tab Related"
		private void bgwCheckUpdate_DoWork(object sender, DoWorkEventArgs e)
		{

		}
	

		/// <summary>
		///  nspbPauseVideo_Click
		///   * Asks the user to confirm and sets pbmUserObj.pauseVideo to true
		///  </summary>
		/// <param name="sender">Sender.</param>
		[Action("nspbPauseVideo_Click:")]
		void nspbPauseVideo_Click(NSObject sender)
		{
			int intResultPauseVideoAlert;
			bool pauseVideo=false;
			try
			{
				// While a video pause is already pending, a second click returns without asking
				// again.
				if (staticGlobalConst.pbmUserObj.pauseVideo)
				{
					return;
					} else
				{
					NSAlert nsAlert = new NSAlert();
					nsAlert.AddButton("OK");
					nsAlert.AddButton("Cancel");
					nsAlert.MessageText = "Do you want to Pause Video Upload ?";

					// OK was added first, so it maps to 0 after subtracting 1000, and Cancel maps
					// to 1.
					intResultPauseVideoAlert = (nsAlert.RunModal() - 1000);

					if (intResultPauseVideoAlert == 0)
					{
						//"Yes"
						System.Console.WriteLine("YES");
						pauseVideo = true;
					} else if (intResultPauseVideoAlert == 1)
					{
						//"No"
						System.Console.WriteLine("No");
						pauseVideo = false;
					}

					if (pauseVideo)
					{
						DravoTia.belsaRen.pbmActivity.insertActivity("photo upload paused");
						// Setting the flag only asks the video worker to stop at its next check;
						// nothing is cancelled here.
						staticGlobalConst.pbmUserObj.pauseVideo = true;
					}
				}



			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}

		}
		private void pbPauseVideo_Click(System.Object sender, System.EventArgs e)
		{

		}

		[Action("nspbPause_click:")]
		void nspbPause_click(NSObject sender)
		{
			int intResultPauseAlert;
			bool pausePhoto = false;
			try
			{

				// This follows the video pause pattern: a pending pause returns without a prompt.
				if (staticGlobalConst.pbmUserObj.pausePhoto)
				{
					return;
				} else
				{
					NSAlert nsAlert = new NSAlert();
					nsAlert.AddButton("OK");
					nsAlert.AddButton("Cancel");
					nsAlert.MessageText = "Do you want to Pause Photo Upload ?";

					intResultPauseAlert = (nsAlert.RunModal() - 1000);

					if (intResultPauseAlert == 0)
					{
						//"Yes"
						System.Console.WriteLine("YES");
						pausePhoto = true;
					} else if (intResultPauseAlert == 1)
					{
						//"No"
						System.Console.WriteLine("No");
						pausePhoto = false;
					}

					if (pausePhoto)
					{
						DravoTia.belsaRen.pbmActivity.insertActivity("photo upload paused");

						// The photo upload worker reads this flag to stop. The next photo upload
						// click clears it again.
						staticGlobalConst.pbmUserObj.pausePhoto = true;
					}
				}


			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}


		}

		private void ctmBackupInfo_Click(System.Object sender, System.EventArgs e)
		{
			try
			{

			} catch (Exception ex)
			{
			}
		}

		#endregion






		private void pnlAdAccount_Click(System.Object sender, System.EventArgs e)
		{
			try
			{

			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}

		}

		[Action("chkbxRetryFailed:")]
		void chkbxRetryFailed(NSObject sender)
		{
			try
			{
				// If a photo upload, video upload or migrate worker is busy, the alert is shown
				// and the checkbox is set back to its state before the click.
				if (this.bgwUploadPhoto.IsBusy || this.bgwUploadVideo.IsBusy || this.bgwMigrate.IsBusy)
				{
					NSAlert.WithMessage("You can't make changes to settings while photo and/or video upload is in progress.", "OK", string.Empty, string.Empty, string.Empty).RunModal();
					if (nschkbxRetryFailedUpload.State == NSCellStateValue.On)
					{
						nschkbxRetryFailedUpload.State = NSCellStateValue.Off;
					} else
					{
						nschkbxRetryFailedUpload.State = NSCellStateValue.On;
					}

				}

				// The checkbox state is stored as an integer for the current login and also
				// mirrored into retryFailedUpload.
				string strSQL = "update pbmIndividualSetting SET retryFailedUpload = '" + utilityFn.convertCheckboxStateToInt(nschkbxRetryFailedUpload) + "' WHERE pbmLoginId ='" + staticGlobalConst.pbmUserObj.pbmLoginId + "'";
				pbmSqliteHelper.insertDeleteUpdateQuery(strSQL);
				staticGlobalConst.pbmUserObj.retryFailedUpload = utilityFn.convertCheckboxStateToBool(nschkbxRetryFailedUpload);
				// Each status message is refreshed with true when its worker is idle. The photo
				// call passes true as the second argument and the video call passes false.
				getPhotoStatusMessage(!bgwUploadPhoto.IsBusy, true);
				getPhotoStatusMessage(!bgwUploadVideo.IsBusy, false);
				getMigrateStatusMessage(!bgwMigrate.IsBusy);
				getDedupeStatusMessage(!bgwDedupe.IsBusy);

			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);

			}
		}


		private void bgwFeedback_DoWork(Object sender, DoWorkEventArgs e)
		{

		}






		private void ctmSendDebugInfo_Click(System.Object sender, System.EventArgs e)
		{

		}




		private void lblNetworkMsg_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// The default browser opens at the site's login page, with the user's affiliate
				// code appended to the path.
				System.Diagnostics.Process.Start("http://www.photo-backup.example/loginuser/" + staticGlobalConst.pbmUserObj.pbmAffiliateCode);
				DravoTia.belsaRen.pbmActivity.insertActivity("Network error.");
			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}



		private void lnklblHistoryFailedUpload_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
			} catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}






		private void bgwActivityMail_DoWork(object sender, DoWorkEventArgs e)
		{

		}





	}


}
