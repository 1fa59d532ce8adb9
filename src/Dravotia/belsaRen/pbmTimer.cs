/*
 * Runs the app's background schedule on System.Timers timers that the constructor creates and
 * starts. Every 30 minutes it decides whether to launch the main form's photo and video upload
 * workers. Every 45 minutes it refreshes the access tokens of default cloud accounts, and the
 * other timers log activity, rotate ads and reapply the working-set limit. The handlers share the
 * global user object in staticGlobalConst and reach the form's workers through a dynamic reference
 * that is resolved at runtime. The longer handlers stop their own timer and restart it in finally,
 * so runs never overlap.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using System.Threading;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Diagnostics;

using FlickrNet;
using System.Xml.Serialization;
using System.Xml.XPath;
using DravoTia;
using System.Timers;

#endregion

namespace DravoTia.belsaRen
{
    public class pbmTimer
    {
        #region Variable

            public DateTime dtFlickrRefreshUrl;
            public DateTime dtPicasaRefreshUrl;
            public DateTime dtSmugmugRefreshUrl;
            public DateTime dtFacebookRefreshUrl;
            public DateTime dtFoursquareRefreshUrl;
            public DateTime dtInstagramRefreshUrl;
            public DateTime dtPhotobucketRefreshUrl;

            /// <summary>
            /// No SynchronizingObject is set, so every Elapsed handler below runs on a thread-pool
            /// thread, not the UI thread, and AutoReset keeps its default of true.
            /// </summary>
            public System.Timers.Timer tmrUpload = new System.Timers.Timer();
            public System.Timers.Timer tmrChangeUploadIcon = new System.Timers.Timer();
            public System.Timers.Timer tmrUserActivity = new System.Timers.Timer();
            public System.Timers.Timer tmrChangeAds = new System.Timers.Timer();
            public System.Timers.Timer tmrRefreshToken = new System.Timers.Timer();
            public System.Timers.Timer tmrOptimize = new System.Timers.Timer();
            private static int boolUploadIcon = 0;
            // The main form: the Mac MainWindowController or the Windows DravotiaMainUi; both have
            // the workers and changeAds this timer uses.
            private dynamic frmDravotia;
        #endregion

        #region pbmTimer

            public pbmTimer(object frmDravotiaL)
            {
                // Intervals are in milliseconds: 30*60*1000 = 1,800,000 is 30 minutes, 500 is half
                // a second, 1,200,000 is 20 minutes, 1,800,000 is 30 minutes, 2,700,000 is 45
                // minutes and 120,000 is 2 minutes.
                tmrUpload.Interval = (30*60*1000);
                tmrChangeUploadIcon.Interval = (500);
                tmrUserActivity.Interval = (1200000);
                tmrChangeAds.Interval = (1800000);
                tmrRefreshToken.Interval = (2700000);
                tmrOptimize.Interval = (120000);
                                
                tmrUpload.Elapsed += new System.Timers.ElapsedEventHandler(tmrUpload_Elapsed);

                tmrChangeUploadIcon.Elapsed += new System.Timers.ElapsedEventHandler(tmrChangeUploadIcon_Elapsed);

                tmrUserActivity.Elapsed += new System.Timers.ElapsedEventHandler(tmrUserActivity_Elapsed);

                tmrChangeAds.Elapsed += new System.Timers.ElapsedEventHandler(tmrChangeAds_Elapsed);

                tmrRefreshToken.Elapsed += new System.Timers.ElapsedEventHandler(tmrRefreshToken_Elapsed);

                tmrOptimize.Elapsed+=new System.Timers.ElapsedEventHandler(tmrOptimize_Elapsed);
                
                // tmrChangeUploadIcon has its interval and handler but is not started here.
                // frmDravotia is assigned after the timers start; the earliest first tick is
                // tmrOptimize at two minutes, and that handler never touches the form.
                tmrUpload.Start();
                tmrUserActivity.Start();
                tmrChangeAds.Start();
                tmrRefreshToken.Start();
                tmrOptimize.Start();
                this.frmDravotia = frmDravotiaL;
          }


            private void tmrMigrateAndDedupe_Elapsed(Object sender, ElapsedEventArgs e)
            {
                try
                {
                }
                catch (Exception ex)
                {
                    utilityFn.errorLogging(ex);
                }
                finally
                {
                }
            }
            
            private void tmrdedupe_Elapsed(Object sender, ElapsedEventArgs e)
            {
                try
                {
                }
                catch (Exception ex)
                {
                    utilityFn.errorLogging(ex);
                }
                finally
                {
                }
            }

            public void tmrLoadHttpUrl_Elapsed(Object sender, ElapsedEventArgs e)
            {
                try
                {
                    // RunWorkerAsync throws InvalidOperationException on a worker that is already
                    // running, so the IsBusy check lets a tick that lands during a load simply do
                    // nothing.
                    if (!frmDravotia.bgwLoadHttpUrls.IsBusy) { frmDravotia.bgwLoadHttpUrls.RunWorkerAsync(); }
                }
                catch (Exception ex)
                {
                    utilityFn.errorLogging(ex);
                }
            }

            private void tmrOptimize_Elapsed(object sender, ElapsedEventArgs e)
            {
                try
                {
                    System.Diagnostics.Process prProcess = System.Diagnostics.Process.GetCurrentProcess();
                    // Writing the current value back goes through the MaxWorkingSet setter, which
                    // applies the limit to the OS process again every two minutes without changing
                    // it.
                    prProcess.MaxWorkingSet = prProcess.MaxWorkingSet;
                }
                catch (Exception ex)
                {
                    utilityFn.errorLogging(ex);
                }
            }

            private void tmrRefreshToken_Elapsed(Object sender, ElapsedEventArgs e)
            {
                try
                {
                    // Stopping first keeps a slow refresh from overlapping the next 45-minute
                    // tick. The finally block restarts the timer, so the next run comes 45 minutes
                    // after this one ends.
                    tmrRefreshToken.Stop();

                    // If pbmUserObj or liTokens is null, the exception lands in the outer catch
                    // and is logged, and the timer is still restarted.
                    foreach (TokenCl tok in staticGlobalConst.pbmUserObj.liTokens)
                    {
                        // Each token gets its own try, so one failed refresh is logged and the
                        // loop goes on to the remaining accounts.
                        try
                        {
                            // Only default accounts are refreshed; non-default tokens are skipped
                            // entirely.
                            if (tok.defaultAccount)
                            {
                                // accountType is matched with exact, case-sensitive string
                                // equality, so a value such as "Box" or "skydrive" matches none of
                                // the three branches.
                                if (tok.accountType == "SKYDRIVE")
                                {
                                    pbmServiceTokenRelated.refreshSkydriveAccessTokenDuringUpload(tok);
                                }

                                if (tok.accountType == "GOOGLEDRIVE")
                                {
                                    pbmServiceTokenRelated.refreshPicasaAccessTokenDuringUpload(tok);
                                }

                                if (tok.accountType == "BOX")
                                {
                                    pbmServiceTokenRelated.refreshBoxAccessTokenDuringUpload(tok);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            utilityFn.errorLogging(ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    utilityFn.errorLogging(ex);
                }
                finally
                {
                    tmrRefreshToken.Start();
                }
            }


            private void tmrChangeAds_Elapsed(object sender, ElapsedEventArgs e)
            {
                try
                {
                    // changeAds is bound at runtime on the dynamic form; any exception, including
                    // a binding failure, is caught and dropped without logging.
                    frmDravotia.changeAds();
                }
                catch (Exception ex) { }
            }

            private void tmrUserActivity_Elapsed(object sender, ElapsedEventArgs e)
            {
                try
                {
                    // Records a "running" activity every 20 minutes; failures are swallowed so the
                    // timer keeps firing.
                    pbmActivity.insertActivity("running");
                }
                catch (Exception ex) { }
            }

            [DllImport("user32.dll", SetLastError = true)]
            static extern bool DestroyIcon(IntPtr hIcon);

            Icon ConvertBitmap2Icon(Bitmap aBitmap)
            {
                try
                {
                    Icon anIcon = null;
                    // GetHicon creates a native icon handle that the caller owns.
                    IntPtr hIcon = aBitmap.GetHicon();
                    // Icon.FromHandle does not take ownership of the handle, so the clone gives
                    // the returned Icon its own copy. That copy stays valid after the native
                    // handle is destroyed on the next line.
                    anIcon = (Icon)Icon.FromHandle(hIcon).Clone();
                    DestroyIcon(hIcon);
                    return anIcon;
                }
                catch (Exception ex)
                {
                    utilityFn.errorLogging(ex);
                    // On failure the error is logged and the caller receives null instead of an
                    // exception.
                    return null;
                }
            }

            private void tmrChangeUploadIcon_Elapsed(object sender, ElapsedEventArgs e)
            {
                try
                {                    
                }
                catch (Exception ex)
                {
                }
            }

            private void tmrUpload_Elapsed(Object sender, ElapsedEventArgs e)
            {
                try
                {
                    // Stopping first keeps the 30-minute tick from re-entering while the checks
                    // run. Every path below, early returns included, passes through the finally
                    // that restarts it.
                    tmrUpload.Stop();
                    Console.WriteLine(DateTime.Now.ToString() + " > tmrUpload_Elapsed fired");

                    if (staticGlobalConst.pbmUserObj == null)
                    {
                        // With no user loaded there is nothing to upload; returning still runs
                        // finally, so the timer is restarted.
                        return;
                    }

                    // If either worker is still busy, neither is started on this tick; the next
                    // check is 30 minutes later.
                    if (frmDravotia.bgwUploadPhoto.IsBusy || frmDravotia.bgwUploadVideo.IsBusy)
                    {
                        return;
                    }

                    // A global pause wins over both upload modes.
                    if (staticGlobalConst.pbmUserObj.pauseUpload)
                    {
                        return;
                    }

                    if (staticGlobalConst.pbmUserObj.uploadOnIdle == false)
                    {
                        if (!frmDravotia.bgwUploadPhoto.IsBusy)
                        {
                            // Each pause flag is cleared before its worker starts, so the worker
                            // begins unpaused. The idle branch below leaves both flags as they
                            // are.
                            staticGlobalConst.pbmUserObj.pausePhoto = false;
                            frmDravotia.bgwUploadPhoto.RunWorkerAsync();
                        }

                        if (!frmDravotia.bgwUploadVideo.IsBusy)
                        {
                            staticGlobalConst.pbmUserObj.pauseVideo = false;
                            frmDravotia.bgwUploadVideo.RunWorkerAsync();
                        }
                    }
                    else
                    {
                        // Get the key idle time to determine whether to start uploading or not.
                        Console.WriteLine(utilityFn.GetIdleTime().ToString() + " > " + staticGlobalConst.constIdleTime);
                        // Uploads start only when the idle time is strictly greater than
                        // constIdleTime. If it is equal or less, this tick does nothing and the
                        // check repeats in 30 minutes.
                        if (utilityFn.GetIdleTime() > staticGlobalConst.constIdleTime)
                        {
                            // Uploading of pics
                            if (!frmDravotia.bgwUploadPhoto.IsBusy)
                            {
                                frmDravotia.bgwUploadPhoto.RunWorkerAsync();
                            }

                            // Uploading of vids
                            if (!frmDravotia.bgwUploadVideo.IsBusy)
                            {
                                frmDravotia.bgwUploadVideo.RunWorkerAsync();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    utilityFn.errorLogging(ex);
                }
                finally
                {
                    // Restarting here resets the full 30-minute interval from the end of this
                    // handler, not from the previous tick.
                    tmrUpload.Start();
                }
            }

        #endregion
    }
}
