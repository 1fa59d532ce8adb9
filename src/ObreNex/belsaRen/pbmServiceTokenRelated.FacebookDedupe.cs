/*
 * Handles duplicate media records and builds the list of Facebook media to check. The two dedupe
 * methods each process one duplicate: they either copy it to its new home first (a Facebook upload
 * or a copy into the parent folder) or go straight to deletion. They then record the outcome in
 * the SQLite tables pbmHttpUrl and pbmHttpUrlDeduped, set the pbmFiles status and timing fields,
 * and start a background worker that saves checksum information. The loader walks the Graph API's
 * albums, album photos, uploaded videos and the user's photos, following paging links, and passes
 * each media URL to insertHttpUrlInDb. The user object's pause flags in staticGlobalConst1 can
 * stop the walk between items.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Net;
using System.Windows.
 Forms;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.
 Json.Linq;
using PhotobucketNet;

using RestSharp;
using ExifLib;


using FlickrNet;
using OAuthProtocol;

using Google.GData.Client;
using Google.GData.Extensions.MediaRss;
using Google.GData.Extensions;
using Google.GData.Photos;
using Google.
 Apis.
 Drive.
 v2;
using Google.
 Apis.Drive.v2.Data;
using Google.GData.

 YouTube;
using Google.GData.Client.ResumableUpload;

using Facebook;
using Newtonsoft.Json.Linq;

namespace ObreNex.belsaRen
{
    public static partial class pbmServiceTokenRelated
    {
        

        #region Facebook Specific Functions
        /// <summary>
        /// dedupe Facebook Photo implementation.
        /// </summary>
        private static void dedupeFacebookPhoto(String photoId, String sourceActUserId, String pbmHttpUrlId, pbmFiles pbmFileTemp)
        {
            // Start time for the duration that the finally block appends to uploadDuration.
            DateTime startTimer = DateTime.Now;
            // Builds the SQL string literal used in every query below: null becomes an empty
            // string and each single quote is doubled. For example, an id of ab'c becomes 'ab''c'.
            String quotedHttpUrlId = "'" + (pbmHttpUrlId ?? "").Replace("'", "''") + "'";
            try
            {
                // The default Facebook token decides which account's photos this run may touch.
                // Returning here on null skips all database work, but the finally block still
                // runs, so the status, timing and checksum-worker steps happen anyway.
                TokenCl tempToken = utilityFn.liDefaultTokenSearch("FACEBOOK");
                if (tempToken == null) return;
                // Only photos owned by the token's user are processed. For any other owner the try
                // body does nothing, and only the finally block takes effect.
                if (tempToken.userId == sourceActUserId)
                {
                    // When dedupeDeleteUpload is false, the photo is uploaded again before the
                    // original is deleted. When it is true, the original is deleted with no
                    // upload.
                    if (!staticGlobalConst1.pbmUserObj.dedupeDeleteUpload)
                    {
                        // uploadPhoto reports its outcome through
                        // pbmFileTemp.uploadStatusPassOrFail, which the next line reads. The
                        // finally block later overwrites that flag.
                        uploadPhoto(tempToken, pbmFileTemp);
                        if (pbmFileTemp.uploadStatusPassOrFail)
                        {
                            pbmFileTemp.responseString += " > upload selected, upload successful > ";
                            // Deletion happens only after a successful upload. Any exception from
                            // it or from the queries jumps to the catch block, which records the
                            // message on the row.
                            dedupeFacebookActual(photoId, tempToken);
                            pbmFileTemp.responseString += " > delete successful > ";

                            // The UPDATE must run before the copy. INSERT ... SELECT * copies the
                            // row as it stands, so the archived row carries deDuped = '1' and
                            // dedupeProcessed = '1'. SELECT * also needs pbmHttpUrlDeduped to have
                            // the same columns in the same order as pbmHttpUrl.
                            String sqlString1 = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1' WHERE pbmHttpUrlId = " + quotedHttpUrlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);

                            sqlString1 = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + quotedHttpUrlId + "";
                            pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                        }
                        else
                        {
                            // Failed upload: the photo is not deleted. The accumulated response
                            // text is stored as the row's comment, with quotes doubled.
                            pbmFileTemp.responseString += " > upload not successful > ";
                            String sqlString1 = "UPDATE  pbmHttpUrl SET  comment = '" + pbmFileTemp.responseString.Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + quotedHttpUrlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                            // The row is copied into pbmHttpUrlDeduped before it is removed from
                            // pbmHttpUrl. Reversing these two statements would archive nothing.
                            sqlString1 = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + quotedHttpUrlId + "";
                            pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                            sqlString1 = "DELETE FROM pbmHttpUrl WHERE pbmHttpUrlId = " + quotedHttpUrlId + "";
                            pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                            // Returning here still runs the finally block. Only the catch block
                            // appends the "delete not successful" marker, so that block reports
                            // this path as a pass.
                            return;
                        }

                    }
                    else
                    {
                        // The delete-only branch runs the same delete, update and copy sequence as
                        // the upload branch, minus the upload.
                        pbmFileTemp.responseString += " > upload not selected > ";
                        dedupeFacebookActual(photoId, tempToken);
                        pbmFileTemp.responseString += " > delete successful > ";
                        String sqlString1 = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + quotedHttpUrlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                        sqlString1 = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + quotedHttpUrlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                        // The dedupe counter is advanced only in this delete-only branch.
                        updateDedupeCounter(pbmFileTemp);
                    }
                }
                
            }
            catch (Exception ex)
            {
                // On any exception the row is marked processed with the exception message as its
                // comment, then copied to pbmHttpUrlDeduped. Unlike the failed-upload path, it
                // stays in pbmHttpUrl.
                String sqlString1 = "UPDATE  pbmHttpUrl SET  comment = '" + ex.Message.ToString().Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + quotedHttpUrlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                sqlString1 = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + quotedHttpUrlId + "";
                pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);

                // The "delete not successful" marker text is what the finally block looks for to
                // set the failure status.
                pbmFileTemp.responseString = pbmFileTemp.responseString + " >  delete not successful " + ex.ToString();
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
            finally
            {
                // Errors in the finishing steps are swallowed by the empty catch, so they never
                // escape the method.
                try
                {
                    // The final status depends only on the marker text in responseString. It
                    // replaces whatever value uploadPhoto set earlier.
                    if (pbmFileTemp.responseString.Contains("delete not successful"))
                        pbmFileTemp.uploadStatusPassOrFail = false;
                    else
                        pbmFileTemp.uploadStatusPassOrFail = true;

                    // Both values are appended with a "> " separator rather than replaced.
                    // Repeated processing of the same pbmFiles object therefore builds a history,
                    // for example "12.5> 3.1> " for durations in seconds.
                    pbmFileTemp.uploadEndTime = pbmFileTemp.uploadEndTime + (DateTime.Now.ToString()) + "> ";
                    pbmFileTemp.uploadDuration = pbmFileTemp.uploadDuration + (DateTime.Now.Subtract(startTimer).TotalSeconds.ToString()) + "> ";


                    // A new BackgroundWorker is created on every call. pbmFileTemp is passed to
                    // its DoWork handler as the argument, and the method returns without waiting
                    // for it.
                    BackgroundWorker bgwSaveChecksum = new System.ComponentModel.BackgroundWorker();
                    bgwSaveChecksum.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwSaveChecksumInfoLocalAndRemote_DoWork);
                    bgwSaveChecksum.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgwSaveChecksumInfoLocalAndRemote_RunWorkerCompleted);
                    bgwSaveChecksum.RunWorkerAsync(pbmFileTemp);
                }
                catch (Exception ex)
                {
                }
            }
        }

        //folder
        /// <summary>
        /// dedupe Folder Photo implementation.
        /// </summary>
        private static void dedupeFolderPhoto(String pbmHttpUrlId, pbmFiles pbmFileTemp)
        {
            // Start time for the duration appended in the finally block.
            DateTime startTimer = DateTime.Now;
            // Same SQL quoting as the Facebook method: null becomes empty and single quotes are
            // doubled inside the literal.
            String quotedHttpUrlId = "'" + (pbmHttpUrlId ?? "").Replace("'", "''") + "'";
            try
            {
                // The local-folder counterpart of the Facebook branch. Copying the file to its
                // parent directory takes the place of the upload.
                if (!staticGlobalConst1.pbmUserObj.dedupeDeleteUpload)
                {
                    bool result = false;
                    // The delete below happens only if this copy reports success.
                    result = utilityFn.copyFileToParentDirectory(pbmFileTemp.fullPath);
                    if (result)
                    {
                        pbmFileTemp.responseString += " > upload selected, upload successful > ";
                        utilityFn.deleteFile(pbmFileTemp.fullPath);
                        pbmFileTemp.responseString += " > delete successful > ";
                        // As in the Facebook method, the row is updated before the INSERT ...
                        // SELECT * copy so that the archived row carries the new flags.
                        String sqlString1 = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1' WHERE pbmHttpUrlId = " + quotedHttpUrlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                        sqlString1 = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + quotedHttpUrlId + "";
                        pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                    }
                    else
                    {
                        // Copy failed: the file is kept, the response text becomes the row's
                        // comment, and the row is archived and then deleted from pbmHttpUrl, in
                        // that order.
                        pbmFileTemp.responseString += " > upload not successful > ";
                        String sqlString1 = "UPDATE  pbmHttpUrl SET  comment = '" + pbmFileTemp.responseString.Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + quotedHttpUrlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                        sqlString1 = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + quotedHttpUrlId + "";
                        pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                        sqlString1 = "DELETE FROM pbmHttpUrl WHERE pbmHttpUrlId = " + quotedHttpUrlId + "";
                        pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                        // The finally block still runs after this return. No "delete not
                        // successful" marker has been added, so the status comes out as a pass.
                        return;
                    }
                    
                }
                else
                {
                    // Delete-only mode removes the file without copying it and is the only branch
                    // that advances the dedupe counter.
                    pbmFileTemp.responseString += " > upload not selected > ";
                    utilityFn.deleteFile(pbmFileTemp.fullPath);
                    pbmFileTemp.responseString += " > delete successful > ";
                    String sqlString1 = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + quotedHttpUrlId;
                    pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                    sqlString1 = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + quotedHttpUrlId;
                    pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                    updateDedupeCounter(pbmFileTemp);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are recorded on the row and the row is archived, but it is not
                // removed from pbmHttpUrl.
                String sqlString1 = "UPDATE  pbmHttpUrl SET  comment = '" + ex.Message.ToString().Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + quotedHttpUrlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);
                sqlString1 = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + quotedHttpUrlId + "";
                pbmSqliteHelper.insertDeleteUpdateQuery(sqlString1);

                pbmFileTemp.responseString = pbmFileTemp.responseString + " >  delete not successful " + ex.ToString();
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
            finally
            {
                // The finishing steps mirror the Facebook method: the marker-based status, the
                // appended end time and duration, then a new background worker for the checksum
                // save, with errors swallowed.
                try
                {
                    if (pbmFileTemp.responseString.Contains("delete not successful"))
                        pbmFileTemp.uploadStatusPassOrFail = false;
                    else
                        pbmFileTemp.uploadStatusPassOrFail = true;

                    pbmFileTemp.uploadEndTime = pbmFileTemp.uploadEndTime + (DateTime.Now.ToString()) + "> ";
                    pbmFileTemp.uploadDuration = pbmFileTemp.uploadDuration + (DateTime.Now.Subtract(startTimer).TotalSeconds.ToString()) + "> ";


                    BackgroundWorker bgwSaveChecksum = new System.ComponentModel.BackgroundWorker();
                    bgwSaveChecksum.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwSaveChecksumInfoLocalAndRemote_DoWork);
                    bgwSaveChecksum.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgwSaveChecksumInfoLocalAndRemote_RunWorkerCompleted);
                    bgwSaveChecksum.RunWorkerAsync(pbmFileTemp);
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// <para>Facebook client DeleteCompleted.</para>
        /// </summary>
        private static void facebookClient_DeleteCompleted(object sender, FacebookApiEventArgs e)
        {
            // facebookPhotoDeduped is set to true only when the operation was neither cancelled
            // nor failed. It is never reset to false here, so any reset has to happen before the
            // delete starts.
            if (!e.Cancelled)
            {
                if (e.Error == null)
                    facebookPhotoDeduped = true;
            }
            // The wait handle is signalled in every case, including cancellation and errors, so
            // any thread blocked on stopWaitHandle1 is always released.
            stopWaitHandle1.Set();
        }
        /// <summary>
        /// <para>Create a FacebookClient using auth token.</para>
        /// </summary>
        private static void initializeFacebookTokenReqBeforeValidateEtc(TokenCl tc)
        {
            try
            {
                // Replaces the shared fbClient1 with a client built from this token's auth_Token.
                staticGlobalConst1.fbClient1 = new FacebookClient(tc.auth_Token);
                
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows, so callers still see client creation fail.
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                throw ex;
            }
        }

        /// <summary>
        /// <para>Load all facebook photo links (with exceptions) into database.</para>
        /// </summary>
        private static void loadFacebookPhotoHttpUrls(TokenCl tc, String migrateDedupe)
        {
            try
            {
                // Two clients share one token. fbAcc reads the /me and user-level lists, and
                // fbAcc2 fetches each album's photos.
                var fbAcc = new FacebookClient(tc.auth_Token);
                var fbAcc2 = new FacebookClient(tc.auth_Token);
                // First page of the user's albums. Later album pages are fetched in the loop after
                // this one.
                IDictionary<string, object> friends = (IDictionary<string, object>)fbAcc.Get("/me/albums");
                JObject jsonObj = JObject.Parse(friends.ToString());
                // The token's liPhotos list is emptied before loading starts.
                tc.liPhotos.Clear();

                
                foreach (JToken jt in jsonObj["data"])
                {
                    try
                    {
                        // Pause flags are re-read for every album and photo. pauseUpload always
                        // stops the load. Then pauseMigrate applies when migrateDedupe is
                        // "MIGRATE", and pauseDedupe applies for any other value. Returning
                        // abandons the entire load, not just the current album.
                        if (staticGlobalConst1.pbmUserObj.pauseUpload)
                        {
                            return;
                        }

                        if (migrateDedupe == "MIGRATE")
                        {
                            if (staticGlobalConst1.pbmUserObj.pauseMigrate)
                                return;
                        }
                        else
                        {
                            if (staticGlobalConst1.pbmUserObj.pauseDedupe)
                                return;
                        }

                        // Albums with no count field are skipped, because the count is needed for
                        // the limit in the photos request.
                        if ((JObject)jt == null || ((JObject)jt)["count"] == null)
                            continue;

                        // Builds the album's photos URL from the album id, with surrounding quotes
                        // trimmed. The token goes in the query string, and limit is set to the
                        // album's count so that one request can ask for every photo, for example
                        // limit=250 for an album of 250.
                        String fql = "https://graph.facebook.com/" + (((JObject)jt)["id"]).ToString().Trim(new char[1] { '"' }).Trim() + "/photos?access_token=" + tc.auth_Token + "&limit=" + ((JObject)jt)["count"];
                        object result1 = fbAcc2.Get(fql);
                        JObject jsonObjPhotos = JObject.Parse(result1.ToString());
                        // Logs the album name and its photo count.
                        staticGlobalConst1.log.Info(jt["name"].ToString() +" > "+ jt["count"].ToString());

                        
                        
                        // Each photo has its own try, so one malformed entry is logged and skipped
                        // without stopping the album.
                        foreach (JToken jt1 in jsonObjPhotos["data"])
                        {
                            try
                            {
                                if (staticGlobalConst1.pbmUserObj.pauseUpload)
                                {
                                    return;
                                }

                                if (migrateDedupe == "MIGRATE")
                                {
                                    if (staticGlobalConst1.pbmUserObj.pauseMigrate)
                                        return;
                                }
                                else
                                {
                                    if (staticGlobalConst1.pbmUserObj.pauseDedupe)
                                        return;
                                }

                                // Uses the first entry of the photo's images array as the media
                                // URL.
                                String uploadUrl = ((JObject)jt1)["images"][0]["source"].ToString().Trim(new char[1] { '"' }).Trim();
                                insertHttpUrlInDb(uploadUrl, tc, ((JObject)jt1)["id"].ToString(), jt["id"].ToString(), jt["name"].ToString(), uploadUrl.Split('/')[uploadUrl.Split('/').Length - 1], Convert.ToDateTime(jt["created_time"].ToString()), migrateDedupe);
                            }
                            catch (Exception ex)
                            {
                                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                            }
                        }
                        // Follows the photos paging.next links with plain WebRequest calls until a
                        // page has no next link. Each page is parsed and handled with the same
                        // per-photo checks.
                        while(jsonObjPhotos["paging"]!=null && jsonObjPhotos["paging"]["next"] != null)
                        {
                            Uri baseUri = new Uri(jsonObjPhotos["paging"]["next"].ToString().Trim(new char[1] { '"' }).Trim());
                            WebRequest request = WebRequest.Create(baseUri);
                            request.Timeout = 120000;//2 mins
                            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                            // GetLeftPart(UriPartial.Path) writes the page URL without its query
                            // string, followed by the response's content length.
                            Console.WriteLine(DateTime.Now.ToString() + " > " + baseUri.GetLeftPart(UriPartial.Path) + " > " + response.ContentLength);
                            StreamReader reader = null;
                            try
                            {
                                reader = new StreamReader(response.GetResponseStream());
                                
                            }
                            catch (Exception ex)
                            {
                            }
                            
                            
                            string strPack = reader.ReadToEnd();
                            reader.Close();
                            response.Close();

                            // jsonObjPhotos is replaced by the new page, so the while condition
                            // then tests that page's paging.next.
                            jsonObjPhotos = JObject.Parse(strPack);
                            foreach (JToken jt1 in jsonObjPhotos["data"])
                            {
                                try
                                {
                                    if (staticGlobalConst1.pbmUserObj.pauseUpload)
                                    {
                                        return;
                                    }

                                    if (migrateDedupe == "MIGRATE")
                                    {
                                        if (staticGlobalConst1.pbmUserObj.pauseMigrate)
                                            return;
                                    }
                                    else
                                    {
                                        if (staticGlobalConst1.pbmUserObj.pauseDedupe)
                                            return;
                                    }
                                    
                                    String uploadUrl = ((JObject)jt1)["images"][0]["source"].ToString().Trim(new char[1] { '"' }).Trim();
                                    
                                    insertHttpUrlInDb(uploadUrl, tc, ((JObject)jt1)["id"].ToString(), jt["id"].ToString(), jt["name"].ToString(), uploadUrl.Split('/')[uploadUrl.Split('/').Length-1], Convert.ToDateTime(jt["created_time"].ToString()), migrateDedupe);
                                }
                                catch (Exception ex)
                                {
                                    utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                    }
                }

                // Album pages after the first are read here. A failure on any request ends album
                // paging, but the method goes on to the videos.
                try
                {
                    String strPack = "";
                    while (jsonObj["paging"] != null && jsonObj["paging"]["next"] != null)
                    {
                        Uri baseUri = new Uri(jsonObj["paging"]["next"].ToString().Trim(new char[1] { '"' }).Trim());
                        WebRequest request = WebRequest.Create(baseUri);
                        request.Timeout = 120000;//2 mins
                        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                        Console.WriteLine(DateTime.Now.ToString()+ " > " +baseUri.GetLeftPart(UriPartial.Path) + " > " + response.ContentLength);
                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        strPack = reader.ReadToEnd();
                        reader.Close();
                        response.Close();

                        // Each new album page replaces jsonObj, and its albums go through the same
                        // photo-loading steps as the first page.
                        jsonObj = JObject.Parse(strPack);
                        foreach (JToken jt in jsonObj["data"])
                        {
                            try
                            {
                                // Albums lacking a count are skipped here too.
                                if ((JObject)jt == null || ((JObject)jt)["count"] == null)
                                    continue;

                                staticGlobalConst1.log.Info(jt["name"].ToString() + " > " + jt["count"].ToString());

                                String fql = "https://graph.facebook.com/" + ((JObject)jt)["id"].ToString().Trim(new char[1] { '"' }).Trim() + "/photos?access_token=" + tc.auth_Token + "&limit=" + ((JObject)jt)["count"];
                                object result1 = fbAcc2.Get(fql);
                                JObject jsonObjPhotos = JObject.Parse(result1.ToString());
                                
                                // Photos on this first photos page go straight to
                                // insertHttpUrlInDb, each inside its own try.
                                foreach (JToken jt1 in jsonObjPhotos["data"])
                                {
                                    try
                                    {
                                        String uploadUrl = ((JObject)jt1)["images"][0]["source"].ToString().Trim(new char[1] { '"' }).Trim();
                                        insertHttpUrlInDb(uploadUrl, tc, ((JObject)jt1)["id"].ToString(), jt["id"].ToString(), jt["name"].ToString(), uploadUrl.Split('/')[uploadUrl.Split('/').Length - 1], Convert.ToDateTime(jt["created_time"].ToString()), migrateDedupe);
                                    }
                                    catch (Exception ex)
                                    {
                                        utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                                    }
                                }

                                // Further photo pages for this album are read until no next link
                                // remains.
                                while (jsonObjPhotos["paging"] != null && jsonObjPhotos["paging"]["next"] != null)
                                {
                                    Uri baseUri1 = new Uri(jsonObjPhotos["paging"]["next"].ToString().Trim(new char[1] { '"' }).Trim());
                                    WebRequest request1 = WebRequest.Create(baseUri1);
                                    request1.Timeout = 120000;//2 mins
                                    HttpWebResponse response1 = (HttpWebResponse)request1.GetResponse();
                                    Console.WriteLine(DateTime.Now.ToString() + " > " + baseUri1.GetLeftPart(UriPartial.Path) + " > " + response1.ContentLength);
                                    StreamReader reader1 = new StreamReader(response1.GetResponseStream());
                                    String strPack1 = reader1.ReadToEnd();
                                    reader1.Close();
                                    response1.Close();

                                    jsonObjPhotos = JObject.Parse(strPack1);
                                    foreach (JToken jt2 in jsonObjPhotos["data"])
                                    {
                                        try
                                        {
                                            // Later photo pages apply the same pause checks, and
                                            // returning ends the whole load.
                                            if (staticGlobalConst1.pbmUserObj.pauseUpload)
                                            {
                                                return;
                                            }

                                            if (migrateDedupe == "MIGRATE")
                                            {
                                                if (staticGlobalConst1.pbmUserObj.pauseMigrate)
                                                    return;
                                            }
                                            else
                                            {
                                                if (staticGlobalConst1.pbmUserObj.pauseDedupe)
                                                    return;
                                            }

                                            String uploadUrl = ((JObject)jt2)["images"][0]["source"].ToString().Trim(new char[1] { '"' }).Trim();

                                            insertHttpUrlInDb(uploadUrl, tc, ((JObject)jt2)["id"].ToString(), jt["id"].ToString(), jt["name"].ToString(), uploadUrl.Split('/')[uploadUrl.Split('/').Length-1], Convert.ToDateTime(jt["created_time"].ToString()), migrateDedupe);
                                        }
                                        catch (Exception ex)
                                        {
                                            utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                }

                // The user's uploaded videos come next. jsonObj is reused, so the paging loop
                // below follows the video list's links.
                friends = (IDictionary<string, object>)fbAcc.Get("/me/videos/uploaded");
                jsonObj = JObject.Parse(friends.ToString());

                try
                {
                    // Each video's own try logs and skips a bad entry. The outer try stops the
                    // first video page on a wider failure.
                    foreach (JToken jt in jsonObj["data"])
                    {
                        try
                        {
                            if (staticGlobalConst1.pbmUserObj.pauseUpload)
                            {
                                return;
                            }

                            if (migrateDedupe == "MIGRATE")
                            {
                                if (staticGlobalConst1.pbmUserObj.pauseMigrate)
                                    return;
                            }
                            else
                            {
                                if (staticGlobalConst1.pbmUserObj.pauseDedupe)
                                    return;
                            }
                            // Videos use their source field directly as the media URL.
                            String uploadUrl = ((JObject)jt)["source"].ToString().Trim(new char[1] { '"' }).Trim();
                            // Videos are filed under the fixed album id and name "Videos". The
                            // name drops any query string, for example ".../v/123.mp4?x=1" gives
                            // "123.mp4".
                            insertHttpUrlInDb(uploadUrl, tc, ((JObject)jt)["id"].ToString(), "Videos", "Videos", uploadUrl.Split('/')[uploadUrl.Split('/').Length - 1].Split('?')[0], Convert.ToDateTime(jt["created_time"].ToString()), migrateDedupe);
                        }
                        catch (Exception ex)
                        {
                            utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                }
                try
                {
                    String strPack = "";
                    // Follows the video list's paging.next links with the same pause checks and
                    // insert call.
                    while (jsonObj["paging"] != null && jsonObj["paging"]["next"] != null)
                    {
                        Uri baseUri = new Uri(jsonObj["paging"]["next"].ToString().Trim(new char[1] { '"' }).Trim());
                        WebRequest request = WebRequest.Create(baseUri);
                        request.Timeout = 120000;//2 mins
                        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                        Console.WriteLine(DateTime.Now.ToString() + " > " + baseUri.GetLeftPart(UriPartial.Path) + " > " + response.ContentLength);
                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        strPack = reader.ReadToEnd();
                        reader.Close();
                        response.Close();

                        jsonObj = JObject.Parse(strPack);



                        foreach (JToken jt in jsonObj["data"])
                        {
                            try
                            {
                                if (staticGlobalConst1.pbmUserObj.pauseUpload)
                                {
                                    return;
                                }

                                if (migrateDedupe == "MIGRATE")
                                {
                                    if (staticGlobalConst1.pbmUserObj.pauseMigrate)
                                        return;
                                }
                                else
                                {
                                    if (staticGlobalConst1.pbmUserObj.pauseDedupe)
                                        return;
                                }
                                String uploadUrl = ((JObject)jt)["source"].ToString().Trim(new char[1] { '"' }).Trim();
                                insertHttpUrlInDb(uploadUrl, tc, ((JObject)jt)["id"].ToString(), "Videos", "Videos", uploadUrl.Split('/')[uploadUrl.Split('/').Length - 1].Split('?')[0], Convert.ToDateTime(jt["created_time"].ToString()), migrateDedupe);
                            }
                            catch (Exception ex)
                            {
                                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                }
                // Photos listed under the token's userId are loaded last, under the fixed album
                // label "tagged photos". The first page is read outside any inner try, so a
                // failure here reaches the outer catch.
                friends = (IDictionary<string, object>)fbAcc.Get("/" + tc.userId + "/photos");
                jsonObj = JObject.Parse(friends.ToString());
                staticGlobalConst1.log.Info("facebook tagged photos  > " + jsonObj["data"].Count().ToString());
                for (int i = 0; i < jsonObj["data"].Count(); i++)
                {
                    // Entries whose source is an empty string are skipped.
                    if (jsonObj["data"][i]["source"].ToString() == "")
                        continue;

                    String uploadUrl = jsonObj["data"][i]["source"].ToString().Trim(new char[1] { '"' }).Trim();
                    // The file name is the last path segment of the source URL, and the date is
                    // the photo's own created_time.
                    insertHttpUrlInDb(uploadUrl, tc, jsonObj["data"][i]["id"].ToString(), "tagged photos", "tagged photos", uploadUrl.Split('/')[uploadUrl.Split('/').Length - 1], Convert.ToDateTime(jsonObj["data"][i]["created_time"].ToString()), migrateDedupe);
                }

                try
                {
                    // Later pages of the user's photos are read the same way. A request or parse
                    // failure is logged and ends the paging.
                    while (jsonObj["paging"] != null && jsonObj["paging"]["next"] != null)
                    {
                        Uri baseUri = new Uri(jsonObj["paging"]["next"].ToString().Trim(new char[1] { '"' }).Trim());
                        WebRequest request = WebRequest.Create(baseUri);
                        request.Timeout = 120000;//2 mins
                        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                        Console.WriteLine(DateTime.Now.ToString() + " > " + baseUri.GetLeftPart(UriPartial.Path) + " > " + response.ContentLength);
                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        String strPack = reader.ReadToEnd();
                        reader.Close();
                        response.Close();

                        jsonObj = JObject.Parse(strPack);
                        staticGlobalConst1.log.Info("facebook tagged photos  > " + jsonObj["data"].Count().ToString());
                        for (int i = 0; i < jsonObj["data"].Count(); i++)
                        {
                            if (jsonObj["data"][i]["source"].ToString() == "")
                                continue;

                            String uploadUrl = jsonObj["data"][i]["source"].ToString().Trim(new char[1] { '"' }).Trim();
                            insertHttpUrlInDb(uploadUrl, tc, jsonObj["data"][i]["id"].ToString(), "tagged photos", "tagged photos", uploadUrl.Split('/')[uploadUrl.Split('/').Length - 1], Convert.ToDateTime(jsonObj["data"][i]["created_time"].ToString()), migrateDedupe);
                        }
                    }
                }
                catch (Exception ex)
                {
                    utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                }
            }
            catch (Exception ex)
            {
                // Failures outside the inner try blocks, such as the first albums, videos or
                // photos requests, are logged and then rethrown to the caller.
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                throw ex;
            }
        }

        #endregion
    }

}
