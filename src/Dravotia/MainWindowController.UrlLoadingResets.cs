/*
 * Handles part of the main window's behaviour: reacting to the pause and upload-limit controls,
 * rebuilding the stored photo URL lists for each default account before a migrate or dedupe run,
 * and returning the photo, video, migrate and dedupe panels to their idle state. The URL rebuild
 * walks the user's load-URL token list, reads and writes the local SQLite tables through
 * pbmSqliteHelper, and signals a shared wait handle when it ends so other code can wait for it. A
 * polling health check calls the service over HTTP once a minute and mails an alert when the reply
 * is unexpected. Two combo box data sources serve the static string lists v and v1 to AppKit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Management;
using System.ComponentModel;
using System.Net;
using System.Net.Cache;
using System.Diagnostics;
using System.Net.Mail;

using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.ObjCRuntime;
using MonoMac.CoreGraphics;
using ExifLib;

namespace DravoTia
{
	public partial class MainWindowController : NSWindowController
	{
		#region PARAMETERS
		/// <summary>
		/// Static lists are shared by every instance and read directly by the nested data source
		/// classes below, so changing their contents changes what the combo boxes show.
		/// </summary>
		public static List<String> v = new List<String>();
		/// <summary>
		/// Backs CountryDataSource1 and is also indexed by drpdnMaxUploadCount with the combo's
		/// selected index, so its order must match the combo's items.
		/// </summary>
		public static List<String> v1 = new List<String>();
		public static List<String> v2 = new List<String>();
		public static string lang = string.Empty;
		#endregion
		/// <summary>
		/// Asks for confirmation before pausing a migrate; if a pause is already set, the click
		/// does nothing.
		/// </summary>
		private void pbPauseMigrate_Click(object sender, EventArgs e)
		{
			int x; bool createReport = false;
			try {
				if (staticGlobalConst.pbmUserObj.pauseMigrate)
				{
				}
				else
				{
					var alert = new NSAlert();
					alert.AddButton("OK");
					alert.AddButton("Cancel");
					alert.MessageText= "Do you want to Pause Migrate?";
					// RunModal returns the AppKit button code, where the first added button is
					// 1000, so subtracting 1000 gives 0 for OK and 1 for Cancel.
					x = alert.RunModal();
					int result = x - 1000;
					if (result == 0)
					{
						Console.WriteLine("YES");
						createReport = true; 
					}
					else if (result == 1)
					{
						Console.WriteLine("No");
						createReport = false;
					}
					// Only the OK answer logs the activity and sets the pause flag; Cancel, or any
					// other return code, leaves createReport false and changes nothing.
					if (createReport)
					{
						DravoTia.belsaRen.pbmActivity.insertActivity("Migrate paused");
						staticGlobalConst.pbmUserObj.pauseMigrate = true;
					}
				}
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}
		[Action ("drpdnMaxUploadCount:")]
		void drpdnMaxUploadCount(NSObject sender)
		{
			try {
				// Maps the selected index into v1 to get the shown text, then finds the
				// diMaxUploadCount entry whose value equals that text and stores its key; an index
				// of -1 or a text with no matching entry throws and is only logged.
				staticGlobalConst.pbmUserObj.setMaxUploadCount((int)diMaxUploadCount.First(d => d.Value == v1[nscmbxMaxCount.SelectedIndex]).Key);
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}
		private void pictureBox25_Click(object sender, EventArgs e)
		{
			try
			{
			}
			catch (Exception ex)
			{
			}
		}
		/// <summary>
		/// Background worker that rebuilds the stored photo URLs for every default account;
		/// e.Argument is "MIGRATE" or another mode string, which is passed on to loadPhotoHttpUrls.
		/// </summary>
		private void bgwLoadHttpUrls_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Resetting the handle first makes anything waiting on it block until the loop
				// below has finished and Set is called.
				staticGlobalConst.stopWaitHandleLoadHttpUrl.Reset();
				foreach (TokenCl _objTokenCl in staticGlobalConst.pbmUserObj.liTokensLoadUrl)
				{
					// Each token has its own try, so a failure on one account is logged and the
					// loop moves on to the next.
					try
					{
						// A pause stops the loop at the next token; the handle is still set
						// afterwards, so waiters are released.
						if (staticGlobalConst.pbmUserObj.pauseUpload)
						{
                            break;
						}
						if (_objTokenCl.defaultAccount)
						{
							Object _objFolPath = null;
							Object _objDedupeId = null;
							string _query;
							if (e.Argument.ToString() == "MIGRATE")
							{
								// The LIKE pattern is the account type with no wildcards, so it
								// matches that one name only, and only rows marked as account
								// entries for this user count.
								_query = "SELECT fullPath from lPathPhoto WHERE fileFolderAccount = 'ACCOUNT' and pbmUserId = " + staticGlobalConst.pbmUserObj.pbmLoginId + " and fullPath like '" + escapeSqlValue(_objTokenCl.accountType) + "'";
                                _objFolPath = pbmSqliteHelper.scalarQuery(_query);
                                if (_objFolPath != null)
                                {
                                    // The returned path must also equal the account type ignoring
                                    // case; any other value is treated as no match and the account
                                    // is skipped.
                                    if (_objFolPath.ToString().ToUpper() != _objTokenCl.accountType.ToUpper())
                                    {
                                        _objFolPath = null;
                                    }
                                }
                                if (_objFolPath == null)
								{
									continue;
								}
							}
							else
							{
								// In dedupe mode only these four account types are looked up; any
								// other type leaves _objDedupeId null and the account is skipped
								// below.
								if (_objTokenCl.accountType.ToUpper() == "FLICKR" || _objTokenCl.accountType.ToUpper() == "PICASA" || _objTokenCl.accountType.ToUpper() == "SMUGMUG" || _objTokenCl.accountType.ToUpper() == "FACEBOOK")
								{
									// The column name is built from the account type, for example
									// "FLICKR" gives FLICKRdedupe; a row is returned only when
									// that flag is '1' for this login.
									_query = "SELECT individualUserSettingId from pbmIndividualSetting WHERE " + _objTokenCl.accountType + "dedupe = '1' AND pbmLoginId = " + staticGlobalConst.pbmUserObj.pbmLoginId;
									_objDedupeId = pbmSqliteHelper.scalarQuery(_query);
								}
								if (_objDedupeId == null)
								{
									continue;
								}
							}

							// Old URLs for this user and source account are removed first so
							// loadPhotoHttpUrls starts from an empty set instead of adding
							// duplicates.
							_query = "DELETE FROM pbmHttpUrl where pbmUserEmail = '" + escapeSqlValue(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND sourceActUserId = '" + escapeSqlValue(_objTokenCl.userId) + "' AND accountType = '" + escapeSqlValue(_objTokenCl.accountType) + "'";
							int _retVal = pbmSqliteHelper.insertDeleteUpdateQuery(_query);
                            // The token is prepared, then validated, then used to load URLs;
                            // loading depends on the two earlier calls, so this order must be
                            // kept.
                            DravoTia.belsaRen.pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(_objTokenCl);

							DravoTia.belsaRen.pbmServiceTokenRelated.validateAccount(_objTokenCl);
							DravoTia.belsaRen.pbmServiceTokenRelated.loadPhotoHttpUrls(_objTokenCl, e.Argument.ToString());
							// The record row is deleted and inserted again, so each user, source
							// account and type has one row holding the latest end time.
							_query = "DELETE FROM pbmHttpUrlRecord where pbmLoginEmail = '" + escapeSqlValue(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND sourceAccountId = '" + escapeSqlValue(_objTokenCl.userId) + "' AND sourceAct = '" + escapeSqlValue(_objTokenCl.accountType) + "'";
							_retVal = pbmSqliteHelper.insertDeleteUpdateQuery(_query);
							// End time is local time as text, for example 2:05:09 PM becomes "…
							// 14:05:09" in 24-hour form.
							string _endTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now);
							_query = "INSERT INTO pbmHttpUrlRecord(pbmLoginEmail,sourceAccountId,endTime, sourceAct, sourceActName) values ('" + escapeSqlValue(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "','" + escapeSqlValue(_objTokenCl.userId) + "','" + _endTime + "','" + escapeSqlValue(_objTokenCl.accountType) + "','" + escapeSqlValue(_objTokenCl.userName) + "')";
							_retVal = pbmSqliteHelper.insertDeleteUpdateQuery(_query);
						}
					}
					catch (Exception ex)
					{
						utilityFn.errorLogging(ex);
					}
				}
				staticGlobalConst.stopWaitHandleLoadHttpUrl.Set();
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}
		/// <summary>
		/// Same rebuild as bgwLoadHttpUrls_DoWork but run on the caller's thread with the mode
		/// passed directly; it only sets the stop handle at the end and does not reset it at the
		/// start.
		/// </summary>
		private void bgwLoadHttpUrlsWT(string migrateOrDedupe)
		{
			try
			{
				foreach (TokenCl _objTokenCl in staticGlobalConst.pbmUserObj.liTokensLoadUrl)
				{
					try
					{
						if (staticGlobalConst.pbmUserObj.pauseUpload)
						{
                            break;
						}
						if (_objTokenCl.defaultAccount)
						{
							Object _objFolPath = null;
							Object _objDedupeId = null;
							string _query;
							if (migrateOrDedupe == "MIGRATE")
							{
								_query = "SELECT fullPath from lPathPhoto WHERE fileFolderAccount = 'ACCOUNT' and pbmUserId = " + staticGlobalConst.pbmUserObj.pbmLoginId + " and fullPath like '" + escapeSqlValue(_objTokenCl.accountType) + "'";
                                _objFolPath = pbmSqliteHelper.scalarQuery(_query);
                                if (_objFolPath != null)
                                {
                                    if (_objFolPath.ToString().ToUpper() != _objTokenCl.accountType.ToUpper())
                                    {
                                        _objFolPath = null;
                                    }
                                }
                                if (_objFolPath == null)
								{
									continue;
								}
							}
							else
							{
								if (_objTokenCl.accountType.ToUpper() == "FLICKR" || _objTokenCl.accountType.ToUpper() == "PICASA" || _objTokenCl.accountType.ToUpper() == "SMUGMUG" || _objTokenCl.accountType.ToUpper() == "FACEBOOK")
								{
									_query = "SELECT individualUserSettingId from pbmIndividualSetting WHERE " + _objTokenCl.accountType + "dedupe = '1' AND pbmLoginId = " + staticGlobalConst.pbmUserObj.pbmLoginId;
									_objDedupeId = pbmSqliteHelper.scalarQuery(_query);
								}
								if (_objDedupeId == null)
								{
									continue;
								}
							}

							_query = "DELETE FROM pbmHttpUrl where pbmUserEmail = '" + escapeSqlValue(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND sourceActUserId = '" + escapeSqlValue(_objTokenCl.userId) + "' AND accountType = '" + escapeSqlValue(_objTokenCl.accountType) + "'";
							int _retVal = pbmSqliteHelper.insertDeleteUpdateQuery(_query);
                            DravoTia.belsaRen.pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(_objTokenCl);

							DravoTia.belsaRen.pbmServiceTokenRelated.validateAccount(_objTokenCl);
							DravoTia.belsaRen.pbmServiceTokenRelated.loadPhotoHttpUrls(_objTokenCl, migrateOrDedupe);
							_query = "DELETE FROM pbmHttpUrlRecord where pbmLoginEmail = '" + escapeSqlValue(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND sourceAccountId = '" + escapeSqlValue(_objTokenCl.userId) + "' AND sourceAct = '" + escapeSqlValue(_objTokenCl.accountType) + "'";
							_retVal = pbmSqliteHelper.insertDeleteUpdateQuery(_query);
							string _endTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now);
							_query = "INSERT INTO pbmHttpUrlRecord(pbmLoginEmail,sourceAccountId,endTime, sourceAct, sourceActName) values ('" + escapeSqlValue(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "','" + escapeSqlValue(_objTokenCl.userId) + "','" + _endTime + "','" + escapeSqlValue(_objTokenCl.accountType) + "','" + escapeSqlValue(_objTokenCl.userName) + "')";
							_retVal = pbmSqliteHelper.insertDeleteUpdateQuery(_query);
						}
					}
					catch (Exception ex)
					{
						utilityFn.errorLogging(ex);
					}
				}
				staticGlobalConst.stopWaitHandleLoadHttpUrl.Set();
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}
		private void bgwLoadHttpUrls_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}

		private void pnlNetworkError_VisibleChanged(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// The work is marshalled to the main thread because it changes AppKit controls, which must
		/// be touched there.
		/// </summary>
		private void bgwLoadDedupeTab_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
			    this.InvokeOnMainThread(delegate
				{
                    // The radio buttons are disabled while their state is set from
                    // dedupeDeleteUpload, then enabled again; true selects delete, false selects
                    // move.
                    nsrbDupeMove.Enabled = false;
                    nsrbDupeDelete.Enabled = false;
                    if (staticGlobalConst.pbmUserObj.dedupeDeleteUpload)
                    {
                        nsrbDupeDelete.State = NSCellStateValue.On;
                        nsrbDupeMove.State = NSCellStateValue.Off;
                    }
                    else
                    {
                        nsrbDupeMove.State = NSCellStateValue.On;
                        nsrbDupeDelete.State = NSCellStateValue.Off;
                    }
                    nsrbDupeMove.Enabled = true;
                    nsrbDupeDelete.Enabled = true;

				    // Only items whose runtime type is NSUcPbmDedupeController are updated; each
				    // one's checkbox is set from the matching per-account dedupe flag, and types
				    // other than the four listed keep their current value.
				    foreach (var item in accusrcnt1)
				    {
				        if (item.GetType().Name == "NSUcPbmDedupeController")
				        {
                            NSUcPbmDedupeController ct = (NSUcPbmDedupeController)item;
                            // Event handling is turned off around the value change by the
                            // false/true pair, so setting the checkbox from saved settings is not
                            // handled as a user click.
                            ct.addRemoveCheckBoxEvent(false);
                            switch (ct.accountType)
                            {
                                case "FLICKR":
                                    ct.addRemoveCheckBoxValue(staticGlobalConst.pbmUserObj.flickrDedupe);
                                    break;
                                case "PICASA":
                                    ct.addRemoveCheckBoxValue(staticGlobalConst.pbmUserObj.picasaDedupe);
                                    break;
                                case "SMUGMUG":
                                    ct.addRemoveCheckBoxValue(staticGlobalConst.pbmUserObj.smugmugDedupe);
                                    break;
                                case "FACEBOOK":
                                    ct.addRemoveCheckBoxValue(staticGlobalConst.pbmUserObj.facebookDedupe);
                                    break;
                            }
				           ct.addRemoveCheckBoxEvent(true);
				           // Refreshes the dedupe status message once for every dedupe controller
				           // found.
				           getDedupeStatusMessage(true);
				        }
				    }
				});

			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}
        private void bgwRunTest_DoWork(object sender, DoWorkEventArgs e)
        {
			try
			{
			    this.InvokeOnMainThread(delegate
				{
				});

			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
        }
        /// <summary>
        /// Endless health check: calls the authenticate endpoint once a minute and only ends if an
        /// exception escapes the loop.
        /// </summary>
        private void runPingTest()
        {
            try
            {
                string _ct = string.Empty;
                Console.WriteLine(DateTime.Now.ToString());
                bool _firstHash = true;
                while (true)
                {
                    DateTime _dtstart = DateTime.Now;
                    _ct = httpResponseFun("http://www.service.example/api/?fn=authenticateUser&key=YOUR_API_KEY&loginemail=tester@mail.example&psw=YOUR_PASSWORD");
                    // A reply of exactly "8" counts as success; the printed mark alternates
                    // between # and $ so consecutive successes are visible on the console.
                    if (_ct == "8")
                    {
                        if (_firstHash)
                        {
                            Console.Write("#");
                        }
                        else
                        {
                            Console.Write("$");
                        }
                        _firstHash = !_firstHash;
                    }
                    else if (_ct.ToUpper().Contains("REMOTE NAME COULD NOT BE RESOLVED"))
                    {
                        Console.WriteLine(DateTime.Now.ToString() + " :" + _ct);
                    }
                    else
                    {
                        // Any other reply is printed and an alert mail is sent, once per minute
                        // for as long as the failure lasts.
                        Console.WriteLine(DateTime.Now.ToString() + " :****************** FAIL ******************");
                        Console.WriteLine(DateTime.Now.ToString() + " :" + _ct);
                        sendMail("DravoTia", "team@service.example", "Developer", "developer1@devteam.example", "URGENT :DRAVOTIA API not working", "Dravotia API is found to be not working  </br>" + _ct, true);
                    }
                    // Waits 60000 ms, one minute, between calls.
                    System.Threading.Thread.Sleep(60000);

                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }
        private void runUploadTest()
        {

        }
        /// <summary>
        /// One-off check that runs the authenticate call and then the checksum insert, printing a
        /// mark for each result.
        /// </summary>
        private static void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            string _ct = httpResponseFun("http://www.service.example/api/?fn=authenticateUser&key=YOUR_API_KEY&loginemail=tester@mail.example&psw=YOUR_PASSWORD");
            if (_ct == "8")
            {
                Console.Write("#");
            }
            else if (_ct.ToUpper().Contains("REMOTE NAME COULD NOT BE RESOLVED"))
            {
                Console.WriteLine(DateTime.Now.ToString() + " :" + _ct);
            }
            else
            {
                Console.WriteLine(DateTime.Now.ToString() + " :****************** FAIL ******************");
                Console.WriteLine(DateTime.Now.ToString() + " :" + _ct);
            }

            // insert checksum api
            string _hc1 = httpResponseFun("http://www.service.example/api/?fn=insertCompletedChecksumOnlyExif&key=YOUR_API_KEY&checksum=673_180923581_keywordrank_948151057b5c094acdea33c5a699cb03&uploadedToAccount=box&uploadedFileDesc=3771833899;india.png;460883047&uploadToAccountFormat=response.UploadedFileStatus.ElementAt(0).Key.ID.ToString();response.UploadedFileStatus.ElementAt(0).Key.Name.ToString();response.FolderID.ToString()");
            try
            {
                // The checksum reply must parse as an integer greater than 0; a non-numeric reply,
                // including exception text from httpResponseFun, throws and lands in the catch.
                if (Convert.ToInt32(_hc1) > 0)
                {
                    Console.Write("$");
                }
                else
                {
                    Console.Write("Error checksum");
                }
            }
            catch (Exception ex)
            {
                Console.Write("error checksum catch");
            }
        }
        /// <summary>
        /// Sends an alert mail with the given sender, subject and body; the To and CC addresses are
        /// set in the method itself. SMTP host and port come from app settings, and the result is
        /// true on send and false on any exception.
        /// </summary>
        public static bool sendMail(string senderName, string senderEmail, string receiverName, string receiverEmail, string subject, string mailBody, bool isHtml)
        {
            try
            {
                MailMessage message = new MailMessage();
                message.To.Add(new MailAddress("developer2@devteam.example"));
                message.CC.Add(new MailAddress("developer3@devteam.example"));
                message.CC.Add(new MailAddress("developer1@devteam.example"));
                message.CC.Add(new MailAddress("developer4@devteam.example"));
                message.CC.Add(new MailAddress("developer5@devteam.example"));
                message.From = new MailAddress(senderEmail, senderName);

                message.Subject = subject;
                message.IsBodyHtml = isHtml;
                message.Body = mailBody;
                // A missing or non-numeric smtpPort setting makes the conversion throw, which is
                // caught below and returns false.
                SmtpClient client = new SmtpClient(System.Configuration.ConfigurationManager.AppSettings["smtpHost"], Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["smtpPort"]));
                client.Credentials = new NetworkCredential("SMTP_USERNAME", "SMTP_PASSWORD");
                client.Send(message);
                Console.WriteLine(DateTime.Now.ToString() + " : mail sent ");
                return true;
            }
            catch (Exception fx)
            {
                Console.WriteLine(DateTime.Now.ToString() + " ******* MAIL NOT SENT ******");
                Console.WriteLine(fx.ToString());
                return false;
            }


        }
        /// <summary>
        /// Fetches a URL and returns the trimmed body text; any failure returns the exception's
        /// full text instead of throwing, so callers must tell errors apart by content.
        /// </summary>
        private static string httpResponseFun(string url)
        {
            StreamReader _stream = null;
            WebRequest _objdownloadHttpRequest = null;
            WebResponse _objwebResponse = null;
            String user_information = String.Empty;

            try
            {

                _objdownloadHttpRequest = System.Net.WebRequest.Create(url);
                // Timeout is 15000 ms, 15 seconds, and caching is turned off so every call reaches
                // the server.
                _objdownloadHttpRequest.Timeout = 15000;
                _objdownloadHttpRequest.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                _objwebResponse = _objdownloadHttpRequest.GetResponse();
                _stream = new StreamReader(_objwebResponse.GetResponseStream());
                user_information = _stream.ReadToEnd().Trim();
                return user_information;

            }
            catch (Exception ex)
            {
                user_information = ex.ToString();
                return user_information;
            }
            finally
            {
                // Response and reader are closed in finally so they are released on both success
                // and failure.
                if (_objwebResponse != null)
                {
                    _objwebResponse.Close();
                }
                if (_stream != null)
                {
                    _stream.Close();
                }
            }
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a single-quoted SQL literal, for
        /// example it's becomes it''s; null becomes an empty string.
        /// </summary>
        private static string escapeSqlValue(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
		
		/// <summary>
		/// Runs the endless ping loop on the worker thread, so this worker does not complete on its
		/// own.
		/// </summary>
		private void bgwPingTest_DoWork(object sender, DoWorkEventArgs e)
		{
            runPingTest();
		}
        /// <summary>
        /// Sets the current migrate file's byte count to 100 when one exists; with no current file
        /// it only writes the log line.
        /// </summary>
        static void updatePValueMigrate()
        {
            System.Console.WriteLine(System.DateTime.Now.ToString() + " inside updatePValueMigrate dtStart NULL PROCESSING");
            if (staticGlobalConst.pbmFileMigrate != null)
            {
                staticGlobalConst.pbmFileMigrate.bytesUploadedOrDownloaded = 100;
            }
        }
        /// <summary>
        /// Clears the video labels, shows the progress panel and zeroes both bars before a video
        /// run.
        /// </summary>
        void initializeVideoStatusPanel()
		{
			nslbarPbarVideo.StringValue = String.Empty;
			nslblVideoStatus.StringValue = String.Empty;
			nspnlPbarVideo.Hidden = false;
			nspbarVideoFull.IntValue = 0;
			nspBarVideoSingle.IntValue = 0;
		}
		/// <summary>
		/// Same preparation as the video panel, applied to the migrate progress controls.
		/// </summary>
		void initializeMigrateStatusPanel()
		{
			nslbarPbarMigrate.StringValue = String.Empty;
			nslblMigrateStatus.StringValue = String.Empty;
			nspnlPbarMigrate.Hidden = false;
			nspbarMigrateFull.IntValue = 0;
			nspbarMigrateSingle.IntValue = 0;
		}
		/// <summary>
		/// Adds the iPhoto folder through the right-click path with true, where the video button
		/// passes false; if the folder is not found, an alert is shown instead.
		/// </summary>
		[Action("btnAddIPhotoPath:")]
		void btnAddIPhotoPath(NSObject sender)
		{
            try
            {
                // Any exception from the folder check or the add is swallowed without logging.
                if (utilityFn.iPhotoFolderExist())
                {
                    addPHotoVideoFolderThroughRightClick("iPhotos Folder", true);
                }
                else
                {
                    var cap = NSAlert.WithMessage("Sorry, DravoTia couldn't find iPhoto folder. Looks like you haven't installed iPhoto.", "OK", string.Empty, string.Empty, string.Empty);

                    cap.RunModal();
                }
            }
            catch (Exception ex)
            {
            }
		}
		[Action("btnAddiPhotoVideo:")]
		void btnAddiPhotoVideo(NSObject sender)
		{
            try
            {
                if (utilityFn.iPhotoFolderExist())
                {
                    addPHotoVideoFolderThroughRightClick("iPhotos Folder", false);
                }
                else
                {
                    var cap = NSAlert.WithMessage("Sorry, DravoTia couldn't find iPhoto folder. Looks like you haven't installed iPhoto.", "OK", string.Empty, string.Empty, string.Empty);

                    cap.RunModal();
                }
            }
            catch (Exception ex)
            {
            }
		}

		#region OTHER EVENTS
		private void lblMyComputerPath_MouseHover(object sender, System.EventArgs e)
		{
			try
			{
			}
			catch (Exception ex)
			{
			}
		}
		private void lblMyComputerPath_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Process.Start opens the save path with its default handler; failures are
				// ignored.
				Process.Start(staticGlobalConst.pbmUserObj.myComputerSavePath);
			}
			catch (Exception ex)
			{
			}
		}
		#endregion

		#region METHODS
		/// <summary>
		/// Restores the photo buttons to idle: upload shown, pause hidden, time-remaining text
		/// cleared.
		/// </summary>
		private void resetPhotoUploadButtons()
		{
			nspbUploadPhoto.Hidden = false;
			nspbPausePhoto.Hidden = true;
			nslblTimeRemPhoto.StringValue = String.Empty;
		}
		/// <summary>
		/// The checkbox is disabled while it is cleared and saved, then enabled again, so it cannot
		/// be clicked in between.
		/// </summary>
		private void resetBackupAgainPhoto()
		{
			nschkbxBackupAgain.Enabled = false;
			nschkbxBackupAgain.State = NSCellStateValue.Off;
			saveBackupAgain();
			nschkbxBackupAgain.Enabled = true;
		}
		private void hidePhotoProgressPanel()
		{
			nspnlPbarPhoto.Hidden = true;
		}
		/// <summary>
		/// Re-enables the iPhoto and photo buttons and unblocks every photo folder control.
		/// </summary>
		private void unblockPhotoFolderControls()
		{
			iphotobtn.Enabled = true;
			photobtn.Enabled = true;
			foreach (TempOneNSfolderUcController fldrControl in arlistFoldersPhoto)
			{
				fldrControl.ublockControl();
			}
		}
		private void hideResetBusy()
		{
			nspbResetBusy.Hidden = true;
		}
		private void resetVideoUploadButtons()
		{
			nspbUploadVideo.Hidden = false;
			nspbPauseVideo.Hidden = true;
			nslblTimeRemVideo.StringValue = String.Empty;
		}
		private void resetBackupAgainVideo()
		{
			nschkbxBackupAgain.Enabled = false;
			nschkbxBackupAgain.State = NSCellStateValue.Off;
			saveBackupAgain();
			nschkbxBackupAgain.Enabled = true;
		}
		/// <summary>
		/// Unlike the photo version, only the folder controls are unblocked here.
		/// </summary>
		private void unblockVideoFolderControls()
		{
			foreach (TempOneNSfolderUcController fldrControl in arlistFoldersVideo)
			{
				fldrControl.ublockControl();
			}
		}
		private void hideVideoProgressPanel()
		{
			nspnlPbarVideo.Hidden = true;
		}
		/// <summary>
		/// Restores the migrate buttons and also hides the migrate progress panel.
		/// </summary>
		private void resetMigrateButtons()
		{
			nspbMigrate.Hidden = false;
			nspbPauseMigrate.Hidden = true;
			nslblTimeRemMigrate.StringValue = String.Empty;
			nspnlPbarMigrate.Hidden = true;
		}
		private void unblockMigrateFolderControls()
		{
			foreach (TempOneNSfolderUcController fldrControl in arlistMigrate)
			{
				fldrControl.ublockControl();
			}
		}
		/// <summary>
		/// Returns the dedupe controls to idle: progress panel hidden, bar zeroed, label cleared,
		/// start shown and pause hidden.
		/// </summary>
		private void resetDedupePanel()
		{
			nspnlPbarDedupe.Hidden = true;
			pbarDedupeFull.IntValue = 0;
			lbarPbarDedupe.StringValue = String.Empty;
			nspbDedupe.Hidden = false;
			nspbPauseDedupe.Hidden = true;
			nspnlPbarDedupe.Hidden = true;
		}
		#endregion

		/// <summary>
		/// Combo box delegate that prints the newly selected item, read through its own
		/// CountryDataSource instance.
		/// </summary>
		private class Delegate : NSObject
		{
			private CountryDataSource dataSource = new CountryDataSource();

			[Export("comboBoxSelectionDidChange:")]
			public void SelectionDidChange(NSNotification notification)
			{
				// notification.Object is the combo box that changed; the value printed is the
				// string at its selected index in v.
				NSComboBox comboBox = notification.Object as NSComboBox;
				int selectedIndex = comboBox.SelectedIndex;
				Console.WriteLine(dataSource.ObjectValueForItem(comboBox, selectedIndex));
			}
		}
		/// <summary>
		/// Same as Delegate but reads through CountryDataSource1, so it prints the selected item
		/// from v1.
		/// </summary>
		private class Delegate1 : NSObject
		{
			private CountryDataSource1 dataSource = new CountryDataSource1();

			[Export("comboBoxSelectionDidChange:")]
			public void SelectionDidChange(NSNotification notification)
			{
				NSComboBox comboBox = notification.Object as NSComboBox;
				int selectedIndex = comboBox.SelectedIndex;
				Console.WriteLine(dataSource.ObjectValueForItem(comboBox, selectedIndex));
			}
		}
		/// <summary>
		/// Serves the static list v to an NSComboBox; AppKit calls these overrides for count,
		/// values, lookup and autocompletion.
		/// </summary>
		public class CountryDataSource : NSComboBoxDataSource
		{
			public override string CompletedString(NSComboBox comboBox, string uncompletedString)
			{
				// Autocompletion returns the first entry that starts with the typed text, ignoring
				// case, or null when nothing matches.
				return MainWindowController.v.Find(n => n.StartsWith(uncompletedString, StringComparison.InvariantCultureIgnoreCase));
			}
			public override int IndexOfItem(NSComboBox comboBox, string value)
			{
				// Returns the index of the first case-insensitive exact match, or -1 when there is
				// none.
				return MainWindowController.v.FindIndex(n => n.Equals(value, StringComparison.InvariantCultureIgnoreCase));
			}
			public override int ItemCount(NSComboBox comboBox)
			{
				return MainWindowController.v.Count;
			}
			public override NSObject ObjectValueForItem(NSComboBox comboBox, int index)
			{
				// Wraps the string as an NSObject for AppKit; an index outside v throws.
				return NSObject.FromObject(MainWindowController.v[index]);
			}
		}
		/// <summary>
		/// Same data source logic as CountryDataSource, applied to the static list v1.
		/// </summary>
		public class CountryDataSource1 : NSComboBoxDataSource
		{
			public override string CompletedString(NSComboBox comboBox, string uncompletedString)
			{
				return MainWindowController.v1.Find(n => n.StartsWith(uncompletedString, StringComparison.InvariantCultureIgnoreCase));
			}
			public override int IndexOfItem(NSComboBox comboBox, string value)
			{
				return MainWindowController.v1.FindIndex(n => n.Equals(value, StringComparison.InvariantCultureIgnoreCase));
			}
			public override int ItemCount(NSComboBox comboBox)
			{
				return MainWindowController.v1.Count;
			}
			public override NSObject ObjectValueForItem(NSComboBox comboBox, int index)
			{
				return NSObject.FromObject(MainWindowController.v1[index]);
			}
		}
    }
}
