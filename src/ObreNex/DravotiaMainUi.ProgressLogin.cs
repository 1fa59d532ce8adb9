/*
 * Reports file-transfer progress on the form and runs the setup that follows a successful login.
 * The five updatePValue methods are called from a worker thread with the bytes sent so far, the
 * file length and the transfer start time. Each one hands its control updates to the UI thread
 * through Invoke, writes a percentage into a shared file object in staticGlobalConst, estimates
 * the time left from the queued bytes and the current upload speed, and then sleeps to pace the
 * next report. loginSuccess builds the shared user object first and then calls the post-login
 * setup, loadHashSet and the tab loaders in a fixed order, because each later step reads that
 * object. loadHashSet rebuilds the shared sets of succeeded and failed upload keys from the tables
 * read through pbmSqliteHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using System.Web;
using System.Data;
using System.Configuration;
using System.Xml;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DravoTia.belsaRen;
using ObreNex.common_forms;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.Runtime.Serialization.Formatters;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices;
namespace ObreNex
{
   public partial class DravotiaMainUi:Form
    {
        /// <summary>
        /// Updates the second single-photo progress bar. Invoke runs the delegate on the UI thread
        /// and blocks until it finishes, so a call from the UI thread itself would still update the
        /// bar, but the Thread.Sleep at the end would then freeze the form.
        /// </summary>
        private void updatePValueThread2(long fileLength, long start, DateTime dtStart, bool uploadDownload)
        {
            try
            {
                // DateTime.MinValue as the start time marks the finished state: the bar is forced
                // to 100 with a "processing" label, and the method returns at once with no speed,
                // time-left or sleep step.
                if (dtStart == DateTime.MinValue)
                {
                    // Control.Invoke rethrows on this thread any exception raised inside the
                    // delegate, so failures in the control updates reach the catch below and are
                    // logged instead of escaping to the transfer loop.
                    this.Invoke(new MethodInvoker(()
                  =>
                    {
                        // lbarPbarPhoto is shared by all four photo bars, so it shows whichever
                        // bar reported last.
                        lbarPbarPhoto.Text = "100 % (processing)";
                        pBarPhotoSingle2.Value = 100;
                        toolTip1.SetToolTip(pBarPhotoSingle2, staticGlobalConst.tooltipPbarPhoto2 + " > " + "100 % (processing)");
                        if (staticGlobalConst.pbmFilePhoto != null)
                        {
                            // In these methods bytesUploadedOrDownloaded receives a percentage
                            // from 0 to 100, not a byte count; 100 is written here to mark the
                            // file as complete.
                            staticGlobalConst.pbmFilePhoto.bytesUploadedOrDownloaded = 100;
                        }
                    }));
                }
                else
                {
                    // Written on the worker thread before Invoke as "sent/total", for example
                    // "524288/2097152" after 512 KiB of a 2 MiB file.
                    staticGlobalConst.photoUploadedByte = start.ToString() + "/" + fileLength.ToString();
                    // Declared outside the lambda so the delegate can assign it. Because Invoke is
                    // synchronous, the value is set by the time Invoke returns.
                    int pBarValue = 0;
                    this.Invoke(new MethodInvoker(()
                 =>
                    {
                        pBarValue = utilityFn.calculatePercentage(start, fileLength);
                        // A percentage outside 0..100 skips every update in this pass, so the bar,
                        // tooltip, shared percentage, speed label and time estimate all keep their
                        // previous values.
                        if (pBarValue >= 0 && pBarValue <= 100)
                        {
                            pBarPhotoSingle2.Value = pBarValue;
                            // The tooltip is rebuilt from the fixed base text for this bar plus
                            // the value just set, for example base text + " (25%);".
                            toolTip1.SetToolTip(pBarPhotoSingle2, staticGlobalConst.tooltipPbarPhoto2 + " (" + pBarPhotoSingle2.Value + "%);");
                            if (staticGlobalConst.pbmFilePhoto != null)
                            {
                                staticGlobalConst.pbmFilePhoto.bytesUploadedOrDownloaded = pBarValue;
                            }
                            // The true argument is passed for photo transfers; the video method
                            // passes false to the same helper.
                            lbarPbarPhoto.Text = pBarValue + "% (" + utilityFn.calculateKbps(dtStart, start, true) + ")";
                            // getTotalBytesRemaining is given the photo queue and true, and the
                            // unsent part of the current file is added on the next line. For
                            // example, 10,000,000 queued bytes plus a 2,097,152-byte file with
                            // 524,288 sent gives 11,572,864.
                            double bytesRemainining = getTotalBytesRemaining(staticGlobalConst.pbmUserObj.liFilesPhoto, true);
                            bytesRemainining = bytesRemainining + (fileLength - (start));
                            // The speed must be above 1 before dividing. Otherwise the time-left
                            // label keeps its last text instead of showing a huge or infinite
                            // estimate.
                            if (staticGlobalConst.photoUploadSpeedInBps > 1)
                            {
                                // Bytes divided by bytes per second gives seconds. For example,
                                // 11,572,864 bytes at 1,000,000 B/s gives about 11.6 seconds,
                                // which is passed to getSecsRemainingText as a TimeSpan.
                                double dr = bytesRemainining / staticGlobalConst.photoUploadSpeedInBps;
                                lblTimeRemPhoto.Text = getSecsRemainingText(TimeSpan.FromSeconds(dr));
                            }
                        }
                    }));
                    // The sleep runs on the calling thread after Invoke returns, which paces how
                    // often progress is reported.
                    Thread.Sleep(Convert.ToInt32(utilityFn.calculateSleepDuration(dtStart, start)));
                }
            }
            catch (Exception exception)
            {
                // The log entry is the message, the full exception text and the stack trace joined
                // with " > ". The exception is swallowed, so the caller continues its transfer
                // loop after a failed report.
                utilityFn.pushExeptionDataToLogentires(exception.Message.ToString() + " > " + exception.ToString() + " > " + exception.StackTrace.ToString(), exception);
            }
        }

        /// <summary>
        /// Same steps as updatePValueThread2, but for the third single-photo bar and its own
        /// tooltip base text. It still writes the shared photo label, shared file object and photo
        /// time estimate, so the last reporting bar wins there.
        /// </summary>
        private void updatePValueThread3(long fileLength, long start, DateTime dtStart, bool uploadDownload)
        {
            try
            {
                // MinValue start time means the transfer is complete: the bar is set to 100 and
                // the method returns without the pacing sleep.
                if (dtStart == DateTime.MinValue)
                {
                    this.Invoke(new MethodInvoker(()
                  =>
                    {
                        lbarPbarPhoto.Text = "100 % (processing)";
                        pBarPhotoSingle3.Value = 100;
                        toolTip1.SetToolTip(pBarPhotoSingle3, staticGlobalConst.tooltipPbarPhoto3 + " > " + "100 % (processing)");
                        if (staticGlobalConst.pbmFilePhoto != null)
                        {
                            staticGlobalConst.pbmFilePhoto.bytesUploadedOrDownloaded = 100;
                        }
                    }));
                }
                else
                {
                    // Overwrites the same shared "sent/total" string that the other photo bars
                    // write, so it reflects whichever photo thread reported last.
                    staticGlobalConst.photoUploadedByte = start.ToString() + "/" + fileLength.ToString();
                    int pBarValue = 0;
                    this.Invoke(new MethodInvoker(()
                 =>
                    {
                        pBarValue = utilityFn.calculatePercentage(start, fileLength);
                        // Out-of-range percentages leave every control and the shared percentage
                        // unchanged for this report.
                        if (pBarValue >= 0 && pBarValue <= 100)
                        {
                            pBarPhotoSingle3.Value = pBarValue;
                            toolTip1.SetToolTip(pBarPhotoSingle3, staticGlobalConst.tooltipPbarPhoto3 + " (" + pBarPhotoSingle3.Value + "%);");
                            if (staticGlobalConst.pbmFilePhoto != null)
                            {
                                staticGlobalConst.pbmFilePhoto.bytesUploadedOrDownloaded = pBarValue;
                            }
                            lbarPbarPhoto.Text = pBarValue + "% (" + utilityFn.calculateKbps(dtStart, start, true) + ")";
                            // The remaining-time figure covers the whole photo queue plus the rest
                            // of the current file, not this bar's file alone.
                            double bytesRemainining = getTotalBytesRemaining(staticGlobalConst.pbmUserObj.liFilesPhoto, true);
                            bytesRemainining = bytesRemainining + (fileLength - (start));
                            if (staticGlobalConst.photoUploadSpeedInBps > 1)
                            {
                                double dr = bytesRemainining / staticGlobalConst.photoUploadSpeedInBps;
                                lblTimeRemPhoto.Text = getSecsRemainingText(TimeSpan.FromSeconds(dr));
                            }
                        }
                    }));
                    // The sleep runs on the reporting thread, not the UI thread, so it slows the
                    // caller's loop without blocking the form.
                    Thread.Sleep(Convert.ToInt32(utilityFn.calculateSleepDuration(dtStart, start)));
                }
            }
            catch (Exception exception)
            {
                utilityFn.pushExeptionDataToLogentires(exception.Message.ToString() + " > " + exception.ToString() + " > " + exception.StackTrace.ToString(), exception);
            }
        }

        /// <summary>
        /// Same steps as updatePValueThread2, but for the fourth single-photo bar and its own
        /// tooltip base text, with the same shared photo label, file object and time estimate.
        /// </summary>
        private void updatePValueThread4(long fileLength, long start, DateTime dtStart, bool uploadDownload)
        {
            try
            {
                // A start time of DateTime.MinValue selects the completion branch, which has no
                // speed calculation and no sleep.
                if (dtStart == DateTime.MinValue)
                {
                    this.Invoke(new MethodInvoker(()
                  =>
                    {
                        lbarPbarPhoto.Text = "100 % (processing)";
                        pBarPhotoSingle4.Value = 100;
                        toolTip1.SetToolTip(pBarPhotoSingle4, staticGlobalConst.tooltipPbarPhoto4 + " > " + "100 % (processing)");
                        if (staticGlobalConst.pbmFilePhoto != null)
                        {
                            staticGlobalConst.pbmFilePhoto.bytesUploadedOrDownloaded = 100;
                        }
                    }));
                }
                else
                {
                    staticGlobalConst.photoUploadedByte = start.ToString() + "/" + fileLength.ToString();
                    int pBarValue = 0;
                    this.Invoke(new MethodInvoker(()
                 =>
                    {
                        // The percentage is computed inside the UI delegate from the captured
                        // start and fileLength values.
                        pBarValue = utilityFn.calculatePercentage(start, fileLength);
                        if (pBarValue >= 0 && pBarValue <= 100)
                        {
                            pBarPhotoSingle4.Value = pBarValue;
                            toolTip1.SetToolTip(pBarPhotoSingle4, staticGlobalConst.tooltipPbarPhoto4 + " (" + pBarPhotoSingle4.Value + "%);");
                            if (staticGlobalConst.pbmFilePhoto != null)
                            {
                                staticGlobalConst.pbmFilePhoto.bytesUploadedOrDownloaded = pBarValue;
                            }
                            lbarPbarPhoto.Text = pBarValue + "% (" + utilityFn.calculateKbps(dtStart, start, true) + ")";
                            double bytesRemainining = getTotalBytesRemaining(staticGlobalConst.pbmUserObj.liFilesPhoto, true);
                            // Queued photo bytes plus this file's unsent bytes. For example, 0
                            // queued bytes with 1,000,000 of 3,000,000 sent gives 2,000,000.
                            bytesRemainining = bytesRemainining + (fileLength - (start));
                            if (staticGlobalConst.photoUploadSpeedInBps > 1)
                            {
                                double dr = bytesRemainining / staticGlobalConst.photoUploadSpeedInBps;
                                lblTimeRemPhoto.Text = getSecsRemainingText(TimeSpan.FromSeconds(dr));
                            }
                        }
                    }));
                    Thread.Sleep(Convert.ToInt32(utilityFn.calculateSleepDuration(dtStart, start)));
                }
            }
            catch (Exception exception)
            {
                utilityFn.pushExeptionDataToLogentires(exception.Message.ToString() + " > " + exception.ToString() + " > " + exception.StackTrace.ToString(), exception);
            }
        }

        /// <summary>
        /// Same steps as updatePValueThread2, but for the fifth single-photo bar and its own
        /// tooltip base text, with the same shared photo label, file object and time estimate.
        /// </summary>
        private void updatePValueThread5(long fileLength, long start, DateTime dtStart, bool uploadDownload)
        {
            try
            {
                // DateTime.MinValue start time forces 100% and skips the speed and time-left
                // steps.
                if (dtStart == DateTime.MinValue)
                {
                    this.Invoke(new MethodInvoker(()
                  =>
                    {
                        lbarPbarPhoto.Text = "100 % (processing)";
                        pBarPhotoSingle5.Value = 100;
                        toolTip1.SetToolTip(pBarPhotoSingle5, staticGlobalConst.tooltipPbarPhoto5 + " > " + "100 % (processing)");
                        if (staticGlobalConst.pbmFilePhoto != null)
                        {
                            staticGlobalConst.pbmFilePhoto.bytesUploadedOrDownloaded = 100;
                        }
                    }));
                }
                else
                {
                    staticGlobalConst.photoUploadedByte = start.ToString() + "/" + fileLength.ToString();
                    int pBarValue = 0;
                    this.Invoke(new MethodInvoker(()
                 =>
                    {
                        pBarValue = utilityFn.calculatePercentage(start, fileLength);
                        if (pBarValue >= 0 && pBarValue <= 100)
                        {
                            pBarPhotoSingle5.Value = pBarValue;
                            toolTip1.SetToolTip(pBarPhotoSingle5, staticGlobalConst.tooltipPbarPhoto5 + " (" + pBarPhotoSingle5.Value + "%);");
                            if (staticGlobalConst.pbmFilePhoto != null)
                            {
                                staticGlobalConst.pbmFilePhoto.bytesUploadedOrDownloaded = pBarValue;
                            }
                            lbarPbarPhoto.Text = pBarValue + "% (" + utilityFn.calculateKbps(dtStart, start, true) + ")";
                            double bytesRemainining = getTotalBytesRemaining(staticGlobalConst.pbmUserObj.liFilesPhoto, true);
                            // The estimate counts the queued photo bytes plus the rest of this
                            // file. For example, 500,000 queued plus 200,000 unsent gives 700,000.
                            bytesRemainining = bytesRemainining + (fileLength - (start));
                            // No estimate is shown until the measured photo speed exceeds 1 byte
                            // per second.
                            if (staticGlobalConst.photoUploadSpeedInBps > 1)
                            {
                                double dr = bytesRemainining / staticGlobalConst.photoUploadSpeedInBps;
                                lblTimeRemPhoto.Text = getSecsRemainingText(TimeSpan.FromSeconds(dr));
                            }
                        }
                    }));
                    Thread.Sleep(Convert.ToInt32(utilityFn.calculateSleepDuration(dtStart, start)));
                }
            }
            catch (Exception exception)
            {
                utilityFn.pushExeptionDataToLogentires(exception.Message.ToString() + " > " + exception.ToString() + " > " + exception.StackTrace.ToString(), exception);
            }


        }

        /// <summary>
        /// Reports progress for the single video bar. It follows the photo pattern but uses the
        /// video label, video file object, video queue and video speed, and it sets no tooltip.
        /// </summary>
        private void updatePValueVideo(long fileLength, long start, DateTime dtStart, bool uploadDownload)
        {
            try
            {
                // The DateTime.MinValue start time marks completion: the bar shows 100% and
                // "processing", and there is no sleep.
                if (dtStart == DateTime.MinValue)
                {
                    this.Invoke(new MethodInvoker(()
                  =>
                    {
                        lbarPbarVideo.Text = "100 % (processing)";
                        pBarVideoSingle.Value = 100;
                        if (staticGlobalConst.pbmFileVideo != null)
                        {
                            staticGlobalConst.pbmFileVideo.bytesUploadedOrDownloaded = 100;
                        }
                    }));
                }
                else
                {
                    // Stores "sent/total" for the video transfer in its own shared string,
                    // separate from the photo one.
                    staticGlobalConst.videoUploadedByte = start.ToString() + "/" + fileLength.ToString();
                    this.Invoke(new MethodInvoker(()
                 =>
                    {
                        int tmpV = utilityFn.calculatePercentage(start, fileLength);
                        // Values outside 0..100 skip the bar, shared percentage, label and
                        // estimate for this report.
                        if (tmpV >= 0 && tmpV <= 100)
                        {
                            pBarVideoSingle.Value = tmpV;
                            if (staticGlobalConst.pbmFileVideo != null)
                            {
                                staticGlobalConst.pbmFileVideo.bytesUploadedOrDownloaded = tmpV;
                            }

                            // false is passed here where the photo methods pass true to the same
                            // rate helper.
                            lbarPbarVideo.Text = tmpV + "% (" + utilityFn.calculateKbps(dtStart, start, false) + ")";
                            // The video queue total is used with false, and the unsent part of the
                            // current video is added next.
                            double bytesRemainining = getTotalBytesRemaining(staticGlobalConst.pbmUserObj.liFilesVideo, false);
                            bytesRemainining = bytesRemainining + (fileLength - (start));
                            // At 250,000 B/s, 5,000,000 remaining bytes give an estimate of 20
                            // seconds. Speeds of 1 or less leave the label unchanged.
                            if (staticGlobalConst.videoUploadSpeedInBps > 1)
                            {
                                double dr = bytesRemainining / staticGlobalConst.videoUploadSpeedInBps;
                                lblTimeRemVideo.Text = getSecsRemainingText(TimeSpan.FromSeconds(dr));
                            }
                        }
                    }));
                    Thread.Sleep(Convert.ToInt32(utilityFn.calculateSleepDuration(dtStart, start)));
                }
            }
            catch (Exception exception)
            {
                utilityFn.pushExeptionDataToLogentires(exception.Message.ToString() + " > " + exception.ToString() + " > " + exception.StackTrace.ToString(), exception);
            }
        }

        /// <summary>
        /// Sets localized text on the reset-password label. It does nothing when the resource
        /// manager is null, and leaves the designer text for any language other than the three
        /// listed.
        /// </summary>
        private void UpdateUIControls()
        {
            try
            {
                if (pbm_resourceManger != null)
                {
                    string[] supportedLanguage = { "en", "de", "es" };
                    // Only the two-letter ISO code of pbm_cInfo is compared. For example, both
                    // "de-DE" and "de-AT" give "de" and match.
                    if (supportedLanguage.Contains<string>(pbm_cInfo.TwoLetterISOLanguageName.ToString()))
                    {
                        Ui_lblResetPwd.Text = pbm_resourceManger.GetString("Ui_lblResetPwd.Text");
                    }
                }
            }
            catch (Exception exception)
            {
                utilityFn.pushExeptionDataToLogentires(exception.Message.ToString() + " > " + exception.ToString() + " > " + exception.StackTrace.ToString(), exception);
            }
        }

        /// <summary>
        /// Rebuilds the two shared lookup sets of succeeded and failed upload keys. For
        /// non-PLATINUM users, a trailing "_&lt;number&gt;" suffix is removed from each key before
        /// it is stored.
        /// </summary>
        private void loadHashSet()
        {
            try
            {
                HashSet<string> _hs_lUpload = new HashSet<string>();
                HashSet<string> _hs_lFailedUpload = new HashSet<string>();
                // The session value is prefixed with "" so that null becomes empty, and any single
                // quote is doubled to stay inside the SQL string literal. The user id is inserted
                // unquoted.
                string sql = "select uniqueString from lUpload where uploadStatusPassOrFail ='1' AND sessionVariable = '" + ("" + staticGlobalConst.sessionVariable).Replace("'", "''") + "' and pbmUserId=" + staticGlobalConst.pbmUserObj.pbmLoginId;
                DataTable dt = pbmSqliteHelper.readerQuery(sql).Tables[0];
                // The shared set is cleared only after the query has returned. If the query
                // throws, the old contents stay; if a later step throws, the set is left partly
                // filled.
                staticGlobalConst.hs_lUpload.Clear();
                // ToHashSet drops duplicate keys returned by the query.
                _hs_lUpload = dt.AsEnumerable().Select(row => row.Field<string>("uniqueString")).ToHashSet();
                string tmpFN = "";
                foreach (string a in _hs_lUpload)
                {
                    tmpFN = "";
                    // PLATINUM users keep the full stored key, including any numeric suffix.
                    if (staticGlobalConst.pbmUserObj.subscriberTypeObj == pbmUser.subscriberType.PLATINUM)
                    {
                        staticGlobalConst.hs_lUpload.Add(a);
                    }
                    else
                    {
                        // The last underscore-separated part is tested as a number. For
                        // "holiday_pic.jpg_123456", the parts are "holiday", "pic.jpg" and
                        // "123456"; the suffix parses, and the key stored is "holiday_pic.jpg".
                        string[] split = a.Split('_');
                        int nooSplit = split.Count();
                        string checkTimestamp = split[nooSplit - 1];
                        try
                        {
                            // A non-numeric last part makes Convert.ToInt64 throw, and the inner
                            // catch stores the key unchanged. Building a DateTime from the value
                            // also sends negative or too-large tick counts to that catch.
                            long timestampVal = Convert.ToInt64(checkTimestamp);
                            DateTime datetime = new DateTime(timestampVal);
                            // The parts before the last one are joined back with underscores. A
                            // key with no underscore that is all digits has nothing before it, so
                            // it becomes an empty entry.
                            for (int i = 0; i < nooSplit - 1; i++)
                            {
                                tmpFN = tmpFN + split[i] + "_";
                            }
                            // TrimEnd removes the separator added by the loop and also any
                            // underscores that ended the prefix. For example, "a__99" splits into
                            // "a", "" and "99", which gives "a__" and then "a".
                            tmpFN = tmpFN.TrimEnd('_');
                            staticGlobalConst.hs_lUpload.Add(tmpFN);
                        }
                        catch (Exception exception)
                        {
                            // Keys whose last part is not a valid number are kept as stored.
                            staticGlobalConst.hs_lUpload.Add(a);
                        }
                    }
                }

                // Unlike the first query, this one is not filtered by session or user id, so
                // failed keys from every stored session and user are loaded.
                sql = "select uniqueString from lUploadFailed where uploadStatusPassOrFail ='0'";
                DataTable dt2 = pbmSqliteHelper.readerQuery(sql).Tables[0];
                // Cleared after the failed-upload query returns, as with the first set. An
                // exception from that query leaves the previous failed keys in place.
                staticGlobalConst.hs_lFailedUpload.Clear();
                _hs_lFailedUpload = dt2.AsEnumerable().Select(row => row.Field<string>("uniqueString")).ToHashSet();
                tmpFN = "";
                foreach (string fd in _hs_lFailedUpload)
                {
                    tmpFN = "";
                    // Same suffix rule as above: PLATINUM keeps full keys, and other users get the
                    // key without a valid trailing number.
                    if (staticGlobalConst.pbmUserObj.subscriberTypeObj == pbmUser.subscriberType.PLATINUM)
                    {
                        staticGlobalConst.hs_lFailedUpload.Add(fd);
                    }
                    else
                    {
                        // For "clip_20_7777", the parts are "clip", "20" and "7777", and the key
                        // stored is "clip_20".
                        string[] split = fd.Split('_');
                        int nooSplit = split.Count();
                        string checkTimestamp = split[nooSplit - 1];
                        try
                        {
                            long timestampVal = Convert.ToInt64(checkTimestamp);
                            DateTime datetime = new DateTime(timestampVal);
                            for (int i = 0; i < nooSplit - 1; i++)
                            {
                                tmpFN = tmpFN + split[i] + "_";
                            }
                            tmpFN = tmpFN.TrimEnd('_');
                            staticGlobalConst.hs_lFailedUpload.Add(tmpFN);
                        }
                        catch (Exception exception)
                        {
                            staticGlobalConst.hs_lFailedUpload.Add(fd);
                        }
                    }
                }

            }
            catch (Exception exception)
            {
                utilityFn.pushExeptionDataToLogentires(exception.Message.ToString() + " > " + exception.ToString() + " > " + exception.StackTrace.ToString(), exception);
            }
        }

        /// <summary>
        /// Shows the same invalid-login panel as loginInvalidLoginPwd, but without a try/catch, so
        /// an exception from Invoke reaches the caller.
        /// </summary>
        private void loginEmailValidateErrorLogin()
        {

            this.Invoke(new MethodInvoker(()
            =>
            {
                pnlLoginResultInvalid.Visible = true;
            }));



        }

        /// <summary>
        /// Marshals onto the UI thread to show the invalid-login panel, and logs any failure
        /// instead of rethrowing it.
        /// </summary>
        private void loginInvalidLoginPwd()
        {
            try
            {
                this.Invoke(new MethodInvoker(()
            =>
                {
                    pnlLoginResultInvalid.Visible = true;
                }));
            }
            catch (Exception exception)
            {
                utilityFn.pushExeptionDataToLogentires(exception.Message.ToString() + " > " + exception.ToString() + " > " + exception.StackTrace.ToString(), exception);
            }
        }

        /// <summary>
        /// Runs the post-login sequence from a worker thread. Every following step reads
        /// staticGlobalConst.pbmUserObj, so it is replaced first. Any exception stops the remaining
        /// steps and is logged.
        /// </summary>
        private void loginSuccess(int loginId, string loginEmail,
            string affiliateCode, string pwd, string picUploadCount,
            string vidUploadCount, string lastLogin, string createdDateTime,
            string installedPbmVersion, string migrateUploadCount, string dedupeCount)
        {
            try
            {

                staticGlobalConst.pbmUserObj = new pbmUser(loginId,
                     loginEmail, affiliateCode, pwd, this);


                //if user is first time 3.5 migration user
                if (staticGlobalConst.pbmUserObj.subscriberTypeObj == pbmUser.subscriberType.PLATINUM)
                {
                    // Counts rows in lUpload whose three flag columns are all '0'. Any count above
                    // zero opens the migration dialog.
                    string sqlmigrateCheck = "Select count(*) from lUpload where migrated35_39 = '0' and isMigrate = '0' and isDedupe = '0'";
                    object cmigrateCheck = pbmSqliteHelper.scalarQuery(sqlmigrateCheck);
                    if (Convert.ToInt32(cmigrateCheck.ToString()) > 0)
                    {
                        // ShowDialog runs modally on the UI thread, and Invoke blocks this worker
                        // until the dialog closes, so the rest of the login sequence waits for the
                        // user.
                        this.Invoke(new MethodInvoker(()
                      =>
                        {
                            ObreNex.common_forms.version35Migrate vobj = new ObreNex.common_forms.version35Migrate();
                           vobj.ShowDialog();
                        }));
                    }
                }
                // The counts and dates are stored as the strings received, with no parsing.
                staticGlobalConst.pbmUserObj.totalPhotos = picUploadCount;
                staticGlobalConst.pbmUserObj.totalVideos = vidUploadCount;
                staticGlobalConst.pbmUserObj.totalMigration = migrateUploadCount;
                staticGlobalConst.pbmUserObj.totalDedupes = dedupeCount;
                staticGlobalConst.pbmUserObj.lastLogin = lastLogin;
                staticGlobalConst.pbmUserObj.createdDateTime = createdDateTime;
                staticGlobalConst.pbmUserObj.installedPbmVersion = installedPbmVersion;
                // Tokens are loaded before the tab loaders below, which may look them up.
                staticGlobalConst.pbmUserObj.loadTokens();

                // Sets the header, logo, title, subscriber-dependent checkboxes and ad panels,
                // loads quota info, and updates the server record before the lookup sets and tabs
                // are loaded.
                performRequiredFunctionsAfterLoginSuccess();
                // Needs the user id and subscriber type on the new user object, and must run
                // before the photo and video tabs use the shared sets.
                loadHashSet();
                loadSettingTab();

                this.Invoke(new MethodInvoker(()
              =>
              {
                  // Calls the account button handler directly with null sender and arguments, so
                  // that handler must not read either one.
                  Ui_pbAccount_Click(null, null);
              }));
                loadAccountTab();

                loadPhotoTab(true);
                loadVideoTab(true);
                loadMigrateTab(true);
                loadInviteNearnTab();
                getDedupeStatusMessage(true);

                // The folder view is selected last, after all tabs are loaded.
                this.Invoke(new MethodInvoker(()
           =>
           {
               Ui_pbFolder_Click(null, null);
               // The upload-limit handler is attached only after the settings tab has loaded, so
               // checkbox changes made while loading do not raise it.
               chkbxUploadLimit.CheckedChanged += new EventHandler(chkbxUploadLimit_CheckedChanged);
           }));

            }
            catch (Exception exception)
            {
                utilityFn.pushExeptionDataToLogentires(exception.Message.ToString() + " > " + exception.ToString() + " > " + exception.StackTrace.ToString(), exception);
            }
        }

        /// <summary>
        /// Loads albums for the default token found by liDefaultTokenSearch("SMUGMUG"). When the
        /// search returns null, the album load is skipped.
        /// </summary>
        private void performRequiredFunctionsAfterLoadingActTab()
        {
            try
            {
                if (utilityFn.liDefaultTokenSearch("SMUGMUG") != null)
                    pbmServiceTokenRelated.loadAlbum(utilityFn.liDefaultTokenSearch("SMUGMUG"));
            }
            catch (Exception exception)
            {
                utilityFn.pushExeptionDataToLogentires(exception.Message.ToString() + " > " + exception.ToString() + " > " + exception.StackTrace.ToString(), exception);
            }
        }

        /// <summary>
        /// Applies the login state to the form in one UI-thread delegate, and then, back on the
        /// calling thread, queries and updates the server-side user record.
        /// </summary>
        private void performRequiredFunctionsAfterLoginSuccess()
        {
            try
            {
                this.Invoke(new MethodInvoker(()
            =>
                {
                    // loadQuotaInfo is called inside this UI-thread delegate, and the paid-account
                    // checks below read the quota object it prepares.
                    this.lblLoggedUser.Text = staticGlobalConst.pbmUserObj.pbmLoginEmail;
                    flpLoginHeader.Visible = true;
                    staticGlobalConst.pbmUserObj.loadQuotaInfo();
                    // BASIC and GOLD are handled in one if/else chain and PLATINUM in a separate
                    // if. Any other subscriber type keeps the current logo and title.
                    if (staticGlobalConst.pbmUserObj.subscriberTypeObj == pbmUser.subscriberType.BASIC)
                    {
                        pbmLogo.Image = Properties.Resources.logo_standard;
                        this.Text = "DravoTia (BASIC)";
                    }
                    else if (staticGlobalConst.pbmUserObj.subscriberTypeObj == pbmUser.subscriberType.GOLD)
                    {
                        pbmLogo.Image = Properties.Resources.logo33p;
                        this.Text = "DravoTia (GOLD)";
                    }

                    if (staticGlobalConst.pbmUserObj.subscriberTypeObj == pbmUser.subscriberType.PLATINUM)
                    {
                        pbmLogo.Image = Properties.Resources.logo_platinuim;
                        this.Text = "DravoTia (PLATINUM)";
                    }

                    // Handlers are detached before Checked is set in code, so these programmatic
                    // changes do not run them. Removing with a new delegate to the same method
                    // works because delegates compare by target and method.
                    chkbxEnableActualStructure.CheckedChanged -= new System.EventHandler(this.chkbxEnableActualStructure_CheckedChanged);
                    chkbxEnableSuperFastUpload.CheckedChanged -= new System.EventHandler(this.chkbxEnableSuperFastUpload_CheckedChanged);
                    chkbxRepupload.CheckedChanged -= new System.EventHandler(this.chkbxRepupload_CheckedChanged);
                    // Non-PLATINUM users get all three options cleared, and their Enabled state is
                    // left as it is. PLATINUM users get them checked and locked.
                    if (staticGlobalConst.pbmUserObj.subscriberTypeObj != pbmUser.subscriberType.PLATINUM)
                    {
                        chkbxEnableActualStructure.Checked = false;
                        chkbxEnableSuperFastUpload.Checked = false;
                        chkbxRepupload.Checked = false;

                    }
                    else
                    {
                        chkbxEnableActualStructure.Checked = true;
                        chkbxEnableSuperFastUpload.Checked = true;
                        chkbxRepupload.Checked = true;

                        chkbxEnableActualStructure.Enabled = false;
                        chkbxEnableSuperFastUpload.Enabled = false;
                        chkbxRepupload.Enabled = false;

                    }
                    // Handlers are reattached so that user clicks after this point reach them
                    // again.
                    chkbxEnableActualStructure.CheckedChanged += new System.EventHandler(this.chkbxEnableActualStructure_CheckedChanged);
                    chkbxEnableSuperFastUpload.CheckedChanged += new System.EventHandler(this.chkbxEnableSuperFastUpload_CheckedChanged);
                    chkbxRepupload.CheckedChanged += new System.EventHandler(this.chkbxRepupload_CheckedChanged);

                    // The progress panels are hidden after the status messages are refreshed, so
                    // the tabs start with no transfer shown.
                    resize_flpVarContent_photo(false, false);
                    resize_flpVarContent_video(false, false);
                    getDedupeStatusMessage(true);
                    getMigrateStatusMessage(true);
                    getStatusMessageAfterLoadInfo(null);
                    pnlPbarPhoto.Visible = false;
                    pnlPbarVideo.Visible = false;
                    pnlPbarMigrate.Visible = false;
                    pnlPbarDedupe.Visible = false;
                    staticGlobalConst.stopWaitHandleLoadHttpUrl.Reset();
                    // Paid accounts hide both ad panels and all four ad browsers. Unpaid accounts
                    // only show the two panels, and the browsers keep their current visibility.
                    if (staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.isPaidAccount)
                    {
                        pnlAdSetting.Visible = false;
                        pnlAdAccount.Visible = false;
                        wbPhotoAd.Visible = false;
                        wbVideoAd.Visible = false;
                        wbMigrateAd.Visible = false;
                        wbDedupeAd.Visible = false;
                    }
                    else
                    {
                        pnlAdSetting.Visible = true;
                        pnlAdAccount.Visible = true;
                    }
                    // Unpaid accounts get a fixed attribution text as the album description. Paid
                    // accounts keep the existing description.
                    if (!staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.isPaidAccount)
                    {
                        staticGlobalConst.albumDescripton = "Directly uploaded by DravoTia https://photobackup.example/";
                    }
                    ctmBackupInfo.Enabled = true;
                    ctmPauseUpload.Enabled = true;
                    // The tray icon is replaced with one built from the bitmap's icon handle.
                    niPbm.Icon = Icon.FromHandle(bmpDravoTiaIcon.GetHicon());


                }));



                // The select request is keyed by the login email and asks only for the pbmSource
                // column.
                Dictionary<string, string> dict = new Dictionary<string, string>();
                dict.Add("loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail);

                string serializedObject = JsonConvert.SerializeObject(dict, Newtonsoft.Json.Formatting.Indented);
                Dictionary<string, string> dict2 = new Dictionary<string, string>();
                dict2.Add("pbmSource", "");

                string serializedObject2 = JsonConvert.SerializeObject(dict2, Newtonsoft.Json.Formatting.Indented);
                string returnString = pbmWebServiceNew.httpResponseFun("select", "0", "pic_pbmTUser", serializedObject, serializedObject2);
                // JObject.Parse throws on a non-JSON reply, and a missing "status" or "data" entry
                // throws on access. Either case is logged by the catch and the record is left
                // unchanged.
                JObject o = JObject.Parse(returnString);

                // The update runs only when the status, compared in upper case, equals SUCCESS.
                if (o["status"].ToString().ToUpper() == "SUCCESS")
                {
                    // An empty stored source is filled once with staticGlobalConst.pbmSource.
                    // After that, only the version fields are written, so a saved source is never
                    // replaced.
                    if (o["data"][0]["pbmSource"].ToString() == "")
                    {
                        dict = new Dictionary<string, string>();
                        dict.Add("loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail);

                        serializedObject = JsonConvert.SerializeObject(dict, Newtonsoft.Json.Formatting.Indented);
                        dict2 = new Dictionary<string, string>();
                        // installedPbmVersion and pbmWindows both take the pbmVersion app setting.
                        // If that key is absent, ToString throws and the catch skips the update.
                        dict2.Add("installedPbmVersion", System.Configuration.ConfigurationManager.AppSettings["pbmVersion"].ToString());
                        dict2.Add("pbmSource", staticGlobalConst.pbmSource);
                        dict2.Add("pbmWindows", System.Configuration.ConfigurationManager.AppSettings["pbmVersion"].ToString());
                        serializedObject2 = JsonConvert.SerializeObject(dict2, Newtonsoft.Json.Formatting.Indented);
                        returnString = pbmWebServiceNew.httpResponseFun("update", "0", "pic_pbmTUser", serializedObject, serializedObject2);
                    }
                    else
                    {
                        // When a source is already stored, the update leaves pbmSource out of the
                        // fields and refreshes only the two version values.
                        dict = new Dictionary<string, string>();
                        dict.Add("loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail);

                        serializedObject = JsonConvert.SerializeObject(dict, Newtonsoft.Json.Formatting.Indented);
                        dict2 = new Dictionary<string, string>();
                        dict2.Add("installedPbmVersion", System.Configuration.ConfigurationManager.AppSettings["pbmVersion"].ToString());
                        dict2.Add("pbmWindows", System.Configuration.ConfigurationManager.AppSettings["pbmVersion"].ToString());
                        serializedObject2 = JsonConvert.SerializeObject(dict2, Newtonsoft.Json.Formatting.Indented);
                        returnString = pbmWebServiceNew.httpResponseFun("update", "0", "pic_pbmTUser", serializedObject, serializedObject2);
                    }

                }
            }
            catch (Exception exception)
            {
                utilityFn.pushExeptionDataToLogentires(exception.Message.ToString() + " > " + exception.ToString() + " > " + exception.StackTrace.ToString(), exception);
            }
        }


    }
}
