/*
 * Runs the migrate and dedupe tabs of the main window. Button handlers check guards and start
 * BackgroundWorkers. The DoWork methods do the work off the UI thread and marshal every view
 * change through InvokeOnMainThread. The RunWorkerCompleted methods put the buttons and controls
 * back. State is shared through staticGlobalConst.pbmUserObj: the pause buttons set the
 * pauseMigrate and pauseDedupe flags, and the workers read them between steps. The upload-icon
 * timer is started by dedupe and stopped by whichever completion handler finds no other worker
 * busy. Dedupe waits for the URL loader, drops rows it will not handle, checksums each remaining
 * URL, and then either calls deDupe on duplicates or marks the row processed in SQLite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace DravoTia
{
    using DravoTia.belsaRen;

    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Collections.Generic;

    using MonoMac.Foundation;
    using MonoMac.AppKit;
    using System.Data;

    public partial class MainWindowController : NSWindowController
    {
        //MigrateTabLoad

        private void bgwLoadMigrateTab_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The argument goes through its string form, so only text that Convert.ToBoolean
                // accepts, such as "True" or "false", works; anything else throws FormatException,
                // which the catch below logs before any view changes.
                Boolean addRemovePath = Convert.ToBoolean(e.Argument.ToString());

                // InvokeOnMainThread runs the delegate on the UI thread and waits for it, so the
                // old folder views and the shared path list are cleared before this thread adds
                // any rows. When addRemovePath is false the views are kept, but the path list is
                // still rebuilt from the database.
                InvokeOnMainThread(delegate
                {
                    if (addRemovePath)
                    {
                        foreach (NSView nsv in nsflpContainer_migrate.Subviews)
                        {
                            nsv.RemoveFromSuperview();
                        }
                    }

                    staticGlobalConst.pbmUserObj.lipathMigrate.Clear();
                });

                // The query runs on the worker thread. Only the view work is sent to the main
                // thread.
                DataSet dsPath = utilityFn.getLpathPhotoDatasetMigrate();

                // When the dataset has no table, neither the header nor the empty-state box is
                // toggled, but the status message below is still refreshed.
                if (dsPath.Tables.Count > 0)
                {
                    InvokeOnMainThread(delegate
                    {
                        // The scroll view's document view is read once here so the resize step
                        // below can grow it.
                        docView = migratescroll.DocumentView as NSView;
                    });

                    foreach (DataRow dr in dsPath.Tables[0].Rows)
                    {
                        // Each row becomes one pbmPath. The id goes through Int16, so an id above
                        // 32767, or a flag column that is not boolean text, throws. The outer
                        // catch then ends the whole load, leaving the list with only the rows read
                        // before it.
                        pbmPath pPath = new pbmPath(Convert.ToInt16(dr["lPathPhotoId"].ToString()), dr["fullPath"].ToString(), dr["uploadInFolder"].ToString(), dr["FileFolderAccount"].ToString(), dr["pbmUserId_fullPath"].ToString(), Convert.ToBoolean(dr["uploadSubfolders"].ToString()),
                                                                    Convert.ToBoolean(dr["autoAddSubfolder"].ToString()), Convert.ToBoolean(dr["uploadInFlickr"].ToString()), Convert.ToBoolean(dr["uploadInPicasa"].ToString()), Convert.ToBoolean(dr["uploadInSmugmug"].ToString()), Convert.ToBoolean(dr["uploadInSkydrive"].ToString()),
                                                                    Convert.ToBoolean(dr["uploadInDropbox"].ToString()), Convert.ToBoolean(dr["uploadInBox"].ToString()), Convert.ToBoolean(dr["uploadInFacebook"].ToString()), Convert.ToBoolean(dr["uploadInGoogleDrive"].ToString()), Convert.ToBoolean(dr["uploadInMyComputer"].ToString()), dr["defaultFolder"].ToString(),
                                                                    Convert.ToBoolean(dr["photoOrVideo"].ToString()), Convert.ToBoolean(dr["uploadInPhotobucket"].ToString()));

                        InvokeOnMainThread(delegate
                        {
                            if (addRemovePath)
                            {
                                // Folder views are built only when the container was emptied
                                // above; otherwise rows refresh only the path list, so no view is
                                // added twice.
                                TempOneNSfolderUcController opnfldr = new TempOneNSfolderUcController(pPath, this);
                                arlistMigrate.Add(opnfldr);

                                nsflpContainer_migrate.AddSubview(opnfldr.View as NSView);

                                float lenn;
                                // layoutMigrate places the folder views. When it returns zero or
                                // less, the document view is grown by the new view's height so the
                                // view can be scrolled to; for example, a height of 300 plus a
                                // 60-high view gives 360.
                                lenn = layoutMigrate();
                                if (lenn <= 0)
                                {
                                    docView.SetFrameSize(new SizeF(docView.Frame.Size.Width, docView.Frame.Size.Height + opnfldr.View.Frame.Height));
                                }
                            }
                        });

                        // The path is added after the main-thread delegate returns, so the list
                        // keeps the same order as the rows and the views.
                        staticGlobalConst.pbmUserObj.lipathMigrate.Add(pPath);
                    }

                    // An empty table shows the empty-state box and hides the column header. Any
                    // rows do the reverse.
                    if (dsPath.Tables[0].Rows.Count == 0)
                    {
                        InvokeOnMainThread(delegate
                        {
                            nsflpMigrateHeader.Hidden = true;

                            boxmigration.Hidden = false;
                        });
                    }
                    else
                    {
                        InvokeOnMainThread(delegate
                        {
                            nsflpMigrateHeader.Hidden = false;
                            boxmigration.Hidden = true;
                        });
                    }
                }

                if (addRemovePath)
                {
                    InvokeOnMainThread(delegate
                    {

                    });
                }

                // The status line is refreshed whether or not rows were found.
                getMigrateStatusMessage(true);

            }
            catch (Exception exp)
            {
                // Any failure above, including a bad row, is only logged, so the tab can be left
                // partly filled.
                utilityFn.errorLogging(exp);
            }
            finally
            {
                try
                {

                }
                catch (Exception exxp)
                {
                    utilityFn.errorLogging(exxp);
                }
            }
        }

        /// <summary>
        /// The Action attribute exports this method under the given selector, which is how the
        /// button in the window's interface reaches it.
        /// </summary>
        [Action("nspbMigrate_Click:")]
        void nspbMigrate_Click(NSObject sender)
        {
            try
            {
                // The pause flag is cleared before the guards, so even a refused click drops a
                // pause left over from an earlier run.
                staticGlobalConst.pbmUserObj.pauseMigrate = false;

            // The guards are checked in this order and each one returns after its modal alert, so
            // only the first reason that applies is shown and nothing is started.
            if (staticGlobalConst.pbmUserObj.uploadOnIdle)
            {
                var alert = NSAlert.WithMessage("You have checked <upload when idle> , Kindly uncheck it to proceed.", "OK", string.Empty, null, string.Empty);
                alert.RunModal();

                return;
            }

            if (staticGlobalConst.pbmUserObj.pauseUpload)
            {
                var alert = NSAlert.WithMessage("You have paused DravoTia, Kindly select <resume> by right clicking DravoTia icon.", "OK", string.Empty, null, string.Empty);
                   alert.RunModal();

                    return;
            }

            // Migrate and dedupe exclude each other. nspbDedupe_Click makes the mirror check on
            // bgwMigrate.
            if (bgwDedupe.IsBusy)
            {

                var alert = NSAlert.WithMessage("Migration and Dedupe can't run at the same time. Dedupe is running hence migration won't continue.", "OK", string.Empty, null, string.Empty);

                    alert.RunModal();

                    return;

            }

                // The IsBusy test stops a second start, which BackgroundWorker would reject with
                // an InvalidOperationException.
                if (!bgwMigrate.IsBusy)
                {
                    bgwMigrate.RunWorkerAsync();
                }
                else
                {
                    var alert = NSAlert.WithMessage("Migration is in progress, please wait.", "OK", string.Empty, string.Empty, string.Empty);

                        alert.RunModal();

                        return;

                }
            }
            catch (Exception exxP)
            {
                utilityFn.errorLogging(exxP);
            }
        }
        private void bgwMigrate_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The key is the same text the quota exception below carries for the migrate
                // limit.
                closeNetErrorForm("migrateLimit");

                // Quota is reloaded first so the limit check uses current counts.
                staticGlobalConst.pbmUserObj.loadQuotaInfo();

                if (!staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.isPaidAccount)
                {
                    // Only free accounts are limited, and a migrateMax of -1 turns the limit off.
                    // With a max of 50 and 50 used, the run stops here: the exception reaches
                    // handleGeneralException in the catch below, and RunWorkerCompleted still puts
                    // the buttons back.
                    if ((staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.migrateMax != -1) && (staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.migrateUsed >= staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.migrateMax))
                    {
                        utilityFn.sendDataToNurture(string.Empty, "Free Migrate Limit");
                        throw new pbmQuotaExpiredException("migrateLimit");
                    }
                }

                Console.WriteLine(DateTime.Now.ToString() + " > bgwMigrate_DoWork fired");

                // The failed list is emptied at the start of each run, so it holds only this run's
                // failures.
                staticGlobalConst.liMigrateUploadListFailed.Clear();

                // A pause set between the click and this point ends the run before any view
                // changes. The completion handler then clears the flag.
                if (staticGlobalConst.pbmUserObj.pauseMigrate)
                {
                    return;
                }

                InvokeOnMainThread(delegate
                {
                    // The start button is swapped for the pause button.
                    // bgwMigrate_RunWorkerCompleted swaps them back.
                    nspbMigrate.Hidden = true;
                    nspbPauseMigrate.Hidden = false;
                });

                 InvokeOnMainThread(delegate
                 {
                     // Folder controls are locked so their settings can't change during the run.
                     // Each lockControl is paired with ublockControl in the completion handler.
                     foreach (TempOneNSfolderUcController opnfldr in arlistMigrate)
                     {
                         opnfldr.lockControl();

                     }
                 });

                InvokeOnMainThread(delegate
                {
                    nslblMigrateStatusLine1.StringValue = "Building urls, it may take several minutes... please wait...";
                });

                // bgwLoadHttpUrlsWT is called directly on this worker thread, so the "Urls built"
                // line appears only after it returns, and migratePhotoVideo runs after that.
                bgwLoadHttpUrlsWT("MIGRATE");

                InvokeOnMainThread(delegate
                {
                    nslblMigrateStatusLine1.StringValue = "Urls built... please wait...";

                });

                migratePhotoVideo();
            }
            catch (Exception exxP)
            {
                // Quota and other failures go to handleGeneralException instead of only being
                // logged.
                pbmExceptionHandler.handleGeneralException(exxP);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this after DoWork ends, whether DoWork finished, returned early
        /// or failed, so every reset below runs for each run.
        /// </summary>
        private void bgwMigrate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                InvokeOnMainThread(delegate
                {
                    nspbMigrate.Hidden = false;
                    nspbPauseMigrate.Hidden = true;
                    nslblTimeRemMigrate.StringValue = string.Empty;
                    nspnlPbarMigrate.Hidden = true;
                });

                // pauseMigrate is cleared so the next click starts unpaused.
                staticGlobalConst.pbmUserObj.pauseMigrate = false;

                InvokeOnMainThread(delegate
                {

                });
                
                // The status line is refreshed after the run so it reflects the work just done.
                getMigrateStatusMessage(true);

                InvokeOnMainThread(delegate
                {

                });

                InvokeOnMainThread(delegate
                {
                    foreach (TempOneNSfolderUcController opnfldr in arlistMigrate)
                    {
                        opnfldr.ublockControl();

                    }
                });
            }
            catch (Exception exx)
            {
                utilityFn.errorLogging(exx);
            }
            finally
            {
                try
                {
                    // The upload-icon timer is shared by the upload, migrate and dedupe workers.
                    // It is stopped only when none of the other three is busy, so the end of one
                    // job does not stop the icon during another.
                    if (!bgwUploadVideo.IsBusy && !bgwUploadPhoto.IsBusy && !bgwDedupe.IsBusy)
                    {
                        staticGlobalConst.pbmUserObj.pbmUserTimer.tmrChangeUploadIcon.Stop();

                        InvokeOnMainThread(delegate
                        {

                        });
                    }
                }
                catch (Exception)
                {
                    
                }
                
            }
        }
        //Migrate >End

        //DeDupe > Start

        private void bgwDedupe_DoWork(object sender, DoWorkEventArgs e)
        {

            try
            {
                // When uploads are paused, the whole dedupe run is skipped.
                // bgwDedupe_RunWorkerCompleted still runs and resets the controls.
                if (!staticGlobalConst.pbmUserObj.pauseUpload)
                {
                    // The key matches the one the dedupe-limit exception below carries.
                    closeNetErrorForm("dedupeLimit");

                    // Quota is loaded once here. The per-row limit check below reads these values.
                    staticGlobalConst.pbmUserObj.loadQuotaInfo();

                    DateTime dtt = DateTime.Now;
                    Console.WriteLine(dtt.ToString() + " > bgwDedupe_DoWork fired");

                    InvokeOnMainThread(delegate
                    {

                    });

                    // The icon timer is started for the dedupe run. A completion handler stops it
                    // once no worker is left busy.
                    staticGlobalConst.pbmUserObj.pbmUserTimer.tmrChangeUploadIcon.Start();

                    InvokeOnMainThread(delegate
                    {

                    });

                    // The signal an earlier load left (a migration's) is cleared first, so this
                    // blocks until the URL loader signals. It waits even when the loader was
                    // already busy and was not started here, so dedupe always works on a finished
                    // URL table.
                    staticGlobalConst.stopWaitHandleLoadHttpUrl.Reset();
                    if (!bgwLoadHttpUrls.IsBusy)
                    {

                        bgwLoadHttpUrls.RunWorkerAsync("DEDUPE");

                    }

                    staticGlobalConst.stopWaitHandleLoadHttpUrl.WaitOne();

                    Console.WriteLine("joined thread after waiting");

                    InvokeOnMainThread(delegate
                    {

                    });


                    // litc is the same dedupe token list read again by the account blocks below.
                    List<TokenCl> litc = staticGlobalConst.pbmUserObj.liTokensDedupe;

                    // Each pass only re-checks the user object and the pause flags, and any of
                    // them ends the run before a row is read. With an empty token list the body
                    // never runs and none of these checks happen.
                    foreach (TokenCl tc in litc)
                    {
                        try
                        {
                            if (staticGlobalConst.pbmUserObj == null)
                            {
                                return;
                            }

                            if (staticGlobalConst.pbmUserObj.pauseUpload)
                            {
                                return;
                            }

                            if (staticGlobalConst.pbmUserObj.pauseDedupe)
                            {
                                return;
                            }
                        }
                        catch (Exception exx)
                        {
                            utilityFn.errorLogging(exx);
                        }
                    }

                    // The status line is refreshed before the rows are read.
                    getDedupeStatusMessage(true);

                    // Only rows not yet marked dedupeProcessed for the logged-in email are read.
                    // toSqlLiteral doubles any quote in the email so it stays inside the SQL
                    // literal.
                    string strSql = "select * from pbmHttpUrl WHERE dedupeProcessed = '0' AND pbmUserEmail ='" + toSqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "'";

                    DataSet dsUploaded = pbmSqliteHelper.readerQuery(strSql);


                    // The loop runs backwards because RemoveAt shifts every later row down one;
                    // from the end, the rows not yet visited keep their indexes. A row is kept
                    // only if its account type is one of the four cases, its sourceActUserId
                    // equals that type's default user id, and that type's dedupe flag is on. For
                    // example, a row from a second account of the same type is removed.
                    for (int irow = dsUploaded.Tables[0].Rows.Count - 1; irow >= 0; irow--)
                    {
                        // A pause during filtering ends the run before any album is loaded or any
                        // activity is recorded.
                        if (staticGlobalConst.pbmUserObj.pauseUpload)
                        {
                            return;
                        }

                        if (staticGlobalConst.pbmUserObj.pauseDedupe)
                        {
                            return;
                        }

                        switch (dsUploaded.Tables[0].Rows[irow]["accountType"].ToString())
                        {
                            case "FLICKR":
                                if ((utilityFn.getDefaultUserId(dsUploaded.Tables[0].Rows[irow]["accountType"].ToString()) != dsUploaded.Tables[0].Rows[irow]["sourceActUserId"].ToString()) || (!staticGlobalConst.pbmUserObj.flickrDedupe))
                                {
                                    dsUploaded.Tables[0].Rows.RemoveAt(irow);
                                }

                                break;
                            case "PICASA":
                                if ((utilityFn.getDefaultUserId(dsUploaded.Tables[0].Rows[irow]["accountType"].ToString()) != dsUploaded.Tables[0].Rows[irow]["sourceActUserId"].ToString()) || (!staticGlobalConst.pbmUserObj.picasaDedupe))
                                {
                                    dsUploaded.Tables[0].Rows.RemoveAt(irow);
                                }

                                break;
                            case "SMUGMUG":
                                if ((utilityFn.getDefaultUserId(dsUploaded.Tables[0].Rows[irow]["accountType"].ToString()) != dsUploaded.Tables[0].Rows[irow]["sourceActUserId"].ToString()) || (!staticGlobalConst.pbmUserObj.smugmugDedupe))
                                {
                                    dsUploaded.Tables[0].Rows.RemoveAt(irow);
                                }

                                break;
                            case "FACEBOOK":
                                if ((utilityFn.getDefaultUserId(dsUploaded.Tables[0].Rows[irow]["accountType"].ToString()) != dsUploaded.Tables[0].Rows[irow]["sourceActUserId"].ToString()) || (!staticGlobalConst.pbmUserObj.facebookDedupe))
                                {
                                    dsUploaded.Tables[0].Rows.RemoveAt(irow);

                                }
                                break;
                            default:
                                // Rows of any other account type are never deduped.
                                dsUploaded.Tables[0].Rows.RemoveAt(irow);
                                break;
                        }

                    }

                    // Each enabled account type that has a default dedupe token gets its token set
                    // up and its albums loaded before the rows are processed. A type with no
                    // default token is skipped here, but its kept rows are still processed below.
                    if(staticGlobalConst.pbmUserObj.flickrDedupe)
                    {
                        TokenCl tc2bProcessed = null;

                        if (utilityFn.liDefaultTokenSearch("FLICKR", staticGlobalConst.pbmUserObj.liTokensDedupe) != null)
                        {
                            tc2bProcessed = utilityFn.liDefaultTokenSearch("FLICKR", litc);
                            pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(tc2bProcessed);
                            pbmServiceTokenRelated.loadAlbum(tc2bProcessed);
                        }

                    }

                    if(staticGlobalConst.pbmUserObj.picasaDedupe)
                    {
                        TokenCl tc2bProcessed = null;

                        if (utilityFn.liDefaultTokenSearch("PICASA", staticGlobalConst.pbmUserObj.liTokensDedupe) != null)
                        {
                            tc2bProcessed = utilityFn.liDefaultTokenSearch("PICASA", litc);

                            pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(tc2bProcessed);
                            pbmServiceTokenRelated.loadAlbum(tc2bProcessed);
                        }
                    }

                    if(staticGlobalConst.pbmUserObj.smugmugDedupe)
                    {
                        TokenCl tc2bProcessed = null;

                        if (utilityFn.liDefaultTokenSearch("SMUGMUG", staticGlobalConst.pbmUserObj.liTokensDedupe) != null)
                        {
                            tc2bProcessed = utilityFn.liDefaultTokenSearch("SMUGMUG", litc);

                            pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(tc2bProcessed);
                            pbmServiceTokenRelated.loadAlbum(tc2bProcessed);
                        }
                    }

                    if(staticGlobalConst.pbmUserObj.facebookDedupe)
                    {
                        TokenCl tc2bProcessed = null;

                        if (utilityFn.liDefaultTokenSearch("FACEBOOK", staticGlobalConst.pbmUserObj.liTokensDedupe) != null)
                        {
                            tc2bProcessed = utilityFn.liDefaultTokenSearch("FACEBOOK", litc);

                            pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(tc2bProcessed);
                            pbmServiceTokenRelated.loadAlbum(tc2bProcessed);
                        }
                    }

                    // The total counts only the rows left after filtering; for example, 12 rows
                    // read with 5 removed gives 7.
                    int totCount = dsUploaded.Tables[0].Rows.Count;
                    int currCount = 0;

                    string chksm = string.Empty;

                    // An activity record is opened with the total and closed after the loop.
                    // Because the record is only closed there, a break below still closes it.
                    staticGlobalConst.pbmUserObj.pbmSpecialActDedupe = new pbmSpecialActivity("dedupe", totCount.ToString());
                    staticGlobalConst.pbmUserObj.pbmSpecialActDedupe.insertStartActivity();

                    foreach (DataRow drrr in dsUploaded.Tables[0].Rows)
                    {
                        try
                        {

                            // break is used here instead of return, so a pause still reaches
                            // updateEndActivity after the loop.
                            if (staticGlobalConst.pbmUserObj.pauseUpload)
                            {
                                break;
                            }

                            if (staticGlobalConst.pbmUserObj.pauseDedupe)
                            {
                                break;
                            }

                            // The free-account limit is checked on every row, so reaching the
                            // limit partway through the run stops it at the next row. A dedupeMax
                            // of -1 again means no limit.
                            if (!staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.isPaidAccount)
                            {
                                if ((staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.dedupeMax != -1) && (staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.dedupeUsed >= staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.dedupeMax))
                                {
                                    utilityFn.sendDataToNurture(string.Empty, "Free Dedupe Limit");
                                    throw new pbmQuotaExpiredException("dedupeLimit");
                                }
                            }

                            // currCount is raised before the row's work, so it counts rows
                            // started, including those that later fail.
                            currCount = currCount + 1;

                            getStatusMessageAfterLoadInfo(null);

                            InvokeOnMainThread(delegate
                            {

                            });

                            // The checksum is computed once and stored, so later runs reuse the
                            // stored value and do not download the file again.
                            if (drrr["checksum"].ToString() == string.Empty)
                            {
                                // The file is downloaded into the temp folder under the file-name
                                // part of the title.
                                string tmpFileSaveName = Path.Combine(staticGlobalConst.pbmUserObj.myComputerSavePathTemp, Path.GetFileName(drrr["photoVideoTitle"].ToString()));

                                // When no dot appears anywhere in the combined path, .jpg is
                                // appended so the saved file has an extension.
                                if (!tmpFileSaveName.Contains('.'))
                                {
                                    tmpFileSaveName = tmpFileSaveName + ".jpg";
                                }

                                utilityFn.saveToMyComputer(drrr["url"].ToString(), tmpFileSaveName);

                                // The key is the file checksum plus the source user id and album
                                // name; for example, hash H, user 42 and album Trip give
                                // "H_42_Trip". The same file is therefore a duplicate only within
                                // the same user and album.
                                chksm = utilityFn.calculateChecksum(tmpFileSaveName) + "_" + drrr["sourceActUserId"].ToString() + "_" + drrr["albumName"].ToString();

                                FileInfo fiTmp = new FileInfo(tmpFileSaveName);

                                // The key and the downloaded file's size in bytes are written to
                                // this row. Quotes in the key are doubled for the SQL literal.
                                strSql = "UPDATE  pbmHttpUrl SET  checksum = '" + chksm.Replace("'", "''") + "', picSize = " + fiTmp.Length + " WHERE pbmHttpUrlId = " + drrr["pbmHttpUrlId"].ToString();

                                pbmSqliteHelper.insertDeleteUpdateQuery(strSql);

                            }
                            else
                            {
                                chksm = drrr["checksum"].ToString();
                            }

                            // The count includes this row while its deDuped is '0', so more than
                            // one means another undeduped row shares the key; for example, two
                            // copies of the same file give 2.
                            strSql = "select count(*) from pbmHttpUrl WHERE deDuped = '0' AND checksum ='" + chksm.Replace("'", "''") + "'";


                            if (Convert.ToInt32(pbmSqliteHelper.scalarQuery(strSql)) > 1)
                            {
                                // This takes the text after the last dot of the title as the
                                // extension. A title with no dot makes Split return one element,
                                // so Skip(1) leaves nothing and Last throws. That exception is
                                // logged by the per-row catch and the row is skipped.
                                string ext = "." + (drrr["photoVideoTitle"].ToString().Split('.').Skip(1).Last()).ToUpper();

                                // The extension is upper-cased before the photo check, for example
                                // ".JPG".
                                bool isPhotoFd = utilityFn.isExtensionPhoto(ext);
                                
                                // The pbmFiles object carries the row's ids and title and the
                                // album name from dedeupeIgnoreThisAlbumName, and it is handed to
                                // deDupe with the row's identifiers.
                                pbmFiles pbmUploadFd = new pbmFiles(drrr["accountType"].ToString(), drrr["url"].ToString(), isPhotoFd, false, staticGlobalConst.dedeupeIgnoreThisAlbumName, utilityFn.getDefaultUserId(drrr["accountType"].ToString()), false, string.Empty, drrr["photoId"].ToString(), drrr["folderId"].ToString(), drrr["sourceActUserId"].ToString(), drrr["accountType"].ToString(), drrr["photoVideoTitle"].ToString());

                                pbmServiceTokenRelated.deDupe(drrr["photoId"].ToString(), drrr["accountType"].ToString(), drrr["sourceActUserId"].ToString(), drrr["pbmHttpUrlId"].ToString(), drrr["folderId"].ToString(), pbmUploadFd); 
                            }
                            else
                            {
                                // A row with no duplicate is marked processed, so the query at the
                                // top of this run excludes it next time.
                                strSql = "UPDATE  pbmHttpUrl SET  dedupeProcessed = '1' WHERE pbmHttpUrlId = " + drrr["pbmHttpUrlId"].ToString();

                                pbmSqliteHelper.insertDeleteUpdateQuery(strSql);
                            }

                            // The status message is refreshed after every row, duplicate or not.
                            getDedupeStatusMessage(false);
                        }
                        catch (Exception exx)
                        {
                            // A failure on one row is logged and the loop moves to the next row.
                            // An exception whose message contains "dedupeLimit" is rethrown
                            // instead, which ends the loop, skips updateEndActivity, and reaches
                            // the outer catch.
                            utilityFn.errorLogging(exx);

                            if (exx.Message.Contains("dedupeLimit"))
                            {
                                throw exx;
                            }
                        }
                    }


                    // The record is closed with both counts and the pause flag; for example, 7
                    // total with a pause after 4 gives "Total :7 > Processed :4" and "pass >
                    // True".
                    staticGlobalConst.pbmUserObj.pbmSpecialActDedupe.updateEndActivity("Total :" + totCount.ToString() + " > Processed :" + currCount.ToString(), "pass > " + staticGlobalConst.pbmUserObj.pauseDedupe.ToString());

                    InvokeOnMainThread(delegate
                    {

                    });

                }
            }
            catch (Exception expp)
            {
                // The exception is logged and then passed to handleGeneralException, which also
                // receives the quota exception rethrown from the loop.
                utilityFn.errorLogging(expp);
                pbmExceptionHandler.handleGeneralException(expp);
            }


        }

        private void bgwLoadPhotoTab_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            InvokeOnMainThread(delegate
            {

            });
          
        }

        private void panel61_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void pnlPhotLimitReached_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void panel66_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void pnlVideoLimitReached_VisibleChanged(object sender, EventArgs e)
        {
        }

        [Action("rbMoveClicked:")]
        void rbMoveClicked(NSObject sender)
        {
            try
            {
                // The move option is stored as '0' in the user's settings row. toSqlLiteral
                // doubles quotes in the login id.
                string stSql = "update pbmIndividualSetting SET dedupeDeleteUpload = '0' WHERE pbmLoginId ='" + toSqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginId) + "'";

                pbmSqliteHelper.insertDeleteUpdateQuery(stSql);

                // The in-memory flag changes only after the update succeeds. If the update throws,
                // both stay unchanged and no message is shown.
                staticGlobalConst.pbmUserObj.dedupeDeleteUpload = false;
            }
            catch (Exception)
            {
            }
        }



        [Action("rbDeleteClicked:")]
        void rbDeleteClicked(NSObject sender)
        {
            try
            {
                // The delete option is stored as '1'. The order of the database write and the flag
                // update is the same as in rbMoveClicked.
                string stSql = "update pbmIndividualSetting SET dedupeDeleteUpload = '1' WHERE pbmLoginId ='" + toSqlLiteral(staticGlobalConst.pbmUserObj.pbmLoginId) + "'";

                pbmSqliteHelper.insertDeleteUpdateQuery(stSql);

                staticGlobalConst.pbmUserObj.dedupeDeleteUpload = true;
            }
            catch (Exception)
            {
            }
        }

        private void rbDupeMove_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnPnlNetworkError_Click(object sender, EventArgs e)
        {

        }



        private void bgwShowFolderTree_DoWork(object sender, DoWorkEventArgs e)
        {
  
        }

        private void btnMigrate_Click(object sender, EventArgs e)
        {
            try
            {
                
            }
            catch (Exception)
            {
            }
        }

        private void btnDedupe_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception)
            {
            }

        }

        private void bgwDedupe_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The progress panel and bar are reset and the start and pause buttons are swapped
                // back, whatever way the run ended.
                InvokeOnMainThread(delegate
                {
                    nspnlPbarDedupe.Hidden = true;
                    pbarDedupeFull.IntValue = 0;
                    lbarPbarDedupe.StringValue = string.Empty;
                    nspbDedupe.Hidden = false;
                    nspbPauseDedupe.Hidden = true;
                    nspnlPbarDedupe.Hidden = true;
                });

                // The status message is refreshed after the run so it reflects the work just done.
                getDedupeStatusMessage(true);

                // pauseDedupe is cleared so the next click starts unpaused.
                staticGlobalConst.pbmUserObj.pauseDedupe = false;
            }
            catch (Exception)
            {
            }
            finally
            {
                try
                {
                    // The shared icon timer is stopped only when no upload or migrate worker is
                    // still busy.
                    if (!bgwUploadVideo.IsBusy && !bgwMigrate.IsBusy && !bgwUploadPhoto.IsBusy)
                    {
                        staticGlobalConst.pbmUserObj.pbmUserTimer.tmrChangeUploadIcon.Stop();

                        InvokeOnMainThread(delegate
                        {

                        });
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        //Dedupe > END

        private void pictureBox48_Click(object sender, EventArgs e)
        {
            
        }

        [Action("nspbDedupe_Click:")]
        void nspbDedupe_Click(NSObject sender)
        {
            try
            {
                // A pause left from an earlier run is cleared before the guards, even if a guard
                // then refuses.
                staticGlobalConst.pbmUserObj.pauseDedupe = false;

                // The click is recorded as an activity before the guards, so refused clicks are
                // recorded too.
                pbmActivity.insertActivity("dedupe clicked");

                if (staticGlobalConst.pbmUserObj.uploadOnIdle)
                {
                    var alert = NSAlert.WithMessage("You have checked <upload when idle> , Kindly uncheck it to proceed.", "OK", string.Empty, null, string.Empty);
                    alert.RunModal();

                    return;
                }

                if (staticGlobalConst.pbmUserObj.pauseUpload)
                {
                    var alert = NSAlert.WithMessage("You have paused DravoTia, Kindly select <resume> by right clicking DravoTia icon.", "OK", string.Empty, null, string.Empty);
                    alert.RunModal();

                    return;
                }

                // This mirrors the dedupe check in nspbMigrate_Click.
                if (bgwMigrate.IsBusy)
                {
                    var alert = NSAlert.WithMessage("Migration and Dedupe can't run at the same time. Migration is running hence dedupe won't continue.", "OK", string.Empty, null, string.Empty);

                    alert.RunModal();

                    return;

                }


                // At least one of the four account dedupe flags must be on; otherwise every row
                // would be filtered out in bgwDedupe_DoWork.
                if (!staticGlobalConst.pbmUserObj.flickrDedupe && !staticGlobalConst.pbmUserObj.picasaDedupe && !staticGlobalConst.pbmUserObj.smugmugDedupe && !staticGlobalConst.pbmUserObj.facebookDedupe)
                {
                    var alert = NSAlert.WithMessage("You haven't selected any account for dedupe. Kindly select atleast one from Flickr, Picasa, Smugmug or Facebook and then click DEDUPE.", "OK", string.Empty, null, string.Empty);

                    alert.RunModal();
                    return;
                }


                // The IsBusy test stops a second start of the worker.
                if (!bgwDedupe.IsBusy)
                {
                    bgwDedupe.RunWorkerAsync();
                }
                else
                {
                    var alert = NSAlert.WithMessage("Dedupe is in progress, please wait.", "OK", string.Empty, null, string.Empty);

                        alert.RunModal();

                        return;

                }
            }
            catch (Exception exxP)
            {
                utilityFn.errorLogging(exxP);
            }

        }

        [Action("nspbPauseDedupe_Click:")]
        void nspbPauseDedupe_Click(NSObject sender)
        {
            int i;

            Boolean yes = false;

            try
            {
                // When dedupe is already paused, no dialog is shown.
                if (staticGlobalConst.pbmUserObj.pauseDedupe)
                {
                    return;
                }

                NSAlert nsmsgbx = new NSAlert();
                nsmsgbx.AddButton("OK");
                nsmsgbx.AddButton("Cancel");

                nsmsgbx.MessageText = "Do you want to Pause Dedupe ?";

                // RunModal returns 1000 for the first added button and 1001 for the second, so
                // subtracting 1000 gives 0 for OK and 1 for Cancel. Any other result leaves yes
                // false.
                i = nsmsgbx.RunModal();

                switch (i - 1000)
                {
                    case 0:

                        Console.WriteLine("YES");
                        yes = true;

                        break;

                    case 1:
                        Console.WriteLine("No");
                        yes = false;

                        break;
                }

                // Setting pauseDedupe makes bgwDedupe_DoWork stop at its next check, either before
                // the rows or between rows.
                if (yes)
                {
                    pbmActivity.insertActivity("Dedupe paused");

                    staticGlobalConst.pbmUserObj.pauseDedupe = true;

                    // Each per-account dedupe control is unblocked. The radio is enabled inside
                    // the loop, so with an empty list it stays as it was.
                    foreach (NSUcPbmDedupeController nsfldr in accusrcnt1)
                    {
                        nsfldr.unblockdedupe();
                        deduperadio.Enabled = true;
                    }

                }
            }catch(Exception exx)
            {
                utilityFn.errorLogging(exx);
            }

        }


        /// <summary>
        /// This uses the same confirm-and-set steps as nspbPauseDedupe_Click, but it does not
        /// unblock the account controls or the radio.
        /// </summary>
        private void pbPauseDedupe_Click(object sender, EventArgs e)
        {
            int i;

            Boolean yes = false;

            try
            {
                if (staticGlobalConst.pbmUserObj.pauseDedupe)
                {
                    return;
                }

                NSAlert nsmsgbx = new NSAlert();
                nsmsgbx.AddButton("OK");
                nsmsgbx.AddButton("Cancel");

                nsmsgbx.MessageText = "Do you want to Pause Dedupe ?";

                i = nsmsgbx.RunModal();

                switch (i - 1000)
                {
                    case 0:

                        Console.WriteLine("YES");
                        yes = true;

                        break;

                    case 1:
                        Console.WriteLine("No");
                        yes = false;

                        break;
                }

                if (yes)
                {
                    pbmActivity.insertActivity("Dedupe paused");
                    
                    staticGlobalConst.pbmUserObj.pauseDedupe = true;
                }
            }
            catch (Exception exx)
            {
                utilityFn.errorLogging(exx);
            }

        }

        [Action("nspbPauseMigrate_Click:")]
        void nspbPauseMigrate_Click(NSObject sender)
        {
            int i;

            Boolean yes = false;

            try
            {
                // When migrate is already paused, no dialog is shown.
                if (staticGlobalConst.pbmUserObj.pauseMigrate)
                {
                    return;
                }

                NSAlert nsmsgbx = new NSAlert();
                    nsmsgbx.AddButton("OK");
                    nsmsgbx.AddButton("Cancel");

                nsmsgbx.MessageText = "Do you want to Pause Migrate?";

                // The same 1000 offset maps OK to 0 and Cancel to 1.
                i = nsmsgbx.RunModal();

                switch (i - 1000)
                {
                    case 0:

                        Console.WriteLine("YES");
                        yes = true;

                        break;

                    case 1:
                        Console.WriteLine("No");
                        yes = false;

                        break;
                }
                
                

                if (yes)
                {
                    pbmActivity.insertActivity("Migrate paused");

                    // bgwMigrate_DoWork reads this flag before it changes the view.
                    // bgwMigrate_RunWorkerCompleted and the next migrate click clear it.
                    staticGlobalConst.pbmUserObj.pauseMigrate = true;
                }
            }
            catch (Exception exx)
            {
                utilityFn.errorLogging(exx);
            }

        }

        /// <summary>
        /// Converts the value to text and doubles each single quote so it can sit between quotes in
        /// SQL text; for example, it's becomes it''s. A null value gives an empty string.
        /// </summary>
        private static string toSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
