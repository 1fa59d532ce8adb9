// The folder row the form's parts name unqualified is Dravotia.folderAddUc.
global using folderAddUc = Dravotia.folderAddUc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DravoTia;
using DravoTia.belsaRen;
using Mono.Data.Sqlite;
using NLog;

namespace ObreNex
{
    // Tab loaders and the helpers the partial files call; each is ported from the same-named
    // member of the Mac DravoTia.MainWindowController.
    public partial class DravotiaMainUi : Form
    {
        // Win32 message number; the Designer parts use it as the number 11.
        private const int WM_SETREDRAW = 0x000B;
        private Logger Registerlogger;
        private Logger SignInlogger;
        private Logger uploadSuccessLogger;
        private Logger uploadFailLogger;
        public AutoResetEvent stopWaitHandleVideo;

        /// <summary>
        /// The bool reaches the worker's DoWork unchanged as its argument. A call made while a load
        /// is still running is dropped, not queued, so a caller that needs fresh rows must call
        /// again after the current load has completed.
        /// </summary>
        public void loadPhotoTab(bool addRemovePath)
        {
            try
            {
                // RunWorkerAsync throws InvalidOperationException on a worker that is already
                // busy, and the IsBusy check keeps that from happening.
                if (!bgwLoadPhotoTab.IsBusy)
                    bgwLoadPhotoTab.RunWorkerAsync(addRemovePath);
            }
            catch (Exception ex)
            {
                // The message, the full exception text and the stack trace are joined with " > "
                // and logged. The exception is then swallowed, so a load that fails to start
                // leaves the tab as it was.
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// "true,&lt;path&gt;" reloads the rows after a folder was added.
        /// </summary>
        public void loadPhotoTab(string addRemovePath)
        {
            // This overload starts the same worker as the bool overload. DoWork therefore receives
            // either a bool or a string as its argument, depending on which overload was called.
            try
            {
                if (!bgwLoadPhotoTab.IsBusy)
                    bgwLoadPhotoTab.RunWorkerAsync(addRemovePath);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// This is the video counterpart of loadPhotoTab(bool). A request made while
        /// bgwLoadVideoTab is busy is dropped.
        /// </summary>
        public void loadVideoTab(bool addRemovePath)
        {
            try
            {
                if (!bgwLoadVideoTab.IsBusy)
                    bgwLoadVideoTab.RunWorkerAsync(addRemovePath);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// This passes a string argument, such as "true,&lt;path&gt;", to the video load worker,
        /// the same way the photo string overload does.
        /// </summary>
        public void loadVideoTab(string addRemovePath)
        {
            try
            {
                if (!bgwLoadVideoTab.IsBusy)
                    bgwLoadVideoTab.RunWorkerAsync(addRemovePath);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// The migrate tab follows the same pattern: one worker, and a request made while it is
        /// busy is dropped.
        /// </summary>
        public void loadMigrateTab(bool addRemovePath)
        {
            try
            {
                if (!bgwLoadMigrateTab.IsBusy)
                    bgwLoadMigrateTab.RunWorkerAsync(addRemovePath);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// True rebuilds the dedupe rows; false only refreshes their state.
        /// </summary>
        public void loadDedupeTab(bool addRemoveRows)
        {
            try
            {
                // A rebuild asked for while a refresh is still running is dropped, so the rows can
                // stay as they are until loadDedupeTab is called again.
                if (!bgwLoadDedupeTab.IsBusy)
                    bgwLoadDedupeTab.RunWorkerAsync(addRemoveRows);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Each account type is validated and its row filled by its own load worker, which all run
        /// bgwLoadFlickr_DoWork with the type as argument.
        /// </summary>
        private void loadAccountTab()
        {
            try
            {
                // The two arrays are paired by index, and both hold ten entries, so workers[i] is
                // started with types[i]. A new service must be added to both arrays at the same
                // position.
                BackgroundWorker[] workers = { bgwLoadFlickr, bgwLoadPicasa, bgwLoadSmugmug, bgwLoadSkydrive, bgwLoadDropbox, bgwLoadBox, bgwLoadGoogleDrive, bgwLoadFacebook, bgwLoadFoursquare, bgwLoadInstagram };
                string[] types = { "FLICKR", "PICASA", "SMUGMUG", "SKYDRIVE", "DROPBOX", "BOX", "GOOGLEDRIVE", "FACEBOOK", "FOURSQUARE", "INSTAGRAM" };
                for (int i = 0; i < workers.Length; i++)
                {
                    // A busy worker is skipped, so that service keeps its old row while the others
                    // still start.
                    if (!workers[i].IsBusy)
                        workers[i].RunWorkerAsync(types[i]);
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// The token and validation work runs on the calling thread. Only the panel update is
        /// marshalled to the UI thread.
        /// </summary>
        private void loadAccountTab(string accountType)
        {
            try
            {
                // Only the default token is initialized and validated. A null result means there
                // is no default account, so validation is skipped but the row is still written.
                TokenCl tokenClObj = utilityFn.liDefaultTokenSearch(accountType);
                if (tokenClObj != null)
                {
                    // Initialization runs before validateAccount, in that order, on the same token
                    // object.
                    pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(tokenClObj);
                    pbmServiceTokenRelated.validateAccount(tokenClObj);
                }
                // One row for each service, as the Mac account tab has: its linked accounts, the
                // default one marked with its state (validateAccount has removed it if expired).
                List<string> accounts = utilityFn.liTokenSearchMulti(accountType).Select(tc => tc.userName + (tc.defaultAccount ? (tc.tokenExpired ? " (default, Token Expired)" : " (default, Connected)") : string.Empty)).ToList();
                this.Invoke((MethodInvoker)delegate
                {
                    // Looking up a control by key gives null when no control has that name. The
                    // first call creates the label, and later calls reuse it and only rewrite its
                    // Text, so repeated loads never add a second row for the same service.
                    Label row = flowLayoutPanel5.Controls["lblAct" + accountType] as Label;
                    if (row == null)
                    {
                        row = new Label { Name = "lblAct" + accountType, AutoSize = true, Margin = new Padding(0, 0, 0, 10) };
                        flowLayoutPanel5.Controls.Add(row);
                    }
                    // When the service has no tokens, the row reads, for example, "FLICKR: Not
                    // Connected".
                    row.Text = accountType + ": " + (accounts.Count == 0 ? "Not Connected" : string.Join(", ", accounts));
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void loadSettingTab()
        {
            try
            {
                // The whole body runs on the UI thread, and the calling thread waits until every
                // control has been set.
                this.Invoke((MethodInvoker)delegate
                {
                    // Detached while Checked is set from the stored settings, so the change is not
                    // written back.
                    chkbxAllowDupulicate.CheckedChanged -= chkbxAllowDupulicate_CheckedChanged;
                    chkbxLoadOnStartup.CheckedChanged -= chkbxLoadOnStartup_CheckedChanged;
                    chkbxRetryFailedUpload.CheckedChanged -= chkbxRetryFailedUpload_CheckedChanged;
                    chkbxUploadWhenIdle.CheckedChanged -= chkbxUploadWhenIdle_CheckedChanged;
                    chkbxUploadLimit.CheckedChanged -= chkbxUploadLimit_CheckedChanged;
                    // Setting Checked raises CheckedChanged only when the value actually changes.
                    // The handlers are removed first so that loading the settings does not save
                    // them again.
                    chkbxAllowDupulicate.Checked = staticGlobalConst.pbmUserObj.allowDuplicate;
                    lblMyComputerPath.Text = staticGlobalConst.pbmUserObj.myComputerSavePath;
                    chkbxLoadOnStartup.Checked = staticGlobalConst.pbmUserObj.loadOnStartup;
                    chkbxRetryFailedUpload.Checked = staticGlobalConst.pbmUserObj.retryFailedUpload;
                    chkbxUploadWhenIdle.Checked = staticGlobalConst.pbmUserObj.uploadOnIdle;
                    chkbxUploadLimit.Checked = staticGlobalConst.pbmUserObj.throttleSpeed;
                    chkbxAllowDupulicate.CheckedChanged += chkbxAllowDupulicate_CheckedChanged;
                    chkbxLoadOnStartup.CheckedChanged += chkbxLoadOnStartup_CheckedChanged;
                    chkbxRetryFailedUpload.CheckedChanged += chkbxRetryFailedUpload_CheckedChanged;
                    chkbxUploadWhenIdle.CheckedChanged += chkbxUploadWhenIdle_CheckedChanged;
                    txtbxUploadSpeed.Text = staticGlobalConst.pbmUserObj.uploadSpeed.ToString();
                    // Both combo boxes are filled by looking up the stored value. If a lookup
                    // throws, the catch logs it and none of the lines after it are applied.
                    cmbxUploadInterval.SelectedItem = uploadIntervals[staticGlobalConst.pbmUserObj.uploadDuration];
                    cmbxMaxCount.SelectedItem = maxUploadCounts[staticGlobalConst.pbmUserObj.maxUploadCount];
                    // The tray's Pause/Resume, as ctmPauseUpload_Click stored it.
                    ctmPauseUpload.Text = staticGlobalConst.pbmUserObj.pauseUpload ? "Resume" : "Pause";
                    // The unit text is restored only when throttling is on; otherwise the combo
                    // box keeps its current text.
                    if (staticGlobalConst.pbmUserObj.throttleSpeed)
                        cmbxKbpsOrMbps.Text = staticGlobalConst.pbmUserObj.uploadSpeedKbMb;
                    // loadDedupeTab only starts a background worker, so it returns at once even
                    // though it is called from inside Invoke.
                    loadDedupeTab(true);
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void loadInviteNearnTab()
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // The affiliate code goes into the inv query parameter and the device type
                    // source into pbmVersion. The browser control then loads the page on the UI
                    // thread.
                    wbInvite.Navigate(new Uri("http://www.backupapp.example/desk-invitation/?inv=" + staticGlobalConst.pbmUserObj.pbmAffiliateCode).ToString() + "&pbmVersion=" + staticGlobalConst.deviceTypeSource);
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Brings the main area (header and content) in front of the sign-in screen, as logout
        /// brings that screen back, and marks the tab's pictures (side bar and header) with a
        /// sunken border; the other tab pictures lose theirs.
        /// </summary>
        private void makeTabIconActive(PictureBox tabIcon)
        {
            // This lifts the header and content area above the sign-in screen, so the tab becomes
            // visible.
            flowLayoutPanel1.BringToFront();
            // Every tab picture is cleared first, so exactly one side-bar and header pair stays
            // sunken.
            makeAllTabInactivr();
            PictureBox[] tabs = { pbPhotoTab, pbVideoTab, pbDedupeTab, pbMigrateTab, pbAccountTab };
            PictureBox[] headerTabs = { pbPhotoTab1, pbVideoTab1, pbDedupeTab1, pbMigrateTab1, pbAccountTab1 };
            tabIcon.BorderStyle = BorderStyle.Fixed3D;
            // The tabs and headerTabs arrays are parallel. tabIcon must be one of the five
            // side-bar pictures: any other picture gives an IndexOf result of -1, and indexing
            // headerTabs with it throws.
            headerTabs[Array.IndexOf(tabs, tabIcon)].BorderStyle = BorderStyle.Fixed3D;
        }

        private void makeAllTabInactivr()
        {
            // All ten tab pictures, in the side bar and the header, get a flat border.
            foreach (PictureBox pb in new PictureBox[] { pbPhotoTab, pbVideoTab, pbDedupeTab, pbMigrateTab, pbAccountTab, pbPhotoTab1, pbVideoTab1, pbDedupeTab1, pbMigrateTab1, pbAccountTab1 })
                pb.BorderStyle = BorderStyle.None;
        }

        // Empty in the Mac twin too: the flow panels size themselves.
        private void resize_flpVarContent_photo(bool loadingBusyOrLoaded, bool resizeRequired) { }

        /// <summary>
        /// This does nothing, like the photo version.
        /// </summary>
        private void resize_flpVarContent_video(bool loadingBusyOrLoaded, bool resizeRequired) { }

        /// <summary>
        /// The query is run exactly as given, so it must be a complete CREATE statement.
        /// </summary>
        private void createTableIfNotExit(string query)
        {
            try
            {
                // A failed CREATE is only logged, so the later upgrade steps still run.
                pbmSqliteHelper.scalarQuery(query);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// This reads settings row 1 and returns the login id and the unprotected password. It also
        /// fills the sign-in boxes. On any failure, such as a missing row or a password that cannot
        /// be unprotected, it logs the error and returns null, and the boxes are left unchanged.
        /// </summary>
        private string[] retrieveLoginInfo()
        {
            try
            {
                // Rows[0] throws when pbmSetting has no row with id 1. That case ends in the catch
                // and returns null.
                DataSet dsLastUser = pbmSqliteHelper.readerQuery("select loginId, loginPwd FROM pbmSetting WHERE pbmSettingId=1");
                string[] strLoginInfo = new string[] {
                    dsLastUser.Tables[0].Rows[0]["loginId"].ToString(),
                    utilityFn.unprotectPassword(dsLastUser.Tables[0].Rows[0]["loginPwd"].ToString()) };
                // The boxes are filled before the return, so the caller gets the array only after
                // the UI already shows it.
                this.Invoke((MethodInvoker)delegate
                {
                    txtbxEmail.Text = strLoginInfo[0];
                    txtbxPwd.Text = strLoginInfo[1];
                });
                return strLoginInfo;
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
            return null;
        }

        private void savePassword(string userid, string pwd)
        {
            try
            {
                // The values are bound as parameters. An UPDATE that matches no row changes
                // nothing and raises no error.
                string strSQL = "update pbmSetting set loginId = @loginId, loginPwd = @pwd WHERE pbmSettingId=1";
                // The password is stored only in protected form. retrieveLoginInfo reverses this
                // with unprotectPassword.
                pbmSqliteHelper.insertDeleteUpdateQuery(strSQL, new SqliteParameter("@loginId", userid), new SqliteParameter("@pwd", utilityFn.protectPassword(pwd)));
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Checks in order email, password match, length (6 to 40 after trimming); the first
        /// failure shows its result panel.
        /// </summary>
        private bool validateRegistration()
        {
            // Email is checked first, so an invalid email shows only that panel even if the two
            // passwords also differ.
            if (!utilityFn.validateEmailAdd(txtbxRegisterEmail.Text))
            {
                pnlRegisterResultInvalidEmail.Visible = true;
                return false;
            }
            // The match test compares the untrimmed text, so "abcdef " and "abcdef" count as
            // different.
            if (txtbxRegisterPwd.Text != txtbxRegisterConfPwd.Text)
            {
                pnlRegisterResultPwdCnfPwdNotMatch.Visible = true;
                return false;
            }
            // Only the length check trims the input. For example, "  abc  " trims to 3 characters
            // and fails. Panels are only made visible here and never hidden.
            if (txtbxRegisterPwd.Text.Trim().Length < 6 || txtbxRegisterPwd.Text.Trim().Length > 40)
            {
                pnlRegisterResultWrongEntry.Visible = true;
                return false;
            }
            return true;
        }

        // The upload progress figures are the Mac controller's own (static) computations.
        public long getTotalBytesRemaining(List<pbmFiles> liPbmFile, bool photoOrVideo) { return MainWindowController.getTotalBytesRemaining(liPbmFile, photoOrVideo); }
        /// <summary>
        /// Each of these methods forwards its arguments unchanged to the static method of the same
        /// name.
        /// </summary>
        public string getSecsRemainingText(TimeSpan tsApproxToUploadAllPic) { return MainWindowController.getSecsRemainingText(tsApproxToUploadAllPic); }
        public int getUploadedPics(List<pbmFiles> liPbmFile) { return MainWindowController.getUploadedPics(liPbmFile); }
        public double getUploadedPicsBytes(List<pbmFiles> liPbmFile) { return MainWindowController.getUploadedPicsBytes(liPbmFile); }

        public void getVideoStatusMessage(bool beforeUpload, bool photoOrVideo)
        {
            try
            {
                // The busy picture is shown before the file scan and the database queries, and is
                // hidden again in the final Invoke.
                this.Invoke((MethodInvoker)delegate { pbBusyVideo.Visible = true; });
                if (beforeUpload)
                    staticGlobalConst.pbmUserObj.liFilesVideo = utilityFn.getFilesToUpload(false);

                // The queued set is rebuilt on every call. When beforeUpload is false, the loop
                // adds nothing and the set stays empty.
                staticGlobalConst.videoQueued.Clear();
                List<pbmFiles> liPbmFiles = staticGlobalConst.pbmUserObj.liFilesVideo;
                foreach (pbmFiles i in liPbmFiles)
                {
                    // The Contains check counts each key once, so duplicate entries for the same
                    // login, file, destination and folder add their bytes only once.
                    if (beforeUpload && !staticGlobalConst.videoQueued.Contains(i.us_forUploadCheck_loginId_fileNameUrl_destId_folderName))
                    {
                        staticGlobalConst.videoQueued.Add(i.us_forUploadCheck_loginId_fileNameUrl_destId_folderName);
                        staticGlobalConst.bytesQueuedVideo = staticGlobalConst.bytesQueuedVideo + i.sizeOfFile;
                    }
                }
                // The filters select video rows (photoOrVideo '0') that succeeded ('1') and are
                // neither migrate nor dedupe rows. A count with no matching rows is 0.
                string query = "select count(*) from lUpload where pbmUserId = @userId AND photoOrVideo='0' AND uploadStatusPassOrFail = '1' AND isMigrate = '0' AND isDedupe = '0'";
                string dsTableTotal = pbmSqliteHelper.scalarQuery(query, new SqliteParameter("@userId", staticGlobalConst.pbmUserObj.pbmLoginId.ToString())).ToString();
                query = "select sum(sizeOfFile) from lUpload where pbmUserId = @userId AND photoOrVideo='0' AND uploadStatusPassOrFail = '1' AND isMigrate = '0' AND isDedupe = '0'";
                string dsTableTotalSize = pbmSqliteHelper.scalarQuery(query, new SqliteParameter("@userId", staticGlobalConst.pbmUserObj.pbmLoginId.ToString())).ToString();
                if (dsTableTotalSize == "")
                    dsTableTotalSize = "0";

                this.Invoke((MethodInvoker)delegate
                {
                    // Example: 3 queued videos with uploadAgainRequiredVideo set give "3 plus
                    // videos [...] queued for next upload."
                    if (beforeUpload)
                        lblVideoStatusLine1.Text = staticGlobalConst.videoQueued.Count + (staticGlobalConst.uploadAgainRequiredVideo ? " plus videos [" : " videos [") + utilityFn.formatByteSize1dec(staticGlobalConst.bytesQueuedVideo) + "] queued for next upload.";
                    else
                        lblVideoStatusLine1.Text = getUploadedPics(liPbmFiles) + "/" + liPbmFiles.Count + " videos [" + utilityFn.formatByteSize1dec(getUploadedPicsBytes(liPbmFiles)) + "/" + utilityFn.formatByteSize1dec(staticGlobalConst.bytesQueuedVideo) + "] uploaded.";
                    // This line shows the all-time total from lUpload, while the first line covers
                    // only the current list.
                    lblVideoStatusLine2.Text = dsTableTotal + " videos [" + utilityFn.formatByteSize1dec(Convert.ToDouble(dsTableTotalSize)) + "] uploaded so far.";
                    // The picture is hidden in the same Invoke as the labels. If anything above
                    // throws, the catch only logs and the picture stays visible.
                    pbBusyVideo.Visible = false;
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Refreshes the status line of the job the finished file belongs to, then the monthly
        /// quota lines (used, or used/max for free accounts).
        /// </summary>
        public void getStatusMessageAfterLoadInfo(pbmFiles pbmFile)
        {
            try
            {
                // A null file skips the job refresh, and only the quota lines are rewritten.
                if (pbmFile != null)
                {
                    // photoOrVideo true means photo. The first argument is true when the upload
                    // worker is idle. A file flagged as both migrate and dedupe refreshes both
                    // status lines.
                    if (!pbmFile.isMigrate && !pbmFile.isDedupe && pbmFile.photoOrVideo)
                        getPhotoStatusMessage(!bgwUploadPhoto.IsBusy, true);
                    if (!pbmFile.isMigrate && !pbmFile.isDedupe && !pbmFile.photoOrVideo)
                        getVideoStatusMessage(!bgwUploadVideo.IsBusy, false);
                    if (pbmFile.isMigrate)
                        getMigrateStatusMessage(!bgwMigrate.IsBusy);
                    if (pbmFile.isDedupe)
                        getDedupeStatusMessage(!bgwDedupe.IsBusy);
                }
                // The quota object is read on the calling thread and then used inside the Invoke.
                var q = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj;
                this.Invoke((MethodInvoker)delegate
                {
                    // Example: a free account with 40 used and a maximum of 500 gives "40/500
                    // photos backed up this month." A paid account gives "40 photos backed up this
                    // month."
                    lblPhotoStatus1.Text = q.photoUsed + (q.isPaidAccount ? "" : "/" + q.photoMax) + " photos backed up this month.";
                    lblVideoStatus1.Text = q.videoUsed + (q.isPaidAccount ? "" : "/" + q.videoMax) + " videos backed up this month.";
                    lblMigrateStatus1.Text = q.migrateUsed + (q.isPaidAccount ? "" : "/" + q.migrateMax) + " photos or videos migrated this month.";
                    lblDedupeStatus1.Text = q.dedupeUsed + (q.isPaidAccount ? "" : "/" + q.dedupeMax) + " photos deduped this month.";
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// A limit key shows that job's limit panel; any other text is shown in the network error
        /// banner.
        /// </summary>
        private void openNetErrorForm(string str, bool showButton)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // The four limit keys must match exactly, including case. Any other text goes
                    // to the network error banner.
                    switch (str)
                    {
                        case "photoLimit": pnlPhotLimitReached.Visible = true; break;
                        case "videoLimit": pnlVideoLimitReached.Visible = true; break;
                        case "migrateLimit": pnlMigrateLimitReached.Visible = true; break;
                        case "dedupeLimit": pnlDedupeLimitReached.Visible = true; break;
                        default:
                            lblNetworkMsg.Text = str;
                            pnlNetworkError.Visible = true;
                            break;
                    }
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void closeNetErrorForm(string str)
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // Only the four limit keys are handled. Any other text changes nothing, and
                    // the network error banner stays as it is.
                    switch (str)
                    {
                        case "photoLimit": pnlPhotLimitReached.Visible = false; break;
                        case "videoLimit": pnlVideoLimitReached.Visible = false; break;
                        case "migrateLimit": pnlMigrateLimitReached.Visible = false; break;
                        case "dedupeLimit": pnlDedupeLimitReached.Visible = false; break;
                    }
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// One folder row per lPathPhoto entry. folderAddUc takes its settings as a ';'-separated
        /// record: path; album; Flickr..Facebook flags; user id.
        /// </summary>
        private Dravotia.folderAddUc newFolderRow(pbmPath pPath)
        {
            // The row receives the path, its record from folderRecord, folderRecords and this
            // form. The full pbmPath is then also set on the row.
            Dravotia.folderAddUc row = new Dravotia.folderAddUc(pPath.fullPath, folderRecord(pPath), folderRecords, this);
            row.path = pPath;
            return row;
        }

        private static pbmPath pathFromRow(DataRow row)
        {
            // The column names must match lPathPhoto. Convert.ToInt16 limits the id to 32767.
            // Convert.ToBoolean on a string accepts only "True" or "False", in any case, and
            // throws FormatException on text such as "1".
            return new pbmPath(Convert.ToInt16(row["lPathPhotoId"].ToString()), row["fullPath"].ToString(), row["uploadInFolder"].ToString(), row["FileFolderAccount"].ToString(),
                row["pbmUserId_fullPath"].ToString(), Convert.ToBoolean(row["uploadSubfolders"].ToString()), Convert.ToBoolean(row["autoAddSubfolder"].ToString()),
                Convert.ToBoolean(row["uploadInFlickr"].ToString()), Convert.ToBoolean(row["uploadInPicasa"].ToString()), Convert.ToBoolean(row["uploadInSmugmug"].ToString()),
                Convert.ToBoolean(row["uploadInSkydrive"].ToString()), Convert.ToBoolean(row["uploadInDropbox"].ToString()),
                Convert.ToBoolean(row["uploadInBox"].ToString()), Convert.ToBoolean(row["uploadInFacebook"].ToString()), Convert.ToBoolean(row["uploadInGoogleDrive"].ToString()),
                Convert.ToBoolean(row["uploadInMyComputer"].ToString()), row["defaultFolder"].ToString(),
                Convert.ToBoolean(row["photoOrVideo"].ToString()), Convert.ToBoolean(row["uploadInPhotobucket"].ToString()));
        }

        // The format lists the upload code checks per service (filled once at start).
        private static readonly string[] rawFormats = { ".3FR", ".ARI", ".ARW", ".BAY", ".CRW", ".CR2", ".CAP", ".DCS", ".DCR", ".DNG", ".DRF", ".EIP", ".ERF", ".FFF", ".IIQ", ".K25", ".KDC", ".MDC", ".MEF", ".MOS", ".MRW", ".NEF", ".NRW", ".OBM", ".ORF", ".PEF", ".PTX", ".PXN", ".R3D", ".RAF", ".RAW", ".RWL", ".RWT", ".RWZ", ".SR2", ".SRF", ".SRW", ".X3F" };

        private static void fillFormatLists()
        {
            // AddRange appends, so a second call would add every entry again. The entries are
            // upper case with a leading dot, so a lookup must use the same form or compare without
            // case.
            staticGlobalConst.liFormatsSupportedBySmugmugPhoto.AddRange(new[] { ".JPG", ".PNG", ".GIF", ".JPEG", ".TIFF" });
            staticGlobalConst.liFormatsSupportedBySmugmugPhoto.AddRange(rawFormats);
            staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.AddRange(new[] { ".JPG", ".PNG", ".GIF", ".JPEG", ".BMP" });
            // rawFormats holds 38 entries. The Smugmug list and the shared cloud list therefore
            // end with 43 entries each, and liRawFiles with 38.
            staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.AddRange(rawFormats);
            staticGlobalConst.liRawFiles.AddRange(rawFormats);
        }
    }
}
