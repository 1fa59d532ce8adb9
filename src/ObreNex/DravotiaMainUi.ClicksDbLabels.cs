/*
 * Handles the sign-in screens, the tab icons, the local database schema upgrade and the status and
 * progress displays of the main form. The login, register and reset handlers clear all result
 * panels, check the email address, and then call either a background worker or the web service.
 * The tab handlers only act while staticGlobalConst1.pbmUserObj is set, and logout sets it back to
 * null. The progress callbacks run on transfer threads and use Invoke to update the bars, the rate
 * label and the time-remaining label, then sleep to pace the transfer. Most handlers catch every
 * exception and send it to utilityFn.pushExeptionDataToLogentires, so a failure leaves the form as
 * it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using DravoTia;
using System.Management;
using System.Diagnostics;
using System.Reflection;
using System.Net.NetworkInformation;
using System.Drawing.Drawing2D;
using Google.GData.YouTube;
using System.Web;
using System.Data.Common;
using System.Collections.Concurrent;
using Microsoft.Win32;

using System.Net.Mail;


using ObreNex;
using DravoTia.belsaRen;

using Google.GData.Client;
using Google.GData.Photos;
using Google.GData.Extensions.MediaRss;
using Google.GData.Extensions;

using Facebook;
using System.Net.Mime;
using RestSharp;


using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using System.Web.Hosting;

using System.Net.Cache;
using System.Xml.Serialization;
using System.Xml;

namespace ObreNex
{
    public partial class DravotiaMainUi : System.Windows.Forms.Form
    {

        #region//textBox_behavior



        /// <summary>
        /// Pressing Enter in the register email box runs the same path as the register button. It
        /// passes null for sender and args, and Ui_pbRegister_Click never reads either.
        /// </summary>
        void txtbxRegisterEmail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Ui_pbRegister_Click(null, null);
                // Set after the registration call returns, so the Enter key is not also processed
                // by the text box.
                e.SuppressKeyPress = true;
            }
        }

        #endregion

        #region //ui_click
        /// <summary>
        /// Opens the migrate panel and marks the migrate tab active.
        /// </summary>
        private void Ui_pbMigrateTab_Click(object sender, EventArgs e)
        {
            try
            {
                // With no logged-in user the click does nothing, so the migrate panel cannot be
                // reached before login or after logout.
                if (staticGlobalConst1.pbmUserObj == null)
                    return;
                pnlMigrateOuter.BringToFront();
                makeTabIconActive(pbMigrateTab);
            }
            catch (Exception e1)
            {
                utilityFn.pushExeptionDataToLogentires(e1.Message.ToString() + " > " + e1.ToString() + " > " + e1.StackTrace.ToString(), e1);

            }
        }
        private void Ui_lnklblBack_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hides both reset result panels before showing the login/register panel, so an old
            // reset message is gone when the user comes back.
            pnlResetResult.Visible = false;
            pnlResetResultInvalidEmail.Visible = false;
            pnlLoginRegister.Visible = true;
            pnlLoginRegister.BringToFront();
        }

        private void Ui_lnklblForum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.photosaver.example/blog/forum/");
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        private void Ui_lnklblLogout_Click(object sender, EventArgs e)
        {

            try
            {
                // The quota refresh runs before any prompt, so it happens even when the user then
                // answers No.
                utilityFn.updatePhotoQuotaInfoOnce();
                // This condition is true when any one of the upload, video, migrate or dedupe
                // workers is busy; only then is the user asked to confirm.
                if (!((!bgwUploadPhoto.IsBusy) && (!bgwUploadVideo.IsBusy) && (!bgwMigrate.IsBusy)) || (bgwDedupe.IsBusy))
                {
                    DialogResult savepbm = MessageBox.Show("Either photo upload or video upload or migration or dedupe is running. Do you still want to Logout?", "Logout", MessageBoxButtons.YesNo);
                    if (savepbm == DialogResult.Yes)
                    {
                        // On Yes, the saved credentials are overwritten with empty strings before
                        // the UI is reset. Answering No leaves the session and all fields
                        // untouched.
                        savePassword("", "");
                        // Invoke runs the reset on the UI thread. Setting pbmUserObj to null here
                        // is what makes every tab handler return early afterwards, and the two
                        // tray menu items are disabled until the next login.
                        this.Invoke((MethodInvoker)delegate
                        {
                            txtbxEmail.Text = "";
                            txtbxPwd.Text = "";
                            staticGlobalConst1.pbmUserObj = null;
                            flpLoginHeader.Visible = false;
                            pnlIntrolTop.BringToFront();
                            makeAllTabInactivr();
                            this.niPbm.Icon = Icon.FromHandle(bmpDravoTiaIcon.GetHicon());
                            ctmBackupInfo.Enabled = false;
                            ctmPauseUpload.Enabled = false;
                        });

                    }
                }
                else
                {
                    // Same reset as the confirmed branch, run directly when no worker is busy. The
                    // two blocks are identical, so a change to one must be made to the other.
                    savePassword("", "");
                    this.Invoke((MethodInvoker)delegate
                    {
                        txtbxEmail.Text = "";
                        txtbxPwd.Text = "";
                        staticGlobalConst1.pbmUserObj = null;
                        flpLoginHeader.Visible = false;
                        pnlIntrolTop.BringToFront();
                        makeAllTabInactivr();
                        this.niPbm.Icon = Icon.FromHandle(bmpDravoTiaIcon.GetHicon());
                        ctmBackupInfo.Enabled = false;
                        ctmPauseUpload.Enabled = false;
                    });
                }
                // Recorded after either branch, including when the user declines to log out.
                DravoTia.belsaRen.pbmActivity.insertActivity("Logout clicked");

            }
            catch (Exception e1)
            {
                utilityFn.pushExeptionDataToLogentires(e1.Message.ToString() + " > " + e1.ToString() + " > " + e1.StackTrace.ToString(), e1);

            }

        }

        private void Ui_lnklblLogout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void Ui_lnklblReset_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hides the login/register panel and both reset result panels but brings no panel to
            // the front.
            pnlLoginRegister.Visible = false;
            pnlResetResult.Visible = false;
            pnlResetResultInvalidEmail.Visible = false;
        }

        private void Ui_pbAccount_Click(object sender, EventArgs e)
        {
            try
            {
                // Same gate as the other tabs: a null user object leaves the account panel hidden.
                if (staticGlobalConst1.pbmUserObj == null)
                    return;
                pnlAccount.BringToFront();
                makeTabIconActive(pbAccountTab);
            }
            catch (Exception e1)
            {
                utilityFn.pushExeptionDataToLogentires(e1.Message.ToString() + " > " + e1.ToString() + " > " + e1.StackTrace.ToString(), e1);

            }
        }
      
       private void Ui_pbFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a logged-in user the photo folder panel stays hidden.
                if (staticGlobalConst1.pbmUserObj == null)
                {
                    return;
                }
                flpPhotoOuter.BringToFront();
                makeTabIconActive(pbPhotoTab);
            }
            catch (Exception e1)
            {
                utilityFn.pushExeptionDataToLogentires(e1.Message.ToString() + " > " + e1.ToString() + " > " + e1.StackTrace.ToString(), e1);

            }
        }

        private void Ui_pbHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The activity is recorded before the browser is launched, so it is logged even
                // when Process.Start throws.
                DravoTia.belsaRen.pbmActivity.insertActivity("help icon clicked");
                Process.Start("http://www.photosaver.example/help");
            }

            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        private void Ui_pbLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears every result and success panel so that a message from an earlier login,
                // register or reset attempt does not stay on screen.
                pnlResetResultInvalidEmail.Visible = false;
                pnlLoginResultInvalid.Visible = false;
                pnlRegisterResultInvalidEmail.Visible = false;
                pnlRegisterResultUserExist.Visible = false;
                pnlRegisterResultWrongEntry.Visible = false;
                pnlVURegisterSuccess.Visible = false;
                pnlRegisterResultPwdCnfPwdNotMatch.Visible = false;
                pnlResetResultInvalidEmail.Visible = false;
                pnlResetResult.Visible = false;




                DravoTia.belsaRen.pbmActivity.insertActivity("login clicked");

                pnlLoginResultInvalid.Visible = false;

                // Stores this handler in the static delegate field, which gives other code a
                // reference it can invoke to repeat the login click.
                staticGlobalConst1.myDelegPictureClickObj = new staticGlobalConst1.myDelegPictureClick(Ui_pbLogin_Click);

                // When this is called on the UI thread, Invoke runs the delegate at once, so the
                // network error panel is hidden before validation starts.
                this.Invoke((MethodInvoker)delegate
                {
                    pnlNetworkError.Visible = false;
                });
                // Both the email and the password are trimmed. The worker receives a two-element
                // string array with the email at index 0 and the password at index 1, and it must
                // unpack them in that order.
                if (utilityFn.validateEmailAdd(txtbxEmail.Text.Trim()))
                {
                    if( !bgwLogin.IsBusy)
                    {
                        string[] processBarArgu = new string[] { txtbxEmail.Text.Trim(), txtbxPwd.Text.Trim() };
                        bgwLogin.RunWorkerAsync(processBarArgu);
                    } else {
                        // A second click while the login worker runs only shows this message,
                        // because RunWorkerAsync on a busy worker would throw.
                        MessageBox.Show("please wait");
                        return;
                    }
                }
                else
                {
                    // An invalid address never reaches the worker; the error display is left to
                    // loginEmailValidateErrorLogin.
                    loginEmailValidateErrorLogin();
                }
               
            }
            catch (Exception e1)
            {
                utilityFn.pushExeptionDataToLogentires(e1.Message.ToString() + " > " + e1.ToString() + " > " + e1.StackTrace.ToString(), e1);

            }
        }

        private void Ui_pbRegister_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the same panels as login, then clears the register-specific ones again.
                // Only the panels set below can be visible after this handler runs.
                pnlResetResultInvalidEmail.Visible = false;
                pnlLoginResultInvalid.Visible = false;
                pnlRegisterResultInvalidEmail.Visible = false;
                pnlRegisterResultUserExist.Visible = false;
                pnlRegisterResultWrongEntry.Visible = false;
                pnlVURegisterSuccess.Visible = false;
                pnlRegisterResultPwdCnfPwdNotMatch.Visible = false;
                pnlResetResultInvalidEmail.Visible = false;
                pnlResetResult.Visible = false;



                pnlVURegisterSuccess.Visible = false;
                pnlRegisterResultUserExist.Visible = false;
                pnlRegisterResultWrongEntry.Visible = false;
                pnlRegisterResultUserExist.Visible = false;
                pnlRegisterResultPwdCnfPwdNotMatch.Visible = false;
                pnlRegisterResultInvalidEmail.Visible = false;
                // When validateRegistration returns false, nothing further happens here; any
                // message for the user comes from that method.
                bool valid = validateRegistration();

                if (!valid)
                    return;

                // Builds the lookup as two JSON objects: the filter {"loginEmail": "<trimmed
                // email>"} and the column list {"loginId": ""}. Indented formatting changes only
                // whitespace.
                Dictionary<string, string> dictTable = new Dictionary<string, string>();
                dictTable.Add("loginEmail", txtbxRegisterEmail.Text.Trim().ToString());

                string colDictJson = JsonConvert.SerializeObject(dictTable, Newtonsoft.Json.Formatting.Indented);

                Dictionary<string, string> dictCol = new Dictionary<string, string>();
                dictCol.Add("loginId", "");

                string colArrJson = JsonConvert.SerializeObject(dictCol, Newtonsoft.Json.Formatting.Indented);

                // A select against the user table that checks whether the email is already
                // registered. The reply must be JSON; otherwise JObject.Parse throws and the catch
                // logs it.
                string resultTemp = pbmWebServiceNew.httpResponseFun("select", "0", 
                    "pic_pbmTUser",
                    colDictJson, colArrJson);

                JObject o = JObject.Parse(resultTemp);

                // The status is upper-cased before the compare, so "success" and "Success" both
                // match. If the field is missing, the indexer yields null and ToString throws,
                // which goes to the catch.
                if (o["status"].ToString().ToUpper() == "SUCCESS")
                {
                    // Any row returned for the email counts as an existing account, and
                    // registration is not attempted.
                    if (o["data"].Count() > 0)
                    {
                        pnlRegisterResultUserExist.Visible = true;
                    }
                    else
                    {

                        // Registration sends the trimmed text, as the lookup above and the login use it.
                        resultTemp = pbmWebServiceNew.register(txtbxRegisterEmail.Text.Trim(), txtbxRegisterPwd.Text.Trim(), staticGlobalConst1.pbmSource);

                        o = JObject.Parse(resultTemp);
                        // A non-success register status shows no panel and logs nothing; only
                        // success continues.
                        if (o["status"].ToString().ToUpper() == "SUCCESS")
                        {

                            pnlVURegisterSuccess.Visible = true;
                            // Copies the untrimmed register fields into the login boxes;
                            // Ui_pbLogin_Click trims them before use.
                            txtbxEmail.Text = txtbxRegisterEmail.Text;
                            txtbxPwd.Text = txtbxRegisterPwd.Text;
                            utilityFn.sendDataToNurture(txtbxRegisterEmail.Text, "Registered");
                            // Goes straight into login, so after a successful registration the
                            // success panel shows while the login worker starts.
                            Ui_pbLogin_Click(null, null);
                        }
                    }
                }
                else
                {
                    // Only a failed lookup is logged here, with the email and the external IP.
                    Registerlogger.Error("Registration Failure : " + txtbxRegisterEmail.Text + " : " + DravoTia.belsaRen.pbmActivity.externalIP.ToString());
                }
                
            }
            catch (Exception e1)
            {
                utilityFn.pushExeptionDataToLogentires(e1.Message.ToString() + " > " + e1.ToString() + " > " + e1.StackTrace.ToString(), e1);

            }
        }

        private void Ui_pbReset_Click(object sender, EventArgs e)
        {
            try
            {
                pnlResetResultInvalidEmail.Visible = false;
                pnlLoginResultInvalid.Visible = false;
                pnlRegisterResultInvalidEmail.Visible = false;
                pnlRegisterResultUserExist.Visible = false;
                pnlRegisterResultWrongEntry.Visible = false;
                pnlVURegisterSuccess.Visible = false;
                pnlRegisterResultPwdCnfPwdNotMatch.Visible = false;
                pnlResetResultInvalidEmail.Visible = false;
                pnlResetResult.Visible = false;


               
                pnlResetResult.Visible = false;
                pnlResetResultInvalidEmail.Visible = false;
                // Unlike login, the reset email is checked without trimming, so surrounding spaces
                // can make a valid address fail here.
                if (!utilityFn.validateEmailAdd(txtbxResetPwdEmail.Text))
                {
                    pnlResetResultInvalidEmail.Visible = true;
                    return;
                }
                // RunWorkerAsync throws InvalidOperationException if a reset is still running. The
                // catch logs that, so a repeat click while busy only adds a log entry.
                bgwResetPwd.RunWorkerAsync();
            }
            catch (Exception e1)
            {
                utilityFn.pushExeptionDataToLogentires(e1.Message.ToString() + " > " + e1.ToString() + " > " + e1.StackTrace.ToString(), e1);

            }
        }

        private void Ui_pbSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the duplicate panel and marks the dedupe tab, and only for a logged-in
                // user.
                if (staticGlobalConst1.pbmUserObj == null)
                    return;
                pnlDuplicateOuter.BringToFront();
                makeTabIconActive(pbDedupeTab);
            }
            catch (Exception e1)
            {
                utilityFn.pushExeptionDataToLogentires(e1.Message.ToString() + " > " + e1.ToString() + " > " + e1.StackTrace.ToString(), e1);

            }
        }

        private void Ui_pbVideo_Click(object sender, EventArgs e)
        {
            try
            {
                // The video panel is gated on the logged-in user like the other tabs.
                if (staticGlobalConst1.pbmUserObj == null)
                    return;
                pnlVideoOuter.BringToFront();
                makeTabIconActive(pbVideoTab);
            }
            catch (Exception e1)
            {
                utilityFn.pushExeptionDataToLogentires(e1.Message.ToString() + " > " + e1.ToString() + " > " + e1.StackTrace.ToString(), e1);

            }
        }

        #endregion

        #region //updateDb

        /// <summary>
        /// Brings the local schema up to date by creating tables and adding columns in a fixed
        /// order. All steps share one try block, so an exception in any step skips every later step
        /// and is logged once.
        /// </summary>
        private void updateDbToLatestVersion()
        {
           
            try
            {
                string lMigrateSql = @"CREATE TABLE IF NOT EXISTS 'lMigrate' ('lMigrateId' INTEGER PRIMARY KEY  AUTOINCREMENT  NOT NULL , 'pbmEmail' VARCHAR, 'pbmActUserId' VARCHAR, 'accountType' VARCHAR, 'startTime' DATETIME, 'endTime' DATETIME, 'priority' BOOL DEFAULT 0, 'userId' VARCHAR, 'pbmActUserName' VARCHAR)";
                // Each CREATE statement is built as a string and handed to createTableIfNotExit;
                // the table definition lives only in that string.
                createTableIfNotExit(lMigrateSql);

                string pbmHttpUrlDeduedSql = @"CREATE TABLE IF NOT EXISTS 'pbmHttpUrlDeduped' ('pbmHttpUrlId' INTEGER PRIMARY KEY  NOT NULL ,'pbmUserEmail' VARCHAR,'sourceActUserId' VARCHAR,'url' VARCHAR,'accountType' VARCHAR,'checksum' VARCHAR,'photoId' VARCHAR,'photoVideoTitle' VARCHAR,'albumName' VARCHAR,'photoVideoDate' DATETIME,'folderId' VARCHAR,'deDuped' BOOL DEFAULT (0) ,'picSize' INTEGER,'checksumSimple' VARCHAR,'dedupeProcessed' BOOL DEFAULT (0) , 'comment' VARCHAR)";
                createTableIfNotExit(pbmHttpUrlDeduedSql);


                string pbmHttpUrlRecordSql = @"CREATE TABLE IF NOT EXISTS 'pbmHttpUrlRecord' ('pbmHttpUrlRecordId' INTEGER PRIMARY KEY  NOT NULL ,'pbmLoginEmail' VARCHAR,'sourceAccountId' VARCHAR,'endTime' DATETIME, 'sourceAct' VARCHAR, 'sourceActName' VARCHAR)";
                createTableIfNotExit(pbmHttpUrlRecordSql);

                // Arguments are table, column type with any default, then column name; for
                // example, the lUpload table gains a BOOL column isMigrate whose default is 0.
                addColumnNameIfNotExist("lUpload", "BOOL DEFAULT 0", "isMigrate");
                addColumnNameIfNotExist("lUpload", "BOOL DEFAULT 0", "isDedupe");
                addColumnNameIfNotExist("lUploadFailed", "BOOL DEFAULT 0", "isMigrate");

                addColumnNameIfNotExist("pbmHttpUrl", "VARCHAR", "photoVideoTitle");
                addColumnNameIfNotExist("pbmHttpUrl", "VARCHAR", "albumName");
                addColumnNameIfNotExist("pbmHttpUrl", "DATETIME", "photoVideoDate");
                addColumnNameIfNotExist("pbmHttpUrl", "VARCHAR", "folderId");
                addColumnNameIfNotExist("pbmHttpUrl", "BOOL DEFAULT (0)", "deDuped");
                addColumnNameIfNotExist("pbmHttpUrl", "INTEGER", "picSize");
                addColumnNameIfNotExist("pbmHttpUrl", "VARCHAR", "checksumSimple");
                addColumnNameIfNotExist("pbmHttpUrl", "BOOL DEFAULT (0)", "dedupeProcessed");

                addColumnNameIfNotExist("pbmHttpUrl", "VARCHAR", "comment");

                addColumnNameIfNotExist("pbmIndividualSetting", "BOOL DEFAULT 0", "flickrDedupe");
                addColumnNameIfNotExist("pbmIndividualSetting", "BOOL DEFAULT 0", "picasaDedupe");
                addColumnNameIfNotExist("pbmIndividualSetting", "BOOL DEFAULT 0", "smugmugDedupe");
                addColumnNameIfNotExist("pbmIndividualSetting", "BOOL DEFAULT 0", "facebookDedupe");
                addColumnNameIfNotExist("pbmIndividualSetting", "BOOL DEFAULT 0", "dedupeDeleteUpload");

                addColumnNameIfNotExist("pbmIndividualSetting", "INTEGER DEFAULT 0", "runningPhotoUploadCount");
                addColumnNameIfNotExist("pbmIndividualSetting", "INTEGER DEFAULT 0", "runningVideoUploadCount");
                addColumnNameIfNotExist("pbmIndividualSetting", "INTEGER DEFAULT 0", "runningMigrateUploadCount");
                addColumnNameIfNotExist("pbmIndividualSetting", "INTEGER DEFAULT 0", "runningDedupeUploadCount");
                // These two defaults apply to rows that already exist when the column is added, as
                // well as to later inserts that omit the column.
                addColumnNameIfNotExist("pbmIndividualSetting", "INTEGER DEFAULT (1800000)", "uploadDuration");
                addColumnNameIfNotExist("pbmIndividualSetting", "INTEGER DEFAULT (5000)", "maxUploadCount");


                string lBackupScheduleSql = @"CREATE TABLE 'lBackupSchedule' ('lBackupScheduleId' INTEGER PRIMARY KEY  NOT NULL ,'loginEmail' VARCHAR,'monBackup' BOOL,'tueBackup' BOOL,'wedBackup' BOOL,'thursBackup' BOOL,'friBackup' BOOL,'satBackup' BOOL,'sunBackup' BOOL,'includeExcludeTime' BOOL,'startTime' DATETIME,'endTime' DATETIME,'scheduleEnabled' BOOL DEFAULT (0) ,'ScheduleEnabledTime' BOOL DEFAULT (0) )";
                createTableIfNotExit(lBackupScheduleSql);

                string lDedupeSql = @"CREATE TABLE 'lDedupe' ('lDedupeId' INTEGER PRIMARY KEY  NOT NULL ,'lName' VARCHAR,'lAccountFolder' BOOL,'lpbmUserId' INTEGER)";
                createTableIfNotExit(lDedupeSql);
                string lUploadSessionSql = @"CREATE TABLE 'lUploadSession' ('lUploadSessionId' INTEGER PRIMARY KEY  NOT NULL  DEFAULT (null) ,'lUploadSessionDateTime' DATETIME,'sessionVariable' VARCHAR,'pbmLoginEmail' VARCHAR)";
                createTableIfNotExit(lUploadSessionSql);


                string lVisibilitySql = @"CREATE TABLE 'lVisibility' ('lVisibilityID' INTEGER PRIMARY KEY  NOT NULL ,'lPathPhotoId' INTEGER,'flickrPhotoTagText' VARCHAR DEFAULT (null) ,'flickrPhotoDescText' VARCHAR DEFAULT (null) ,'flickrPhotoIsPublic' BOOL DEFAULT (null) ,'flickrPhotoIsFamily' BOOL DEFAULT (null) ,'flickrPhotoIsFriend' BOOL DEFAULT (null) ,'lVisibilityTs' DATETIME DEFAULT (CURRENT_TIMESTAMP) ,'flickrUploadInFolder' VARCHAR,'flickrAlbumTitle' VARCHAR DEFAULT (200) ,'flickrAlbumDesc' VARCHAR DEFAULT (500) ,'picasaAlbumTitle' VARCHAR DEFAULT (200) ,'picasaAlbumIsPublic' BOOL DEFAULT (0) ,'picasaAlbumIsUnlisted' BOOL DEFAULT (0) ,'picasaAlbumIsPrivate' BOOL DEFAULT (1) ,'picasaUploadInFolder' VARCHAR DEFAULT (200) ,'smugmugAlbumIsPublic' BOOL DEFAULT (0) ,'smugmugAlbumIsProtected' BOOL DEFAULT (1) ,'smugmugAlbumIsSearchable' BOOL DEFAULT (0) ,'smugmugUploadInFolder' VARCHAR DEFAULT (200) ,'skydriveAlbumDesc' VARCHAR DEFAULT (500) ,'skydriveUploadInFolder' VARCHAR DEFAULT (200) ,'facebookAlbumPrivEveryone' BOOL DEFAULT (0) ,'facebookAlbumPrivFoF' BOOL DEFAULT (0) ,'facebookAlbumPrivAllF' BOOL DEFAULT (0) ,'facebookAlbumPrivSelf' BOOL DEFAULT (1) ,'facebookPhotoPrivEveryone' BOOL DEFAULT (0) ,'facebookPhotoPrivFoF' BOOL DEFAULT (0) ,'facebookPhotoPrivAllF' BOOL DEFAULT (0) ,'facebookPhotoPrivSelf' BOOL DEFAULT (1) ,'facebookUploadInFolder' VARCHAR DEFAULT (200) ,'gdriveAlbumDesc' VARCHAR DEFAULT (500) ,'gdriveUploadInFolder' VARCHAR DEFAULT (200) ,'pbucketPhotoDesc' VARCHAR DEFAULT (200) ,'pbucketUploadInFolder' VARCHAR DEFAULT (200) ,'flickrAlbumIsPublic' BOOL DEFAULT (0) ,'flickrAlbumIsFamily' BOOL DEFAULT (0) ,'flickrAlbumIsFriend' BOOL DEFAULT (0) )";
                createTableIfNotExit(lVisibilitySql);

                // The UNIQUE constraint on pbmUploadedChecksum makes the database reject a second
                // row with the same checksum.
                string pic_pbmTUploadedChecksumSql = @"CREATE TABLE 'pic_pbmTUploadedChecksum' ('pbmUploadedChecksumId' INTEGER PRIMARY KEY  AUTOINCREMENT  NOT NULL , 'pbmUploadedChecksum' VARCHAR UNIQUE , 'pbmGuid' VARCHAR, 'uploadedChecksumTs' DATETIME NOT NULL  DEFAULT CURRENT_TIMESTAMP)";
                createTableIfNotExit(pic_pbmTUploadedChecksumSql);

                addColumnNameIfNotExist("lPathPhoto", "VARCHAR DEFAULT ''", "sessionVariable");
                // NOT NULL with an empty-string default lets the column be added to tables that
                // already hold rows.
                addColumnNameIfNotExist("lUpload", "VARCHAR NOT NULL DEFAULT ''", "sessionVariable");
                addColumnNameIfNotExist("lUpload", "VARCHAR", "fileTimeStamp");

                addColumnNameIfNotExist("lUploadFailed", "VARCHAR NOT NULL DEFAULT ''", "sessionVariable");
                addColumnNameIfNotExist("lUploadFailed", "VARCHAR", "fileTimeStamp");
                addColumnNameIfNotExist("lUploadFailed", "BOOL DEFAULT 0", "isDedupe");


                addColumnNameIfNotExist("pbmIndividualSetting", "VARCHAR NOT NULL DEFAULT ''", "sessionVariable");

                // The completion flag starts at 0 for existing settings rows.
                addColumnNameIfNotExist("pbmSetting", "BOOL DEFAULT 0", "migrate35to38Complete");
                
                addColumnNameIfNotExist("lUpload", "BOOL DEFAULT 0", "migrated35_39");
                addColumnNameIfNotExist("lUploadFailed", "BOOL DEFAULT 0", "migrated35_39");

                addColumnNameIfNotExist("lPathPhoto", "BOOL DEFAULT 0", "uploadInYoutube");
                addColumnNameIfNotExist("lPathPhoto", "BOOL DEFAULT 0", "uploadInAmazon");

                // The two table-specific alteration steps run after all the column additions above
                // and before pbmHttpUrl gains the altered column.
                alterTablePbmHttpUrlDedupe();

                alterTablepic_pbmTUploadedChecksum();

                addColumnNameIfNotExist("pbmHttpUrl", "VARCHAR", "altered");
                string lUploadInFolderSql = @"CREATE TABLE 'lUploadInFolder' ('lUploadInFolderId' INTEGER PRIMARY KEY  NOT NULL ,'lPathPhotoId' INTEGER DEFAULT (null) ,'uploadInFolder' VARCHAR)";
                createTableIfNotExit(lUploadInFolderSql);
                


            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }

           
        }
        #endregion

        #region //updateLabel

        private void updateLblMigrateStatus(string message)
        {
            try
            {

                // Invoke marshals the text onto the UI thread, so a worker may call this. Any
                // exception, including Invoke failing once the form's handle is gone, is swallowed
                // without logging.
                this.Invoke((MethodInvoker)delegate
                {
                    lblMigrateStatus.Text = message;
                });
            }
            catch (Exception)
            {
                
                
      
            }
        }

        private void updateLblPhotoStatus(string message)
        {
            try
            {

                // Same marshalling as the migrate label, except that failures here are logged.
                this.Invoke((MethodInvoker)delegate
                {
                    lblPhotoStatus.Text = message;
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        private void updateLblVideoStatus(string message)
        {
            try
            {

                // Failures are swallowed silently, as for the migrate label.
                this.Invoke((MethodInvoker)delegate
                {
                   

                    lblVideoStatus.Text = message;
                  
                });
            }
            catch (Exception)
            {
                
                
            }
        }

        private void updateLoadonStartupRegistry(bool addToStartup)
        {
            try
            {
                // Opens the current user's Run key for writing, which needs no machine-wide
                // rights.
                RegistryKey StartupRegistryKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

                // The Run value is the quoted executable path followed by "silent", e.g.
                // "C:\App\DravoTia.exe" "silent". DeleteValue with false does not throw when the
                // value is absent. If OpenSubKey returns null, the call on it throws and the catch
                // logs it.
                if (addToStartup)
                    StartupRegistryKey.SetValue("DravoTia", "\"" + Application.ExecutablePath.ToString() + "\" \"silent\"");
                else
                    StartupRegistryKey.DeleteValue("DravoTia", false);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        private void updatePhotoStatusMessageIndividual()
        {
            try
            {
                // The whole loop runs on the UI thread, because it touches child controls.
                this.Invoke((MethodInvoker)delegate
                {
                    foreach (Control c in flpContainer_photo.Controls)
                    {
                        // Matches the exact runtime class name, so a control of any other class in
                        // the container is skipped, even one derived from folderAddUc.
                        if (c.GetType().Name != "folderAddUc")
                            continue;
                        folderAddUc fAddUc = (folderAddUc)c;

                        // Each folder control recomputes its own running photo and video counts.
                        fAddUc.findPhotoVideoRunningCount();
                    }
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        #endregion

        private void updatePValue(long fileLength, long start, DateTime dtStart, bool uploadDownload)
        {
            try
            {
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
    
        }

        /// <summary>
        /// A transfer callback taking total length, bytes done so far and the start time. The
        /// uploadDownload flag is not read here.
        /// </summary>
        private void updatePValueMigrate(long fileLength, long start, DateTime dtStart, bool uploadDownload)
        {
            try
            {
                // DateTime.MinValue marks a finished transfer that is still being processed, so
                // the bar is pinned at 100 without a rate or time estimate.
                if (dtStart == DateTime.MinValue)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        Console.WriteLine(DateTime.Now.ToString() + " inside updatePValueMigrate dtStart NULL PROCESSING");
                        lbarPbarMigrate.Text = "100 % (processing)";
                        pbarMigrateSingle.Value = 100;
                        if (staticGlobalConst1.pbmFileMigrate != null)
                            staticGlobalConst1.pbmFileMigrate.bytesUploadedOrDownloaded = 100;
                    });

            
                }
                else
                {
                    // Stored as "done/total"; for example, 400000 of 1000000 bytes gives
                    // "400000/1000000".
                    staticGlobalConst1.migrateUploadedByte = start.ToString() + "/" + fileLength.ToString();
                    Console.WriteLine(DateTime.Now.ToString() + " inside updatePValueMigrate " + start + "/" + fileLength);
                    this.Invoke((MethodInvoker)delegate
                    {
                        int calPercentag = utilityFn.calculatePercentage(start, fileLength);

                        // A percentage outside 0..100 skips the bar, the rate label and the time
                        // estimate for this call, and the earlier values stay on screen.
                        if (calPercentag >= 0 && calPercentag <= 100)
                        {
                            pbarMigrateSingle.Value = calPercentag;
                            Console.WriteLine("<<<<<<<<<<<<<<<<<<<<< " + calPercentag + "% >>>>>>>>>>>>>>>>>>>>");

                            if (staticGlobalConst1.pbmFileMigrate != null)
                                staticGlobalConst1.pbmFileMigrate.bytesUploadedOrDownloaded = calPercentag;

                            lbarPbarMigrate.Text = calPercentag + "% (" + utilityFn.calculateKbps(dtStart, start, false) + ")";

                            // Adds what is left of the current file to the rest of the queue. For
                            // example, a queue of 3000000 bytes with 600000 left in this file
                            // gives 3600000.
                            double totalBytesRemaining = getTotalBytesRemaining(staticGlobalConst1.pbmUserObj.liFilesMigrate, false);
                            totalBytesRemaining = totalBytesRemaining + fileLength - start;

                            // A speed of 0 would make the quotient infinite, which
                            // TimeSpan.FromSeconds rejects, so the label is only updated above 1
                            // byte per second. With 3600000 bytes left at 120000 bytes per second,
                            // the estimate is 30 seconds.
                            if (staticGlobalConst1.migrateUploadSpeedInBps > 1)
                            {
                                double secsRemaining = (double)(totalBytesRemaining / staticGlobalConst1.migrateUploadSpeedInBps);
                                lblTimeRemMigrate.Text = getSecsRemainingText(TimeSpan.FromSeconds(secsRemaining));
                            }

                        }
                    });


                    // Sleeps on the calling thread after the UI update, so this must only run from
                    // a worker thread; called on the UI thread it would freeze the form.
                    Thread.Sleep(Convert.ToInt32(utilityFn.calculateSleepDuration(dtStart, start)));
                }

            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);

            }
        }


        /// <summary>
        /// Photo counterpart of the migrate callback. It also updates the bar's tooltip and passes
        /// true to the rate and remaining-bytes helpers, which selects the photo side.
        /// </summary>
        private void updatePValueThread1(long fileLength, long start, DateTime dtStart, bool uploadDownload)
        {
            try
            {
                if (dtStart == DateTime.MinValue)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        // Same processing marker as the migrate path, and the tooltip also shows
                        // it.
                        lbarPbarPhoto.Text = "100 % (processing)";
                        pBarPhotoSingle1.Value = 100;
                        toolTip1.SetToolTip(pBarPhotoSingle1, staticGlobalConst1.tooltipPbarPhoto1 + " > " + "100 % (processing)");
                        if (staticGlobalConst1.pbmFilePhoto != null)
                            staticGlobalConst1.pbmFilePhoto.bytesUploadedOrDownloaded = 100;
                    });
                }
                else
                {
                    staticGlobalConst1.photoUploadedByte = start.ToString() + "/" + fileLength.ToString();
                    // Invoke is synchronous, so calPercentag holds its computed value once Invoke
                    // returns.
                    int calPercentag = 0;
                    this.Invoke((MethodInvoker)delegate
                    {
                        calPercentag = utilityFn.calculatePercentage(start, fileLength);

                        if (calPercentag >= 0 && calPercentag <= 100)
                        {
                            pBarPhotoSingle1.Value = calPercentag;
                            // The tooltip reads back the bar's value just set, giving the base
                            // tooltip text plus " (NN%);".
                            toolTip1.SetToolTip(pBarPhotoSingle1, staticGlobalConst1.tooltipPbarPhoto1 + " (" + pBarPhotoSingle1.Value + "%);");
                            if (staticGlobalConst1.pbmFilePhoto != null)
                                staticGlobalConst1.pbmFilePhoto.bytesUploadedOrDownloaded = calPercentag;

                            lbarPbarPhoto.Text = calPercentag + "% (" + utilityFn.calculateKbps(dtStart, start, true) + ")";

                            // Uses the photo queue; the rest of the estimate matches the migrate
                            // callback.
                            double totalBytesRemaining = getTotalBytesRemaining(staticGlobalConst1.pbmUserObj.liFilesPhoto, true);

                            totalBytesRemaining = totalBytesRemaining + fileLength - start;

                            if (staticGlobalConst1.photoUploadSpeedInBps > 1)
                            {
                                double secsRemaining = (double)(totalBytesRemaining / staticGlobalConst1.photoUploadSpeedInBps);

                                lblTimeRemPhoto.Text = getSecsRemainingText(TimeSpan.FromSeconds(secsRemaining));
                            }

                        }
                    });


                    // Same sleep as the migrate path and it must also stay off the UI thread.
                    Thread.Sleep(Convert.ToInt32(utilityFn.calculateSleepDuration(dtStart, start)));
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);

            }
        }
        
    }
}
