/*
 * Runs the main window's login, registration and password-reset actions, and the setup after a
 * login succeeds. The login action reads the fields, checks the email and hands the email and
 * password to the bgwLogin worker. loginSuccess stores a new pbmUser in
 * staticGlobalConst.pbmUserObj, which nearly every other method here reads, so it has to be set
 * before they run. loginSuccess then refreshes the UI, records the device details on the server
 * and reloads the uploaded-key sets from SQLite. Finally it starts the background workers that
 * fill the photo, video, migrate and dedupe tabs. UI changes go through InvokeOnMainThread, and
 * most failures are caught and passed to utilityFn.errorLogging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;

using MonoMac.AppKit;
using MonoMac.Foundation;

using FlickrNet;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq.Expressions;
using MonoMac.WebKit;


namespace DravoTia
{
    public partial class MainWindowController : NSWindowController
    {


        /// <summary>
        /// Runs once pbmUserObj exists. On the main thread it loads quota info, hides every content
        /// panel, builds the Upgrade link, selects the accounts toolbar item and sets the title by
        /// paid status. Back on the calling thread it reads the user's pbmSource and pbmPlatform
        /// from the server's pic_pbmTUser table, then writes the device fields back. Exceptions in
        /// that first block are caught without logging.
        /// </summary>
        private void performRequiredFunctionsAfterLoginSuccess()
        {
            try
            {
                // InvokeOnMainThread waits for the delegate to finish, so all these UI changes are
                // done before the server round trip below begins.
                InvokeOnMainThread(delegate()
                {
                    // The quota is loaded first in this delegate because the paid-account check
                    // further down reads pbmQuotaInfoObj.isPaidAccount.
                    staticGlobalConst.pbmUserObj.loadQuotaInfo();
                    resize_flpVarContent_photo(false, false);
                    resize_flpVarContent_video(false, false);
                    getDedupeStatusMessage(true);
                    getMigrateStatusMessage(true);
                    getStatusMessageAfterLoadInfo(null);
                    // Every content panel and progress bar is hidden here, so none shows until
                    // loginSuccess later reveals the account panel and calls Ui_pbFolder_Click.
                    nspnlPbarPhoto.Hidden = true;
                    nspnlPbarVideo.Hidden = true;
                    nsflpPhotoOuter.Hidden = true;
                    csvpnlLogin.Hidden = true;
                    nsflpSettings.Hidden = true;
                    nspnlInviteEarn.Hidden = true;
                    cswVideopanel.Hidden = true;
                    pnlDedupeView.Hidden = true;
                    flpMigrate.Hidden = true;
                    nspnlPbarMigrate.Hidden = true;
                    nspnlPbarDedupe.Hidden = true;

                    // The link opens the server's login page with the user's affiliate code
                    // appended as the last path segment.
                    string url = "http://www.backupapp.example/loginuser/" + staticGlobalConst.pbmUserObj.pbmAffiliateCode;
                    // The whole word carries the link, blue colour and underline, because
                    // linkRange spans from 0 to the string's full length.
                    var linkString = new NSMutableAttributedString("Upgrade");
                    var linkRange = new NSRange(0, linkString.Length);

                    var linkURL = new NSUrl(url);

                    // The label's own font, line-break mode and alignment are copied into the
                    // attributed string, because setting AttributedStringValue replaces the
                    // label's formatting with whatever the string carries.
                    var fontObj = upgaccountlink.Font;

                    // alignment
                    var paragraphStyle = new NSMutableParagraphStyle();
                    paragraphStyle.LineBreakMode = upgaccountlink.Cell.LineBreakMode;
                    paragraphStyle.Alignment = upgaccountlink.Alignment;

                    // BeginEditing and EndEditing group the five attribute changes into one batch
                    // of edits.
                    linkString.BeginEditing();

                    linkString.AddAttribute(NSAttributedString.LinkAttributeName, linkURL, linkRange);
                    linkString.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, linkRange);
                    // An underline style value of 1 is the single-line underline.
                    linkString.AddAttribute(NSAttributedString.UnderlineStyleAttributeName, new NSNumber(1), linkRange);
                    linkString.AddAttribute(NSAttributedString.FontAttributeName, fontObj, new NSRange(0, linkString.Length));
                    linkString.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, paragraphStyle, new NSRange(0, linkString.Length));

                    linkString.EndEditing();

                    upgaccountlink.AttributedStringValue = linkString;
                    // An NSTextField lets its link be clicked only when it is selectable and
                    // allows editing of text attributes, so both flags are set after the string.
                    upgaccountlink.Selectable = true;
                    upgaccountlink.AllowsEditingTextAttributes = true;

                    // The busy box stays visible until loadAccountTab hides it after validating
                    // the account controls.
                    mybusybox.Hidden = false;

                    pbmtoolbar.SelectedItemIdentifier = "pbmaccounts";

                    staticGlobalConst.stopWaitHandleLoadHttpUrl.Reset();
                    // A paid account gets the premium title and hides accupdatebox; any other
                    // account gets the plain title and shows accupdatebox.
                    if (staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.isPaidAccount) 
                    {

                        Window.Title = "DravoTia Premium";

                        accupdatebox.Hidden = true;
                    }
                    else {

                        Window.Title = "DravoTia";

                        accupdatebox.Hidden = false;
                       
                    }
                    

                    if (!staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.isPaidAccount) 
                    {
                        Window.Title = "DravoTia";
                    }
                   

                });
                //========================= Updating loginInfo:
                var dictVar = new Dictionary<string, string>() {
                        {"loginEmail",staticGlobalConst.pbmUserObj.pbmLoginEmail}
                    };
                // The where-clause is a JSON object that maps loginEmail to the logged-in user's
                // email. It selects only that user's row.
                string wcVarPath = Newtonsoft.Json.JsonConvert.SerializeObject(dictVar, Newtonsoft.Json.Formatting.Indented);
                //========================== Columns
                var lstCols = new Dictionary<string, string>()
                {
                    {"pbmSource",string.Empty},
                    {"pbmPlatform",string.Empty}
                };
                // In a select, the column object lists the wanted columns as keys with empty
                // values, here pbmSource and pbmPlatform.
                string wcColPath = Newtonsoft.Json.JsonConvert.SerializeObject(lstCols, Newtonsoft.Json.Formatting.Indented);
                // httpResponseFun takes the operation, "0", the table name, the where JSON and the
                // column JSON, and returns a JSON text that is parsed next.
                string tmpStr = pbmWebServiceNew.httpResponseFun("select", "0", "pic_pbmTUser", wcVarPath, wcColPath);
                JObject joResponse22 = JObject.Parse(tmpStr);
                // ToUpper makes the status match "SUCCESS" in any letter case. With any other
                // status, no update is sent.
                if (((JValue)joResponse22["status"]).ToString().ToUpper() == "SUCCESS")
                {
                    // Only the first data row is read. If the response has no rows, this index
                    // throws and the catch below ends the block.
                    if (((JValue)joResponse22["data"][0]["pbmPlatform"]).ToString() == string.Empty)
                    {
                        // When the stored pbmPlatform is empty, the update writes pbmSource as
                        // well as the version and platform.
                        dictVar = new Dictionary<string, string>() {
                        {"loginEmail",staticGlobalConst.pbmUserObj.pbmLoginEmail}
                    };
                        string wcVarDvcPath = Newtonsoft.Json.JsonConvert.SerializeObject(dictVar, Newtonsoft.Json.Formatting.Indented);
                        //========================== Columns
                        var lstColsDvc = new Dictionary<string, string>()
                {
                    {"installedPbmVersion",staticGlobalConst.deviceType},
                    {"pbmPlatform",staticGlobalConst.deviceTypeSource},
                    {"pbmSource",staticGlobalConst.deviceTypeSource}
                };
                        string wcColDvcPath = Newtonsoft.Json.JsonConvert.SerializeObject(lstColsDvc, Newtonsoft.Json.Formatting.Indented);
                        tmpStr = pbmWebServiceNew.httpResponseFun("update", "0", "pic_pbmTUser", wcVarDvcPath, wcColDvcPath);
                    }
                    else
                    {
                        // When pbmPlatform already holds a value, pbmSource is left as stored and
                        // only installedPbmVersion and pbmPlatform are overwritten.
                        dictVar = new Dictionary<string, string>() {
                        {"loginEmail",staticGlobalConst.pbmUserObj.pbmLoginEmail}
                    };
                        string wcVarDvcPath = Newtonsoft.Json.JsonConvert.SerializeObject(dictVar, Newtonsoft.Json.Formatting.Indented);
                        //========================== Columns
                        var lstColsDvc = new Dictionary<string, string>()
                {
                     {"installedPbmVersion",staticGlobalConst.deviceType},
                    {"pbmPlatform",staticGlobalConst.deviceTypeSource}
                };
                        string wcColDvcPath = Newtonsoft.Json.JsonConvert.SerializeObject(lstColsDvc, Newtonsoft.Json.Formatting.Indented);
                        tmpStr = pbmWebServiceNew.httpResponseFun("update", "0", "pic_pbmTUser", wcVarDvcPath, wcColDvcPath);

                    }

                }

            }
            catch (System.Exception exc)
            {
            }         
            try
            {
                if (staticGlobalConst.pbmUserObj.showHelpOnStart && !staticGlobalConst.helpPageOpen)
                {
                }

            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }



        /// <summary>
        /// Rebuilds two in-memory sets of uniqueString keys from the local SQLite tables.
        /// hs_lUpload holds the lUpload rows with status '1', and hs_lFailedUpload holds the
        /// lUploadFailed rows with status '0'. A key that appears in several rows ends up in a set
        /// once. If the second query throws, the first set has already been replaced and the second
        /// keeps its old contents.
        /// </summary>
        private void loadHashSet()
        {
            try
            {
                string queryStr = "select uniqueString from lUpload where uploadStatusPassOrFail ='1'";
                var pbmUserDT = pbmSqliteHelper.readerQuery(queryStr).Tables[0];
                // Clear empties the set object that any other holder of the old reference still
                // sees. The field then points to a new set built from the rows.
                staticGlobalConst.hs_lUpload.Clear();
                staticGlobalConst.hs_lUpload = pbmUserDT.AsEnumerable().Select(row => row.Field<string>("uniqueString")).ToHashSet<string>();


                // The failed-upload set uses status '0', the opposite of the '1' used for
                // successful uploads above.
                queryStr = "select uniqueString from lUploadFailed where uploadStatusPassOrFail ='0'";
                pbmUserDT = pbmSqliteHelper.readerQuery(queryStr).Tables[0];
                staticGlobalConst.hs_lFailedUpload.Clear();
                staticGlobalConst.hs_lFailedUpload = pbmUserDT.AsEnumerable().Select(row => row.Field<string>("uniqueString")).ToHashSet<string>();

            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }


        


        /// <summary>
        /// Handles a successful login. The order matters: the user object is built first because
        /// every later step reads staticGlobalConst.pbmUserObj. The counts and dates are stored as
        /// the strings passed in. loadTokens runs before loadAccountTab, which looks up each
        /// account's default token through utilityFn.liDefaultTokenSearch. Only the UI changes are
        /// marshalled with InvokeOnMainThread, so the rest of this method can run off the main
        /// thread.
        /// </summary>
        private void loginSuccess(int loginId, string loginEmail, string affiliateCode, string pwd,string picUploadCount,string vidUploadCount, string lastLogin, string createdDateTime,string installedPbmVersion, string migrateUploadCount, string dedupeCount)
        {
            try
            {
                // The controller passes itself into the new pbmUser.
                staticGlobalConst.pbmUserObj = new pbmUser(loginId, loginEmail, affiliateCode, pwd, this);
                staticGlobalConst.pbmUserObj.totalPhotos = picUploadCount;
                staticGlobalConst.pbmUserObj.totalVideos = vidUploadCount;
                staticGlobalConst.pbmUserObj.totalMigration = migrateUploadCount;
                staticGlobalConst.pbmUserObj.totalDedupes = dedupeCount;
                staticGlobalConst.pbmUserObj.lastLogin = lastLogin;
                staticGlobalConst.pbmUserObj.createdDateTime = createdDateTime;
                staticGlobalConst.pbmUserObj.installedPbmVersion = installedPbmVersion;
                // This sends the UI refresh and the device update to the server before the upload
                // sets are reloaded and the tabs are loaded.
                performRequiredFunctionsAfterLoginSuccess();
                loadHashSet();

                InvokeOnMainThread(delegate () {
                    pbmtoolbar.Visible = true;
                });
                
                loadSettingTab();
                loadInviteNearnTab();
                staticGlobalConst.pbmUserObj.loadTokens();
                InvokeOnMainThread(delegate ()
                {
                    // Ui_pbAccount_Click returns early only when pbmUserObj is null. The object
                    // was set above, so the account panel is shown.
                    Ui_pbAccount_Click(null,null);

                    // The popup button shows the login email as its title.
                    popupBtn.Title = loginEmail;
                    popupBtn.Hidden = false;
                });
                
                loadAccountTab();
                performRequiredFunctionsAfterLoadingActTab();

                // Each tab loader starts its background worker, or does nothing if that worker is
                // still busy from an earlier call.
                loadPhotoTab(true);
                loadVideoTab(true);
                loadMigrateTab(true);
                getDedupeStatusMessage(true);
                InvokeOnMainThread(delegate () {
                    Ui_pbFolder_Click(null,null);
                });
                
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        /// <summary>
        /// Linked to the login button by its selector name. It logs the click as an activity, then
        /// reads the trimmed email and password. If the email passes validation, bgwLogin starts
        /// unless it is already running, in which case a "Please wait" sheet is shown. An invalid
        /// email goes to loginEmailValidateErrorLogin. The password itself is not checked here.
        /// </summary>
        [Action("nsUi_pbLoginAction:")]
        void nsUi_pbLoginAction(NSObject sender)
        {
            try
            {
                belsaRen.pbmActivity.insertActivity("login clicked");

                string email = string.Empty;
                string pwd = string.Empty;

                // InvokeOnMainThread runs the delegate to completion before returning, so email
                // and pwd already hold the field values when the validation below reads them.
                InvokeOnMainThread(delegate {
                   email = nstxtbxEmail.StringValue.Trim();
                   pwd = nstxtbxPwd.StringValue.Trim();
                });

                if (utilityFn.validateEmailAdd(email))
                {
                    if (!bgwLogin.IsBusy)
                    {
                        // The worker gets both values in one array: the email at index 0 and the
                        // password at index 1.
                        string[] strar = new string[] { email, pwd };
                        bgwLogin.RunWorkerAsync(strar);
                    }
                    else
                    {
                        NSAlert.WithMessage("Please wait..","OK",string.Empty,null,string.Empty).RunSheetModal(this.Window);
                    }
                }
                else
                {
                    loginEmailValidateErrorLogin();
                }
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }

        }

        /// <summary>
        /// Checks the registration form in three steps: valid email, matching passwords, then
        /// password length. The first failure shakes the window, shows an alert sheet and returns
        /// false. The email is checked untrimmed and the two password fields are compared
        /// untrimmed. The length is counted after trimming, so trimmed lengths 6 through 40 pass: 5
        /// fails, 6 and 40 pass, and 41 fails.
        /// </summary>
        private bool validateRegistration()
        {
            if (!utilityFn.validateEmailAdd(nstxtbxRegisterEmail.StringValue))
            {
                // The shake animation is registered under the "frameOrigin" key. Setting the
                // origin through the animator to the window's current location then plays it, so
                // the window shakes but ends where it was.
                Window.Animations = NSDictionary.FromObjectAndKey(ShakeAnimation(Window.Frame), new NSString("frameOrigin"));
                ((NSWindow)Window.Animator).SetFrameOrigin(Window.Frame.Location);

                NSAlert.WithMessage("Invalid Email Address.", "OK", string.Empty, null, string.Empty).RunSheetModal(this.Window);
                return false;
            }
            // The fields are compared exactly, so "abc123" and "abc123 " count as different.
            if (nstxtbxRegisterPwd.StringValue != nstxtbxRegisterConfPwd.StringValue)
            {
                Window.Animations = NSDictionary.FromObjectAndKey(ShakeAnimation(Window.Frame), new NSString("frameOrigin"));
                ((NSWindow)Window.Animator).SetFrameOrigin(Window.Frame.Location);

                NSAlert.WithMessage("Password and Confirm password should match.", "OK", string.Empty, null, string.Empty).RunSheetModal(this.Window);
                return false;
            }
            if (nstxtbxRegisterPwd.StringValue.Trim().Length < 6 || nstxtbxRegisterPwd.StringValue.Trim().Length > 40)
            {
                Window.Animations = NSDictionary.FromObjectAndKey(ShakeAnimation(Window.Frame), new NSString("frameOrigin"));
                ((NSWindow)Window.Animator).SetFrameOrigin(Window.Frame.Location);

                NSAlert.WithMessage("Password should be greater than 6 and less than 40 characters.", "OK", string.Empty, null, string.Empty).RunSheetModal(this.Window);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the reset email and, if it is valid, starts bgwResetPwd with no argument. If that
        /// worker is still busy, RunWorkerAsync throws InvalidOperationException, which the catch
        /// logs.
        /// </summary>
        [Action("nsUi_pbReset:")]
        void nsUi_pbResetAction(NSObject sender)
        {
            try
            {
                
                if (!utilityFn.validateEmailAdd(nstxtbxResetPwdEmail.StringValue))
                {
                    InvokeOnMainThread(delegate {
                        NSAlert.WithMessage("Invalid Email Address.", "OK", string.Empty, null, string.Empty).RunSheetModal(this.Window);
                    });

                    return;
                }
                bgwResetPwd.RunWorkerAsync();
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        /// <summary>
        /// Runs the registration on the calling thread. It checks the form, then asks the server
        /// for any pic_pbmTUser row with the trimmed email. An existing row shows a "Username
        /// already exists" alert. Otherwise it registers the user and, on success, logs in with the
        /// new credentials. If the existence query fails, the failure is logged with the email and
        /// the external IP.
        /// </summary>
        [Action("nsUi_pbRegister:")]
        void nsUi_pbRegisterAction(NSObject sender)
        {
            try
            {
                
                if (!validateRegistration())
                {
                    return; 
                }
                var dictVar = new Dictionary<string, string>() {
                        {"loginEmail",nstxtbxRegisterEmail.StringValue.Trim().ToString()}
                    };
                string wcVarPath = Newtonsoft.Json.JsonConvert.SerializeObject(dictVar, Newtonsoft.Json.Formatting.Indented);
                //========================== Columns
                var lstCols = new Dictionary<string, string>()
                {
                    {"loginId",string.Empty}
                };
                string wcColPath = Newtonsoft.Json.JsonConvert.SerializeObject(lstCols, Newtonsoft.Json.Formatting.Indented);
                string tmpStr = pbmWebServiceNew.httpResponseFun("select", "0", "pic_pbmTUser", wcVarPath, wcColPath);
                JObject joResponse = JObject.Parse(tmpStr);
                if (((JValue)joResponse["status"]).ToString().ToUpper() == "SUCCESS")
                {
                    // Any returned row means an account with that email already exists.
                    if (joResponse["data"].Count() > 0)
                    {
                        NSAlert.WithMessage("Username already exists. Please choose another username.", "OK", string.Empty, null, string.Empty).RunSheetModal(this.Window);
                    }
                    else
                    {
                        // Sends the trimmed field values, matching the existence check above and
                        // the login action.
                        joResponse = JObject.Parse(pbmWebServiceNew.register(nstxtbxRegisterEmail.StringValue.Trim(), nstxtbxRegisterPwd.StringValue.Trim(), staticGlobalConst.deviceTypeSource));
                        // A non-success registration status shows nothing and does not log in.
                        if (((JValue)joResponse["status"]).ToString().ToUpper() == "SUCCESS")
                        {
                            NSAlert.WithMessage("Thank you && welcome to DravoTia. Logging in please wait...", "OK", string.Empty, null, string.Empty).RunSheetModal(this.Window);
                            // The untrimmed registration values are copied into the login fields.
                            // The login action trims them when it reads them.
                            nstxtbxEmail.StringValue = nstxtbxRegisterEmail.StringValue;
                            nstxtbxPwd.StringValue = nstxtbxRegisterPwd.StringValue;
                            // The login action is called directly with a null sender, so
                            // registration goes through the same validation and worker as a
                            // clicked login.
                            nsUi_pbLoginAction(null);
                        }
                    }

                }
                else
                {
                    Registerlogger.Error("Registration Failure Mac: " + nstxtbxRegisterEmail.StringValue + " : " + belsaRen.pbmActivity.externalIP.ToString());
                }



            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        /// <summary>
        /// Creates the photo-tab worker on first use and attaches DoWork only then, so the handler
        /// is never added twice. If the worker is busy, the request is dropped, not queued. The
        /// bool reaches bgwLoadPhotoTab_DoWork as e.Argument.
        /// </summary>
        public void loadPhotoTab(bool addRemovePath)
        {
            try
            {
                if (bgwLoadPhotoTab == null)
                {
                    bgwLoadPhotoTab = new BackgroundWorker();
                    bgwLoadPhotoTab.DoWork += new DoWorkEventHandler(bgwLoadPhotoTab_DoWork);
                }
                if (!bgwLoadPhotoTab.IsBusy)
                {
                    bgwLoadPhotoTab.RunWorkerAsync(addRemovePath);
                }
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }
        /// <summary>
        /// This overload shares the worker with the bool one and passes a string argument instead.
        /// It does not create the worker, so if the bool overload has not run yet, the call throws
        /// and the catch logs it.
        /// </summary>
        public void loadPhotoTab(string addRemovePath)
        {
            try
            {
                if (!bgwLoadPhotoTab.IsBusy)
                {
                    bgwLoadPhotoTab.RunWorkerAsync(addRemovePath);
                }
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }
        /// <summary>
        /// Uses the existing bgwLoadMigrateTab and skips the call while that worker is busy.
        /// </summary>
        public void loadMigrateTab(bool addRemovePath)
        {
            try
            {
                if (!bgwLoadMigrateTab.IsBusy)
                {
                    bgwLoadMigrateTab.RunWorkerAsync(addRemovePath);
                }
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }



        /// <summary>
        /// The video overloads share bgwLoadVideoTab. Only the type of e.Argument differs: a bool
        /// here and a string below.
        /// </summary>
        public void loadVideoTab(bool addRemovePath)
        {
            try
            {
                if (!bgwLoadVideoTab.IsBusy)
                {
                    bgwLoadVideoTab.RunWorkerAsync(addRemovePath);
                }
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        public void loadVideoTab(string addRemovePath)
        {
            try
            {
                if (!bgwLoadVideoTab.IsBusy)
                {
                    bgwLoadVideoTab.RunWorkerAsync(addRemovePath);
                }
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }


        /// <summary>
        /// On the main thread and under a lock on the controller, this gives every account control
        /// in accusrcnt the default token for its accountType and validates it. It then hides the
        /// busy box shown after login. The type check is an exact match, so subclasses of
        /// NSucAccountController are skipped.
        /// </summary>
        private void loadAccountTab()
        {

            try
            {
                InvokeOnMainThread(delegate ()
                {
                    lock (this)
                    {
                        foreach (NSucAccountController uc in accusrcnt)
                        {
                            if (uc.GetType() == typeof(NSucAccountController))
                            {
                                NSucAccountController ucAccount = uc;
                                TokenCl tokenClObj = utilityFn.liDefaultTokenSearch(ucAccount.accountType);
                                ucAccount.setTokenCl(tokenClObj);
                                ucAccount.validateAct();
                            }
                        }
                    }
                    mybusybox.Hidden = true;
                });

            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }

        }


        /// <summary>
        /// Same as the overload above but limited to controls whose accountType equals the
        /// argument. It runs on the calling thread, takes no lock and leaves the busy box alone.
        /// </summary>
        private void loadAccountTab(string accountType)
        {

            try
            {
                foreach (NSucAccountController uc in accusrcnt)
                {
                    if (uc.GetType() == typeof(NSucAccountController))
                    {
                        NSucAccountController ucAccount = uc;
                        if (ucAccount.accountType == accountType)
                        {
                            TokenCl tokenClObj = utilityFn.liDefaultTokenSearch(ucAccount.accountType);
                            ucAccount.setTokenCl(tokenClObj);
                            ucAccount.validateAct();
                        }
                    }
                }

            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }

        }


        /// <summary>
        /// RunWorkerAsync is called without an argument, so bgwLoadFlickr_DoWork validates every
        /// account control.
        /// </summary>
        private void bgwLoadActTab_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
            
                // This starts bgwLoadFlickr from inside another worker. If bgwLoadFlickr is still
                // busy, RunWorkerAsync throws and the catch logs it.
                bgwLoadFlickr.RunWorkerAsync();
            
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        /// <summary>
        /// Copies the user's stored settings into the settings tab's controls on the main thread,
        /// then starts the dedupe-tab worker. The speed combo box is filled only when throttleSpeed
        /// is true; otherwise it keeps its current text.
        /// </summary>
        private void loadSettingTab()
        {
            try
            {
                InvokeOnMainThread(delegate () {
                nschkbxAllowDupulicate.State = utilityFn.convertBoolToNscellState(staticGlobalConst.pbmUserObj.allowDuplicate);
                
                lblMycomputerSavePath.StringValue = staticGlobalConst.pbmUserObj.myComputerSavePath;
                nschkbxLoadOnStartup.State = utilityFn.convertBoolToNscellState(staticGlobalConst.pbmUserObj.loadOnStartup);
                nschkbxBackupAgain.State = utilityFn.convertBoolToNscellState(staticGlobalConst.pbmUserObj.backupAgain);
                nschkbxRetryFailedUpload.State = utilityFn.convertBoolToNscellState(staticGlobalConst.pbmUserObj.retryFailedUpload);
                 

                if (staticGlobalConst.pbmUserObj.throttleSpeed)
                {
                    
                    nscmbxKbpsOrMbps.StringValue = staticGlobalConst.pbmUserObj.uploadSpeedKbMb;
                   
                }
                // The stored interval and maximum count, by their labels.
                nscmbxUploadInterval.StringValue = diUploadInterval[staticGlobalConst.pbmUserObj.uploadDuration];
                // The label found in diUploadInterval is then looked up in v to set the selected
                // row. IndexOf returns -1 when the label is missing from v.
                nscmbxUploadInterval.SelectedIndex = v.IndexOf(nscmbxUploadInterval.StringValue);
                // Same lookup for the maximum upload count, using diMaxUploadCount and v1. A
                // stored value with no key in the dictionary throws KeyNotFoundException here.
                nscmbxMaxCount.StringValue = diMaxUploadCount[staticGlobalConst.pbmUserObj.maxUploadCount];
                nscmbxMaxCount.SelectedIndex = v1.IndexOf(nscmbxMaxCount.StringValue);
                // This only starts bgwLoadDedupeTab, so the dedupe tab is filled after this
                // delegate returns.
                loadDedupeTab();
                nscmbxUploadInterval.Enabled = false;
                nscmbxUploadInterval.Enabled = true;
                nscmbxMaxCount.Enabled = false;
                nscmbxMaxCount.Enabled = true;
                });

            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        /// <summary>
        /// Starts bgwLoadDedupeTab with no argument, or does nothing while it is busy.
        /// </summary>
        public void loadDedupeTab()
        {
            try
            {
                if (bgwLoadDedupeTab.IsBusy == false)
                {
                    bgwLoadDedupeTab.RunWorkerAsync();
                }
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }


        [Action("drpdnInterval:")]
        void drpdnInterval(NSObject sender)
        {
            try
            {
                // The selected index is written to the console output.
                Console.WriteLine(nscmbxUploadInterval.SelectedIndex);
                // The label picked is stored as its milliseconds, and the automatic upload runs at that interval.
                staticGlobalConst.pbmUserObj.setUploadDuration(diUploadInterval.First(d => d.Value == v[nscmbxUploadInterval.SelectedIndex]).Key);
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }


        /// <summary>
        /// Points the invite web view at the server's invitation page. The affiliate code is the
        /// inv query value and deviceTypeSource is the pbmVersion value. Only the part up to the
        /// affiliate code goes through Uri; the pbmVersion pair is appended to its string form.
        /// </summary>
        private void loadInviteNearnTab()
        {
            try
            {
                InvokeOnMainThread(delegate ()
                {
                    nswbInvite.MainFrameUrl = new Uri("http://www.backupapp.example/desk-invitation/?inv=" + staticGlobalConst.pbmUserObj.pbmAffiliateCode).ToString() + "&pbmVersion=" + staticGlobalConst.deviceTypeSource;

                });
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }


        private void Ui_pbVideo_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        /// <summary>
        /// It shows the account panel only after a user has logged in. It does not hide other
        /// panels; performRequiredFunctionsAfterLoginSuccess hides them after login.
        /// </summary>
        private void Ui_pbAccount_Click(object sender, EventArgs e)
        {
            try
            {
                if (staticGlobalConst.pbmUserObj == null)
                {
                  return;
                }
                nspnlAccount.Hidden = false;


            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        private void Ui_pbSetting_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        private void Ui_InviteNEarn_Click(object sender, EventArgs e)
        {

            try
            {
                // Returns at once when no user is logged in.
                if (staticGlobalConst.pbmUserObj == null)
                {
                    return;
                }

            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        private void pnlPhoto_VisibleChanged(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Shows the same six header links that headerInvisible hides, so calling either one leaves
        /// them all shown or all hidden.
        /// </summary>
        public void headerVisible()
        {
            ((NSView)lnkteam).Hidden = false;
            ((NSView)lnkdravotia).Hidden = false;
            ((NSView)lnkForum).Hidden = false;
            ((NSView)needhelp).Hidden = false;
            ((NSView)tweetus).Hidden = false;
            ((NSView)discuss).Hidden = false;
        }

        /// <summary>
        /// Hides the six header links as a group.
        /// </summary>
        public void headerInvisible()
        {
            ((NSView)lnkteam).Hidden = true;
            ((NSView)lnkdravotia).Hidden = true;
            ((NSView)lnkForum).Hidden = true;
            ((NSView)needhelp).Hidden = true;
            ((NSView)tweetus).Hidden = true;
            ((NSView)discuss).Hidden = true;
        }
        private void Ui_pbHelp_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
            try
            {
                if (!staticGlobalConst.helpPageOpen)
                {
                }


            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }


        private void MouseLeaveNoHand(object sender, EventArgs e)
        {
            try
            {
            }
            catch (System.Exception exc)
            {

            }
        }

        public void MouseHoverHand(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception exc)
            {

            }
        }

        /// <summary>
        /// Validates only the account controls whose type matches the worker's argument string. A
        /// null argument validates every account control.
        /// </summary>
        private void bgwLoadFlickr_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                foreach (NSucAccountController uc in accusrcnt)
                {
                    if (uc.GetType() == typeof(NSucAccountController))
                    {
                        NSucAccountController ucAccount = uc;
                        // The argument is compared through ToString against accountType. A null
                        // argument, as sent from bgwLoadActTab_DoWork, lets every control through.
                        // validateAct runs on this worker's thread.
                        if (e.Argument == null || ucAccount.accountType == e.Argument.ToString())
                        {
                            ucAccount.validateAct();
                        }
                    }
                }

            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }
        /// <summary>
        /// On the main thread, str picks what to show. Each of the four limit keys reveals that
        /// tab's limit panel and hides its choose and backup controls. Any other string opens
        /// errorbox with str as the message text in interneterror.
        /// </summary>
        private void openNetErrorForm(string str, bool showButton)
        {
            try
            {
                InvokeOnMainThread(delegate ()
                {
                    switch (str)
                    {
                        // The photo limit hides five controls, the same five that crossphoto shows
                        // again.
                        case "photoLimit":
                            pnlPhotLimitReached.Hidden = false;
                            choosephoto.Hidden = true;
                            assophoto.Hidden = true;
                            iphotobtn.Hidden = true;
                            backupPhoto.Hidden = true;
                            linephoto.Hidden = true;
                            break;
                        case "videoLimit":
                            pnlVideoLimitReached.Hidden = false;
                            choosevideo.Hidden = true;
                            assovideo.Hidden = true;
                            backupVideo.Hidden = true;
                            linevideo.Hidden = true;
                            iphotoVideo.Hidden = true;
                            break;
                        case "migrateLimit":
                            pnlMigrateLimitReached.Hidden = false;
                            choosemigrate.Hidden = true;
                            assoacbtn.Hidden = true;
                            break;
                        case "dedupeLimit":
                            pnlDedupeLimitReached.Hidden = false;
                            choosededupe.Hidden = true;
                            break;
                        // Any text not matching a limit key is treated as a message to display.
                        default:
                            errorbox.Hidden = false;
                            interneterror.StringValue = str;
                            break;
                    }
                    
                });
            }
            catch (System.Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }



        /// <summary>
        /// Closes the general error box opened by the default case of openNetErrorForm.
        /// </summary>
        [Action("crossHeader:")]
        void crossHeader(NSObject sender)
        {
            errorbox.Hidden = true;
        }
        /// <summary>
        /// Undoes the dedupeLimit case by hiding the panel and showing choosededupe again.
        /// </summary>
        [Action("crossdedupe:")]
        void crossdedupe(NSObject sender)
        {
            pnlDedupeLimitReached.Hidden = true;
            choosededupe.Hidden = false;
        }
        /// <summary>
        /// Undoes the migrateLimit case by restoring choosemigrate and assoacbtn.
        /// </summary>
        [Action("crossmigrate:")]
        void crossmigrate(NSObject sender)
        {
            pnlMigrateLimitReached.Hidden = true;
            choosemigrate.Hidden = false;
            assoacbtn.Hidden = false;
        }
        /// <summary>
        /// Undoes the photoLimit case by restoring the same five controls that case hid.
        /// </summary>
        [Action("crossphoto:")]
        void crossphoto(NSObject sender)
        {
            pnlPhotLimitReached.Hidden = true;
            choosephoto.Hidden = false;
            assophoto.Hidden = false;
            iphotobtn.Hidden = false;
            backupPhoto.Hidden = false;
            linephoto.Hidden = false;
        }


    }
}
