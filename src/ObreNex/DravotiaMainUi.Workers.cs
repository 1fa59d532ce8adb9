/*
 * Drives the main window's startup and all of its long-running background jobs: login, password
 * reset, tab loading, photo and video upload, migration, dedupe and mailing the debug log. Load
 * writes the window handle, places the screens, registers the form's update callbacks in
 * staticGlobalConst, fills the settings lists and then starts the startup and update-check
 * workers, in that order. Each DoWork body runs on a pool thread, so every control read or write
 * goes through this.Invoke. The matching RunWorkerCompleted handler restores the buttons, clears
 * that job's pause flag and stops the tray upload icon only when no other long job is busy. The
 * jobs share state on staticGlobalConst.pbmUserObj: pause flags, quota counters, token lists and
 * file queues. The stopWaitHandleLoadHttpUrl event lets the dedupe job wait until loadHttpUrls has
 * finished building the URL table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DravoTia;
using DravoTia.belsaRen;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;

namespace ObreNex
{
    // Load and the BackgroundWorker bodies, ported from the Mac DravoTia.MainWindowController.
    public partial class DravotiaMainUi : Form
    {
        /// <summary>
        /// Every step runs inside one try, so a failure at any point is logged and skips the rest,
        /// including the worker starts. The order therefore matters: the callbacks are set before
        /// bgwPbmStart runs, and the settings lists are filled before the user can reach them.
        /// </summary>
        private void DravotiaMainUi_Load(object sender, EventArgs e)
        {
            try
            {
                // The Box token provider first, as the Mac start makes it: validating a Box account refreshes through it.
                staticGlobalConst.boxTokenProvider = new BoxApi.V2.Authentication.OAuth2.TokenProvider(staticGlobalConst.box_clientID, staticGlobalConst.box_clientSecret, null, BoxApi.V2.Model.Enum.BoxManagerOptions.None);
                // Many uploads and downloads may run in parallel to one host.
                ServicePointManager.DefaultConnectionLimit = 1000;
                // Stores this window's handle in the single settings row with id 1. A null
                // pbmHandle is written as an empty string, so the parameter never carries null.
                string updateQuery = "UPDATE pbmSetting SET handleWin32 = @handle where pbmSettingId = 1";
                pbmSqliteHelper.insertDeleteUpdateQuery(updateQuery, new SqliteParameter("@handle", pbmHandle ?? ""));
                // Runs before any insertActivity call, including the launch record written in
                // bgwPbmStart_RunWorkerCompleted.
                pbmActivity.loadActivityDetailsOnce();

                // The Designer parks the screens beside the form; they go into the content area,
                // where the one brought to front comes first and fills it.
                pnlContent.Controls.AddRange(new Control[] { flpPhotoOuter, pnlVideoOuter, pnlDuplicateOuter, pnlMigrateOuter, pnlAccount, pnlSetting, pnlInviteEarn });

                // The callbacks are set before the start worker runs, so the updates made during
                // auto-login reach this form.
                staticGlobalConst.del1 = updatePValueThread1;
                staticGlobalConst.del1Video = updatePValueVideo;
                staticGlobalConst.del1Migrate = updatePValueMigrate;
                staticGlobalConst.delUpdateStatusMsg = getStatusMessageAfterLoadInfo;
                staticGlobalConst.updateDedupeMessage = getDedupeStatusMessage;
                staticGlobalConst.updateMigrateMessage = getMigrateStatusMessage;
                staticGlobalConst.del2 = updateLblPhotoStatus;
                staticGlobalConst.del2Video = updateLblVideoStatus;
                staticGlobalConst.del2Migrate = updateLblMigrateStatus;
                // The net-error form openers are global so that code outside this form can show or
                // close it. Each worker below also closes it with its own limit key.
                staticGlobalConst.openNetErrorForm = openNetErrorForm;
                staticGlobalConst.closeNetErrorForm = closeNetErrorForm;
                fillFormatLists();
                // The "My Computer" save folder defaults to a DravoTia folder on the Desktop, as the Mac createUi makes it.
                if (staticGlobalConst.myComputerSavePath == string.Empty)
                    staticGlobalConst.myComputerSavePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "DravoTia");
                // CreateDirectory does nothing when the folder already exists, so it runs on every
                // start. An invalid path throws, and the catch then logs it and skips the worker
                // starts below.
                Directory.CreateDirectory(staticGlobalConst.myComputerSavePath);
                // The settings tab's interval and count lists; the Designer gives them no items and no handler.
                cmbxUploadInterval.Items.AddRange(uploadIntervals.Values.ToArray());
                // Only the dictionaries' values become items. The keys stay in uploadIntervals and
                // maxUploadCounts for the handlers to look up.
                cmbxMaxCount.Items.AddRange(maxUploadCounts.Values.ToArray());
                cmbxUploadInterval.SelectionChangeCommitted += cmbxUploadInterval_SelectionChangeCommitted;
                cmbxMaxCount.SelectionChangeCommitted += cmbxMaxCount_SelectionChangeCommitted;

                // Runs autoLoginAtStart off the UI thread. Its completion handler records the
                // launch.
                bgwPbmStart.RunWorkerAsync();
                // The update check at start says nothing when this is the latest version (its argument is set).
                bgwCheckUpdate.RunWorkerAsync("start");
            }
            catch (Exception ex)
            {
                // Exceptions here are only logged, as in every catch of this form. The logged text
                // joins the message, the full ToString and the stack trace.
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// There is no try here. An exception that escapes autoLoginAtStart is stored by the
        /// BackgroundWorker in e.Error instead of ending the program, and the completion handler
        /// does not read it.
        /// </summary>
        private void bgwPbmStart_DoWork(object sender, DoWorkEventArgs e)
        {
            autoLoginAtStart();
        }

        private void bgwPbmStart_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Recorded even when auto-login failed; that failure is caught in the worker.
                pbmActivity.insertActivity("dravotia launch successful");
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// The argument is a two-item string array with the email at index 0 and the password at
        /// index 1. An empty reply, or a status other than SUCCESS, logs a Fatal line and returns.
        /// A SUCCESS reply with zero data entries is an invalid login, and exactly one entry signs
        /// that user in.
        /// </summary>
        private void bgwLogin_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Shown through Invoke because DoWork runs on a pool thread. It is hidden again in
                // bgwLogin_RunWorkerCompleted, which runs after the early returns as well.
                this.Invoke((MethodInvoker)delegate { pbLoginBusy.Visible = true; });
                string[] loginCredentials = (string[])e.Argument;

                string resultJson = pbmWebServiceNew.authenticateUser(loginCredentials[0], loginCredentials[1]);
                // An empty string from authenticateUser counts as a failure. The log line carries
                // the email and the external IP held by pbmActivity.
                if (resultJson == "")
                {
                    SignInlogger.Fatal("Login Failure : " + loginCredentials[0] + " : " + pbmActivity.externalIP);
                    return;
                }
                JObject authResult = JObject.Parse(resultJson);
                // ToUpper makes the check case-insensitive, so "success" and "Success" both pass.
                // A reply without a status key throws here, and the catch only logs it.
                if (authResult["status"].ToString().ToUpper() != "SUCCESS")
                {
                    SignInlogger.Fatal("Login Failure : " + loginCredentials[0] + " : " + pbmActivity.externalIP);
                    return;
                }
                // Reached only after a SUCCESS reply, so the net-error form is closed only once
                // the service has answered.
                closeNetErrorForm("");
                // The number of data entries decides the outcome: 0 means the credentials matched
                // no user, and 1 is the signed-in user. Any other count matches no case, so the
                // worker ends without a message.
                switch (authResult["data"].Count())
                {
                    case 0:
                        loginInvalidLoginPwd();
                        break;
                    case 1:
                        bool rememberMe = false;
                        string strloginPwd = "";
                        // The checkbox and password box are read on the UI thread. Invoke waits
                        // for the delegate to finish, so the captured locals hold the values when
                        // it returns.
                        this.Invoke((MethodInvoker)delegate
                        {
                            rememberMe = Ui_chkbxRemember.Checked;
                            strloginPwd = txtbxPwd.Text.Trim();
                        });
                        // With Remember me on, the typed credentials are stored. Otherwise the
                        // stored pair is overwritten with empty strings.
                        if (rememberMe)
                            savePassword(loginCredentials[0], loginCredentials[1]);
                        else
                            savePassword("", "");
                        JToken user = authResult["data"][0];
                        // The password passed on is the trimmed box text when Remember me is on
                        // and empty otherwise, while counts and dates go as strings. A non-numeric
                        // loginId makes Convert.ToInt32 throw, and the catch logs it without
                        // calling loginSuccess.
                        loginSuccess(Convert.ToInt32(user["loginId"].ToString()), user["loginEmail"].ToString(), user["affiliateCode"].ToString(),
                            rememberMe ? strloginPwd : "", user["picUploadCount"].ToString(), user["vidUploadCount"].ToString(),
                            user["lastLogin"].ToString(), user["createdDateTime"].ToString(), user["installedPbmVersion"].ToString(),
                            user["migrateCount"].ToString(), user["dedupeCount"].ToString());
                        break;
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void bgwLogin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork even when it returned early or threw, so the busy icon never stays
            // visible.
            this.Invoke((MethodInvoker)delegate { pbLoginBusy.Visible = false; });
        }

        // Registration runs on the UI thread in Ui_pbRegister_Click; the Mac worker body is empty
        // too.
        private void bgwRegister_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// The email is read on the UI thread. The result panel is shown only when ResetPassword
        /// replies with exactly the string "true"; any other reply leaves it hidden without a
        /// message.
        /// </summary>
        private void bgwResetPwd_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string email = "";
                this.Invoke((MethodInvoker)delegate
                {
                    pbResetBusy.Visible = true;
                    email = txtbxResetPwdEmail.Text.Trim();
                });
                if (pbmWebServiceNew.ResetPassword(email) == "true")
                    this.Invoke((MethodInvoker)delegate { pnlResetResult.Visible = true; });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
            // Placed outside the try so the busy icon is hidden after a failure too.
            this.Invoke((MethodInvoker)delegate { pbResetBusy.Visible = false; });
        }

        /// <summary>
        /// Argument: "true"/"false" (rebuild the rows or not), or "true,&lt;path&gt;" after a folder
        /// was added.
        /// </summary>
        private void bgwLoadPhotoTab_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate { pbBusyLoadingPhotoTab.Visible = true; });
                // Only the text before the first comma is parsed. For "true,C:\Pics" this gives
                // true, and the path after the comma is not used by this worker.
                bool addRemovePath = Convert.ToBoolean(e.Argument.ToString().Split(',')[0]);
                // Photo rows come from getLpathPhotoDataset(true), and the video worker passes
                // false to the same method. The rows refill pbmUserObj.lipathPhoto.
                loadFolderRows(addRemovePath, flpContainer_photo, staticGlobalConst.pbmUserObj.lipathPhoto, utilityFn.getLpathPhotoDataset(true), flpPhotoHeader, lblNoFolderPhoto);
                // The status line is refreshed after the rows, so it reflects the folder list just
                // loaded.
                getPhotoStatusMessage(true, true);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void bgwLoadPhotoTab_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The busy icon shown at the start of DoWork is hidden here whatever DoWork did.
            this.Invoke((MethodInvoker)delegate { pbBusyLoadingPhotoTab.Visible = false; });
        }

        private void bgwLoadVideoTab_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // For "true,D:\Clips", arguments[0] rebuilds the rows and arguments[1] goes to
                // bgwShowFolderTree together with "VIDEO". A plain "false" gives one item, and
                // nothing further is started.
                string[] arguments = e.Argument.ToString().Split(',');
                bool addRemovePath = Convert.ToBoolean(arguments[0]);
                loadFolderRows(addRemovePath, flpContainer_video, staticGlobalConst.pbmUserObj.lipathVideo, utilityFn.getLpathPhotoDataset(false), flpVideoHeader, lblNoFolderVideo);
                getVideoStatusMessage(true, false);
                // If bgwShowFolderTree is still busy, RunWorkerAsync throws
                // InvalidOperationException, which the catch logs.
                if (arguments.Length > 1)
                    bgwShowFolderTree.RunWorkerAsync(new string[] { arguments[1], "VIDEO" });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void bgwLoadMigrateTab_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Unlike the photo worker, the whole argument is parsed here, so it must be
                // exactly "true" or "false".
                bool addRemovePath = Convert.ToBoolean(e.Argument.ToString());
                // Migrate folders come from their own dataset and fill lipathMigrate.
                loadFolderRows(addRemovePath, flpContainer_migrate, staticGlobalConst.pbmUserObj.lipathMigrate, utilityFn.getLpathPhotoDatasetMigrate(), flpMigrateHeader, lblNoFolderMigrate);
                getMigrateStatusMessage(true);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Refills the path list from the rows, rebuilds the row controls when asked, and shows
        /// either the header or the "no folder" panel.
        /// </summary>
        private void loadFolderRows(bool addRemovePath, FlowLayoutPanel container, List<pbmPath> paths, DataSet ds, Control header, Control noFolder)
        {
            // Row controls are cleared only when rebuilding. A plain refresh keeps the controls
            // and only refills the list.
            if (addRemovePath)
                this.Invoke((MethodInvoker)delegate { container.Controls.Clear(); });
            // paths is the live list on pbmUserObj and is emptied on every call. When the DataSet
            // has no table the method returns with the list empty and the header and no-folder
            // panels left as they were.
            paths.Clear();
            if (ds.Tables.Count == 0)
                return;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // pPath is declared inside the loop, so each delegate captures its own row. Each
                // control is built and added on the UI thread one at a time.
                pbmPath pPath = pathFromRow(row);
                if (addRemovePath)
                    this.Invoke((MethodInvoker)delegate { container.Controls.Add(newFolderRow(pPath)); });
                paths.Add(pPath);
            }
            // writeFolderRecords runs only after the list has been refilled, so it sees the
            // current paths.
            writeFolderRecords();
            // With zero rows the no-folder label shows and the header hides. With one row or more
            // it is the reverse.
            bool noRows = ds.Tables[0].Rows.Count == 0;
            this.Invoke((MethodInvoker)delegate
            {
                header.Visible = !noRows;
                noFolder.Visible = noRows;
            });
        }

        /// <summary>
        /// True as argument rebuilds the rows: Flickr, Smugmug and Facebook, then one row per
        /// dedupe folder. Then the move/delete choice and each account's dedupe flag are shown.
        /// </summary>
        private void bgwLoadDedupeTab_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Reads only this user's local folder entries, those with lAccountFolder '0'. The
                // service rows are the three fixed ones added below.
                DataSet dsFolders = pbmSqliteHelper.readerQuery("SELECT lName from lDedupe WHERE lpbmUserId = @userId AND lAccountFolder = '0'", new SqliteParameter("@userId", staticGlobalConst.pbmUserObj.pbmLoginId.ToString()));
                this.Invoke((MethodInvoker)delegate
                {
                    // A null or false argument skips the rebuild, and only the radio buttons and
                    // checkboxes are refreshed.
                    if (e.Argument != null && Convert.ToBoolean(e.Argument))
                    {
                        flpDedupe.Controls.Clear();
                        // The three fixed service rows come first and the folder rows follow them.
                        // No Picasa row is added here.
                        flpDedupe.Controls.Add(new ucPbmDedupe("Flickr", "FLICKR", this));
                        flpDedupe.Controls.Add(new ucPbmDedupe("Smugmug", "SMUGMUG", this));
                        flpDedupe.Controls.Add(new ucPbmDedupe("Facebook", "FACEBOOK", this));
                        foreach (DataRow dr in dsFolders.Tables[0].Rows)
                            flpDedupe.Controls.Add(new ucPbmDedupe(dr["lName"].ToString(), "", this));
                    }
                    // The handler is detached while the radio buttons are set from pbmUserObj.
                    // Loading the saved choice then does not run rbDupeMove_CheckedChanged as if
                    // the user had changed it, and the handler is reattached afterwards.
                    rbDupeMove.CheckedChanged -= rbDupeMove_CheckedChanged;
                    rbDupeDelete.Checked = staticGlobalConst.pbmUserObj.dedupeDeleteUpload;
                    rbDupeMove.Checked = !staticGlobalConst.pbmUserObj.dedupeDeleteUpload;
                    rbDupeMove.CheckedChanged += rbDupeMove_CheckedChanged;
                    foreach (Control item in flpDedupe.Controls)
                    {
                        // as returns null for controls of any other type, and those are skipped.
                        ucPbmDedupe ct = item as ucPbmDedupe;
                        if (ct == null)
                            continue;
                        switch (ct.accountType)
                        {
                            case "FLICKR": ct.addRemoveCheckBoxValue(staticGlobalConst.pbmUserObj.flickrDedupe); break;
                            case "PICASA": ct.addRemoveCheckBoxValue(staticGlobalConst.pbmUserObj.picasaDedupe); break;
                            case "SMUGMUG": ct.addRemoveCheckBoxValue(staticGlobalConst.pbmUserObj.smugmugDedupe); break;
                            case "FACEBOOK": ct.addRemoveCheckBoxValue(staticGlobalConst.pbmUserObj.facebookDedupe); break;
                        }
                    }
                });
                // Called after Invoke returns, so the status text follows the rows it describes.
                getDedupeStatusMessage(true);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Every load worker validates the default account of the type it gets as argument.
        /// </summary>
        private void bgwLoadFlickr_DoWork(object sender, DoWorkEventArgs e)
        {
            // Both load workers share loadAccountTab. The argument names the account type.
            loadAccountTab(e.Argument.ToString());
        }

        private void bgwLoadAccountTab_DoWork(object sender, DoWorkEventArgs e)
        {
            loadAccountTab(e.Argument.ToString());
        }

        private void bgwLoadHttpUrls_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is "MIGRATE" or "DEDUPE"; bgwDedupe_DoWork starts this worker with
            // "DEDUPE".
            loadHttpUrls(e.Argument.ToString());
        }

        private void bgwLoadHttpUrls_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds pbmHttpUrl for each default account that takes part: for MIGRATE an account
        /// added on the migrate tab, for DEDUPE a Flickr/Picasa/Smugmug/Facebook account with its
        /// dedupe flag set. Signals stopWaitHandleLoadHttpUrl when done.
        /// </summary>
        private void loadHttpUrls(string migrateOrDedupe)
        {
            try
            {
                // Reset makes waiters block until this run completes. The Set at the end releases
                // the WaitOne in bgwDedupe_DoWork.
                staticGlobalConst.stopWaitHandleLoadHttpUrl.Reset();
                // A failure on one token is logged by the inner catch, and the loop moves on to
                // the next token.
                foreach (TokenCl tc in staticGlobalConst.pbmUserObj.liTokensLoadUrl)
                {
                    try
                    {
                        // A global pause ends the account loop, but the FOLDER rows and the Set
                        // below still run.
                        if (staticGlobalConst.pbmUserObj.pauseUpload)
                            break;
                        if (!tc.defaultAccount)
                            continue;
                        string query;
                        if (migrateOrDedupe == "MIGRATE")
                        {
                            // Under MIGRATE an account takes part only if lPathPhoto has an
                            // ACCOUNT row whose fullPath equals its type. LIKE without wildcards
                            // matches the whole string ignoring ASCII case, so "Flickr" finds
                            // "FLICKR", and the ToUpper comparison repeats that rule. No row
                            // returns null, and the account is skipped.
                            query = "SELECT fullPath from lPathPhoto WHERE fileFolderAccount = 'ACCOUNT' and pbmUserId = @userId and fullPath like @accountType";
                            object folPath = pbmSqliteHelper.scalarQuery(query, new SqliteParameter("@userId", staticGlobalConst.pbmUserObj.pbmLoginId), new SqliteParameter("@accountType", tc.accountType));
                            if (folPath == null || folPath.ToString().ToUpper() != tc.accountType.ToUpper())
                                continue;
                        }
                        else
                        {
                            object dedupeId = null;
                            // Only these four services have a dedupe column. Its name is built
                            // from the type, so FLICKR reads FLICKRdedupe, and SQLite column names
                            // ignore case. Any other type leaves dedupeId null and is skipped.
                            if (new[] { "FLICKR", "PICASA", "SMUGMUG", "FACEBOOK" }.Contains(tc.accountType.ToUpper()))
                            {
                                query = "SELECT individualUserSettingId from pbmIndividualSetting WHERE " + tc.accountType + "dedupe = '1' AND pbmLoginId = @userId";
                                dedupeId = pbmSqliteHelper.scalarQuery(query, new SqliteParameter("@userId", staticGlobalConst.pbmUserObj.pbmLoginId));
                            }
                            if (dedupeId == null)
                                continue;
                        }
                        // This account's old URLs are deleted first, so the table holds only this
                        // run's list. The token is then prepared, validated and has its URLs
                        // loaded, in that order.
                        query = "DELETE FROM pbmHttpUrl where pbmUserEmail = @email AND sourceActUserId = @userId AND accountType = @accountType";
                        pbmSqliteHelper.insertDeleteUpdateQuery(query, new SqliteParameter("@email", staticGlobalConst.pbmUserObj.pbmLoginEmail), new SqliteParameter("@userId", tc.userId), new SqliteParameter("@accountType", tc.accountType));
                        pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(tc);
                        pbmServiceTokenRelated.validateAccount(tc);
                        pbmServiceTokenRelated.loadPhotoHttpUrls(tc, migrateOrDedupe);
                        // Delete then insert leaves exactly one record per email, account id and
                        // type. It is stamped with the local end time in yyyy-MM-dd HH:mm:ss form.
                        query = "DELETE FROM pbmHttpUrlRecord where pbmLoginEmail = @email AND sourceAccountId = @userId AND sourceAct = @accountType";
                        pbmSqliteHelper.insertDeleteUpdateQuery(query, new SqliteParameter("@email", staticGlobalConst.pbmUserObj.pbmLoginEmail), new SqliteParameter("@userId", tc.userId), new SqliteParameter("@accountType", tc.accountType));
                        query = "INSERT INTO pbmHttpUrlRecord(pbmLoginEmail,sourceAccountId,endTime, sourceAct, sourceActName) values (@email, @userId, '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now) + "', @accountType, @userName)";
                        pbmSqliteHelper.insertDeleteUpdateQuery(query, new SqliteParameter("@email", staticGlobalConst.pbmUserObj.pbmLoginEmail), new SqliteParameter("@userId", tc.userId), new SqliteParameter("@accountType", tc.accountType), new SqliteParameter("@userName", tc.userName));
                    }
                    catch (Exception ex)
                    {
                        utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
                    }
                }
                // The files of the local dedupe folders (lDedupe) join the list as FOLDER rows.
                if (migrateOrDedupe == "DEDUPE")
                    addDedupeUrlForFolder();
                // Skipped if the outer try throws before reaching it.
                staticGlobalConst.stopWaitHandleLoadHttpUrl.Set();
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Validates the default accounts the pending files go to and loads their albums before
        /// any upload starts; a pause ends it early.
        /// </summary>
        private bool initializeTokensForUpload(bool photoOrVideo, List<pbmFiles> files)
        {
            // Returns false as soon as a global or a per-media pause is seen, so the caller stops
            // before uploading. An error on one account is logged, the next one is tried, and the
            // method still returns true.
            foreach (TokenCl tCl in staticGlobalConst.pbmUserObj.liTokens)
            {
                try
                {
                    // photoOrVideo true reads pausePhoto, and false reads pauseVideo.
                    if (staticGlobalConst.pbmUserObj.pauseUpload || (photoOrVideo ? staticGlobalConst.pbmUserObj.pausePhoto : staticGlobalConst.pbmUserObj.pauseVideo))
                        return false;
                    // Only default accounts are prepared, and only when validationRequired finds
                    // the pending files need them. Albums are loaded after validation, so uploads
                    // can find their target album.
                    if (tCl.defaultAccount && utilityFn.validationRequired(photoOrVideo, tCl, files))
                    {
                        pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(tCl);
                        pbmServiceTokenRelated.validateAccount(tCl);
                        pbmServiceTokenRelated.loadAlbum(tCl);
                    }
                }
                catch (Exception ex)
                {
                    utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
                }
            }
            return true;
        }

        /// <summary>
        /// Enables or disables every row control of one tab in a single UI-thread call. It locks a
        /// tab's rows during a run and unlocks them on completion.
        /// </summary>
        private void setFolderRowsEnabled(FlowLayoutPanel container, bool enabled)
        {
            this.Invoke((MethodInvoker)delegate
            {
                foreach (Control row in container.Controls)
                    row.Enabled = enabled;
            });
        }

        /// <summary>
        /// Stops the tray upload icon once no other long job is busy.
        /// </summary>
        private void stopUploadIconIfIdle(BackgroundWorker finished)
        {
            try
            {
                // The finished worker counts as idle whatever its IsBusy reports. When the photo
                // run ends while video is still uploading, the video worker is busy and the icon
                // keeps changing.
                if (new[] { bgwUploadPhoto, bgwUploadVideo, bgwMigrate, bgwDedupe }.All(w => w == finished || !w.IsBusy))
                    staticGlobalConst.pbmUserObj.pbmUserTimer.tmrChangeUploadIcon.Stop();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Quota check, account preparation, then upload passes until no further pass is asked
        /// for (20 s apart).
        /// </summary>
        private void bgwUploadPhoto_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Each worker passes its own key (photoLimit, videoLimit, migrateLimit or
                // dedupeLimit), the same strings its quota exception carries.
                closeNetErrorForm("photoLimit");
                staticGlobalConst.pbmUserObj.loadQuotaInfo();
                var q = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj;
                // Paid accounts are never capped, and a photoMax of -1 skips the check. On a free
                // plan with a maximum of 100, a used count of 100 throws and a count of 99
                // continues.
                if (!q.isPaidAccount && q.photoMax != -1 && q.photoUsed >= q.photoMax)
                {
                    utilityFn.sendDataToNurture("", "Free Photo Limit");
                    // Leaves the try for the outer catch, which hands it to
                    // handleGeneralException.
                    throw new pbmQuotaExpiredException("photoLimit");
                }
                // With nothing queued the run ends before the buttons swap. RunWorkerCompleted
                // still restores them and refreshes the status.
                if (utilityFn.getFilesToUploadSpecialForPhotos(true) == 0)
                    return;
                this.Invoke((MethodInvoker)delegate
                {
                    pbUploadPhoto.Visible = false;
                    pbPausePhoto.Visible = true;
                    lblPhotoStatusLine1.Text = "Initializing accounts.. plz wait.. it may take few minutes...";
                });
                setFolderRowsEnabled(flpContainer_photo, false);
                // Starts the tray icon animation. stopUploadIconIfIdle stops it once every long
                // job is done.
                staticGlobalConst.pbmUserObj.pbmUserTimer.tmrChangeUploadIcon.Start();
                // A pause during account preparation returns before any pass.
                if (!initializeTokensForUpload(true, staticGlobalConst.pbmUserObj.liFilesPhoto))
                    return;
                // Each pass fetches the queue again. While uploadAgainRequiredPhoto is true,
                // backupAgain is cleared and the worker sleeps 20000 ms before the next pass; this
                // worker only reads the flag.
                do
                {
                    if (staticGlobalConst.pbmUserObj.pauseUpload || staticGlobalConst.pbmUserObj.pausePhoto)
                        break;
                    actualUploadPartPhoto(staticGlobalConst.pbmUserObj.liTokens);
                    if (staticGlobalConst.uploadAgainRequiredPhoto)
                    {
                        staticGlobalConst.pbmUserObj.backupAgain = false;
                        System.Threading.Thread.Sleep(20000);
                    }
                } while (staticGlobalConst.uploadAgainRequiredPhoto);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
                pbmExceptionHandler.handleGeneralException(ex);
            }
        }

        /// <summary>
        /// One pass over the queued photos, each sent to its destination account; the photo
        /// twin of actualUploadPartVideo.
        /// </summary>
        private void actualUploadPartPhoto(List<TokenCl> tcList)
        {
            // The bars and labels are reset on the UI thread before the queue is read.
            this.Invoke((MethodInvoker)delegate
            {
                lbarPbarPhoto.Text = "";
                lblPhotoStatus.Text = "";
                pnlPbarPhoto.Visible = true;
                pbarPhotoFull.Value = 0;
                pBarPhotoSingle1.Value = 0;
            });
            staticGlobalConst.pbmUserObj.dtPhotoUploadStart = DateTime.Now;
            // The queue is read at the start of every pass and published as
            // pbmUserObj.liFilesPhoto for the status code.
            List<pbmFiles> files = utilityFn.getFilesToUpload(true);
            staticGlobalConst.pbmUserObj.liFilesPhoto = files;
            pbmActivity.insertActivity("photo upload about to start " + files.Count);
            // A start record carrying the file count. The matching end record is written after the
            // loop.
            staticGlobalConst.pbmUserObj.pbmSpecialActPhotoUpload = new pbmSpecialActivity("photo upload", files.Count.ToString());
            staticGlobalConst.pbmUserObj.pbmSpecialActPhotoUpload.insertStartActivity();
            int done = 0, failed = 0;
            foreach (pbmFiles pbmF in files)
            {
                // The quota is checked again before each file, so a limit reached during the pass
                // throws out of the loop and the end record is not written.
                var q = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj;
                if (!q.isPaidAccount && q.photoMax != -1 && q.photoUsed >= q.photoMax)
                {
                    utilityFn.sendDataToNurture("", "Free Photo Limit");
                    throw new pbmQuotaExpiredException("photoLimit");
                }
                if (staticGlobalConst.pbmUserObj.pausePhoto || staticGlobalConst.pbmUserObj.pauseUpload)
                    break;
                // With upload-on-idle on, the pass stops as soon as the idle time falls below
                // constIdleTime, that is, once the user is active again.
                if (staticGlobalConst.pbmUserObj.uploadOnIdle && utilityFn.GetIdleTime() < staticGlobalConst.constIdleTime)
                    break;
                // The current file is published globally, presumably for the progress callbacks.
                staticGlobalConst.pbmFilePhoto = pbmF;
                // Picks the default token for the file's uploadTo from the list that was prepared
                // before the pass.
                TokenCl tc = utilityFn.liDefaultTokenSearch(pbmF.uploadTo, tcList);
                pbmServiceTokenRelated.uploadPhoto(tc, pbmF);
                // A failed file is counted and reported through
                // saveChecksumInfoRemoteForFailedAttempts. Its token is then refreshed before the
                // next file.
                if (!pbmF.uploadStatusPassOrFail)
                {
                    failed++;
                    utilityFn.saveChecksumInfoRemoteForFailedAttempts("failedCount", pbmF);
                    pbmServiceTokenRelated.refreshTokenDuringUpload(tc);
                }
                done++;
                getStatusMessageAfterLoadInfo(pbmF);
                this.Invoke((MethodInvoker)delegate
                {
                    // done counts failed files too, so a full pass ends at 100. Integer division
                    // rounds down: 3 of 4 gives 75, and 1 of 3 gives 33.
                    pbarPhotoFull.Value = done * 100 / files.Count;
                    pBarPhotoSingle1.Value = 0;
                    lbarPbarPhoto.Text = "";
                    lblTimeRemPhoto.Text = "";
                });
            }
            // The second text records whether the pass ended because of a photo pause.
            staticGlobalConst.pbmUserObj.pbmSpecialActPhotoUpload.updateEndActivity("Total :" + files.Count + " > Fail :" + failed, "pass > " + staticGlobalConst.pbmUserObj.pausePhoto);
            pbmActivity.insertActivity("photo upload status : Total " + files.Count + " > Fail " + failed);
        }

        private void bgwUploadPhoto_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    pbUploadPhoto.Visible = true;
                    pbPausePhoto.Visible = false;
                    lblTimeRemPhoto.Text = "";
                    pnlPbarPhoto.Visible = false;
                });
                // pausePhoto is cleared so the next Upload click is not stopped at once.
                // pauseUpload is left unchanged.
                staticGlobalConst.pbmUserObj.pausePhoto = false;
                setFolderRowsEnabled(flpContainer_photo, true);
                getPhotoStatusMessage(true, true);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
            finally
            {
                // In finally, so the icon check runs even when restoring the UI fails.
                stopUploadIconIfIdle(bgwUploadPhoto);
            }
        }

        private void bgwUploadVideo_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                closeNetErrorForm("videoLimit");
                // The failed list is emptied at the start of each video run.
                staticGlobalConst.liVideoUploadListFailed.Clear();
                // The queue is read before the status message, so the message counts the current
                // files.
                staticGlobalConst.pbmUserObj.liFilesVideo = utilityFn.getFilesToUpload(false);
                getVideoStatusMessage(false, false);
                this.Invoke((MethodInvoker)delegate
                {
                    pbUploadVideo.Visible = false;
                    pbPauseVideo.Visible = true;
                });
                setFolderRowsEnabled(flpContainer_video, false);
                staticGlobalConst.pbmUserObj.pbmUserTimer.tmrChangeUploadIcon.Start();
                staticGlobalConst.pbmUserObj.loadQuotaInfo();
                if (!initializeTokensForUpload(false, staticGlobalConst.pbmUserObj.liFilesVideo))
                    return;
                bool uploadQueued = true;
                int negelected = 0, failedGross = 0, failedActual = 0, count = 0, uploaded = 0;
                // The counters start at zero and are passed by reference.
                // initializeTokensForUpload has already checked for a pause.
                actualUploadPartVideo(ref uploadQueued, staticGlobalConst.pbmUserObj.liTokens, ref negelected, ref failedGross, ref failedActual, ref count, ref uploaded);
            }
            catch (Exception ex)
            {
                // Unlike the photo worker, the exception goes only to handleGeneralException and
                // is not logged here.
                pbmExceptionHandler.handleGeneralException(ex);
            }
        }

        private void bgwUploadVideo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    pbUploadVideo.Visible = true;
                    pbPauseVideo.Visible = false;
                    lblTimeRemVideo.Text = "";
                    pnlPbarVideo.Visible = false;
                });
                // pauseVideo is cleared so the next run starts, and then the rows are unlocked and
                // the status refreshed.
                staticGlobalConst.pbmUserObj.pauseVideo = false;
                setFolderRowsEnabled(flpContainer_video, true);
                getVideoStatusMessage(true, true);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
            finally
            {
                stopUploadIconIfIdle(bgwUploadVideo);
            }
        }

        private void bgwMigrate_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                closeNetErrorForm("migrateLimit");
                staticGlobalConst.pbmUserObj.loadQuotaInfo();
                // Throws before any UI change, so a free account at its limit never sees the
                // buttons swap.
                checkMigrateQuota();
                staticGlobalConst.liMigrateUploadListFailed.Clear();
                // A pause set before the run returns here, before the rows lock.
                if (staticGlobalConst.pbmUserObj.pauseMigrate)
                    return;
                this.Invoke((MethodInvoker)delegate
                {
                    pbMigrate.Visible = false;
                    pbPauseMigrate.Visible = true;
                    lblMigrateStatusLine1.Text = "Building urls, it may take several minutes... please wait...";
                });
                // Rows stay locked for the whole run; RunWorkerCompleted unlocks them.
                setFolderRowsEnabled(flpContainer_migrate, false);
                // Runs synchronously on this worker thread, not through bgwLoadHttpUrls, so
                // migration continues only once the URL table is built.
                loadHttpUrls("MIGRATE");
                this.Invoke((MethodInvoker)delegate { lblMigrateStatusLine1.Text = "Urls built... please wait..."; });
                migratePhotoVideo();
            }
            catch (Exception ex)
            {
                pbmExceptionHandler.handleGeneralException(ex);
            }
        }

        /// <summary>
        /// The same rule as the photo check, using the migrate counters: a paid account or a
        /// migrateMax of -1 means no cap.
        /// </summary>
        private static void checkMigrateQuota()
        {
            var q = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj;
            if (!q.isPaidAccount && q.migrateMax != -1 && q.migrateUsed >= q.migrateMax)
            {
                utilityFn.sendDataToNurture("", "Free Migrate Limit");
                throw new pbmQuotaExpiredException("migrateLimit");
            }
        }

        /// <summary>
        /// Copies each queued online photo or video (the URLs loaded into pbmHttpUrl) to its
        /// destination account.
        /// </summary>
        private void migratePhotoVideo()
        {
            this.Invoke((MethodInvoker)delegate
            {
                pnlPbarMigrate.Visible = true;
                pbarMigrateFull.Value = 0;
                pbarMigrateSingle.Value = 0;
            });
            staticGlobalConst.pbmUserObj.dtMigrateUploadStart = DateTime.Now;
            // The queue is built from the URLs that loadHttpUrls has just stored.
            List<pbmFiles> files = utilityFn.getFilesToUploadMigrate();
            staticGlobalConst.pbmUserObj.liFilesMigrate = files;
            staticGlobalConst.pbmUserObj.pbmSpecialActMigrate = new pbmSpecialActivity("migrate", files.Count.ToString());
            staticGlobalConst.pbmUserObj.pbmSpecialActMigrate.insertStartActivity();
            int done = 0, failed = 0;
            foreach (pbmFiles pbmF in files)
            {
                // Checked before every item, so reaching the limit mid-run throws and the end
                // record is not written.
                checkMigrateQuota();
                if (staticGlobalConst.pbmUserObj.pauseMigrate || staticGlobalConst.pbmUserObj.pauseUpload)
                    break;
                staticGlobalConst.pbmFileMigrate = pbmF;
                // Migrated items go through the same uploadPhoto call as local photos. Here the
                // token comes from the one-argument overload of liDefaultTokenSearch.
                pbmServiceTokenRelated.uploadPhoto(utilityFn.liDefaultTokenSearch(pbmF.uploadTo), pbmF);
                if (!pbmF.uploadStatusPassOrFail)
                {
                    failed++;
                    // Failed items are kept in liMigrateUploadListFailed, which is emptied at the
                    // start of each run.
                    staticGlobalConst.liMigrateUploadListFailed.Add(pbmF);
                }
                done++;
                getStatusMessageAfterLoadInfo(pbmF);
                this.Invoke((MethodInvoker)delegate
                {
                    // As with photos, failures count toward progress: 5 of 20 shows 25.
                    pbarMigrateFull.Value = done * 100 / files.Count;
                    pbarMigrateSingle.Value = 0;
                    lbarPbarMigrate.Text = "";
                });
            }
            staticGlobalConst.pbmUserObj.pbmSpecialActMigrate.updateEndActivity("Total :" + files.Count + " > Fail :" + failed, "pass > " + staticGlobalConst.pbmUserObj.pauseMigrate);
        }

        private void bgwMigrate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    pbMigrate.Visible = true;
                    pbPauseMigrate.Visible = false;
                    lblTimeRemMigrate.Text = "";
                    pnlPbarMigrate.Visible = false;
                });
                // Reset so the next run does not stop at once.
                staticGlobalConst.pbmUserObj.pauseMigrate = false;
                // The status is refreshed before the rows unlock.
                getMigrateStatusMessage(true);
                setFolderRowsEnabled(flpContainer_migrate, true);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
            finally
            {
                stopUploadIconIfIdle(bgwMigrate);
            }
        }

        private void bgwDedupe_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // While uploads are paused the worker does nothing.
                if (staticGlobalConst.pbmUserObj.pauseUpload)
                    return;
                // Runs only when uploads are not paused.
                closeNetErrorForm("dedupeLimit");
                staticGlobalConst.pbmUserObj.loadQuotaInfo();
                this.Invoke((MethodInvoker)delegate
                {
                    pbDedupe.Visible = false;
                    pbPauseDedupe.Visible = true;
                    pnlPbarDedupe.Visible = true;
                });
                staticGlobalConst.pbmUserObj.pbmUserTimer.tmrChangeUploadIcon.Start();
                // The signal an earlier load left (a migration's) is cleared first: the wait is for
                // this load, or the one already running, so dedupe works on a finished URL table.
                staticGlobalConst.stopWaitHandleLoadHttpUrl.Reset();
                // If bgwLoadHttpUrls is already running, no second run starts, and the wait ends
                // when that run calls Set.
                if (!bgwLoadHttpUrls.IsBusy)
                    bgwLoadHttpUrls.RunWorkerAsync("DEDUPE");
                // Blocks this worker thread, not the UI thread, until loadHttpUrls signals.
                staticGlobalConst.stopWaitHandleLoadHttpUrl.WaitOne();
                // Checked again after the wait, which may take minutes.
                if (staticGlobalConst.pbmUserObj == null || staticGlobalConst.pbmUserObj.pauseUpload || staticGlobalConst.pbmUserObj.pauseDedupe)
                    return;
                getDedupeStatusMessage(true);

                // Reads only this user's rows that have not been processed for dedupe yet.
                string strSql = "select * from pbmHttpUrl WHERE dedupeProcessed = '0' AND pbmUserEmail = @email";
                DataSet dsUploaded = pbmSqliteHelper.readerQuery(strSql, new SqliteParameter("@email", staticGlobalConst.pbmUserObj.pbmLoginEmail));
                // Keeps the local folders' rows and the rows of the default account of a service whose
                // dedupe flag is set; walked backwards because RemoveAt shifts later rows.
                for (int irow = dsUploaded.Tables[0].Rows.Count - 1; irow >= 0; irow--)
                {
                    if (staticGlobalConst.pbmUserObj.pauseUpload || staticGlobalConst.pbmUserObj.pauseDedupe)
                        return;
                    DataRow row = dsUploaded.Tables[0].Rows[irow];
                    string accountType = row["accountType"].ToString();
                    // A FOLDER row always stays. A FLICKR row stays only if flickrDedupe is on and
                    // its sourceActUserId equals the default Flickr account's id, so rows from a
                    // second Flickr account are dropped.
                    if (accountType != "FOLDER" && (!dedupeFlag(accountType) || utilityFn.getDefaultUserId(accountType) != row["sourceActUserId"].ToString()))
                        dsUploaded.Tables[0].Rows.RemoveAt(irow);
                }
                // Albums of each flagged service's default dedupe token are loaded before any row
                // is processed. A service without a default token is skipped.
                foreach (string accountType in new[] { "FLICKR", "PICASA", "SMUGMUG", "FACEBOOK" })
                {
                    TokenCl tc2bProcessed = utilityFn.liDefaultTokenSearch(accountType, staticGlobalConst.pbmUserObj.liTokensDedupe);
                    if (dedupeFlag(accountType) && tc2bProcessed != null)
                    {
                        pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(tc2bProcessed);
                        pbmServiceTokenRelated.loadAlbum(tc2bProcessed);
                    }
                }

                // Counted after filtering, so progress measures only the rows kept.
                int totCount = dsUploaded.Tables[0].Rows.Count;
                int currCount = 0;
                staticGlobalConst.pbmUserObj.pbmSpecialActDedupe = new pbmSpecialActivity("dedupe", totCount.ToString());
                staticGlobalConst.pbmUserObj.pbmSpecialActDedupe.insertStartActivity();
                foreach (DataRow drrr in dsUploaded.Tables[0].Rows)
                {
                    try
                    {
                        if (staticGlobalConst.pbmUserObj.pauseUpload || staticGlobalConst.pbmUserObj.pauseDedupe)
                            break;
                        var q = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj;
                        if (!q.isPaidAccount && q.dedupeMax != -1 && q.dedupeUsed >= q.dedupeMax)
                        {
                            utilityFn.sendDataToNurture("", "Free Dedupe Limit");
                            throw new pbmQuotaExpiredException("dedupeLimit");
                        }
                        currCount = currCount + 1;
                        getStatusMessageAfterLoadInfo(null);
                        this.Invoke((MethodInvoker)delegate
                        {
                            // currCount is at least 1 here and totCount is at least 1, because the
                            // loop runs. For example, 2 of 8 shows 25 and "2/8".
                            pbarDedupeFull.Value = currCount * 100 / totCount;
                            lbarPbarDedupe.Text = currCount + "/" + totCount;
                        });

                        string chksm;
                        // A stored checksum is reused. Otherwise the file is downloaded to the
                        // temp folder under its title's file name, with ".jpg" appended when the
                        // combined path has no dot.
                        if (drrr["checksum"].ToString() == "")
                        {
                            string tmpFileSaveName = Path.Combine(staticGlobalConst.pbmUserObj.myComputerSavePathTemp, Path.GetFileName(drrr["photoVideoTitle"].ToString()));
                            if (!tmpFileSaveName.Contains('.'))
                                tmpFileSaveName = tmpFileSaveName + ".jpg";
                            utilityFn.saveToMyComputer(drrr["url"].ToString(), tmpFileSaveName);
                            // Duplicates must match in content, account and album.
                            chksm = utilityFn.calculateChecksum(tmpFileSaveName) + "_" + drrr["sourceActUserId"].ToString() + "_" + drrr["albumName"].ToString();
                            strSql = "UPDATE  pbmHttpUrl SET  checksum = @checksum, picSize = @size WHERE pbmHttpUrlId = @id";
                            // The checksum and the downloaded size are saved, so a later run finds
                            // the checksum and skips the download.
                            pbmSqliteHelper.insertDeleteUpdateQuery(strSql, new SqliteParameter("@checksum", chksm), new SqliteParameter("@size", new FileInfo(tmpFileSaveName).Length), new SqliteParameter("@id", drrr["pbmHttpUrlId"]));
                        }
                        else
                        {
                            chksm = drrr["checksum"].ToString();
                        }

                        // More than one undeduped row with this checksum, this row included, means
                        // a duplicate. The same photo twice in one album of one account gives a
                        // count of 2 and goes to deDupe, while a single copy gives 1.
                        strSql = "select count(*) from pbmHttpUrl WHERE deDuped = '0' AND checksum = @checksum";
                        if (Convert.ToInt32(pbmSqliteHelper.scalarQuery(strSql, new SqliteParameter("@checksum", chksm))) > 1)
                        {
                            // The extension is the last dot-separated part of the title,
                            // upper-cased: "a.b.jpg" gives ".JPG". A title without a dot makes
                            // Skip(1) empty, Last throws, and the row catch logs it and moves on.
                            string ext = "." + (drrr["photoVideoTitle"].ToString().Split('.').Skip(1).Last()).ToUpper();
                            // The file record names dedeupeIgnoreThisAlbumName as its album and
                            // the default account id of its type. deDupe receives it along with
                            // the row's photo, folder and URL ids.
                            pbmFiles pbmUploadFd = new pbmFiles(drrr["accountType"].ToString(), drrr["url"].ToString(), utilityFn.isExtensionPhoto(ext), false, staticGlobalConst.dedeupeIgnoreThisAlbumName, utilityFn.getDefaultUserId(drrr["accountType"].ToString()), false, "", drrr["photoId"].ToString(), drrr["folderId"].ToString(), drrr["sourceActUserId"].ToString(), drrr["accountType"].ToString(), drrr["photoVideoTitle"].ToString());
                            pbmServiceTokenRelated.deDupe(drrr["photoId"].ToString(), drrr["accountType"].ToString(), drrr["sourceActUserId"].ToString(), drrr["pbmHttpUrlId"].ToString(), drrr["folderId"].ToString(), pbmUploadFd);
                        }
                        else
                        {
                            // A unique row is only marked processed; it still counts as a
                            // possible match for later rows.
                            strSql = "UPDATE  pbmHttpUrl SET  dedupeProcessed = '1' WHERE pbmHttpUrlId = @id";
                            pbmSqliteHelper.insertDeleteUpdateQuery(strSql, new SqliteParameter("@id", drrr["pbmHttpUrlId"]));
                        }
                        // Updates the dedupe status after each row.
                        getDedupeStatusMessage(false);
                    }
                    catch (Exception ex)
                    {
                        utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
                        // Only the free-plan limit ends the run; other row failures are skipped.
                        if (ex.Message.Contains("dedupeLimit"))
                            throw;
                    }
                }
                // Processed counts the rows reached, including rows that failed.
                staticGlobalConst.pbmUserObj.pbmSpecialActDedupe.updateEndActivity("Total :" + totCount + " > Processed :" + currCount, "pass > " + staticGlobalConst.pbmUserObj.pauseDedupe);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
                pbmExceptionHandler.handleGeneralException(ex);
            }
        }

        private static bool dedupeFlag(string accountType)
        {
            // Any other type, FOLDER included, gives false. The row filter above handles FOLDER
            // before calling this.
            switch (accountType)
            {
                case "FLICKR": return staticGlobalConst.pbmUserObj.flickrDedupe;
                case "PICASA": return staticGlobalConst.pbmUserObj.picasaDedupe;
                case "SMUGMUG": return staticGlobalConst.pbmUserObj.smugmugDedupe;
                case "FACEBOOK": return staticGlobalConst.pbmUserObj.facebookDedupe;
            }
            return false;
        }

        private void bgwDedupe_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    pnlPbarDedupe.Visible = false;
                    pbarDedupeFull.Value = 0;
                    lbarPbarDedupe.Text = "";
                    pbDedupe.Visible = true;
                    pbPauseDedupe.Visible = false;
                });
                // The status is refreshed before the pause flag is cleared.
                getDedupeStatusMessage(true);
                // Cleared so the next Dedupe click starts without the earlier pause.
                staticGlobalConst.pbmUserObj.pauseDedupe = false;
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
            finally
            {
                stopUploadIconIfIdle(bgwDedupe);
            }
        }

        // Empty in the Mac twin: the folder tree view was never built.
        private void bgwShowFolderTree_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        // Empty in the Mac twin (runUploadTest has no body).
        private void bgwRunTest_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Send Debug Info: the program's log (dravotia.log in the home folder) is mailed to the
        /// reports address through sendMail; the menu item is enabled again afterwards.
        /// </summary>
        private void bgwFeedback_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A signed-out state is named in the subject instead of an email.
                string user = staticGlobalConst.pbmUserObj == null ? "not signed in" : staticGlobalConst.pbmUserObj.pbmLoginEmail;
                // The log is read from the Personal folder, which is the home folder on
                // non-Windows platforms.
                string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "dravotia.log");
                // A missing log sends a fixed placeholder rather than failing.
                string logText = File.Exists(log) ? File.ReadAllText(log) : "(no log)";
                // The log text is HTML-encoded so its angle brackets and ampersands show
                // literally. Newlines then become break tags so the lines stay apart in the
                // message body.
                sendMail("DravoTia", "team@service.example", "Backup Reports", "reports@backup-reports.example", "Debug Info : " + user,
                    System.Web.HttpUtility.HtmlEncode(logText).Replace("\n", "</br>"), true);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
            finally
            {
                // In finally, so the menu item is enabled again after a failure too. Invoke is
                // used because this runs on the worker thread.
                this.Invoke((MethodInvoker)(() => { ctmSendDebugInfo.Enabled = true; }));
            }
        }
    }
}
