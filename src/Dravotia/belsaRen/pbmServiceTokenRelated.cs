/*
 * Dispatches album, validation, listing, upload and dedupe work for each linked photo or storage
 * account by its accountType text, with one group of private helpers per service. Uploads go
 * uploadPhoto, then a dedicated thread running uploadPhotoVideoOnlyThread, then the service
 * uploader, which records its outcome on the pbmFiles object. Listing goes loadPhotoHttpUrls, then
 * a service loader, then rows written by insertHttpUrlInDb. Dedupe goes deDupe, then a service
 * dedupe that uploads and deletes, then finishDedupe. Album ids live in each TokenCl's
 * upper-case-keyed dictlAlbums, and service clients are shared static fields that the initialize
 * methods point at one account.
 */
namespace DravoTia.belsaRen
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Web;

    using DotNetOpenAuth.OAuth2;

    using Facebook;
    using Google.Apis.Authentication;
    using Google.Apis.Authentication.OAuth2;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    #endregion

    /// <summary>
    ///     The pb m service token related.
    /// </summary>
    public static partial class pbmServiceTokenRelated
    {
        #region Static Fields

        /// <summary>
        ///     The st wait handle 1.
        /// </summary>
        public static AutoResetEvent stopWaitHandle1 = new AutoResetEvent(false);

        /// <summary>
        ///     The nm.
        /// </summary>
        public static string nm;

        /// <summary>
        ///     Whether the last facebook delete went through.
        /// </summary>
        private static bool facebookPhotoDeduped = false;

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     The create folder.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        /// <param name="albumName">
        ///     The album name.
        /// </param>
        public static void createFolder(TokenCl tc, string albumName)
        {
            // Locking on the class's Type serializes album creation with loadAlbum and with other
            // creations, so two threads cannot both find an album missing and both create it.
            // createFacebookAlbum takes the same lock again, which is allowed because a thread may
            // re-enter a monitor it already holds.
            lock (typeof(pbmServiceTokenRelated))
            {
                switch (tc.accountType)
                {
                    // Flickr gets no album here: createFlickrAlbum needs an uploaded photo id, so
                    // uploadFLICKRPhoto creates the album after the first photo is up. An account
                    // type not listed in this switch falls through and does nothing.
                    case "FLICKR":
                        break;
                    case "PICASA":
                        // Each create method returns early when checkFolderExists already finds
                        // the name, and otherwise reloads the album map after creating, so the new
                        // id is in dictlAlbums before an upload looks it up.
                        createPicasaAlbum(tc, albumName);
                        break;
                    case "SMUGMUG":
                        createSmugmugAlbum(tc, albumName);
                        break;
                    case "SKYDRIVE":
                        createSkydriveAlbum(tc, albumName);
                        break;
                    case "DROPBOX":
                        createDropboxAlbum(tc, albumName);
                        break;
                    case "BOX":
                        createBoxAlbum(tc, albumName);
                        break;
                    case "GOOGLEDRIVE":
                        createGoogleDriveAlbum(tc, albumName);
                        break;
                    case "FACEBOOK":
                        createFacebookAlbum(tc, albumName);
                        break;
                    case "FOURSQUARE":
                        // createFoursquareAlbum is empty and createInstagramAlbum only calls an
                        // empty loader, so these two account types never gain an album entry.
                        createFoursquareAlbum(tc, albumName);
                        break;
                    case "INSTAGRAM":
                        createInstagramAlbum(tc, albumName);
                        break;
                    case "PHOTOBUCKET":
                        createPhotobucketAlbum(tc, albumName);
                        break;
                }
            }
        }

        /// <summary>
        ///     The create folder, with sub folders for box.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        /// <param name="albumName">
        ///     The album name.
        /// </param>
        /// <param name="issub">
        ///     Whether the album name holds sub folders.
        /// </param>
        public static void createFolderSub(TokenCl tc, string albumName, bool issub)
        {
            // Same dispatch as createFolder, except that a Box album name goes to
            // createBoxAlbumSub together with issub, which splits a "parent/child" or
            // "root/parent/child" name into nested Box folders.
            lock (typeof(pbmServiceTokenRelated))
            {
                switch (tc.accountType)
                {
                    case "FLICKR":
                        break;
                    case "PICASA":
                        createPicasaAlbum(tc, albumName);
                        break;
                    case "SMUGMUG":
                        createSmugmugAlbum(tc, albumName);
                        break;
                    case "SKYDRIVE":
                        createSkydriveAlbum(tc, albumName);
                        break;
                    case "DROPBOX":
                        createDropboxAlbum(tc, albumName);
                        break;
                    case "BOX":
                        createBoxAlbumSub(tc, albumName, issub);
                        break;
                    case "GOOGLEDRIVE":
                        createGoogleDriveAlbum(tc, albumName);
                        break;
                    case "FACEBOOK":
                        createFacebookAlbum(tc, albumName);
                        break;
                    case "FOURSQUARE":
                        createFoursquareAlbum(tc, albumName);
                        break;
                    case "INSTAGRAM":
                        createInstagramAlbum(tc, albumName);
                        break;
                    case "PHOTOBUCKET":
                        createPhotobucketAlbum(tc, albumName);
                        break;
                }
            }
        }

        /// <summary>
        ///     The check folder exists.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        /// <param name="folderName">
        ///     The folder name.
        /// </param>
        /// <returns>
        ///     The System.Boolean.
        /// </returns>
        public static bool checkFolderExists(TokenCl tc, string folderName)
        {
            // Answers only from the album map held by tc since its last load or create, so no
            // service call is made. The name is upper-cased for the lookup, so "Trips" and "TRIPS"
            // count as the same folder. A null folderName throws here.
            return tc.dictlAlbums.ContainsKey(folderName.ToUpper());
        }

        /// <summary>
        ///     The de dupe.
        /// </summary>
        /// <param name="photoId">
        ///     The photo id.
        /// </param>
        /// <param name="accountType">
        ///     The account type.
        /// </param>
        /// <param name="sourceActUserId">
        ///     The source act user id.
        /// </param>
        /// <param name="pbmHttpUrlId">
        ///     The pbm http url id.
        /// </param>
        /// <param name="albumId">
        ///     The album id.
        /// </param>
        /// <param name="pbmFileTemp">
        ///     The pbm file temp.
        /// </param>
        public static void deDupe(
            string photoId, 
            string accountType, 
            string sourceActUserId, 
            string pbmHttpUrlId, 
            string albumId, 
            pbmFiles pbmFileTemp)
        {
            try
            {
                // Flagging the file as a dedupe first changes what later calls do:
                // uploadPhotoVideoOnlyThread drops the progress callback, and uploadPhoto skips
                // its own checksum save because finishDedupe starts one instead.
                pbmFileTemp.isDedupe = true;
                // The trail is appended, not replaced, so earlier text is kept; finishDedupe later
                // searches this same string for the phrase "delete not successful" to decide the
                // outcome.
                pbmFileTemp.responseString += " > dedupe called for " + accountType + " > " + sourceActUserId + " > " + pbmHttpUrlId;
                switch (accountType)
                {
                    // Each account dedupe runs only when the user has turned on that service's
                    // dedupe flag. An unlisted type, or a flag that is off, leaves the file marked
                    // as a dedupe with nothing else done and no finishDedupe call.
                    case "FLICKR":
                        if (staticGlobalConst.pbmUserObj.flickrDedupe)
                        {
                            dedupeFlickr(photoId, sourceActUserId, pbmHttpUrlId, pbmFileTemp);
                        }

                        break;
                    case "PICASA":
                        if (staticGlobalConst.pbmUserObj.picasaDedupe)
                        {
                            dedupePicasa(photoId, sourceActUserId, pbmHttpUrlId, albumId, pbmFileTemp);
                        }

                        break;
                    case "SMUGMUG":
                        if (staticGlobalConst.pbmUserObj.smugmugDedupe)
                        {
                            dedupeSmugmug(photoId, sourceActUserId, pbmHttpUrlId, pbmFileTemp);
                        }

                        break;
                    case "FACEBOOK":
                        if (staticGlobalConst.pbmUserObj.facebookDedupe)
                        {
                            dedupeFacebookPhoto(photoId, sourceActUserId, pbmHttpUrlId, pbmFileTemp);
                        }

                        break;
                    // Local folder rows have no per-service setting and are always processed.
                    case "FOLDER":
                        dedupeFolderPhoto(pbmHttpUrlId, pbmFileTemp);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The service dedupes handle most of their own errors; this catches what escapes
                // them, such as a null user object while the dedupe flags are read.
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        ///     The validate account.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        public static void validateAccount(TokenCl tc)
        {
            try
            {
                // Each validator calls its service and fills tc.userId, tc.userName and
                // tc.tokenExpired from the reply.
                switch (tc.accountType)
                {
                    case "FLICKR":
                        validateFlickr(tc);
                        break;
                    case "PICASA":
                        validatePicasa(tc);
                        break;
                    case "SMUGMUG":
                        validateSmugmug(tc);
                        break;
                    case "SKYDRIVE":
                        validateSkydrive(tc);
                        break;
                    case "DROPBOX":
                        validateDropbox(tc);
                        break;
                    case "BOX":
                        validateBox(tc);
                        break;
                    case "GOOGLEDRIVE":
                        validateGoogleDrive(tc);
                        break;
                    case "FACEBOOK":
                        validateFacebook(tc);
                        break;
                    case "FOURSQUARE":
                        validateFoursquare(tc);
                        break;
                    case "INSTAGRAM":
                        validateInstagram(tc);
                        break;
                    case "PHOTOBUCKET":
                        validatePhotobucket(tc);
                        break;
                }

                // Removal happens only when the switch ends normally with tokenExpired set, as
                // after validatePhotobucket's false token check or validateGoogleDrive's swallowed
                // error. Validators that rethrow jump straight to the catch below and skip this
                // step, so their accounts stay.
                if (tc.tokenExpired)
                {
                    staticGlobalConst.pbmUserObj.removeAct(tc);
                }
            }
            catch (Exception ex)
            {
                // Exceptions rethrown by the validators end here after being logged.
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        ///     The initialize token req before validate etc.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        public static void initializeTokenReqBeforeValidateEtc(TokenCl tc)
        {
            try
            {
                // Most initialize methods replace shared static clients with ones for tc: the
                // Flickr client's token, the Picasa request factory and service, the Drive
                // service, the Box token provider, the Facebook client and the Photobucket token.
                // Whichever account ran last therefore decides what later calls on those static
                // clients act on. Smugmug, SkyDrive, Dropbox, Foursquare and Instagram need
                // nothing here.
                switch (tc.accountType)
                {
                    case "FLICKR":
                        initializeFlickrTokenReqBeforeValidateEtc(tc);
                        break;
                    case "PICASA":
                        initializePicasaTokenReqBeforeValidateEtc(tc);
                        break;
                    case "SMUGMUG":
                        initializeSmugmugTokenReqBeforeValidateEtc(tc);
                        break;
                    case "SKYDRIVE":
                        initializeSkydriveTokenReqBeforeValidateEtc(tc);
                        break;
                    case "DROPBOX":
                        initializeDropboxTokenReqBeforeValidateEtc(tc);
                        break;
                    case "BOX":
                        initializeBoxTokenReqBeforeValidateEtc(tc);
                        break;
                    case "GOOGLEDRIVE":
                        initializeGoogleDriveTokenReqBeforeValidateEtc(tc);
                        break;
                    case "FACEBOOK":
                        initializeFacebookTokenReqBeforeValidateEtc(tc);
                        break;
                    case "FOURSQUARE":
                        initializeFoursquareTokenReqBeforeValidateEtc(tc);
                        break;
                    case "INSTAGRAM":
                        initializeInstagramTokenReqBeforeValidateEtc(tc);
                        break;
                    case "PHOTOBUCKET":
                        initializePhotobucketTokenReqBeforeValidateEtc(tc);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Initialization failures are only logged, so the caller goes on with whatever
                // shared clients were already set.
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        ///     The load album.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        public static void loadAlbum(TokenCl tc)
        {
            // Held so a reload cannot clear the maps while createFolder is checking or adding to
            // them under the same lock.
            lock (typeof(pbmServiceTokenRelated))
            {
                // Both maps are emptied before the service loader fills them, and several loaders
                // clear them again themselves. If the loader throws, the maps stay empty and the
                // exception reaches the caller, since this method has no catch.
                tc.dictlAlbums.Clear();
                tc.dictlAlbumsNonCap.Clear();
                switch (tc.accountType)
                {
                    case "FLICKR":
                        loadFlickrAlbum(tc);
                        break;
                    case "PICASA":
                        loadPicasaAlbum(tc);
                        break;
                    case "SMUGMUG":
                        loadSmugmugAlbum(tc);
                        break;
                    case "SKYDRIVE":
                        loadSkydriveAlbum(tc);
                        break;
                    case "DROPBOX":
                        loadDropboxAlbum(tc);
                        break;
                    case "BOX":
                        loadBoxAlbum(tc);
                        break;
                    case "GOOGLEDRIVE":
                        loadGoogleDriveAlbum(tc);
                        break;
                    case "FACEBOOK":
                        loadFacebookAlbum(tc);
                        break;
                    case "FOURSQUARE":
                        loadFoursquareAlbum(tc);
                        break;
                    case "INSTAGRAM":
                        loadInstagramAlbum(tc);
                        break;
                    case "PHOTOBUCKET":
                        loadPhotobucketAlbum(tc);
                        break;
                }
            }
        }

        /// <summary>
        ///     The load photo http urls.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        /// <param name="migrateDedupe">
        ///     The migrate dedupe.
        /// </param>
        public static void loadPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
            try
            {
                // The shared service clients are pointed at this account first, because the
                // Flickr, Picasa and Photobucket loaders read through those static clients rather
                // than through tc.
                initializeTokenReqBeforeValidateEtc(tc);

                // The loaders for SkyDrive, Dropbox, Box and Google Drive are empty, so those
                // accounts list nothing. Each other loader writes rows through insertHttpUrlInDb
                // and stops early when loadPaused reports a pause for this mode.
                switch (tc.accountType)
                {
                    case "FLICKR":
                        loadFlickrPhotoHttpUrls(tc, migrateDedupe);
                        break;
                    case "PICASA":
                        loadPicasaPhotoHttpUrls(tc, migrateDedupe);
                        break;
                    case "SMUGMUG":
                        loadSmugmugPhotoHttpUrls(tc, migrateDedupe);
                        break;
                    case "SKYDRIVE":
                        loadSkydrivePhotoHttpUrls(tc, migrateDedupe);
                        break;
                    case "DROPBOX":
                        loadDropboxPhotoHttpUrls(tc, migrateDedupe);
                        break;
                    case "BOX":
                        loadBoxPhotoHttpUrls(tc, migrateDedupe);
                        break;
                    case "GOOGLEDRIVE":
                        loadGoogleDrivePhotoHttpUrls(tc, migrateDedupe);
                        break;
                    case "FACEBOOK":
                        loadFacebookPhotoHttpUrls(tc, migrateDedupe);
                        break;
                    case "FOURSQUARE":
                        loadFoursquarePhotoHttpUrls(tc, migrateDedupe);
                        break;
                    case "INSTAGRAM":
                        loadInstagramPhotoHttpUrls(tc, migrateDedupe);
                        break;
                    case "PHOTOBUCKET":
                        loadPhotobucketPhotoHttpUrls(tc, migrateDedupe);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Loader failures that are rethrown end here, logged; rows already written stay in
                // the database.
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        ///     The upload photo video only thread.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        /// <param name="pbmFile">
        ///     The pbm file.
        /// </param>
        /// <param name="del1Temp">
        ///     The progress delegate.
        /// </param>
        /// <param name="thrd">
        ///     The uploading thread.
        /// </param>
        public static void uploadPhotoVideoOnlyThread(TokenCl tc, pbmFiles pbmFile, Action<long, long, DateTime, bool> del1Temp, Thread thrd)
        {
            try
            {
                // A dedupe upload runs without progress reporting, whatever callback the caller
                // passed.
                if (pbmFile.isDedupe)
                {
                    del1Temp = null;
                }

                // The thread and a monitor timer are attached to the file for the length of the
                // attempt; the finally block detaches both whether the upload succeeds or throws.
                pbmFile.thrdUploading = thrd;
                pbmFile.addTimerInstanceToPbmFile();
                // The file is published in one of three static slots by kind (migrate, photo,
                // video) while it uploads; the same test in the finally block clears the same slot
                // afterwards.
                if (pbmFile.isMigrate)
                {
                    staticGlobalConst.pbmFileMigrate = pbmFile;
                }
                else if (pbmFile.photoOrVideo)
                {
                    staticGlobalConst.pbmFilePhoto = pbmFile;
                }
                else
                {
                    staticGlobalConst.pbmFileVideo = pbmFile;
                }

                switch (tc.accountType)
                {
                    // Every branch counts one attempt before calling the uploader and then stores
                    // the uploader's return value as responseString.
                    case "FLICKR":
                        pbmFile.uploadTryCount++;
                        pbmFile.responseString = uploadFLICKRPhoto(tc, pbmFile, del1Temp);
                        break;
                    case "PICASA":
                        pbmFile.uploadTryCount++;
                        pbmFile.responseString = uploadPicasaPhoto(tc, pbmFile, del1Temp);
                        break;
                    case "SMUGMUG":
                        pbmFile.uploadTryCount++;
                        pbmFile.responseString = uploadSmugmugPhoto(tc, pbmFile, del1Temp);
                        break;
                    case "SKYDRIVE":
                        pbmFile.uploadTryCount++;
                        pbmFile.responseString = uploadSkydrivePhoto(tc, pbmFile, del1Temp);
                        break;
                    case "DROPBOX":
                        pbmFile.uploadTryCount++;
                        pbmFile.responseString = uploadDropboxPhoto1(tc, pbmFile, del1Temp);
                        break;
                    case "BOX":
                        pbmFile.uploadTryCount++;
                        pbmFile.responseString = uploadBoxPhoto(tc, pbmFile, del1Temp);
                        break;
                    case "GOOGLEDRIVE":
                        pbmFile.uploadTryCount++;
                        pbmFile.responseString = uploadGoogleDrivePhoto(tc, pbmFile, del1Temp);
                        break;
                    case "FACEBOOK":
                        pbmFile.uploadTryCount++;
                        pbmFile.responseString = uploadFacebookPhoto(tc, pbmFile, del1Temp);
                        break;
                    case "FOURSQUARE":
                        pbmFile.uploadTryCount++;
                        // The Foursquare and Instagram uploaders take no progress callback and
                        // only return an empty string.
                        pbmFile.responseString = uploadFoursquarePhoto(tc, pbmFile);
                        break;
                    case "INSTAGRAM":
                        pbmFile.uploadTryCount++;
                        pbmFile.responseString = uploadInstagramPhoto(tc, pbmFile);
                        break;
                    case "PHOTOBUCKET":
                        pbmFile.uploadTryCount++;
                        pbmFile.responseString = uploadPhotobucketPhoto(tc, pbmFile, del1Temp);
                        break;
                }
            }
            catch (Exception ex)
            {
                // A thrown upload is marked failed and flagged for retry, with the full exception
                // text as the response.
                utilityFn.errorLogging(ex);
                pbmFile.responseString = ex.ToString();
                pbmFile.uploadStatusPassOrFail = false;
                pbmFile.retryRequired = true;
            }
            finally
            {
                // Runs even when the uploader threw, so the timer, thread reference and static
                // slot never outlive the attempt.
                pbmFile.removerTimerInstanceToPbmFile();
                pbmFile.thrdUploading = null;
                pbmFile.tmrMonitorUpload = null;
                if (pbmFile.isMigrate)
                {
                    staticGlobalConst.pbmFileMigrate = null;
                }
                else if (pbmFile.photoOrVideo)
                {
                    staticGlobalConst.pbmFilePhoto = null;
                }
                else
                {
                    staticGlobalConst.pbmFileVideo = null;
                }
            }
        }

        /// <summary>
        ///     The upload photo.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        /// <param name="pbmFile">
        ///     The pbm file.
        /// </param>
        public static void uploadPhoto(TokenCl tc, pbmFiles pbmFile)
        {
            // Start time for the end time and duration fields written in the finally block.
            DateTime dtstart = DateTime.Now;
            try
            {
                Action<long, long, DateTime, bool> del1Temp;
                // Chooses the progress callback: local files (fileOrUrl true) use the photo or
                // video callback by kind, and URL items use the migrate one.
                if (pbmFile.fileOrUrl)
                {
                    if (pbmFile.photoOrVideo)
                    {
                        del1Temp = staticGlobalConst.del1;
                    }
                    else
                    {
                        del1Temp = staticGlobalConst.del1Video;
                    }
                }
                else
                {
                    del1Temp = staticGlobalConst.del1Migrate;
                }

                // Times accumulate as "time> " entries, one per call, so a file retried several
                // times keeps every attempt's start in the string.
                pbmFile.uploadStartTime += DateTime.Now + "> ";

                // A null token means no account: only a MYCOMPUTER target is handled, by copying
                // into a per-account folder tree under the save path. Any other target with a null
                // token does nothing here and leaves the status fields as they were.
                if (tc == null)
                {
                    if (pbmFile.uploadTo == "MYCOMPUTER")
                    {
                        // With duplicates not allowed, a checksum already known counts as success
                        // with no retry, so the queue treats the file as done without copying it.
                        if (!staticGlobalConst.pbmUserObj.allowDuplicate && utilityFn.checkIfAlreadyUploaded(pbmFile))
                        {
                            pbmFile.uploadTryCount++;
                            pbmFile.uploadStatusPassOrFail = true;
                            pbmFile.responseString += " > checksum exist on server, already uploaded";
                            pbmFile.retryRequired = false;
                            return;
                        }

                        string folderPath = Path.Combine(
                            staticGlobalConst.pbmUserObj.myComputerSavePath, 
                            staticGlobalConst.pbmUserObj.pbmLoginEmail, 
                            pbmFile.urlOfAccount + "_" + pbmFile.urlOfAccountUserId, 
                            pbmFile.uploadInFolderWithoutCaps);

                        string targetFilePath = Path.Combine(folderPath, pbmFile.imageName);
                        // Both checks resolve the paths, so ".." segments in the email, account
                        // fields, folder or file name cannot place the file outside the save path.
                        // A failed check throws, which the catch below records as a failed,
                        // retryable upload.
                        if (!isInsideFolder(staticGlobalConst.pbmUserObj.myComputerSavePath, folderPath) || !isInsideFolder(folderPath, targetFilePath))
                        {
                            throw new IOException("The file path is outside the save folder: " + targetFilePath);
                        }

                        // CreateDirectory also makes missing parent folders and does nothing when
                        // the folder already exists.
                        Directory.CreateDirectory(folderPath);
                        utilityFn.saveToMyComputer(pbmFile, targetFilePath, pbmFile.photoOrVideo);
                    }
                }
                else
                {
                    // A URL item (fileOrUrl false) is first saved under the temp save path and
                    // only then checked for a duplicate; a local file is checked directly below.
                    if (!pbmFile.fileOrUrl)
                    {
                        string tempFilePath = Path.Combine(staticGlobalConst.pbmUserObj.myComputerSavePathTemp, pbmFile.imageName);
                        // Same containment rule as above, applied to the temp folder: an imageName
                        // such as "..\x.jpg" resolves outside it and throws.
                        if (!isInsideFolder(staticGlobalConst.pbmUserObj.myComputerSavePathTemp, tempFilePath))
                        {
                            throw new IOException("The file path is outside the save folder: " + tempFilePath);
                        }

                        utilityFn.saveToMyComputer(
                            pbmFile, 
                            tempFilePath, 
                            pbmFile.photoOrVideo);

                        if (!staticGlobalConst.pbmUserObj.allowDuplicate && utilityFn.checkIfAlreadyUploaded(pbmFile))
                        {
                            pbmFile.uploadTryCount++;
                            pbmFile.uploadStatusPassOrFail = true;
                            pbmFile.responseString += " > checksum exist on server, already uploaded";
                            pbmFile.retryRequired = false;
                            return;
                        }
                    }
                    else
                    {
                        if (!staticGlobalConst.pbmUserObj.allowDuplicate && utilityFn.checkIfAlreadyUploaded(pbmFile))
                        {
                            pbmFile.uploadTryCount++;
                            pbmFile.uploadStatusPassOrFail = true;
                            pbmFile.responseString += " > checksum exist on server, already uploaded";
                            pbmFile.retryRequired = false;
                            return;
                        }
                    }

                    // Flickr is skipped because its album is made after the photo uploads. The
                    // test uses uploadInFolder while creation uses uploadInFolderWithoutCaps;
                    // checkFolderExists upper-cases the name either way.
                    if (pbmFile.uploadTo != "FLICKR" && !checkFolderExists(tc, pbmFile.uploadInFolder))
                    {
                        // Facebook videos get no album, because uploadFacebookPhoto posts videos
                        // to /me/videos rather than to an album.
                        if (pbmFile.photoOrVideo || !(pbmFile.uploadTo == "FACEBOOK"))
                        {
                            createFolder(tc, pbmFile.uploadInFolderWithoutCaps);
                        }
                    }

                    // Dedupe and migrate uploads run without progress callbacks, which also skips
                    // the completion call made after the join below.
                    if (pbmFile.isDedupe || pbmFile.isMigrate)
                    {
                        del1Temp = null;
                    }

                    // Each kind has its own static thread field. The field is assigned before
                    // Start, so when the delegate runs it passes the thread it runs on to
                    // uploadPhotoVideoOnlyThread, which stores it on the file.
                    if (pbmFile.fileOrUrl)
                    {
                        if (pbmFile.photoOrVideo)
                        {
                            staticGlobalConst.photoUploadThreadOnly =
                                new Thread(
                                    delegate()
                                    {
                                        uploadPhotoVideoOnlyThread(
                                            tc, 
                                            pbmFile, 
                                            del1Temp, 
                                            staticGlobalConst.photoUploadThreadOnly);
                                    });
                            staticGlobalConst.photoUploadThreadOnly.Start();
                        }
                        else
                        {
                            staticGlobalConst.videoUploadThreadOnly =
                                new Thread(
                                    delegate()
                                    {
                                        uploadPhotoVideoOnlyThread(
                                            tc, 
                                            pbmFile, 
                                            del1Temp, 
                                            staticGlobalConst.videoUploadThreadOnly);
                                    });
                            staticGlobalConst.videoUploadThreadOnly.Start();
                        }
                    }
                    else
                    {
                        staticGlobalConst.migrateUploadThreadOnly =
                            new Thread(
                                delegate()
                                {
                                    uploadPhotoVideoOnlyThread(
                                        tc, 
                                        pbmFile, 
                                        del1Temp, 
                                        staticGlobalConst.migrateUploadThreadOnly);
                                });
                        staticGlobalConst.migrateUploadThreadOnly.Start();
                    }

                    if (pbmFile.fileOrUrl)
                    {
                        if (pbmFile.photoOrVideo)
                        {
                            // Join makes this call block until the upload thread ends, so
                            // uploadPhoto is synchronous for its caller; the separate thread gives
                            // the attempt a Thread object kept on the file as thrdUploading. The
                            // whole photo queue is then cleared.
                            staticGlobalConst.photoUploadThreadOnly.Join();
                            staticGlobalConst.pbmUserObj.photoQueue.Clear();

                            if (del1Temp != null)
                            {
                                // Reports completion with equal done and total values, 2 of 2, and
                                // DateTime.MinValue as the start time.
                                del1Temp(2, 2, DateTime.MinValue, true);
                            }
                        }
                        else
                        {
                            staticGlobalConst.videoUploadThreadOnly.Join();
                            staticGlobalConst.pbmUserObj.videoQueue.Clear();

                            if (del1Temp != null)
                            {
                                del1Temp(2, 2, DateTime.MinValue, true);
                            }
                        }
                    }
                    else
                    {
                        // Migrate uploads join their own thread and clear the migrate queue in the
                        // same way.
                        staticGlobalConst.migrateUploadThreadOnly.Join();
                        staticGlobalConst.pbmUserObj.migrateQueue.Clear();

                        if (del1Temp != null)
                        {
                            del1Temp(2, 2, DateTime.MinValue, true);
                        }
                    }
                }

                // A URL item's downloaded copy at fullPathIfUrl is removed after the upload; a
                // MYCOMPUTER target keeps it.
                if (!pbmFile.fileOrUrl && pbmFile.uploadTo != "MYCOMPUTER" && File.Exists(pbmFile.fullPathIfUrl))
                {
                    File.Delete(pbmFile.fullPathIfUrl);
                }
            }
            catch (Exception ex)
            {
                // Failures before or around the thread, such as a path outside the save folder,
                // are recorded as failed and retryable.
                utilityFn.errorLogging(ex);
                pbmFile.responseString = ex.ToString();
                pbmFile.uploadStatusPassOrFail = false;
                pbmFile.retryRequired = true;
            }
            finally
            {
                try
                {
                    // End time and duration are appended even after a failure or an early
                    // duplicate return, since finally runs on return too; uploadDurationInSecs
                    // holds only the latest attempt.
                    pbmFile.uploadEndTime += DateTime.Now + "> ";
                    pbmFile.uploadDuration += DateTime.Now.Subtract(dtstart).TotalSeconds + "> ";
                    pbmFile.uploadDurationInSecs = DateTime.Now.Subtract(dtstart).TotalSeconds;
                    // A non-dedupe file gets its checksum saved on a BackgroundWorker, whose
                    // completed handler then passes the file to delUpdateStatusMsg. Dedupe files
                    // get the same through finishDedupe instead.
                    if (!pbmFile.isDedupe)
                    {
                        var bgwSaveChecksum = new BackgroundWorker();
                        bgwSaveChecksum.DoWork += bgwSaveChecksumInfoLocalAndRemote_DoWork;
                        bgwSaveChecksum.RunWorkerCompleted += bgwSaveChecksumInfoLocalAndRemote_RunWorkerCompleted;
                        bgwSaveChecksum.RunWorkerAsync(pbmFile);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        ///     The create smugmug album.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        /// <param name="albumName">
        ///     The album name.
        /// </param>
        public static void createSmugmugAlbum(TokenCl tc, string albumName)
        {
            // A name already in tc's map returns at once, so calling this for an existing album
            // costs no request.
            if (checkFolderExists(tc, albumName))
            {
                return;
            }

            // HttpUtility encodes the title and its "+" spaces become %20 before
            // utilityFn.UpperCaseUrlEncode runs; apostrophes are then written as %27.
            albumName = utilityFn.UpperCaseUrlEncode(HttpUtility.UrlEncode(albumName).Replace("+", "%20"));
            albumName = albumName.Replace("'", "%27");
            // The new album is created with Public=False, Protected=True and Searchable=False.
            var createUri = new Uri("https://secure.smugmug.com/services/api/rest/1.3.0/?method=smugmug.albums.create&Public=False&Protected=True&Searchable=False&Title=" + albumName);
            // The reply is discarded; the reload below is what puts the new album's id into tc's
            // map.
            readResponse(new Uri(signSmugmugUrl(createUri, tc, "GET")));
            loadSmugmugAlbum(tc);
        }

        /// <summary>
        /// Refreshes tc's access token during an upload (the Windows program calls it after a failed
        /// attempt), at most once per interval for each service. The time is kept even when the refresh
        /// throws, so a failing refresh is tried again only after the next interval.
        /// </summary>
        public static void refreshTokenDuringUpload(TokenCl tc)
        {
            try
            {
                if (tc == null)
                    return;
                // Each service keeps its own last-refresh time in staticGlobalConst, compared
                // against 600000 seconds. GOOGLEDRIVE runs the Picasa refresh routine, which posts
                // to Google's token endpoint, under its own timestamp. Other account types are not
                // refreshed here.
                switch (tc.accountType)
                {
                    case "PICASA":
                        if (DateTime.Now.Subtract(staticGlobalConst.picasaRefreshCounterDt).TotalSeconds > 600000)
                        {
                            // A failed refresh still resets the time below, so the next attempt
                            // waits for the full interval again.
                            try { refreshPicasaAccessTokenDuringUpload(tc); } catch (Exception) { }
                            staticGlobalConst.picasaRefreshCounterDt = DateTime.Now;
                        }
                        break;
                    case "SKYDRIVE":
                        if (DateTime.Now.Subtract(staticGlobalConst.skydriveRefreshCounterDt).TotalSeconds > 600000)
                        {
                            try { refreshSkydriveAccessTokenDuringUpload(tc); } catch (Exception) { }
                            staticGlobalConst.skydriveRefreshCounterDt = DateTime.Now;
                        }
                        break;
                    case "BOX":
                        if (DateTime.Now.Subtract(staticGlobalConst.boxRefreshCounterDt).TotalSeconds > 600000)
                        {
                            try { refreshBoxAccessTokenDuringUpload(tc); } catch (Exception) { }
                            staticGlobalConst.boxRefreshCounterDt = DateTime.Now;
                        }
                        break;
                    case "GOOGLEDRIVE":
                        if (DateTime.Now.Subtract(staticGlobalConst.gdriveRefreshCounterDt).TotalSeconds > 600000)
                        {
                            try { refreshPicasaAccessTokenDuringUpload(tc); } catch (Exception) { }
                            staticGlobalConst.gdriveRefreshCounterDt = DateTime.Now;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        ///     The refresh box access token during upload.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        public static void refreshBoxAccessTokenDuringUpload(TokenCl tc)
        {
            try
            {
                // Needs staticGlobalConst.boxTokenProvider, created by
                // initializeBoxTokenReqBeforeValidateEtc. The refresh token is sent, and both new
                // tokens replace tc's.
                BoxApi.V2.Authentication.OAuth2.OAuthToken newToken = staticGlobalConst.boxTokenProvider.RefreshAccessToken(tc.auth_Secret_ticket_refresh);
                tc.auth_Token = newToken.AccessToken;
                tc.auth_Secret_ticket_refresh = newToken.RefreshToken;

                // The stored account row is found by login email, account type and tc.userId, and
                // its two token columns are overwritten with the new pair.
                var where = new Dictionary<string, string>
                {
                    { "loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail }, 
                    { "accountType", tc.accountType }, 
                    { "userId", tc.userId }
                };
                string whereJson = JsonConvert.SerializeObject(where, Formatting.Indented);
                var values = new Dictionary<string, string>
                {
                    { "auth_Token", tc.auth_Token }, 
                    { "auth_Secret_ticket_refresh", tc.auth_Secret_ticket_refresh }
                };
                string valuesJson = JsonConvert.SerializeObject(values, Formatting.Indented);
                string response = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", whereJson, valuesJson);
                // Parsing only checks that the service answered with JSON; a non-JSON reply throws
                // and goes to the catch.
                JObject.Parse(response);
                staticGlobalConst.pbmUserObj.loadBoxTokens(tc);
            }
            catch (Exception ex)
            {
                // The message box appears only when exceptionFlag is set; the exception is
                // rethrown either way, and refreshTokenDuringUpload's inner catch absorbs it.
                if (staticGlobalConst.exceptionFlag)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }

                throw;
            }
        }

        /// <summary>
        ///     The refresh skydrive access token during upload.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        public static void refreshSkydriveAccessTokenDuringUpload(TokenCl tc)
        {
            try
            {
                // The refresh goes out as a GET with every value in the query string, the refresh
                // token added as stored.
                string tokenUrl = "https://oauth.live.com/token?client_id=" + staticGlobalConst.skydrive_client_id + "&client_secret=" + staticGlobalConst.skydrive_client_secret + "&redirect_uri=https://oauth.live.com/desktop&grant_type=refresh_token&refresh_token=" + tc.auth_Secret_ticket_refresh;
                var request = WebRequest.Create(tokenUrl) as HttpWebRequest;
                using (var response = request.GetResponse() as HttpWebResponse)
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    string responseText = reader.ReadToEnd();
                    // The reply is split on commas and colons rather than parsed as JSON: the
                    // access token is the text after the first colon of the first comma-separated
                    // field, and the refresh token the same for the third field, each with its
                    // quotes trimmed.
                    tc.auth_Token = Regex.Split(responseText, ",")[0].Split(':')[1].Trim('"');
                    tc.auth_Secret_ticket_refresh = Regex.Split(responseText, ",")[2].Split(':')[1].Trim('"');

                    // The row is matched by tc.userId here, unlike refreshSkydriveAccessToken,
                    // which matches the old token pair.
                    var where = new Dictionary<string, string>
                    {
                        { "loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail }, 
                        { "accountType", tc.accountType }, 
                        { "userId", tc.userId }
                    };
                    string whereJson = JsonConvert.SerializeObject(where, Formatting.Indented);
                    var values = new Dictionary<string, string>
                    {
                        { "auth_Token", tc.auth_Token }, 
                        { "auth_Secret_ticket_refresh", tc.auth_Secret_ticket_refresh }
                    };
                    string valuesJson = JsonConvert.SerializeObject(values, Formatting.Indented);
                    string serviceResponse = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", whereJson, valuesJson);
                    JObject.Parse(serviceResponse);
                }

                // The new tokens are handed to the user object's loadSkydriveTokens after the row
                // is saved.
                staticGlobalConst.pbmUserObj.loadSkydriveTokens(tc);
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The refresh skydrive access token.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        public static void refreshSkydriveAccessToken(TokenCl tc)
        {
            try
            {
                // The old pair is kept to find the stored row: validateSkydrive calls this before
                // it sets tc.userId, so the match uses the tokens the row holds now instead of a
                // user id.
                string oldToken = tc.auth_Token;
                string oldRefreshToken = tc.auth_Secret_ticket_refresh;
                string tokenUrl = "https://login.live.com/oauth20_token.srf?client_id=" + staticGlobalConst.skydrive_client_id + "&client_secret=" + staticGlobalConst.skydrive_client_secret + "&redirect_uri=https://oauth.live.com/desktop&grant_type=refresh_token&refresh_token=" + tc.auth_Secret_ticket_refresh;
                var request = WebRequest.Create(tokenUrl) as HttpWebRequest;
                using (var response = request.GetResponse() as HttpWebResponse)
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    string responseText = reader.ReadToEnd();
                    // The reply is parsed as JSON; a missing access_token or refresh_token gives a
                    // null reference, which is logged and rethrown.
                    JObject tokenJson = JObject.Parse(responseText);
                    tc.auth_Token = tokenJson["access_token"].ToString();
                    tc.auth_Secret_ticket_refresh = tokenJson["refresh_token"].ToString();

                    var where = new Dictionary<string, string>
                    {
                        { "loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail }, 
                        { "accountType", tc.accountType }, 
                        { "auth_Token", oldToken }, 
                        { "auth_Secret_ticket_refresh", oldRefreshToken }
                    };
                    string whereJson = JsonConvert.SerializeObject(where, Formatting.Indented);
                    var values = new Dictionary<string, string>
                    {
                        { "auth_Token", tc.auth_Token }, 
                        { "auth_Secret_ticket_refresh", tc.auth_Secret_ticket_refresh }
                    };
                    string valuesJson = JsonConvert.SerializeObject(values, Formatting.Indented);
                    string serviceResponse = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", whereJson, valuesJson);
                    JObject.Parse(serviceResponse);
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The upload file to dropbox.
        /// </summary>
        /// <param name="root">
        ///     The root.
        /// </param>
        /// <param name="path">
        ///     The path.
        /// </param>
        /// <param name="file">
        ///     The file.
        /// </param>
        /// <param name="token">
        ///     The token.
        /// </param>
        public static void UploadFile(string root, string path, string file, OAuthProtocol.OAuthToken token)
        {
            try
            {
                // Builds the files_put URL under the given root with the path run through
                // UpperCaseUrlEncode, then signs it for PUT with the Dropbox app key and secret
                // and the given token.
                var uri = new Uri(new Uri("https://api-content.dropbox.com/1/"), string.Format("files_put/{0}/{1}", root, UpperCaseUrlEncode(path)));
                Uri signedUri = new OAuthProtocol.OAuth().SignRequest(uri, staticGlobalConst.dropbox_appkey, staticGlobalConst.dropbox_appsecret, token, "PUT");
                var request = (HttpWebRequest)WebRequest.Create(signedUri);
                request.Method = "PUT";
                request.KeepAlive = false;
                byte[] fileBytes;
                using (var fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    int length = (int)fileStream.Length;
                    fileBytes = new byte[length];
                    fileStream.Read(fileBytes, 0, length);
                }

                // Content-Length is set to the exact byte count read from the file before the body
                // is written.
                request.ContentLength = fileBytes.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(fileBytes, 0, fileBytes.Length);
                }

                // The reply is read and dropped, and every failure is swallowed, so callers get no
                // signal of success or failure.
                WebResponse response = request.GetResponse();
                var reader = new StreamReader(response.GetResponseStream());
                reader.ReadToEnd();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     The refresh box access token.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        public static void refreshBoxAccessToken(TokenCl tc)
        {
            try
            {
                // The old pair is kept to match the stored row, because validateBox calls this
                // before it sets tc.userId.
                string oldToken = tc.auth_Token;
                string oldRefreshToken = tc.auth_Secret_ticket_refresh;
                BoxApi.V2.Authentication.OAuth2.OAuthToken newToken = staticGlobalConst.boxTokenProvider.RefreshAccessToken(tc.auth_Secret_ticket_refresh);
                tc.auth_Token = newToken.AccessToken;
                tc.auth_Secret_ticket_refresh = newToken.RefreshToken;

                var where = new Dictionary<string, string>
                {
                    { "loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail }, 
                    { "accountType", tc.accountType }, 
                    { "auth_Token", oldToken }, 
                    { "auth_Secret_ticket_refresh", oldRefreshToken }
                };
                string whereJson = JsonConvert.SerializeObject(where, Formatting.Indented);
                var values = new Dictionary<string, string>
                {
                    { "auth_Token", tc.auth_Token }, 
                    { "auth_Secret_ticket_refresh", tc.auth_Secret_ticket_refresh }
                };
                string valuesJson = JsonConvert.SerializeObject(values, Formatting.Indented);
                string response = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", whereJson, valuesJson);
                JObject.Parse(response);
            }
            catch (Exception ex)
            {
                // As in the during-upload refresh, the message box shows only with exceptionFlag
                // set, and the exception always goes on to validateBox.
                if (staticGlobalConst.exceptionFlag)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }

                throw;
            }
        }

        /// <summary>
        ///     The upload of a document to box.
        /// </summary>
        /// <param name="folder_id">
        ///     The folder id.
        /// </param>
        /// <param name="accessToken">
        ///     The access token.
        /// </param>
        /// <param name="fileName">
        ///     The file name.
        /// </param>
        /// <param name="filePath">
        ///     The file path.
        /// </param>
        /// <returns>
        ///     The response content; empty when Box refuses the upload (but for a name already taken).
        /// </returns>
        public static string Upload_Doc(string folder_id, string accessToken, string fileName, string filePath)
        {
            // Multipart POST to Box's upload endpoint, with the folder id as parent_id and the
            // access token as a bearer header.
            var client = new RestSharp.RestClient("https://upload.box.com/api/2.0");
            var request = new RestSharp.RestRequest("files/content", RestSharp.Method.POST);
            request.Timeout = -1;
            request.AddParameter("parent_id", folder_id);
            request.AddHeader("Authorization", "Bearer " + accessToken);
            // The whole file is read into memory and attached under the form field "filename" with
            // the given name.
            byte[] fileBytes = File.ReadAllBytes(filePath);
            request.AddFile("filename", fileBytes, fileName);
            RestSharp.IRestResponse response = client.Execute(request);
            // A status outside 200–299 gives an empty string unless the body says the name is
            // already taken; that case returns the body so uploadBoxPhoto can count it as already
            // uploaded. A refused request with any other body returns empty.
            if (((int)response.StatusCode < 200 || (int)response.StatusCode > 299) && (response.Content == null || !response.Content.Contains("Item with the same name already exists")))
                return string.Empty;
            return response.Content;
        }

        /// <summary>
        ///     The refresh picasa access token.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        public static void refreshPicasaAccessToken(TokenCl tc)
        {
            try
            {
                // Wraps tc's stored tokens, posts a refresh to Google and copies the resulting
                // tokens back into tc before they are saved.
                IAuthorizationState credentials = GetStoredCredentials(tc);
                GetAuthenticatorFromStateRefresh(credentials, tc);

                // The stored row is matched by login email, account type and tc.userId.
                var where = new Dictionary<string, string>
                {
                    { "loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail }, 
                    { "accountType", tc.accountType }, 
                    { "userId", tc.userId }
                };
                string whereJson = JsonConvert.SerializeObject(where, Formatting.Indented);
                var values = new Dictionary<string, string>
                {
                    { "auth_Token", tc.auth_Token }, 
                    { "auth_Secret_ticket_refresh", tc.auth_Secret_ticket_refresh }
                };
                string valuesJson = JsonConvert.SerializeObject(values, Formatting.Indented);
                string response = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", whereJson, valuesJson);
                JObject.Parse(response);
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The refresh picasa access token during upload.
        /// </summary>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        public static void refreshPicasaAccessTokenDuringUpload(TokenCl tc)
        {
            try
            {
                // Same refresh and save as refreshPicasaAccessToken, followed by copying the
                // tokens into every token list.
                IAuthorizationState credentials = GetStoredCredentials(tc);
                GetAuthenticatorFromStateRefresh(credentials, tc);

                var where = new Dictionary<string, string>
                {
                    { "loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail }, 
                    { "accountType", tc.accountType }, 
                    { "userId", tc.userId }
                };
                string whereJson = JsonConvert.SerializeObject(where, Formatting.Indented);
                var values = new Dictionary<string, string>
                {
                    { "auth_Token", tc.auth_Token }, 
                    { "auth_Secret_ticket_refresh", tc.auth_Secret_ticket_refresh }
                };
                string valuesJson = JsonConvert.SerializeObject(values, Formatting.Indented);
                string response = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", whereJson, valuesJson);
                JObject.Parse(response);

                // Copies the new tokens into each list entry for the same account type and user
                // id, so other TokenCl objects for this account used by uploads, migration, dedupe
                // and URL loading carry them too.
                updateTokenInList(staticGlobalConst.pbmUserObj.liTokens, tc);
                updateTokenInList(staticGlobalConst.pbmUserObj.liTokensVideo, tc);
                updateTokenInList(staticGlobalConst.pbmUserObj.liTokensMigrate, tc);
                updateTokenInList(staticGlobalConst.pbmUserObj.liTokensDedupe, tc);
                updateTokenInList(staticGlobalConst.pbmUserObj.liTokensLoadUrl, tc);
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The get authenticator from state.
        /// </summary>
        /// <param name="credentials">
        ///     The credentials.
        /// </param>
        /// <returns>
        ///     The authenticator.
        /// </returns>
        public static IAuthenticator GetAuthenticatorFromState(IAuthorizationState credentials)
        {
            // A StoredStateClient is built from Google's server description, the Drive client id
            // and secret and the stored credentials, then wrapped in an OAuth2Authenticator whose
            // state comes from StoredStateClient.GetState; LoadAccessToken runs before it is
            // returned.
            var client = new StoredStateClient(GoogleAuthenticationServer.Description, staticGlobalConst.GoolgeDrive_CLIENT_ID, staticGlobalConst.GoolgeDrive_CLIENT_SECRET, credentials);
            var authenticator = new OAuth2Authenticator<StoredStateClient>(client, StoredStateClient.GetState);
            authenticator.LoadAccessToken();
            return authenticator;
        }

        /// <summary>
        ///     The refresh of the google access token.
        /// </summary>
        /// <param name="credentials">
        ///     The credentials.
        /// </param>
        /// <param name="tc">
        ///     The tc.
        /// </param>
        public static void GetAuthenticatorFromStateRefresh(IAuthorizationState credentials, TokenCl tc)
        {
            // Form body for a refresh_token grant; the values are joined without encoding, so they
            // are sent as stored.
            string postData = "client_id=" + staticGlobalConst.GoolgeDrive_CLIENT_ID + "&client_secret=" + staticGlobalConst.GoolgeDrive_CLIENT_SECRET + "&refresh_token=" + credentials.RefreshToken + "&grant_type=refresh_token";
            string tokenUrl = "https://accounts.google.com/o/oauth2/token";
            string response = SendPost(tokenUrl, postData);
            // SendPost gives an empty string on any failure, in which case the old access token is
            // kept and still copied into tc below.
            if (response != string.Empty)
            {
                JObject tokenJson = JObject.Parse(response);
                credentials.AccessToken = tokenJson["access_token"].ToString();
            }

            // This post does not change the refresh token, so tc gets back the one it already had.
            tc.auth_Token = credentials.AccessToken;
            tc.auth_Secret_ticket_refresh = credentials.RefreshToken;
        }

        /// <summary>
        ///     The send post.
        /// </summary>
        /// <param name="url">
        ///     The url.
        /// </param>
        /// <param name="postData">
        ///     The post data.
        /// </param>
        /// <returns>
        ///     The response, empty on failure.
        /// </returns>
        public static string SendPost(string url, string postData)
        {
            string result = string.Empty;
            try
            {
                // The UTF-8 bytes of postData go out unchanged with a form-urlencoded content
                // type, so any encoding of its values is the caller's job.
                byte[] data = Encoding.UTF8.GetBytes(postData);
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(data, 0, data.Length);
                }

                // Any failure, including a non-success status that makes GetResponse throw, is
                // swallowed and yields an empty string.
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    using (var reader = new StreamReader(response.GetResponseStream()))
                    {
                        result = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Whether loading the urls is paused.
        /// </summary>
        /// <param name="migrateDedupe">
        ///     The migrate dedupe.
        /// </param>
        /// <returns>
        ///     True when paused.
        /// </returns>
        private static bool loadPaused(string migrateDedupe)
        {
            // pauseUpload stops every mode. Otherwise "MIGRATE" follows pauseMigrate, and any
            // other mode text, dedupe included, follows pauseDedupe.
            if (staticGlobalConst.pbmUserObj.pauseUpload)
            {
                return true;
            }

            if (migrateDedupe == "MIGRATE")
            {
                return staticGlobalConst.pbmUserObj.pauseMigrate;
            }

            return staticGlobalConst.pbmUserObj.pauseDedupe;
        }

        /// <summary>
        ///     Reads the whole response of a GET request.
        /// </summary>
        /// <param name="uri">
        ///     The uri.
        /// </param>
        /// <returns>
        ///     The response text.
        /// </returns>
        private static string readResponse(Uri uri)
        {
            // A synchronous GET that returns the whole body; a non-success status throws
            // WebException from GetResponse to the caller.
            WebRequest request = WebRequest.Create(uri);
            var response = (HttpWebResponse)request.GetResponse();
            var reader = new StreamReader(response.GetResponseStream());
            string responseText = reader.ReadToEnd();
            reader.Close();
            response.Close();
            return responseText;
        }

        /// <summary>
        ///     A row id for a query, or NULL when it is not a number.
        /// </summary>
        /// <param name="id">
        ///     The id.
        /// </param>
        /// <returns>
        ///     The id text.
        /// </returns>
        private static string sqlIdValue(string id)
        {
            long value;
            // Only text that parses as a long is used; anything else becomes NULL, and "WHERE
            // pbmHttpUrlId = NULL" matches no row in SQL. For example "17" stays "17" and "17x"
            // becomes NULL.
            return long.TryParse(id, out value) ? value.ToString() : "NULL";
        }

        /// <summary>
        ///     A text value with its quotes escaped.
        /// </summary>
        /// <param name="value">
        ///     The value.
        /// </param>
        /// <returns>
        ///     The escaped text.
        /// </returns>
        private static string sqlText(string value)
        {
            // Null becomes an empty string and each single quote is doubled for use inside a
            // quoted SQL literal: "it's" becomes "it''s".
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        ///     Whether a path lies inside a base folder.
        /// </summary>
        /// <param name="baseFolder">
        ///     The base folder.
        /// </param>
        /// <param name="path">
        ///     The path.
        /// </param>
        /// <returns>
        ///     True when the path is inside the base folder.
        /// </returns>
        private static bool isInsideFolder(string baseFolder, string path)
        {
            // The base is resolved and given exactly one trailing separator, so a sibling with a
            // longer name does not match: base C:\Save gives "C:\Save\", which C:\Save\a\b.jpg
            // starts with and C:\SaveOld\b.jpg does not. For the same reason the base folder
            // itself is not counted as inside. An empty base means the current directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves ".." segments before the compare, and the compare ignores case.
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        ///     Stores the result of a dedupe.
        /// </summary>
        /// <param name="pbmFileTemp">
        ///     The pbm file temp.
        /// </param>
        /// <param name="startTime">
        ///     The start time.
        /// </param>
        private static void finishDedupe(pbmFiles pbmFileTemp, DateTime startTime)
        {
            try
            {
                // The outcome is read from the trail: the phrase "delete not successful", which
                // the dedupe catch blocks append, marks failure; anything else, early returns
                // included, counts as success.
                if (pbmFileTemp.responseString.Contains("delete not successful"))
                {
                    pbmFileTemp.uploadStatusPassOrFail = false;
                }
                else
                {
                    pbmFileTemp.uploadStatusPassOrFail = true;
                }

                // End time and duration are appended in the same "value> " form uploadPhoto uses.
                pbmFileTemp.uploadEndTime += DateTime.Now + "> ";
                pbmFileTemp.uploadDuration += DateTime.Now.Subtract(startTime).TotalSeconds + "> ";
                // The checksum save and status message run here for dedupe files, because
                // uploadPhoto skips them when isDedupe is set.
                var bgwSaveChecksum = new BackgroundWorker();
                bgwSaveChecksum.DoWork += bgwSaveChecksumInfoLocalAndRemote_DoWork;
                bgwSaveChecksum.RunWorkerCompleted += bgwSaveChecksumInfoLocalAndRemote_RunWorkerCompleted;
                bgwSaveChecksum.RunWorkerAsync(pbmFileTemp);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     The validate flickr.
        /// </summary>
        private static bool validateFlickr(TokenCl tc)
        {
            try
            {
                // Points the shared Flickr client at this token first; the check itself uses a
                // separate client built with the same key, secret and token.
                initializeTokenReqBeforeValidateEtc(tc);
                var flickr = new FlickrNet.Flickr(staticGlobalConst.flickr_ApiKey, staticGlobalConst.flickr_SharedSecret);
                flickr.AuthToken = tc.auth_Token;
                // The token check runs twice, once for the user id and once for the user name.
                tc.userId = flickr.AuthCheckToken(tc.auth_Token).User.UserId;
                tc.userName = flickr.AuthCheckToken(tc.auth_Token).User.UserName;
                tc.tokenExpired = false;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                // The flag is set before rethrowing, but validateAccount's catch skips its removal
                // step for thrown errors.
                tc.tokenExpired = true;
                throw;
            }

            return !tc.tokenExpired;
        }

        /// <summary>
        ///     The initialize flickr token req before validate etc.
        /// </summary>
        private static void initializeFlickrTokenReqBeforeValidateEtc(TokenCl tc)
        {
            try
            {
                // Turns off FlickrNet's caches and sets this token on the shared client that the
                // other Flickr methods call.
                FlickrNet.Cache.CacheDisabled = true;
                FlickrNet.Flickr.CacheDisabled = true;
                staticGlobalConst.myFlickr.InstanceCacheDisabled = true;
                staticGlobalConst.myFlickr.AuthToken = tc.auth_Token;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The load flickr album.
        /// </summary>
        private static void loadFlickrAlbum(TokenCl tc)
        {
            if (staticGlobalConst.logInfoWarnError)
            {
                staticGlobalConst.myFlickr.InstanceCacheDisabled = true;
            }

            tc.dictlAlbums.Clear();
            tc.dictlAlbumsNonCap.Clear();
            // Maps each upper-case photoset title to its id; of titles equal apart from case only
            // the first is kept, and the case-preserving map stays empty for Flickr.
            FlickrNet.PhotosetCollection photosets = staticGlobalConst.myFlickr.PhotosetsGetList();
            foreach (FlickrNet.Photoset photoset in photosets)
            {
                if (!tc.dictlAlbums.ContainsKey(photoset.Title.ToUpper()))
                {
                    tc.dictlAlbums.Add(photoset.Title.ToUpper(), photoset.PhotosetId);
                }
            }
        }

        /// <summary>
        ///     The dedupe flickr.
        /// </summary>
        private static void dedupeFlickr(string photoId, string sourceActUserId, string pbmHttpUrlId, pbmFiles pbmFileTemp)
        {
            DateTime startTime = DateTime.Now;
            // Turned into a number or NULL before it is placed in the queries below.
            string urlId = sqlIdValue(pbmHttpUrlId);
            try
            {
                // The Flickr account is looked up in the dedupe token list; nothing is done unless
                // it is the same user the row came from, though finishDedupe still runs from the
                // finally block after an early return.
                TokenCl dedupeToken = utilityFn.liDefaultTokenSearch("FLICKR", staticGlobalConst.pbmUserObj.liTokensDedupe);
                if (dedupeToken == null)
                {
                    return;
                }

                if (dedupeToken.userId == sourceActUserId)
                {
                    // With dedupeDeleteUpload off, the file is first uploaded through the dedupe
                    // account, and the original is deleted only if that upload succeeded.
                    if (!staticGlobalConst.pbmUserObj.dedupeDeleteUpload)
                    {
                        uploadPhoto(dedupeToken, pbmFileTemp);
                        if (pbmFileTemp.uploadStatusPassOrFail)
                        {
                            pbmFileTemp.responseString += " > upload selected, upload successful > ";
                            // After the delete, the row is marked deduped and processed and copied
                            // into pbmHttpUrlDeduped; the row itself stays in pbmHttpUrl.
                            staticGlobalConst.myFlickr.PhotosDelete(photoId);
                            pbmFileTemp.responseString += " > delete successful > ";
                            string query = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1' WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                        }
                        else
                        {
                            // After a failed upload nothing is deleted on Flickr; the row gets the
                            // trail as its comment, is copied to pbmHttpUrlDeduped and is then
                            // removed from pbmHttpUrl.
                            pbmFileTemp.responseString += " > upload not successful > ";
                            string query = "UPDATE  pbmHttpUrl SET  comment = '" + pbmFileTemp.responseString.Replace("'", "''") + "', dedupeProcessed = '1' WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            query = "DELETE FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            return;
                        }
                    }
                    else
                    {
                        // With dedupeDeleteUpload on, the original is deleted without uploading a
                        // copy first.
                        pbmFileTemp.responseString += " > upload not selected > ";
                        staticGlobalConst.myFlickr.PhotosDelete(photoId);
                        pbmFileTemp.responseString += " > delete successful > ";
                        string query = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                        query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the upload, the delete or a query, stores its message as the
                // comment, copies the row and removes it, and appends the phrase that finishDedupe
                // reads as failure.
                string query = "UPDATE  pbmHttpUrl SET  comment = '" + ex.Message.Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                query = "DELETE FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                pbmFileTemp.responseString = pbmFileTemp.responseString + " >  delete not successful " + ex;
            }
            finally
            {
                // Runs on every path, including the early return when no dedupe token is found.
                finishDedupe(pbmFileTemp, startTime);
            }
        }

        /// <summary>
        ///     The dedupe of a file of a local dedupe folder (the Windows program's lDedupe rows): moved to the
        ///     folder's "DravoTia DUPLICATES" folder or deleted, as the account dedupes do.
        /// </summary>
        private static void dedupeFolderPhoto(string pbmHttpUrlId, pbmFiles pbmFileTemp)
        {
            // Follows the account dedupes for a local file: copyFileToParentDirectory takes the
            // place of the upload and deleteFile the place of the remote delete.
            DateTime startTime = DateTime.Now;
            string urlId = sqlIdValue(pbmHttpUrlId);
            try
            {
                if (!staticGlobalConst.pbmUserObj.dedupeDeleteUpload)
                {
                    // The original file is deleted only when the copy step reports success.
                    if (utilityFn.copyFileToParentDirectory(pbmFileTemp.fullPath))
                    {
                        pbmFileTemp.responseString += " > upload selected, upload successful > ";
                        utilityFn.deleteFile(pbmFileTemp.fullPath);
                        pbmFileTemp.responseString += " > delete successful > ";
                        string query = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1' WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                        query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                    }
                    else
                    {
                        pbmFileTemp.responseString += " > upload not successful > ";
                        string query = "UPDATE  pbmHttpUrl SET  comment = '" + pbmFileTemp.responseString.Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                        query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                        query = "DELETE FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                        return;
                    }
                }
                else
                {
                    // With dedupeDeleteUpload on, the file is deleted without being copied first.
                    pbmFileTemp.responseString += " > upload not selected > ";
                    utilityFn.deleteFile(pbmFileTemp.fullPath);
                    pbmFileTemp.responseString += " > delete successful > ";
                    string query = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                    pbmSqliteHelper.insertDeleteUpdateQuery(query);
                    query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                    pbmSqliteHelper.insertDeleteUpdateQuery(query);
                }
            }
            catch (Exception ex)
            {
                // Unlike the Flickr, Smugmug and Picasa dedupes, a failure here copies the row to
                // pbmHttpUrlDeduped but keeps it in pbmHttpUrl.
                string query = "UPDATE  pbmHttpUrl SET  comment = '" + ex.Message.Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                pbmFileTemp.responseString = pbmFileTemp.responseString + " >  delete not successful " + ex;
            }
            finally
            {
                finishDedupe(pbmFileTemp, startTime);
            }
        }

        /// <summary>
        ///     The load flickr photo http urls.
        /// </summary>
        private static void loadFlickrPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
            try
            {
                // The photo list is cleared only when logInfoWarnError is set.
                if (staticGlobalConst.logInfoWarnError)
                {
                    tc.liPhotos.Clear();
                }

                staticGlobalConst.myFlickr.InstanceCacheDisabled = true;
                FlickrNet.PhotosetCollection photosets = staticGlobalConst.myFlickr.PhotosetsGetList();
                foreach (FlickrNet.Photoset photoset in photosets)
                {
                    try
                    {
                        // Pause is checked before each photoset and again before each photo; a
                        // pause returns from the whole load.
                        if (loadPaused(migrateDedupe))
                        {
                            return;
                        }

                        // The page count comes from the set's photo and video totals at 500 per
                        // page: 1234 items give ceil(2.468) = 3 pages, and an empty set gives 0
                        // pages and no request.
                        int pageCount = Convert.ToInt32(Math.Ceiling((photoset.NumberOfVideos + photoset.NumberOfPhotos) / 500d));
                        int page = 1;
                        while (page <= pageCount)
                        {
                            FlickrNet.PhotosetPhotoCollection photos = staticGlobalConst.myFlickr.PhotosetsGetPhotos(photoset.PhotosetId, page, 500);
                            page++;
                            foreach (FlickrNet.Photo photo in photos)
                            {
                                if (loadPaused(migrateDedupe))
                                {
                                    return;
                                }

                                string url = string.Empty;
                                string fileName = string.Empty;
                                // For a video, the size list is searched for a video source in the
                                // order "Video Original", then "Mobile MP4", then "Site MP4"; a
                                // video with no video sizes at all is skipped.
                                if (photo.Media == "video")
                                {
                                    FlickrNet.SizeCollection sizes = staticGlobalConst.myFlickr.PhotosGetSizes(photo.PhotoId);
                                    try
                                    {
                                        bool found = false;
                                        bool hasVideo = false;
                                        foreach (FlickrNet.Size size in sizes)
                                        {
                                            if (size.MediaType == FlickrNet.MediaType.Videos)
                                            {
                                                hasVideo = true;
                                            }

                                            if (size.MediaType == FlickrNet.MediaType.Videos && size.Label == "Video Original")
                                            {
                                                found = true;
                                                url = size.Source;
                                                break;
                                            }
                                        }

                                        if (!hasVideo)
                                        {
                                            continue;
                                        }

                                        foreach (FlickrNet.Size size in sizes)
                                        {
                                            if (found)
                                            {
                                                break;
                                            }

                                            if (size.MediaType == FlickrNet.MediaType.Videos && size.Label == "Mobile MP4")
                                            {
                                                found = true;
                                                url = size.Source;
                                                break;
                                            }
                                        }

                                        foreach (FlickrNet.Size size in sizes)
                                        {
                                            if (found)
                                            {
                                                break;
                                            }

                                            if (size.MediaType == FlickrNet.MediaType.Videos && size.Label == "Site MP4")
                                            {
                                                found = true;
                                                url = size.Source;
                                                break;
                                            }
                                        }

                                        // The chosen URL is opened only to read its
                                        // Content-Disposition header; the text after "filename="
                                        // becomes the file name, with any quotes kept. A failure
                                        // here is swallowed, leaving the file name empty so the
                                        // photo title is used.
                                        using (var webClient = new WebClient())
                                        {
                                            using (webClient.OpenRead(url))
                                            {
                                                string contentDisposition = webClient.ResponseHeaders["content-disposition"];
                                                if (!string.IsNullOrEmpty(contentDisposition))
                                                {
                                                    string marker = "filename=";
                                                    int index = contentDisposition.IndexOf(marker, StringComparison.CurrentCultureIgnoreCase);
                                                    if (index >= 0)
                                                    {
                                                        fileName = contentDisposition.Substring(index + marker.Length);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    // For a photo the largest URL offered is used: original, then
                                    // large, then medium.
                                    if (photo.OriginalUrl != null)
                                    {
                                        url = photo.OriginalUrl;
                                    }
                                    else if (photo.LargeUrl != null)
                                    {
                                        url = photo.LargeUrl;
                                    }
                                    else if (photo.MediumUrl != null)
                                    {
                                        url = photo.MediumUrl;
                                    }

                                    // Dots in the title become underscores and the URL's extension
                                    // is appended, so title "a.b" with a URL ending "_o.jpg"
                                    // becomes "a_b.jpg".
                                    photo.Title = photo.Title.Replace('.', '_');
                                    photo.Title = photo.Title + "." + url.Split('.')[url.Split('.').Length - 1];
                                }

                                // Items without a URL are not stored; a video whose header gave a
                                // file name is stored under that name instead of its title.
                                if (url != string.Empty)
                                {
                                    if (fileName == string.Empty)
                                    {
                                        insertHttpUrlInDb(url, tc, photo.PhotoId, photoset.PhotosetId, photoset.Title, photo.Title, Convert.ToDateTime(photo.DateTaken), migrateDedupe);
                                    }
                                    else
                                    {
                                        insertHttpUrlInDb(url, tc, photo.PhotoId, photoset.PhotosetId, photoset.Title, fileName, Convert.ToDateTime(photo.DateTaken), migrateDedupe);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in one photoset is logged and the next set is tried; a failure
                        // listing the sets is rethrown from the outer catch.
                        utilityFn.errorLogging(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The create flickr album.
        /// </summary>
        private static void createFlickrAlbum(TokenCl tc, string albumName, string photoId)
        {
            // A name already in tc's map returns at once without any Flickr call.
            if (checkFolderExists(tc, albumName))
            {
                return;
            }

            string description = staticGlobalConst.albumDescripton;
            // Sets the token on the shared client, makes the photo private (public, friend and
            // family flags 0, no comments, metadata by owner only), creates the set with that
            // photo and the album description, and reloads the map so the new id can be found.
            staticGlobalConst.myFlickr.AuthToken = tc.auth_Token;
            staticGlobalConst.myFlickr.PhotosSetPerms(photoId, 0, 0, 0, FlickrNet.PermissionComment.Nobody, FlickrNet.PermissionAddMeta.Owner);
            staticGlobalConst.myFlickr.PhotosetsCreate(albumName, description, photoId);
            loadFlickrAlbum(tc);
        }

        /// <summary>
        ///     The upload flickr photo.
        /// </summary>
        private static string uploadFLICKRPhoto(TokenCl tc, pbmFiles pbmFile, Action<long, long, DateTime, bool> del1Temp)
        {
            string result = string.Empty;
            string filePath = pbmFile.fileOrUrl ? pbmFile.fullPath : pbmFile.fullPathIfUrl;
            // Uploads the local file, or the downloaded copy for a URL item, with empty title,
            // description and tags and all three visibility flags false, passing the progress
            // callback through.
            string photoId = staticGlobalConst.myFlickr.UploadPicture(filePath, string.Empty, string.Empty, string.Empty, false, false, false, del1Temp);
            result = result + DateTime.Now + " > " + photoId;
            // An empty photo id means the upload failed.
            if (photoId != string.Empty)
            {
                // The album is created on first use, with this photo as its primary.
                if (!checkFolderExists(tc, pbmFile.uploadInFolder))
                {
                    createFlickrAlbum(tc, pbmFile.uploadInFolderWithoutCaps, photoId);
                }

                // The permissions are set again here, so a photo added to an existing album is
                // made private too.
                staticGlobalConst.myFlickr.PhotosSetPerms(photoId, 0, 0, 0, FlickrNet.PermissionComment.Nobody, FlickrNet.PermissionAddMeta.Owner);
                try
                {
                    // Adding a photo that a new set already holds as its primary raises an error
                    // whose message contains "photo already in set"; the catch below counts that
                    // case as success.
                    staticGlobalConst.myFlickr.PhotosetsAddPhoto(tc.dictlAlbums[pbmFile.uploadInFolder].ToString(), photoId);
                    pbmFile.uploadStatusPassOrFail = true;
                    result = photoId + " > " + tc.dictlAlbums[pbmFile.uploadInFolder].ToString();
                }
                catch (Exception ex)
                {
                    if (ex.Message.ToUpper().Contains("PHOTO ALREADY IN SET"))
                    {
                        pbmFile.uploadStatusPassOrFail = true;
                        result = photoId + " > " + tc.dictlAlbums[pbmFile.uploadInFolder].ToString();
                    }
                    else if (staticGlobalConst.logInfoWarnError)
                    {
                        // Other add errors leave the status as it was and only extend the result
                        // text when logInfoWarnError is set.
                        result = result + DateTime.Now + " > " + ex + pbmFile.fullPath;
                    }
                }
            }
            else
            {
                pbmFile.uploadStatusPassOrFail = false;
                // Failure text names the local path, even for a URL item uploaded from its
                // downloaded copy.
                result = result + DateTime.Now + " > error while uploading to flickr " + pbmFile.fullPath;
            }

            return result;
        }

        /// <summary>
        ///     Signs a smugmug request url.
        /// </summary>
        private static string signSmugmugUrl(Uri uri, TokenCl tc, string httpMethod)
        {
            // OAuth HMAC-SHA1 signing with Smugmug's consumer key and secret plus tc's token and
            // its secret, which is kept in auth_Secret_ticket_refresh; each signature gets a fresh
            // timestamp and nonce.
            var oauth = new OAuth.OAuthBase();
            string normalizedUrl, normalizedParameters;
            string timeStamp = oauth.GenerateTimeStamp();
            string nonce = oauth.GenerateNonce();
            oauth.includeVersion = true;
            string signature = oauth.GenerateSignature(uri, staticGlobalConst.Smugmug_CONSUMER_KEY, staticGlobalConst.Smugmug_CONSUMER_SECRET, tc.auth_Token, tc.auth_Secret_ticket_refresh, httpMethod, timeStamp, nonce, OAuth.OAuthBase.SignatureTypes.HMACSHA1, out normalizedUrl, out normalizedParameters);
            // The result is the normalized URL, then the normalized parameters from
            // GenerateSignature, then the URL-encoded signature, ready to request with the method
            // that was signed.
            return normalizedUrl + "?" + normalizedParameters + "&oauth_signature=" + oauth.UrlEncode(signature);
        }

        /// <summary>
        ///     The validate smugmug.
        /// </summary>
        private static bool validateSmugmug(TokenCl tc)
        {
            try
            {
                // Asks Smugmug whether the token is valid; the user name and id come from
                // Auth.User in the JSON reply, and a missing path throws.
                var checkUri = new Uri("https://secure.smugmug.com/services/api/json/1.3.0/?method=smugmug.auth.checkAccessToken");
                string responseText = readResponse(new Uri(signSmugmugUrl(checkUri, tc, "GET")));
                JObject auth = JObject.Parse(responseText);
                tc.userName = auth["Auth"]["User"]["Name"].ToString().Trim('"');
                tc.userId = auth["Auth"]["User"]["id"].ToString().Trim('"');
                tc.tokenExpired = false;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                tc.tokenExpired = true;
                throw;
            }

            return !tc.tokenExpired;
        }

        /// <summary>
        ///     The initialize smugmug token req before validate etc.
        /// </summary>
        private static void initializeSmugmugTokenReqBeforeValidateEtc(TokenCl tc)
        {
        }

        /// <summary>
        ///     The load smugmug album.
        /// </summary>
        private static void loadSmugmugAlbum(TokenCl tc)
        {
            tc.dictlAlbums.Clear();
            tc.dictlAlbumsNonCap.Clear();
            var albumsUri = new Uri("https://secure.smugmug.com/services/api/json/1.3.0/?method=smugmug.albums.get");
            string responseText = readResponse(new Uri(signSmugmugUrl(albumsUri, tc, "GET")));
            JObject albums = JObject.Parse(responseText);
            // A reply without an Albums array leaves both maps empty.
            if (albums["Albums"] != null)
            {
                foreach (JToken album in albums["Albums"])
                {
                    string title = album["Title"].ToString().Trim('"');
                    string albumId = album["id"].ToString().Trim('"');
                    if (!tc.dictlAlbums.ContainsKey(title.ToUpper()))
                    {
                        tc.dictlAlbums.Add(title.ToUpper(), albumId);
                        // The case-preserving map is filled inside a try, so a failing add there
                        // does not stop the load.
                        try
                        {
                            tc.dictlAlbumsNonCap.Add(title, albumId);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     The get smugmug response.
        /// </summary>
        private static string getSmugmugResponse(string StrUri, TokenCl tc)
        {
            try
            {
                // Any request failure is logged and yields an empty string, which makes the
                // caller's JSON parse throw.
                return readResponse(new Uri(signSmugmugUrl(new Uri(StrUri), tc, "GET")));
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                return string.Empty;
            }
        }

        /// <summary>
        ///     The load smugmug photo http urls.
        /// </summary>
        private static void loadSmugmugPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
            try
            {
                tc.liPhotos.Clear();
                // Three levels of requests: the album list, then the images of each album by id
                // and key, then info for each image for its OriginalURL, file name and date. Every
                // image costs one more signed request.
                JObject albums = JObject.Parse(getSmugmugResponse("https://secure.smugmug.com/services/api/json/1.3.0/?method=smugmug.albums.get", tc));
                if (albums["Albums"] != null)
                {
                    foreach (JToken album in albums["Albums"])
                    {
                        if (loadPaused(migrateDedupe))
                        {
                            return;
                        }

                        // A pause is checked before each album and each image; a pause returns
                        // from the whole load.
                        JObject images = JObject.Parse(getSmugmugResponse("https://secure.smugmug.com/services/api/json/1.3.0/?method=smugmug.images.get&AlbumID=" + album["id"] + "&AlbumKey=" + album["Key"], tc));
                        foreach (JToken image in images["Album"]["Images"])
                        {
                            if (loadPaused(migrateDedupe))
                            {
                                return;
                            }

                            JObject imageInfo = JObject.Parse(getSmugmugResponse("https://secure.smugmug.com/services/api/json/1.3.0/?method=smugmug.images.getInfo&ImageID=" + image["id"] + "&ImageKey=" + image["Key"], tc));
                            insertHttpUrlInDb(
                                imageInfo["Image"]["OriginalURL"].ToString(), 
                                tc, 
                                imageInfo["Image"]["id"].ToString(), 
                                album["id"].ToString(), 
                                album["Title"].ToString(), 
                                imageInfo["Image"]["FileName"].ToString(), 
                                Convert.ToDateTime(imageInfo["Image"]["Date"].ToString()), 
                                migrateDedupe);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors end the load here and are only logged, unlike most other loaders, which
                // rethrow.
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        ///     The delete of a smugmug image.
        /// </summary>
        private static void dedupeSmugmugActual(string photoId, TokenCl tc)
        {
            var deleteUri = new Uri("https://secure.smugmug.com/services/api/rest/1.3.0/?method=smugmug.images.delete&ImageID=" + photoId);
            string responseText = readResponse(new Uri(signSmugmugUrl(deleteUri, tc, "GET")));
            // The REST endpoint answers in XML, converted to JSON before the check; anything other
            // than stat OK for method smugmug.images.delete throws with the raw reply, which the
            // caller's catch records.
            JObject result = JObject.Parse(utilityFn.XmlToJSON(responseText));
            if (!(result["rsp"]["stat"].ToString().ToUpper() == "OK" && result["rsp"]["method"].ToString().ToUpper() == "SMUGMUG.IMAGES.DELETE"))
            {
                throw new Exception(responseText);
            }
        }

        /// <summary>
        ///     The dedupe smugmug.
        /// </summary>
        private static void dedupeSmugmug(string photoId, string sourceActUserId, string pbmHttpUrlId, pbmFiles pbmFileTemp)
        {
            DateTime startTime = DateTime.Now;
            string urlId = sqlIdValue(pbmHttpUrlId);
            try
            {
                // The default Smugmug token is looked up without a list argument, unlike the
                // Flickr dedupe.
                TokenCl dedupeToken = utilityFn.liDefaultTokenSearch("SMUGMUG");
                if (dedupeToken == null)
                {
                    return;
                }

                // Same flow as dedupeFlickr: upload then delete, or delete only, with the same
                // rows written to pbmHttpUrl and pbmHttpUrlDeduped.
                if (dedupeToken.userId == sourceActUserId)
                {
                    if (!staticGlobalConst.pbmUserObj.dedupeDeleteUpload)
                    {
                        uploadPhoto(dedupeToken, pbmFileTemp);
                        if (pbmFileTemp.uploadStatusPassOrFail)
                        {
                            pbmFileTemp.responseString += " > upload selected, upload successful > ";
                            dedupeSmugmugActual(photoId, dedupeToken);
                            pbmFileTemp.responseString += " > delete successful > ";
                            string query = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1' WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                        }
                        else
                        {
                            pbmFileTemp.responseString += " > upload not successful > ";
                            string query = "UPDATE  pbmHttpUrl SET  comment = '" + pbmFileTemp.responseString.Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            query = "DELETE FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            return;
                        }
                    }
                    else
                    {
                        pbmFileTemp.responseString += " > upload not selected > ";
                        dedupeSmugmugActual(photoId, dedupeToken);
                        pbmFileTemp.responseString += " > delete successful > ";
                        string query = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                        query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception records its message, copies the row to pbmHttpUrlDeduped and
                // removes it from pbmHttpUrl.
                string query = "UPDATE  pbmHttpUrl SET  comment = '" + ex.Message.Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                query = "DELETE FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                pbmFileTemp.responseString = pbmFileTemp.responseString + " > delete not successful " + ex;
            }
            finally
            {
                finishDedupe(pbmFileTemp, startTime);
            }
        }

        /// <summary>
        ///     The upload smugmug photo.
        /// </summary>
        private static string uploadSmugmugPhoto(TokenCl tc, pbmFiles pbmFile, Action<long, long, DateTime, bool> del1Temp)
        {
            string filePath = pbmFile.fileOrUrl ? pbmFile.fullPath : pbmFile.fullPathIfUrl;
            // The album id must already be in tc's map; a missing key throws, and the calling
            // thread method records a failed, retryable upload.
            string albumId = tc.dictlAlbums[pbmFile.uploadInFolder].ToString();
            string result = RestSmugmugUpload(tc, filePath, albumId, pbmFile.photoOrVideo, pbmFile, del1Temp);
            pbmFile.responseString = pbmFile.responseString + DateTime.Now + " > " + result;
            return result;
        }

        /// <summary>
        ///     The smugmug upload over http.
        /// </summary>
        private static string RestSmugmugUpload(TokenCl tc, string path, string albumId, bool photoOrVideo, pbmFiles pbmfile, Action<long, long, DateTime, bool> del1Temp)
        {
            var oauth = new OAuth.OAuthBase();
            string normalizedUrl, normalizedParameters;
            var uploadUri = new Uri("http://upload.smugmug.com/");
            string timeStamp = oauth.GenerateTimeStamp();
            string nonce = oauth.GenerateNonce();
            oauth.includeVersion = true;
            // The signature covers the bare upload URL and POST; the file goes as the raw body
            // while the album, file name and OAuth values travel in headers.
            string signature = oauth.GenerateSignature(uploadUri, staticGlobalConst.Smugmug_CONSUMER_KEY, staticGlobalConst.Smugmug_CONSUMER_SECRET, tc.auth_Token, tc.auth_Secret_ticket_refresh, "POST", timeStamp, nonce, OAuth.OAuthBase.SignatureTypes.HMACSHA1, out normalizedUrl, out normalizedParameters);
            byte[] fileBytes = File.ReadAllBytes(path);
            // The MD5 of the bytes goes in the Content-MD5 header so the server can check the body
            // it receives.
            string md5 = utilityFn.calculateMD5Hash(fileBytes);
            int fileLength = fileBytes.Length;

            var request = (HttpWebRequest)WebRequest.Create("http://upload.smugmug.com/");
            request.UserAgent = "alex pbm uploader";
            request.ContentLength = fileLength;
            request.Method = "POST";
            request.Headers.Add("X-Smug-Pretty", "true");
            // With write buffering off and a fixed Content-Length, the body written must be
            // exactly fileLength bytes; the request also uses HTTP/1.0 without keep-alive.
            request.AllowWriteStreamBuffering = false;
            request.KeepAlive = false;
            request.ProtocolVersion = HttpVersion.Version10;
            // A value of -1 for Timeout and ReadWriteTimeout means no time limit.
            request.Timeout = -1;
            request.ReadWriteTimeout = -1;
            request.ContentType = utilityFn.ContentType(Path.GetExtension(path));
            request.Headers["Content-MD5"] = md5;
            request.Headers.Add("Authorization", "OAuth oauth_consumer_key=\"" + staticGlobalConst.Smugmug_CONSUMER_KEY + "\",oauth_token=\"" + tc.auth_Token + "\",oauth_signature_method=\"HMAC-SHA1\",oauth_signature=\"" + HttpUtility.UrlEncode(signature) + "\",oauth_timestamp=\"" + timeStamp + "\",oauth_nonce=\"" + nonce + "\", oauth_version=\"1.0\"");
            request.Headers.Add("X-Smug-Version", "1.2.0");
            request.Headers.Add("X-Smug-ResponseType", "JSON");
            request.Headers.Add("X-Smug-AlbumID", albumId);
            request.Headers.Add("X-Smug-FileName", Path.GetFileName(path));

            Stream requestStream = request.GetRequestStream();
            int offset = 0;
            int chunkSize = 4096;
            DateTime uploadStart = DateTime.Now;
            // Writes in 4096-byte chunks and reports progress after each. For 10000 bytes the
            // writes are 4096, 4096 and 1808 bytes with progress offsets 4096, 8192 and 12288; a
            // length that is an exact multiple of 4096 ends with a zero-byte write.
            while (offset <= fileLength)
            {
                if (offset + chunkSize > fileLength)
                {
                    requestStream.Write(fileBytes, offset, fileLength - offset);
                }
                else
                {
                    requestStream.Write(fileBytes, offset, chunkSize);
                }

                offset += chunkSize;
                if (del1Temp != null)
                {
                    del1Temp(fileLength, offset, uploadStart, true);
                }
            }

            var response = (HttpWebResponse)request.GetResponse();
            var reader = new StreamReader(response.GetResponseStream());
            // The reply is upper-cased before parsing, so keys are read as STAT and METHOD and the
            // returned text is upper case too.
            string responseText = reader.ReadToEnd().ToUpper();
            JObject result = JObject.Parse(responseText);
            // Success needs stat OK for method smugmug.images.upload; otherwise the status is left
            // unchanged.
            if (result["STAT"].ToString().ToUpper() == "OK" && result["METHOD"].ToString().ToUpper() == "SMUGMUG.IMAGES.UPLOAD")
            {
                pbmfile.uploadStatusPassOrFail = true;
            }

            reader.Close();
            requestStream.Close();
            response.Close();
            return responseText;
        }

        /// <summary>
        ///     The validate skydrive.
        /// </summary>
        private static bool validateSkydrive(TokenCl tc)
        {
            try
            {
                // Refreshes first, so the /me call below uses a fresh access token, and the new
                // pair is saved for the stored row.
                refreshSkydriveAccessToken(tc);
                var request = WebRequest.Create("https://apis.live.net/v5.0/me/?access_token=" + tc.auth_Token) as HttpWebRequest;
                using (var response = request.GetResponse() as HttpWebResponse)
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    JObject me = JObject.Parse(reader.ReadToEnd());
                    // Name and id come from the /me JSON with quotes trimmed.
                    tc.userName = me["name"].ToString().Trim('"');
                    tc.userId = me["id"].ToString().Trim('"');
                }

                tc.tokenExpired = false;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                tc.tokenExpired = true;
                throw;
            }

            return !tc.tokenExpired;
        }

        /// <summary>
        ///     The initialize skydrive token req before validate etc.
        /// </summary>
        private static void initializeSkydriveTokenReqBeforeValidateEtc(TokenCl tc)
        {
        }

        /// <summary>
        ///     The load skydrive album.
        /// </summary>
        private static void loadSkydriveAlbum(TokenCl tc)
        {
            tc.dictlAlbums.Clear();
            tc.dictlAlbumsNonCap.Clear();
            var request = WebRequest.Create("https://apis.live.net/v5.0/me/skydrive/files?access_token=" + tc.auth_Token) as HttpWebRequest;
            using (var response = request.GetResponse() as HttpWebResponse)
            {
                var reader = new StreamReader(response.GetResponseStream());
                JObject files = JObject.Parse(reader.ReadToEnd());
                // Each top-level item's upper-case name maps to its upload_location URL, which
                // uploadSkydrivePhoto extends with the file name; a repeated name keeps the first.
                foreach (JToken folder in files["data"])
                {
                    string folderName = folder["name"].ToString().Trim('"').ToUpper();
                    if (!tc.dictlAlbums.ContainsKey(folderName))
                    {
                        tc.dictlAlbums.Add(folderName, folder["upload_location"].ToString().Trim('"'));
                    }
                }
            }
        }

        /// <summary>
        ///     The load skydrive photo http urls.
        /// </summary>
        private static void loadSkydrivePhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
        }

        /// <summary>
        ///     The create skydrive album.
        /// </summary>
        private static void createSkydriveAlbum(TokenCl tc, string albumName)
        {
            if (checkFolderExists(tc, albumName))
            {
                return;
            }

            var webClient = new WebClient();
            webClient.Headers.Add("Content-Type", "application/json");
            // The JSON body is built by string joining with the album name inside quotes and
            // posted to the root; the map is reloaded so the new folder's upload location is
            // found.
            string body = "{\r\n  \"name\": \"" + albumName + "\",\r\n  \"description\": \"dravotia create album\"\r\n}";
            webClient.UploadString(new Uri("https://apis.live.net/v5.0/me/skydrive?access_token=" + tc.auth_Token), body);
            loadSkydriveAlbum(tc);
        }

        /// <summary>
        ///     The upload file completed handler.
        /// </summary>
        private static void client_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
        }

        /// <summary>
        ///     The upload data completed handler.
        /// </summary>
        private static void client_UploadDataCompleted(object sender, UploadDataCompletedEventArgs e)
        {
        }

        /// <summary>
        ///     The upload skydrive photo.
        /// </summary>
        private static string uploadSkydrivePhoto(TokenCl tc, pbmFiles pbmFile, Action<long, long, DateTime, bool> del1Temp)
        {
            string filePath = pbmFile.fileOrUrl ? pbmFile.fullPath : pbmFile.fullPathIfUrl;
            string uploadLocation = tc.dictlAlbums[pbmFile.uploadInFolder].ToString();
            // The target is the folder's upload location plus the file name, with overwrite on,
            // downsizing off and the access token in the query.
            string uploadUrl = uploadLocation + pbmFile.imageName + "?overwrite=true&access_token=" + tc.auth_Token + "&downsize_photo_uploads=false";
            var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            var binaryReader = new BinaryReader(fileStream);
            // The whole file is read into memory before the upload starts.
            byte[] fileBytes = binaryReader.ReadBytes((int)fileStream.Length);
            var webClient = new TimeoutWebClient(fileBytes.Length);
            webClient.UploadDataCompleted += client_UploadDataCompleted;
            webClient.UploadFileCompleted += client_UploadFileCompleted;
            // OpenWrite with PUT returns a stream that carries the request body.
            Stream uploadStream = webClient.OpenWrite(uploadUrl, "PUT");
            Console.WriteLine(DateTime.Now + " > SKYDRIVE HANDLE > " + fileStream.Handle);
            utilityFn.errorLoggingForiPhoto(DateTime.Now + " > SKYDRIVE HANDLE > " + fileStream.Handle);
            DateTime uploadStart = DateTime.Now;
            if (uploadStream.CanWrite)
            {
                int offset = 0;
                int chunkSize = 4096;
                // Same chunk loop as RestSmugmugUpload, but progress is reported before the offset
                // moves: for 10000 bytes the offsets reported are 0, 4096 and 8192, then 12288
                // once more after the loop.
                while (offset <= fileBytes.Length)
                {
                    if (offset + chunkSize > fileBytes.Length)
                    {
                        uploadStream.Write(fileBytes, offset, fileBytes.Length - offset);
                    }
                    else
                    {
                        uploadStream.Write(fileBytes, offset, chunkSize);
                    }

                    if (del1Temp != null)
                    {
                        del1Temp(fileBytes.Length, offset, uploadStart, true);
                    }

                    offset += chunkSize;
                }

                if (del1Temp != null)
                {
                    del1Temp(fileBytes.Length, offset, uploadStart, true);
                }
            }

            // The status is set to success before the stream is closed; an exception from Close,
            // or from anything earlier, reaches uploadPhotoVideoOnlyThread, which resets it to
            // failed.
            pbmFile.uploadStatusPassOrFail = true;
            uploadStream.Close();
            fileStream.Close();
            webClient.Dispose();
            GC.Collect();
            return string.Empty;
        }

        /// <summary>
        ///     The validate dropbox.
        /// </summary>
        private static bool validateDropbox(TokenCl tc)
        {
            try
            {
                // The Dropbox client is built from the stored token and secret with the app key
                // and secret; account info supplies the display name and numeric id.
                initializeDropboxTokenReqBeforeValidateEtc(tc);
                var token = new OAuthProtocol.OAuthToken(tc.auth_Token, tc.auth_Secret_ticket_refresh);
                var dropboxApi = new ObreNex.DropboxApi(staticGlobalConst.dropbox_appkey, staticGlobalConst.dropbox_appsecret, token);
                ObreNex.Account account = dropboxApi.GetAccountInfo();
                tc.userName = account.DisplayName;
                tc.userId = account.Id.ToString();
                tc.tokenExpired = false;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                tc.tokenExpired = true;
                throw;
            }

            return !tc.tokenExpired;
        }

        /// <summary>
        ///     The initialize dropbox token req before validate etc.
        /// </summary>
        private static void initializeDropboxTokenReqBeforeValidateEtc(TokenCl tc)
        {
        }

        /// <summary>
        ///     The load dropbox album.
        /// </summary>
        private static void loadDropboxAlbum(TokenCl tc)
        {
            tc.dictlAlbums.Clear();
            tc.dictlAlbumsNonCap.Clear();
            var token = new OAuthProtocol.OAuthToken(tc.auth_Token, tc.auth_Secret_ticket_refresh);
            var dropboxApi = new ObreNex.DropboxApi(staticGlobalConst.dropbox_appkey, staticGlobalConst.dropbox_appsecret, token);
            // Only directories in the root are kept, named by the first path segment in upper
            // case: "/Photos" gives "PHOTOS". The value is empty because Dropbox folders are
            // addressed by path rather than id.
            ObreNex.File rootFolder = dropboxApi.GetFiles("dropbox", string.Empty);
            for (int i = 0; i < rootFolder.Contents.Count(); i++)
            {
                ObreNex.File item = rootFolder.Contents.ElementAt(i);
                if (!item.IsDirectory)
                {
                    continue;
                }

                string folderName = item.Path.Split('/')[1].ToUpper();
                if (!tc.dictlAlbums.ContainsKey(folderName))
                {
                    tc.dictlAlbums.Add(folderName, string.Empty);
                }
            }
        }

        /// <summary>
        ///     The load dropbox photo http urls.
        /// </summary>
        private static void loadDropboxPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
        }

        /// <summary>
        ///     The create dropbox album.
        /// </summary>
        private static void createDropboxAlbum(TokenCl tc, string path)
        {
            if (checkFolderExists(tc, path))
            {
                return;
            }

            var token = new OAuthProtocol.OAuthToken(tc.auth_Token, tc.auth_Secret_ticket_refresh);
            var dropboxApi = new ObreNex.DropboxApi(staticGlobalConst.dropbox_appkey, staticGlobalConst.dropbox_appsecret, token);
            // Dropbox paths start at the root with a slash.
            path = "/" + path;
            dropboxApi.CreateFolder("dropbox", path);
            loadDropboxAlbum(tc);
        }

        /// <summary>
        ///     Url encodes with upper case escapes.
        /// </summary>
        private static string UpperCaseUrlEncode(string s)
        {
            // HttpUtility.UrlEncode writes hex in lower case, for example "é" as "%c3%a9"; the
            // loop raises each escape's two digits to give "%C3%A9". The bound Length - 2 still
            // reaches a '%' three characters from the end.
            char[] encoded = HttpUtility.UrlEncode(s).ToCharArray();
            for (int i = 0; i < encoded.Length - 2; i++)
            {
                if (encoded[i] == '%')
                {
                    encoded[i + 1] = char.ToUpper(encoded[i + 1]);
                    encoded[i + 2] = char.ToUpper(encoded[i + 2]);
                }
            }

            // Spaces encoded as "+" and the parentheses, which UrlEncode leaves as they are, are
            // then escaped: "a (1)" becomes "a%20%281%29".
            var replacements = new Dictionary<string, string>
            {
                { "+", "%20" }, 
                { "(", "%28" }, 
                { ")", "%29" }
            };
            var builder = new StringBuilder(new string(encoded));
            foreach (string key in replacements.Keys)
            {
                builder.Replace(key, replacements[key]);
            }

            return builder.ToString();
        }

        /// <summary>
        ///     The upload dropbox photo.
        /// </summary>
        private static string uploadDropboxPhoto1(TokenCl tc, pbmFiles pbmFile, Action<long, long, DateTime, bool> del1Temp)
        {
            string result = string.Empty;
            string filePath = pbmFile.fileOrUrl ? pbmFile.fullPath : pbmFile.fullPathIfUrl;
            var token = new OAuthProtocol.OAuthToken(tc.auth_Token, tc.auth_Secret_ticket_refresh);
            var dropboxApi = new ObreNex.DropboxApi(staticGlobalConst.dropbox_appkey, staticGlobalConst.dropbox_appsecret, token);
            // The Dropbox path is the folder text in uploadInFolder, a slash and the image name.
            string dropboxPath = pbmFile.uploadInFolder + "/" + pbmFile.imageName;
            ObreNex.FileSystemInfo uploaded = dropboxApi.UploadFile("dropbox", dropboxPath, filePath, del1Temp, pbmFile.imageName);
            // A non-empty returned path counts as success.
            if (uploaded.Path.ToString() != string.Empty)
            {
                pbmFile.uploadStatusPassOrFail = true;
            }

            result = result + uploaded.Path + " > " + uploaded.Revision + " > " + uploaded.Path.ToString();
            return result;
        }

        /// <summary>
        ///     The validate box.
        /// </summary>
        private static bool validateBox(TokenCl tc)
        {
            try
            {
                // Refreshes first, then reads the current user for id and name with the new token.
                refreshBoxAccessToken(tc);
                var boxManager = new BoxApi.V2.BoxManager(tc.auth_Token);
                BoxApi.V2.Model.User me = boxManager.Me();
                tc.userId = me.Id;
                tc.userName = me.Name;
                tc.tokenExpired = false;
            }
            catch (Exception ex)
            {
                if (staticGlobalConst.exceptionFlag)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }

                // tokenExpired is set only when logInfoWarnError is on; the exception is rethrown
                // either way.
                if (staticGlobalConst.logInfoWarnError)
                {
                    tc.tokenExpired = true;
                }

                throw;
            }

            return !tc.tokenExpired;
        }

        /// <summary>
        ///     The initialize box token req before validate etc.
        /// </summary>
        private static void initializeBoxTokenReqBeforeValidateEtc(TokenCl tc)
        {
            // Creates the shared Box token provider from the client id and secret; both Box
            // refresh methods use it.
            staticGlobalConst.boxTokenProvider = new BoxApi.V2.Authentication.OAuth2.TokenProvider(staticGlobalConst.box_clientID, staticGlobalConst.box_clientSecret);
        }

        /// <summary>
        ///     The load box album.
        /// </summary>
        private static void loadBoxAlbum(TokenCl tc)
        {
            tc.dictlAlbums.Clear();
            tc.dictlAlbumsNonCap.Clear();
            var boxManager = new BoxApi.V2.BoxManager(tc.auth_Token);
            // Folder "0" is Box's root; every entry in it, file or folder, is mapped by upper-case
            // name to its id.
            BoxApi.V2.Model.Folder rootFolder = boxManager.GetFolder("0");
            int itemCount = rootFolder.ItemCollection.Entries.Count;
            for (int i = 0; i < itemCount; i++)
            {
                var item = rootFolder.ItemCollection.Entries[i];
                if (!tc.dictlAlbums.ContainsKey(item.Name))
                {
                    tc.dictlAlbums.Add(item.Name.ToUpper(), item.Id);
                }
            }
        }

        /// <summary>
        ///     The load box photo http urls.
        /// </summary>
        private static void loadBoxPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
        }

        /// <summary>
        ///     The create of a box folder under a parent.
        /// </summary>
        private static void createBox(TokenCl tc, string parentid, string albumName)
        {
            try
            {
                var boxManager = new BoxApi.V2.BoxManager(tc.auth_Token);
                // Creates albumName under parentid and reloads the map; failures are only written
                // to the console.
                boxManager.CreateFolder(parentid, albumName);
                loadBoxAlbum(tc);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        ///     The create box album with sub folders.
        /// </summary>
        private static void createBoxAlbumSub(TokenCl tc, string albumName, bool issub)
        {
            try
            {
                // A snapshot of the keys taken before any folder is created, used for the
                // existence tests below.
                List<string> albumKeys = tc.dictlAlbums.Keys.ToList();
                bool parentExists = false;
                bool middleExists = false;
                if (checkFolderExists(tc, albumName))
                {
                    return;
                }

                var boxManager = new BoxApi.V2.BoxManager(tc.auth_Token);
                // With issub, albumName is split on '/'. Two parts create the child under the
                // parent, creating the parent in the root first if missing: "Trips/2020" looks up
                // TRIPS, creates it if absent, reads its id from the reloaded map and creates 2020
                // under it. Names are upper-cased before creation, so Box receives TRIPS and 2020.
                if (issub)
                {
                    string[] parts = albumName.Split('/');
                    if (parts.Length == 2)
                    {
                        string parentName = parts[0].ToUpper();
                        string childName = parts[1].ToUpper();
                        foreach (string key in albumKeys)
                        {
                            if (key == parentName)
                            {
                                parentExists = true;
                            }
                        }

                        if (!parentExists)
                        {
                            boxManager.CreateFolder("0", parentName);
                            loadBoxAlbum(tc);
                            string parentId = tc.dictlAlbums[parentName].ToString();
                            Console.WriteLine("Parent id" + parentId);
                            createBox(tc, parentId, childName);
                        }
                        else
                        {
                            string parentId = tc.dictlAlbums[parentName].ToString();
                            createBox(tc, parentId, childName);
                        }
                    }
                    else
                    {
                        // Any count other than two uses the first three parts as root, parent and
                        // child. When the root is new, the parent's id is then read by its own
                        // name; when the root exists, the parent is looked for under the joined
                        // "ROOT/PARENT" key.
                        string rootName = parts[0].ToUpper();
                        string parentName = parts[1].ToUpper();
                        string parentPath = rootName + "/" + parentName;
                        string childName = parts[2].ToUpper();
                        foreach (string key in albumKeys)
                        {
                            if (key == rootName)
                            {
                                parentExists = true;
                            }
                        }

                        if (!parentExists)
                        {
                            boxManager.CreateFolder("0", rootName);
                            loadBoxAlbum(tc);
                            string rootId = tc.dictlAlbums[rootName].ToString();
                            Console.WriteLine("Parent id" + rootId);
                            createBox(tc, rootId, parentName);
                            string parentId = tc.dictlAlbums[parentName].ToString();
                            createBox(tc, parentId, childName);
                        }
                        else
                        {
                            foreach (string key in albumKeys)
                            {
                                if (key == parentPath)
                                {
                                    middleExists = true;
                                }
                            }

                            if (!middleExists)
                            {
                                string rootId = tc.dictlAlbums[rootName].ToString();
                                createBox(tc, rootId, parentName);
                                string parentId = tc.dictlAlbums[parentPath].ToString();
                                createBox(tc, parentId, childName);
                            }
                            else
                            {
                                string parentId = tc.dictlAlbums[parentPath].ToString();
                                createBox(tc, parentId, childName);
                            }
                        }
                    }
                }
                else
                {
                    // Without issub, the name is created at the root with its case unchanged.
                    boxManager.CreateFolder("0", albumName);
                    loadBoxAlbum(tc);
                }
            }
            catch (Exception ex)
            {
                // All failures in this method are only written to the console.
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        ///     The create box album.
        /// </summary>
        private static void createBoxAlbum(TokenCl tc, string albumName)
        {
            if (checkFolderExists(tc, albumName))
            {
                return;
            }

            var boxManager = new BoxApi.V2.BoxManager(tc.auth_Token);
            // Created at the root, then the map is reloaded so the new id is present.
            boxManager.CreateFolder("0", albumName);
            loadBoxAlbum(tc);
        }

        /// <summary>
        ///     The upload box photo.
        /// </summary>
        private static string uploadBoxPhoto(TokenCl tc, pbmFiles pbmFile, Action<long, long, DateTime, bool> del1Temp)
        {
            var boxManager = new BoxApi.V2.BoxManager(tc.auth_Token);
            string filePath = pbmFile.fileOrUrl ? pbmFile.fullPath : pbmFile.fullPathIfUrl;
            string folderId = tc.dictlAlbums[pbmFile.uploadInFolder].ToString();
            boxManager.GetFolder(folderId);
            string response = string.Empty;
            try
            {
                // A name already taken counts as uploaded, and the trail is returned as the
                // result.
                response = Upload_Doc(folderId, tc.auth_Token, pbmFile.imageName, filePath);
                if (response.Contains("Item with the same name already exists"))
                {
                    pbmFile.responseString = pbmFile.responseString + DateTime.Now + " > Item with the same name already exists > " + pbmFile.imageName;
                    pbmFile.uploadStatusPassOrFail = true;
                    return pbmFile.responseString;
                }
            }
            catch (Exception)
            {
            }

            // Otherwise any content returned by Upload_Doc counts as success; a swallowed
            // exception leaves the response empty and so fails.
            pbmFile.uploadStatusPassOrFail = response != string.Empty;
            pbmFile.responseString = pbmFile.responseString + DateTime.Now + " > " + response;
            return response;
        }

        /// <summary>
        ///     The validate facebook.
        /// </summary>
        private static bool validateFacebook(TokenCl tc)
        {
            try
            {
                // Builds the shared Facebook client with tc's token, then reads /me for the name
                // and id.
                initializeFacebookTokenReqBeforeValidateEtc(tc);
                var me = (IDictionary<string, object>)staticGlobalConst.fbClient1.Get("/me");
                tc.userName = (string)me["name"];
                tc.userId = (string)me["id"];
                tc.tokenExpired = false;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                tc.tokenExpired = true;
                throw;
            }

            return !tc.tokenExpired;
        }

        /// <summary>
        ///     The initialize facebook token req before validate etc.
        /// </summary>
        private static void initializeFacebookTokenReqBeforeValidateEtc(TokenCl tc)
        {
            try
            {
                staticGlobalConst.fbClient1 = new FacebookClient(tc.auth_Token);
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     Reads the next page of a facebook listing.
        /// </summary>
        private static JObject readFacebookNextPage(JObject page)
        {
            // Follows the absolute paging.next URL with a two-minute timeout of 120000 ms; a
            // missing paging or next entry throws a null reference.
            var nextUri = new Uri(page["paging"]["next"].ToString().Trim('"').Trim());
            WebRequest request = WebRequest.Create(nextUri);
            request.Timeout = 120000;
            var response = (HttpWebResponse)request.GetResponse();
            var reader = new StreamReader(response.GetResponseStream());
            string responseText = reader.ReadToEnd();
            reader.Close();
            response.Close();
            return JObject.Parse(responseText);
        }

        /// <summary>
        ///     The load facebook photo http urls.
        /// </summary>
        private static void loadFacebookPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
            try
            {
                var albumClient = new FacebookClient(tc.auth_Token);
                var photoClient = new FacebookClient(tc.auth_Token);
                // Three sources are listed in turn: the user's albums with their photos, the
                // uploaded videos, and the photos from /{userId}/photos, the last two stored under
                // the album names "Videos" and "tagged photos".
                var result = (IDictionary<string, object>)albumClient.Get("/me/albums");
                JObject page = JObject.Parse(result.ToString());
                tc.liPhotos.Clear();
                foreach (JToken album in page["data"])
                {
                    try
                    {
                        if (loadPaused(migrateDedupe))
                        {
                            return;
                        }

                        // Albums without a count are skipped.
                        if (album == null || album["count"] == null)
                        {
                            continue;
                        }

                        // The photos request asks for as many items as the album's count, so the
                        // album's photos can come back in one response.
                        string photosUrl = "https://graph.facebook.com/" + album["id"].ToString().Trim('"').Trim() + "/photos?access_token=" + tc.auth_Token + "&limit=" + ((int)album["count"]).ToString();
                        object photosResult = photoClient.Get(photosUrl);
                        JObject photos = JObject.Parse(photosResult.ToString());
                        foreach (JToken photo in photos["data"])
                        {
                            try
                            {
                                if (loadPaused(migrateDedupe))
                                {
                                    return;
                                }

                                // The first entry of the images array is the source, the file name
                                // is the URL's last segment, and the date is the album's
                                // created_time, not the photo's.
                                string source = photo["images"][0]["source"].ToString().Trim('"').Trim();
                                insertHttpUrlInDb(source, tc, photo["id"].ToString(), album["id"].ToString(), album["name"].ToString(), source.Split('/')[source.Split('/').Length - 1], Convert.ToDateTime(album["created_time"].ToString()), migrateDedupe);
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
                }

                try
                {
                    // Later album pages follow paging.next; when a page has no paging object the
                    // lookup throws and the catch below ends the paging. These pages have no pause
                    // checks.
                    while (page["paging"]["next"] != null)
                    {
                        page = readFacebookNextPage(page);
                        foreach (JToken album in page["data"])
                        {
                            try
                            {
                                if (album == null || album["count"] == null)
                                {
                                    continue;
                                }

                                string photosUrl = "https://graph.facebook.com/" + album["id"].ToString().Trim('"').Trim() + "/photos?access_token=" + tc.auth_Token + "&limit=" + ((int)album["count"]).ToString();
                                object photosResult = photoClient.Get(photosUrl);
                                JObject photos = JObject.Parse(photosResult.ToString());
                                foreach (JToken photo in photos["data"])
                                {
                                    try
                                    {
                                        string source = photo["images"][0]["source"].ToString().Trim('"').Trim();
                                        insertHttpUrlInDb(source, tc, photo["id"].ToString(), album["id"].ToString(), album["name"].ToString(), source.Split('/')[source.Split('/').Length - 1], Convert.ToDateTime(album["created_time"].ToString()), migrateDedupe);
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
                        }
                    }
                }
                catch (Exception ex)
                {
                    utilityFn.errorLogging(ex);
                }

                // The video listing starts again from a fresh page and stops on pauseUpload or
                // pausePhoto rather than through loadPaused.
                result = (IDictionary<string, object>)albumClient.Get("/me/videos/uploaded");
                page = JObject.Parse(result.ToString());
                try
                {
                    foreach (JToken video in page["data"])
                    {
                        try
                        {
                            if (staticGlobalConst.pbmUserObj.pauseUpload)
                            {
                                return;
                            }

                            if (staticGlobalConst.pbmUserObj.pausePhoto)
                            {
                                return;
                            }

                            string source = video["source"].ToString().Trim('"').Trim();
                            // A video's file name is its URL's last segment with the query string
                            // cut off: ".../v123.mp4?x=1" gives "v123.mp4".
                            insertHttpUrlInDb(source, tc, video["id"].ToString(), "Videos", "Videos", source.Split('/')[source.Split('/').Length - 1].Split('?')[0], Convert.ToDateTime(video["created_time"].ToString()), migrateDedupe);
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

                try
                {
                    while (page["paging"]["next"] != null)
                    {
                        page = readFacebookNextPage(page);
                        foreach (JToken video in page["data"])
                        {
                            try
                            {
                                if (staticGlobalConst.pbmUserObj.pauseUpload)
                                {
                                    return;
                                }

                                if (staticGlobalConst.pbmUserObj.pausePhoto)
                                {
                                    return;
                                }

                                string source = video["source"].ToString().Trim('"').Trim();
                                insertHttpUrlInDb(source, tc, video["id"].ToString(), "Videos", "Videos", source.Split('/')[source.Split('/').Length - 1].Split('?')[0], Convert.ToDateTime(video["created_time"].ToString()), migrateDedupe);
                            }
                            catch (Exception ex)
                            {
                                utilityFn.errorLogging(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    utilityFn.errorLogging(ex);
                }

                // Photos from /{userId}/photos with an empty source are skipped; this listing and
                // its paging have no pause checks.
                result = (IDictionary<string, object>)albumClient.Get("/" + tc.userId + "/photos");
                page = JObject.Parse(result.ToString());
                for (int i = 0; i < page["data"].Count(); i++)
                {
                    if (page["data"][i]["source"].ToString() != string.Empty)
                    {
                        string source = page["data"][i]["source"].ToString().Trim('"').Trim();
                        insertHttpUrlInDb(source, tc, page["data"][i]["id"].ToString(), "tagged photos", "tagged photos", source.Split('/')[source.Split('/').Length - 1], Convert.ToDateTime(page["data"][i]["created_time"].ToString()), migrateDedupe);
                    }
                }

                try
                {
                    while (page["paging"]["next"] != null)
                    {
                        page = readFacebookNextPage(page);
                        for (int i = 0; i < page["data"].Count(); i++)
                        {
                            if (page["data"][i]["source"].ToString() != string.Empty)
                            {
                                string source = page["data"][i]["source"].ToString().Trim('"').Trim();
                                insertHttpUrlInDb(source, tc, page["data"][i]["id"].ToString(), "tagged photos", "tagged photos", source.Split('/')[source.Split('/').Length - 1], Convert.ToDateTime(page["data"][i]["created_time"].ToString()), migrateDedupe);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    utilityFn.errorLogging(ex);
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-item catches, such as the first album request, are
                // logged and rethrown.
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The delete of a facebook photo.
        /// </summary>
        private static void dedupeFacebookActual(string photoId, TokenCl tc)
        {
            // Deletes through the async API and blocks until facebookClient_DeleteCompleted
            // signals the wait handle. The success flag is reset first so a previous delete's
            // result is not read; both are static fields shared by every call.
            var client = new FacebookClient(tc.auth_Token);
            facebookPhotoDeduped = false;
            client.DeleteCompleted += facebookClient_DeleteCompleted;
            client.DeleteAsync("/" + photoId);
            stopWaitHandle1.WaitOne();
            // A delete that failed or was cancelled throws, which the caller's catch records as
            // "delete not successful".
            if (!facebookPhotoDeduped)
            {
                throw new Exception("Dedupe issue : Unable to delete facebook Photo");
            }
        }

        /// <summary>
        ///     The dedupe facebook photo.
        /// </summary>
        private static void dedupeFacebookPhoto(string photoId, string sourceActUserId, string pbmHttpUrlId, pbmFiles pbmFileTemp)
        {
            DateTime startTime = DateTime.Now;
            string urlId = sqlIdValue(pbmHttpUrlId);
            try
            {
                // The default Facebook token is looked up without a list argument.
                TokenCl dedupeToken = utilityFn.liDefaultTokenSearch("FACEBOOK");
                if (dedupeToken == null)
                {
                    return;
                }

                // Same flow as dedupeFlickr, with dedupeFacebookActual doing the delete.
                if (dedupeToken.userId == sourceActUserId)
                {
                    if (!staticGlobalConst.pbmUserObj.dedupeDeleteUpload)
                    {
                        uploadPhoto(dedupeToken, pbmFileTemp);
                        if (pbmFileTemp.uploadStatusPassOrFail)
                        {
                            pbmFileTemp.responseString += " > upload selected, upload successful > ";
                            dedupeFacebookActual(photoId, dedupeToken);
                            pbmFileTemp.responseString += " > delete successful > ";
                            string query = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1' WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                        }
                        else
                        {
                            pbmFileTemp.responseString += " > upload not successful > ";
                            string query = "UPDATE  pbmHttpUrl SET  comment = '" + pbmFileTemp.responseString.Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            query = "DELETE FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            return;
                        }
                    }
                    else
                    {
                        pbmFileTemp.responseString += " > upload not selected > ";
                        dedupeFacebookActual(photoId, dedupeToken);
                        pbmFileTemp.responseString += " > delete successful > ";
                        string query = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                        query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the row is copied to pbmHttpUrlDeduped but kept in pbmHttpUrl,
                // as in the folder dedupe.
                string query = "UPDATE  pbmHttpUrl SET  comment = '" + ex.Message.Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                pbmFileTemp.responseString = pbmFileTemp.responseString + " >  delete not successful " + ex;
            }
            finally
            {
                finishDedupe(pbmFileTemp, startTime);
            }
        }

        /// <summary>
        ///     The facebook delete completed handler.
        /// </summary>
        private static void facebookClient_DeleteCompleted(object sender, FacebookApiEventArgs e)
        {
            // Only a delete that was neither cancelled nor errored sets the flag; the handle is
            // set in every case so the waiting thread always wakes.
            if (!e.Cancelled && e.Error == null)
            {
                facebookPhotoDeduped = true;
            }

            stopWaitHandle1.Set();
        }

        /// <summary>
        ///     The load facebook album: each of the user's albums by upper-case name (dictlAlbums) and by name
        ///     (dictlAlbumsNonCap) to its album id, page after page as loadFacebookPhotoHttpUrls reads them.
        /// </summary>
        private static void loadFacebookAlbum(TokenCl tc)
        {
            tc.dictlAlbums.Clear();
            tc.dictlAlbumsNonCap.Clear();
            var client = new FacebookClient(tc.auth_Token);
            JObject page = JObject.Parse(client.Get("/me/albums").ToString());
            while (true)
            {
                foreach (JToken album in page["data"])
                {
                    string name = album["name"].ToString();
                    if (!tc.dictlAlbums.ContainsKey(name.ToUpper()))
                    {
                        tc.dictlAlbums.Add(name.ToUpper(), album["id"].ToString());
                        tc.dictlAlbumsNonCap.Add(name, album["id"].ToString());
                    }
                }

                // Stops when the page has no paging object or no next link; otherwise the next
                // page is read and its albums added.
                if (page["paging"] == null || page["paging"]["next"] == null)
                {
                    break;
                }

                page = readFacebookNextPage(page);
            }
        }

        /// <summary>
        ///     The create facebook album.
        /// </summary>
        private static void createFacebookAlbum(TokenCl tc, string albumName)
        {
            lock (typeof(pbmServiceTokenRelated))
            {
                // A name already in tc's map returns at once, inside the lock.
                if (checkFolderExists(tc, albumName))
                {
                    return;
                }

                var client = new FacebookClient(tc.auth_Token);
                // The album is posted with privacy value SELF, then the map is reloaded to pick up
                // its id.
                var parameters = new Dictionary<string, object>
                {
                    { "name", albumName }, 
                    { "privacy", "{\"value\":\"SELF\"}" }
                };
                client.Post("/me/albums", parameters, (Action<long, long, DateTime, bool>)null);
                loadFacebookAlbum(tc);
            }
        }

        /// <summary>
        ///     The upload facebook photo.
        /// </summary>
        private static string uploadFacebookPhoto(TokenCl tc, pbmFiles pbmFile, Action<long, long, DateTime, bool> del1Temp)
        {
            string result = string.Empty;
            string filePath = pbmFile.fileOrUrl ? pbmFile.fullPath : pbmFile.fullPathIfUrl;
            // Replaces the shared Facebook client with one for tc.
            staticGlobalConst.fbClient1 = new FacebookClient(tc.auth_Token);
            var mediaObject = new FacebookMediaObject { FileName = filePath, ContentType = Path.GetExtension(filePath) };
            // The whole file is read into memory and set as the media object's value.
            byte[] fileBytes = File.ReadAllBytes(filePath);
            mediaObject.SetValue(fileBytes);
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("image", mediaObject);
            parameters.Add("privacy", "{\"value\":\"SELF\"}");
            object response;
            // A photo is posted to the album id from tc's map, a video to /me/videos; both carry
            // the file bytes as "image" and privacy SELF.
            if (pbmFile.photoOrVideo)
            {
                response = staticGlobalConst.fbClient1.Post("/" + tc.dictlAlbums[pbmFile.uploadInFolder].ToString() + "/photos", parameters, del1Temp) as Facebook.JsonObject;
            }
            else
            {
                response = staticGlobalConst.fbClient1.Post("/me/videos", parameters, del1Temp) as Facebook.JsonObject;
            }

            // A reply that is not a Facebook.JsonObject comes back as null from the cast and
            // leaves the status unchanged.
            if (response != null)
            {
                pbmFile.uploadStatusPassOrFail = true;
                result += response.ToString();
            }

            return result;
        }

        /// <summary>
        ///     The validate foursquare.
        /// </summary>
        private static bool validateFoursquare(TokenCl tc)
        {
            try
            {
                // The v parameter is today's date as yyyyMMdd. The user name is first and last
                // name joined by a space, with quotes stripped.
                var userUri = new Uri("https://api.foursquare.com/v2/users/self?oauth_token=" + tc.auth_Token + "&v=" + DateTime.Now.ToString("yyyyMMdd"));
                JObject userJson = JObject.Parse(readResponse(userUri));
                tc.userName = userJson["response"]["user"]["firstName"].ToString().Replace('"', ' ').Trim() + " " + userJson["response"]["user"]["lastName"].ToString().Replace('"', ' ').Trim();
                tc.userId = userJson["response"]["user"]["id"].ToString().Replace('"', ' ').Trim();
                tc.tokenExpired = false;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                tc.tokenExpired = true;
                throw;
            }

            return tc.tokenExpired;
        }

        /// <summary>
        ///     The initialize foursquare token req before validate etc.
        /// </summary>
        private static void initializeFoursquareTokenReqBeforeValidateEtc(TokenCl tc)
        {
        }

        /// <summary>
        ///     The load foursquare album.
        /// </summary>
        private static void loadFoursquareAlbum(TokenCl tc)
        {
        }

        /// <summary>
        ///     The load foursquare photo http urls.
        /// </summary>
        private static void loadFoursquarePhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
            try
            {
                tc.liPhotos.Clear();
                // Reads the check-ins list once; each photo with a prefix and suffix in each
                // check-in becomes a row in the "foursquare" album.
                var checkinsUri = new Uri("https://api.foursquare.com/v2/users/self/checkins?oauth_token=" + tc.auth_Token + "&v=" + DateTime.Now.ToString("yyyyMMdd"));
                JObject checkins = JObject.Parse(readResponse(checkinsUri));
                for (int i = 0; i < Convert.ToInt32(checkins["response"]["checkins"]["count"].ToString()); i++)
                {
                    if (loadPaused(migrateDedupe))
                    {
                        return;
                    }

                    JToken photos = checkins["response"]["checkins"]["items"][i]["photos"];
                    for (int j = 0; j < Convert.ToInt32(photos["count"].ToString()); j++)
                    {
                        try
                        {
                            if (loadPaused(migrateDedupe))
                            {
                                return;
                            }

                            JToken photo = photos["items"][j];
                            if (photo["prefix"] != null && photo["suffix"] != null)
                            {
                                // The URL joins the prefix, "original" and the suffix, and its
                                // last '/' segment becomes the file name.
                                string url = string.Concat(photo["prefix"], "original", photo["suffix"]);
                                // createdAt counts seconds since 1970-01-01: 1400000000 gives
                                // 2014-05-13 16:53:20.
                                DateTime createdAt = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(Convert.ToDouble(photo["createdAt"].ToString()));
                                insertHttpUrlInDb(url, tc, photo["id"].ToString(), "foursquare", "foursquare", url.Split('/')[url.Split('/').Length - 1], createdAt, migrateDedupe);
                            }
                        }
                        catch (Exception ex)
                        {
                            utilityFn.errorLogging(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The create foursquare album.
        /// </summary>
        private static void createFoursquareAlbum(TokenCl tc, string albumName)
        {
        }

        /// <summary>
        ///     The upload foursquare photo.
        /// </summary>
        private static string uploadFoursquarePhoto(TokenCl tc, pbmFiles pbmFile)
        {
            // Uploads to Foursquare do nothing and return an empty string, leaving the status
            // fields as they were.
            return string.Empty;
        }

        /// <summary>
        ///     The validate instagram.
        /// </summary>
        private static bool validateInstagram(TokenCl tc)
        {
            try
            {
                var userUri = new Uri(" https://api.instagram.com/v1/users/self/?access_token=" + tc.auth_Token);
                JObject userJson = JObject.Parse(readResponse(userUri));
                // The user name and id come from data.username and data.id with quotes stripped.
                tc.userName = userJson["data"]["username"].ToString().Replace('"', ' ').Trim();
                tc.userId = userJson["data"]["id"].ToString().Replace('"', ' ').Trim();
                tc.tokenExpired = false;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                tc.tokenExpired = true;
                throw;
            }

            return tc.tokenExpired;
        }

        /// <summary>
        ///     The initialize instagram token req before validate etc.
        /// </summary>
        private static void initializeInstagramTokenReqBeforeValidateEtc(TokenCl tc)
        {
        }

        /// <summary>
        ///     The load instagram album.
        /// </summary>
        private static void loadInstagramAlbum(TokenCl tc)
        {
        }

        /// <summary>
        ///     Stores the media of one instagram page; false when paused.
        /// </summary>
        private static bool insertInstagramPage(JObject page, TokenCl tc, string migrateDedupe)
        {
            // Stores each item of one page; the result tells the caller whether to go on, false
            // meaning a pause was seen.
            for (int i = 0; i < page["data"].Count(); i++)
            {
                if (loadPaused(migrateDedupe))
                {
                    return false;
                }

                JToken media = page["data"][i];
                string url;
                // Videos use the standard-resolution video URL, everything else the
                // standard-resolution image URL.
                if (media["type"].ToString() == "video")
                {
                    url = media["videos"]["standard_resolution"]["url"].ToString().Trim('"').Trim();
                }
                else
                {
                    url = media["images"]["standard_resolution"]["url"].ToString().Trim('"').Trim();
                }

                // created_time is seconds since 1970, converted as in the Foursquare loader.
                DateTime createdTime = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(Convert.ToDouble(media["created_time"].ToString()));
                insertHttpUrlInDb(url, tc, media["id"].ToString(), "instagram", "instagram", url.Split('/')[url.Split('/').Length - 1], createdTime, migrateDedupe);
            }

            return true;
        }

        /// <summary>
        ///     The load instagram photo http urls.
        /// </summary>
        private static void loadInstagramPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
            try
            {
                tc.liPhotos.Clear();
                tc.liVideos.Clear();
                var mediaUri = new Uri("https://api.instagram.com/v1/users/self/media/recent?access_token=" + tc.auth_Token);
                JObject page = JObject.Parse(readResponse(mediaUri));
                if (!insertInstagramPage(page, tc, migrateDedupe))
                {
                    return;
                }

                // Follows pagination.next_url until it is absent, checking for a pause before each
                // page.
                while (page["pagination"]["next_url"] != null)
                {
                    if (loadPaused(migrateDedupe))
                    {
                        return;
                    }

                    mediaUri = new Uri(page["pagination"]["next_url"].ToString().Trim('"').Trim());
                    page = JObject.Parse(readResponse(mediaUri));
                    if (!insertInstagramPage(page, tc, migrateDedupe))
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The create instagram album.
        /// </summary>
        private static void createInstagramAlbum(TokenCl tc, string albumName)
        {
            try
            {
                if (checkFolderExists(tc, albumName))
                {
                    return;
                }

                // Instagram has no album loader, so this either returns early or calls an empty
                // method.
                loadInstagramAlbum(tc);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     The upload instagram photo.
        /// </summary>
        private static string uploadInstagramPhoto(TokenCl tc, pbmFiles pbmFile)
        {
            // Uploads to Instagram do nothing and return an empty string.
            return string.Empty;
        }

        /// <summary>
        ///     The validate photobucket.
        /// </summary>
        private static bool validatePhotobucket(TokenCl tc)
        {
            try
            {
                initializePhotobucketTokenReqBeforeValidateEtc(tc);
                // The shared Photobucket client checks the token set by the initialize call; on
                // success the user name serves as both name and id, and the subdomain and home URL
                // are kept on tc for the next initialize.
                if (staticGlobalConst._photobucket.ValidateCurrentUserToken())
                {
                    tc.userName = staticGlobalConst._photobucket.UserToken.Username;
                    tc.userId = staticGlobalConst._photobucket.UserToken.Username;
                    tc.auth_subdomain = staticGlobalConst._photobucket.UserToken.Subdomain;
                    tc.auth_userHomeUrl = staticGlobalConst._photobucket.UserToken.UserHomeUrl;
                    tc.tokenExpired = false;
                }
                else
                {
                    // A false check sets expired without throwing, which lets validateAccount
                    // remove the account.
                    tc.tokenExpired = true;
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                tc.tokenExpired = true;
                throw;
            }

            return tc.tokenExpired;
        }

        /// <summary>
        ///     The initialize photobucket token req before validate etc.
        /// </summary>
        private static void initializePhotobucketTokenReqBeforeValidateEtc(TokenCl tc)
        {
            try
            {
                // Locked because the token is set on a shared client; a failure is only logged and
                // leaves the previous token in place.
                lock (typeof(pbmServiceTokenRelated))
                {
                    var userToken = new PhotobucketNet.UserToken(tc.auth_Token, tc.auth_Secret_ticket_refresh, tc.userName, tc.auth_subdomain, tc.auth_userHomeUrl);
                    staticGlobalConst._photobucket.ValidateUserToken(userToken);
                    staticGlobalConst._photobucket.UserToken = userToken;
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        ///     The load photobucket album.
        /// </summary>
        private static void loadPhotobucketAlbum(TokenCl tc)
        {
            tc.dictlAlbums.Clear();
            tc.dictlAlbumsNonCap.Clear();
            // Only sub-albums one level below the base, whose paths split into two parts such as
            // "user/Trips", are kept, mapped from upper-case name to name; uploads and album
            // creation then fetch the album by that name.
            foreach (PhotobucketNet.Album album in staticGlobalConst._photobucket.GetCurrentUsersBaseAlbum().SubAlbums)
            {
                if (album.Path.Split('/').Length == 2 && !tc.dictlAlbums.ContainsKey(album.Name.ToUpper()))
                {
                    tc.dictlAlbums.Add(album.Name.ToUpper(), album.Name);
                }
            }
        }

        /// <summary>
        ///     The load photobucket photo http urls.
        /// </summary>
        private static void loadPhotobucketPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
            try
            {
                // All media of the current user comes back from one call.
                PhotobucketNet.MediaItemList mediaItems = staticGlobalConst._photobucket.GetAllCurrentUsersMedia();
                foreach (PhotobucketNet.MediaItem mediaItem in mediaItems)
                {
                    GC.Collect();
                    if (loadPaused(migrateDedupe))
                    {
                        return;
                    }

                    // The media URL is the text after the last '=' in the item URL, URL-decoded;
                    // the album name is the second-last '/' segment, and when the title is empty
                    // the last segment becomes the title. Photo and folder ids are empty, so
                    // insertHttpUrlInDb keys these rows by URL.
                    string[] urlParts = mediaItem.Url.Split('=');
                    string mediaUrl = urlParts[urlParts.Length - 1];
                    string[] pathParts = mediaItem.Url.Split('/');
                    string title = mediaItem.Title;
                    if (title == string.Empty)
                    {
                        title = HttpUtility.UrlDecode(pathParts[pathParts.Length - 1]);
                    }

                    insertHttpUrlInDb(HttpUtility.UrlDecode(mediaUrl), tc, string.Empty, string.Empty, HttpUtility.UrlDecode(pathParts[pathParts.Length - 2]), title, mediaItem.UploadDate, migrateDedupe);
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The create photobucket album.
        /// </summary>
        private static void createPhotobucketAlbum(TokenCl tc, string albumName)
        {
            if (checkFolderExists(tc, albumName))
            {
                return;
            }

            // Creates the album at the base, reloads, looks it up by upper-case name and then
            // makes it private.
            staticGlobalConst._photobucket.CreateNewAlbumAtBase(albumName);
            loadPhotobucketAlbum(tc);
            PhotobucketNet.Album album = staticGlobalConst._photobucket.GetCurrentUsersAlbum(tc.dictlAlbums[albumName.ToUpper()].ToString());
            staticGlobalConst._photobucket.MakeAlbumPrivate(album, string.Empty);
        }

        /// <summary>
        ///     The upload photobucket photo.
        /// </summary>
        private static string uploadPhotobucketPhoto(TokenCl tc, pbmFiles pbmFile, Action<long, long, DateTime, bool> del1Temp)
        {
            string filePath = pbmFile.fileOrUrl ? pbmFile.fullPath : pbmFile.fullPathIfUrl;
            PhotobucketNet.MediaItem mediaItem;
            if (pbmFile.photoOrVideo)
            {
                mediaItem = staticGlobalConst._photobucket.CreateCurrentUsersImageMediaItemFromFile(filePath);
            }
            else
            {
                mediaItem = staticGlobalConst._photobucket.CreateCurrentUsersVideoMediaItemFromFile(filePath);
            }

            // The start time is kept in a shared field, and a progress handler is attached to the
            // shared client on every call.
            staticGlobalConst.dtPhotobucketPhotoStart = DateTime.Now;
            staticGlobalConst._photobucket.OnUploadMediaProgress += _photobucket_OnUploadMediaProgress;
            mediaItem.Title = pbmFile.imageName;
            mediaItem.Description = "uploaded from DravoTia";
            // The album is fetched by the name held in tc's map for this file's folder.
            PhotobucketNet.Album album = staticGlobalConst._photobucket.GetCurrentUsersAlbum(tc.dictlAlbums[pbmFile.uploadInFolder].ToString());
            PhotobucketNet.MediaItem uploaded = staticGlobalConst._photobucket.UploadMediaItemToAlbum(mediaItem, album, pbmFile.photoOrVideo, DateTime.Now, del1Temp);
            // The media stream is closed and the upload counted as a success; a failure throws
            // before this point.
            mediaItem.MediaStream.Close();
            pbmFile.uploadStatusPassOrFail = true;
            return uploaded.BrowserUrl;
        }

        /// <summary>
        ///     The photobucket upload progress handler.
        /// </summary>
        private static void _photobucket_OnUploadMediaProgress(object sender, PhotobucketNet.UploadMediaProgressEventArgs eventArgs, bool photoOrVideo, DateTime dtStart, Action<long, long, DateTime, bool> del1Temp)
        {
            // Forwards the total and the bytes sent so far to the progress callback when there is
            // one.
            if (del1Temp != null)
            {
                del1Temp((long)eventArgs.DataToSend, (long)eventArgs.DataSent, dtStart, true);
            }
        }

        /// <summary>
        ///     The checksum worker completed handler.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The event args.
        /// </param>
        private static void bgwSaveChecksumInfoLocalAndRemote_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Hands the worker's result to delUpdateStatusMsg; after a failure in DoWork the
                // result is null.
                staticGlobalConst.delUpdateStatusMsg((pbmFiles)e.Result);
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        ///     The checksum worker.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The event args.
        /// </param>
        private static void bgwSaveChecksumInfoLocalAndRemote_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Saves the file's checksum information on the worker thread and returns the file
                // as the result for the completed handler.
                if (e.Argument != null)
                {
                    var pbmfile = (pbmFiles)e.Argument;
                    utilityFn.saveChecksumInfoLocalAndRemote(pbmfile);
                    e.Result = pbmfile;
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        ///     Stores a remote photo or video url unless it is already known.
        /// </summary>
        private static void insertHttpUrlInDb(string url, TokenCl tc, string photoId, string folderId, string albumName, string photoVideoTitle, DateTime photoVideoDate, string migrateDedupe)
        {
            try
            {
                // Characters Windows does not allow in names (\ / : * ? " < > |) are removed from
                // the album name: "a/b:c" becomes "abc".
                albumName = albumName.Replace("\\", string.Empty);
                albumName = albumName.Replace("/", string.Empty);
                albumName = albumName.Replace(":", string.Empty);
                albumName = albumName.Replace("*", string.Empty);
                albumName = albumName.Replace("?", string.Empty);
                albumName = albumName.Replace("\"", string.Empty);
                albumName = albumName.Replace("<", string.Empty);
                albumName = albumName.Replace(">", string.Empty);
                albumName = albumName.Replace("|", string.Empty);
                // An album with the dedupe ignore name, compared in any case, is not stored.
                if (albumName.ToUpper() == staticGlobalConst.dedeupeIgnoreThisAlbumName.ToUpper())
                {
                    return;
                }

                string checksumSimple;
                // The duplicate key joins login id, account user, media identity, album and
                // account type with underscores. Foursquare, Instagram and Photobucket use the URL
                // as identity; the rest use photo id and folder id. For login 42, user u1, photo
                // p9, folder f3, album Trips on FLICKR it is "42_u1_p9_f3_Trips_FLICKR".
                if (tc.accountType == "FOURSQUARE" || tc.accountType == "INSTAGRAM" || tc.accountType == "PHOTOBUCKET")
                {
                    checksumSimple = string.Concat(new object[] { staticGlobalConst.pbmUserObj.pbmLoginId, "_", tc.userId, "_", url, "_", albumName, "_", tc.accountType });
                }
                else
                {
                    checksumSimple = string.Concat(new object[] { staticGlobalConst.pbmUserObj.pbmLoginId, "_", tc.userId, "_", photoId, "_", folderId, "_", albumName, "_", tc.accountType });
                }

                // An existing row with the same key means the item is already known, and nothing
                // is written.
                string query = "SELECT pbmHttpUrlId from pbmHttpUrl where checksumSimple = '" + checksumSimple.Replace("'", "''") + "'";
                object existingId = pbmSqliteHelper.scalarQuery(query);
                if (existingId == null)
                {
                    string checksum = string.Empty;
                    // A title without a dot gets the URL's text after its last dot as extension:
                    // "IMG_1" with ".../a.jpg" gives "IMG_1.jpg".
                    if (!photoVideoTitle.Contains("."))
                    {
                        photoVideoTitle = photoVideoTitle + "." + url.Split('.')[url.Split('.').Length - 1];
                    }

                    // The date is stored as yyyy-MM-dd HH:mm:ss text, and the checksum column is
                    // written empty.
                    string photoVideoDateText = string.Format("{0:yyyy-MM-dd HH:mm:ss}", photoVideoDate);
                    query = "INSERT INTO pbmHttpUrl (pbmUserEmail, sourceActUserId, url, accountType, photoId, checksum, albumName, photoVideoTitle, photoVideoDate, folderId, checksumSimple) VALUES ('" + sqlText(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "','" + sqlText(tc.userId) + "','" + sqlText(url) + "','" + sqlText(tc.accountType) + "','" + sqlText(photoId) + "','" + checksum + "','" + albumName.Replace("'", "''") + "','" + photoVideoTitle.Replace("'", "''") + "','" + photoVideoDateText + "','" + folderId.Replace("'", "''") + "','" + checksumSimple.Replace("'", "''") + "')";
                    pbmSqliteHelper.insertDeleteUpdateQuery(query);
                    // Each new row updates the progress message of the running mode.
                    if (migrateDedupe == "MIGRATE")
                    {
                        staticGlobalConst.updateMigrateMessage(false, tc.accountType);
                    }
                    else
                    {
                        staticGlobalConst.updateDedupeMessage(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown to the loader, which decides whether the load
                // goes on.
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The validate picasa.
        /// </summary>
        private static bool validatePicasa(TokenCl tc)
        {
            try
            {
                // An OAuth-signed GET of Google's userinfo endpoint with the Picasa consumer key
                // and secret.
                var oauth = new OAuth.OAuthBase();
                string normalizedUrl, normalizedParameters;
                var userInfoUri = new Uri("https://www.googleapis.com/oauth2/v1/userinfo?alt=json");
                string timeStamp = oauth.GenerateTimeStamp();
                string nonce = oauth.GenerateNonce();
                oauth.includeVersion = true;
                // The token is URL-encoded with upper-case hex before signing, by the same loop as
                // UpperCaseUrlEncode.
                char[] encodedToken = HttpUtility.UrlEncode(tc.auth_Token).ToCharArray();
                for (int i = 0; i < encodedToken.Length - 2; i++)
                {
                    if (encodedToken[i] == '%')
                    {
                        encodedToken[i + 1] = char.ToUpper(encodedToken[i + 1]);
                        encodedToken[i + 2] = char.ToUpper(encodedToken[i + 2]);
                    }
                }

                string token = new string(encodedToken);
                string signature = oauth.GenerateSignature(userInfoUri, staticGlobalConst.Picasa_CONSUMER_KEY, staticGlobalConst.Picasa_CONSUMER_SECRET, token, tc.auth_Secret_ticket_refresh, "GET", timeStamp, nonce, OAuth.OAuthBase.SignatureTypes.HMACSHA1, out normalizedUrl, out normalizedParameters);
                string signedUrl = normalizedUrl + "?" + normalizedParameters + "&oauth_signature=" + oauth.UrlEncode(signature);
                JObject userInfo = JObject.Parse(readResponse(new Uri(signedUrl)));
                // The user id and name come from the userinfo JSON with quotes trimmed.
                tc.userId = userInfo["id"].ToString().Trim('"');
                tc.userName = userInfo["name"].ToString().Trim('"');
                tc.tokenExpired = false;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                tc.tokenExpired = true;
                throw;
            }

            return tc.tokenExpired;
        }

        /// <summary>
        ///     The initialize picasa token req before validate etc.
        /// </summary>
        private static void initializePicasaTokenReqBeforeValidateEtc(TokenCl tc)
        {
            try
            {
                // The GData request factory gets OAuth values from tc and is shared, through
                // staticGlobalConst, with the Picasa service, so every Picasa call after this uses
                // tc. Timeout -1 and KeepAlive off apply to its requests.
                var parameters = new Google.GData.Client.OAuthParameters
                {
                    ConsumerKey = staticGlobalConst.Picasa_CONSUMER_KEY, 
                    ConsumerSecret = staticGlobalConst.Picasa_CONSUMER_SECRET, 
                    Token = tc.auth_Token, 
                    TokenSecret = tc.auth_Secret_ticket_refresh
                };
                staticGlobalConst.requestFactory = new Google.GData.Client.GOAuthRequestFactory("writely", "DravoTia", parameters);
                staticGlobalConst.requestFactory.Timeout = -1;
                staticGlobalConst.service = new Google.GData.Photos.PicasaService(staticGlobalConst.requestFactory.ApplicationName);
                staticGlobalConst.service.RequestFactory = staticGlobalConst.requestFactory;
                staticGlobalConst.requestFactory.KeepAlive = false;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The load picasa album.
        /// </summary>
        private static void loadPicasaAlbum(TokenCl tc)
        {
            tc.dictlAlbums.Clear();
            tc.dictlAlbumsNonCap.Clear();
            // Lists the user's albums; each id is the last path segment of the entry's id URI,
            // ".../albumid/123" giving "123". A repeated title keeps the first album and writes to
            // the console.
            var albumQuery = new Google.GData.Photos.AlbumQuery(Google.GData.Photos.PicasaQuery.CreatePicasaUri(tc.userId));
            Google.GData.Photos.PicasaFeed feed = staticGlobalConst.service.Query(albumQuery);
            foreach (Google.GData.Photos.PicasaEntry entry in feed.Entries)
            {
                string absoluteUri = entry.Id.AbsoluteUri;
                string albumId = absoluteUri.Substring(absoluteUri.LastIndexOf('/') + 1, absoluteUri.Length - absoluteUri.LastIndexOf('/') - 1);
                if (!tc.dictlAlbums.ContainsKey(entry.Title.Text.ToUpper()))
                {
                    tc.dictlAlbums.Add(entry.Title.Text.ToUpper(), albumId);
                    tc.dictlAlbumsNonCap.Add(entry.Title.Text, albumId);
                }
                else
                {
                    Console.WriteLine("title already exist");
                }
            }
        }

        /// <summary>
        ///     The load picasa photo http urls.
        /// </summary>
        private static void loadPicasaPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
            try
            {
                tc.liPhotos.Clear();
                var albumQuery = new Google.GData.Photos.AlbumQuery(Google.GData.Photos.PicasaQuery.CreatePicasaUri(tc.userId));
                Google.GData.Photos.PicasaFeed albumFeed = staticGlobalConst.service.Query(albumQuery);
                foreach (Google.GData.Photos.PicasaEntry album in albumFeed.Entries)
                {
                    // With pauseUpload set, each album is skipped and the loop runs on through the
                    // list, while a migrate or dedupe pause ends the load.
                    if (staticGlobalConst.pbmUserObj.pauseUpload)
                    {
                        continue;
                    }

                    if (migrateDedupe == "MIGRATE")
                    {
                        if (staticGlobalConst.pbmUserObj.pauseMigrate)
                        {
                            return;
                        }
                    }
                    else if (staticGlobalConst.pbmUserObj.pauseDedupe)
                    {
                        return;
                    }

                    string absoluteUri = album.Id.AbsoluteUri;
                    string albumId = absoluteUri.Substring(absoluteUri.LastIndexOf('/') + 1, absoluteUri.Length - absoluteUri.LastIndexOf('/') - 1);
                    var photoQuery = new Google.GData.Photos.PhotoQuery(Google.GData.Photos.PicasaQuery.CreatePicasaUri(tc.userId, albumId));
                    Google.GData.Photos.PicasaFeed photoFeed = staticGlobalConst.service.Query(photoQuery);
                    foreach (Google.GData.Photos.PicasaEntry photoEntry in photoFeed.Entries)
                    {
                        if (loadPaused(migrateDedupe))
                        {
                            return;
                        }

                        var photo = new Google.GData.Photos.PhotoAccessor(photoEntry);
                        string contentUrl = photoEntry.Content.AbsoluteUri.ToString();
                        contentUrl = contentUrl.Substring(0, contentUrl.LastIndexOf('/')) + "/s9999/" + contentUrl.Split('/')[7];
                        // The timestamp is in milliseconds since 1970 and is divided by 1000 to
                        // give seconds.
                        DateTime photoDate = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds((double)(photo.Timestamp / 1000));
                        insertHttpUrlInDb(contentUrl, tc, photo.Id, albumId, album.Title.Text, photo.PhotoTitle, photoDate, migrateDedupe);
                    }
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                throw;
            }
        }

        /// <summary>
        ///     The delete of a picasa photo.
        /// </summary>
        private static void dedupePicasaActual(string photoId, string albumId, TokenCl tc)
        {
            try
            {
                // Finds the photo by comparing the '/' part at index 10 of each entry's id URI
                // with photoId and deletes every match; errors are swallowed here.
                var photoQuery = new Google.GData.Photos.PhotoQuery(Google.GData.Photos.PicasaQuery.CreatePicasaUri(tc.userId, albumId));
                Google.GData.Photos.PicasaFeed feed = staticGlobalConst.service.Query(photoQuery);
                foreach (Google.GData.Photos.PicasaEntry entry in feed.Entries)
                {
                    if (entry.Id.AbsoluteUri.Split('/')[10] == photoId)
                    {
                        Console.WriteLine(entry.Title.Text);
                        entry.Delete();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     The dedupe picasa.
        /// </summary>
        private static void dedupePicasa(string photoId, string sourceActUserId, string pbmHttpUrlId, string albumId, pbmFiles pbmFileTemp)
        {
            DateTime startTime = DateTime.Now;
            string urlId = sqlIdValue(pbmHttpUrlId);
            try
            {
                TokenCl dedupeToken = utilityFn.liDefaultTokenSearch("PICASA");
                if (dedupeToken == null)
                {
                    return;
                }

                // The shared Picasa service is pointed at the dedupe account before the upload and
                // delete.
                initializePicasaTokenReqBeforeValidateEtc(dedupeToken);
                if (dedupeToken.userId == sourceActUserId)
                {
                    if (!staticGlobalConst.pbmUserObj.dedupeDeleteUpload)
                    {
                        uploadPhoto(dedupeToken, pbmFileTemp);
                        if (pbmFileTemp.uploadStatusPassOrFail)
                        {
                            pbmFileTemp.responseString += " > upload selected, upload successful > ";
                            dedupePicasaActual(photoId, albumId, dedupeToken);
                            pbmFileTemp.responseString += " > delete successful > ";
                            string query = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1' WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                        }
                        else
                        {
                            pbmFileTemp.responseString += " > upload not successful > ";
                            string query = "UPDATE  pbmHttpUrl SET  comment = '" + pbmFileTemp.responseString.Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            query = "DELETE FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                            pbmSqliteHelper.insertDeleteUpdateQuery(query);
                            return;
                        }
                    }
                    else
                    {
                        pbmFileTemp.responseString += " > upload not selected > ";
                        dedupePicasaActual(photoId, albumId, dedupeToken);
                        pbmFileTemp.responseString += " > delete successful > ";
                        string query = "UPDATE  pbmHttpUrl SET  deDuped = '1', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                        query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                        pbmSqliteHelper.insertDeleteUpdateQuery(query);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception records its message, copies the row to pbmHttpUrlDeduped and
                // removes it from pbmHttpUrl.
                string query = "UPDATE  pbmHttpUrl SET  comment = '" + ex.Message.Replace("'", "''") + "', dedupeProcessed = '1'  WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                query = "INSERT INTO pbmHttpUrlDeduped Select * FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                query = "DELETE FROM pbmHttpUrl WHERE pbmHttpUrlId = " + urlId;
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
                pbmFileTemp.responseString = pbmFileTemp.responseString + " > delete not successful " + ex;
            }
            finally
            {
                finishDedupe(pbmFileTemp, startTime);
            }
        }

        /// <summary>
        ///     The create picasa album.
        /// </summary>
        private static void createPicasaAlbum(TokenCl tc, string albumName)
        {
            if (checkFolderExists(tc, albumName))
            {
                return;
            }

            // Inserts an album entry titled albumName into the user's feed, then queries the feed
            // and reloads the map so the new id is present.
            var albumEntry = new Google.GData.Photos.AlbumEntry();
            albumEntry.Title.Text = albumName;
            var album = new Google.Picasa.Album();
            album.Access = "private";
            var feedUri = new Uri(Google.GData.Photos.PicasaQuery.CreatePicasaUri(tc.userId));
            staticGlobalConst.service.Insert(feedUri, albumEntry);
            var albumQuery = new Google.GData.Photos.AlbumQuery(Google.GData.Photos.PicasaQuery.CreatePicasaUri(tc.userId));
            staticGlobalConst.service.Query(albumQuery);
            loadPicasaAlbum(tc);
        }

        /// <summary>
        ///     The upload picasa photo.
        /// </summary>
        private static string uploadPicasaPhoto(TokenCl tc, pbmFiles pbmFile, Action<long, long, DateTime, bool> del1Temp)
        {
            string result = string.Empty;
            string filePath = pbmFile.fileOrUrl ? pbmFile.fullPath : pbmFile.fullPathIfUrl;
            // The target is the album's feed URI built from the user id and the album id held in
            // tc's map.
            var albumUri = new Uri(Google.GData.Photos.PicasaQuery.CreatePicasaUri(tc.userId, tc.dictlAlbums[pbmFile.uploadInFolder].ToString()));
            var fileInfo = new FileInfo(filePath);
            FileStream fileStream = fileInfo.OpenRead();
            var photoEntry = new Google.GData.Photos.PhotoEntry();
            photoEntry.Title = new Google.GData.Client.AtomTextConstruct(Google.GData.Client.AtomTextConstructElementType.Title, pbmFile.imageName);
            photoEntry.Summary = new Google.GData.Client.AtomTextConstruct(Google.GData.Client.AtomTextConstructElementType.Summary, string.Empty);
            // The file stream feeds the media source, with the content type taken from the file's
            // extension.
            var mediaSource = new Google.GData.Client.MediaFileSource(fileStream, fileInfo.Name, utilityFn.ContentType(pbmFile.fileExtension));
            photoEntry.MediaSource = mediaSource;
            Console.WriteLine(DateTime.Now + " > PICASA HANDLE > " + fileStream);
            Google.GData.Photos.PicasaEntry uploadedEntry = staticGlobalConst.service.Insert<Google.GData.Photos.PhotoEntry>(albumUri, photoEntry, del1Temp);
            fileStream.Close();
            result += uploadedEntry.ToString();
            // Only an entry reported as a photo counts as success.
            if (uploadedEntry.IsPhoto)
            {
                pbmFile.uploadStatusPassOrFail = true;
                string entryInfo = "entry.Id.AbsoluteUri";
                result = result + DateTime.Now + " " + entryInfo;
            }

            return result;
        }

        /// <summary>
        ///     Copies refreshed tokens into a token list.
        /// </summary>
        private static void updateTokenInList(IList<TokenCl> tokens, TokenCl tc)
        {
            // Every entry with the same account type and user id gets the new token, refresh token
            // and authorization code.
            for (int i = tokens.Count - 1; i >= 0; i--)
            {
                if (tokens[i].accountType == tc.accountType && tokens[i].userId == tc.userId)
                {
                    tokens[i].auth_Secret_ticket_refresh = tc.auth_Secret_ticket_refresh;
                    tokens[i].auth_authorizationCode = tc.auth_authorizationCode;
                    tokens[i].auth_Token = tc.auth_Token;
                }
            }
        }

        /// <summary>
        ///     The validate google drive.
        /// </summary>
        private static bool validateGoogleDrive(TokenCl tc)
        {
            try
            {
                // Refreshes through Google's token endpoint, then reads the name and id from
                // userinfo v2 with the new token.
                refreshPicasaAccessToken(tc);
                var userInfoUri = new Uri("https://www.googleapis.com/oauth2/v2/userinfo?access_token=" + tc.auth_Token);
                JObject userInfo = JObject.Parse(readResponse(userInfoUri));
                tc.userName = userInfo["name"].ToString().Replace('"', ' ').Trim();
                tc.userId = userInfo["id"].ToString().Replace('"', ' ').Trim();
                tc.tokenExpired = false;
            }
            catch (Exception ex)
            {
                // Errors are logged and flagged as expired without rethrowing, so validateAccount
                // goes on to remove the account.
                utilityFn.errorLogging(ex);
                tc.tokenExpired = true;
            }

            return tc.tokenExpired;
        }

        /// <summary>
        ///     The get stored credentials.
        /// </summary>
        private static IAuthorizationState GetStoredCredentials(TokenCl tc)
        {
            // Credentials with no scopes, carrying the stored access and refresh tokens.
            return new AuthorizationState((IEnumerable<string>)null) { AccessToken = tc.auth_Token, RefreshToken = tc.auth_Secret_ticket_refresh };
        }

        /// <summary>
        ///     The initialize google drive token req before validate etc.
        /// </summary>
        private static void initializeGoogleDriveTokenReqBeforeValidateEtc(TokenCl tc)
        {
            try
            {
                // A failure leaves the previous Drive service in place.
                IAuthorizationState credentials = GetStoredCredentials(tc);
                IAuthenticator authenticator = GetAuthenticatorFromState(credentials);
                staticGlobalConst.googleDs = new Google.Apis.Drive.v2.DriveService(authenticator);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     The load google drive album.
        /// </summary>
        private static void loadGoogleDriveAlbum(TokenCl tc)
        {
            tc.dictlAlbums.Clear();
            tc.dictlAlbumsNonCap.Clear();
            // Pages through every file the Drive listing returns, keeping folders whose first
            // parent is the root, by upper-case title to id.
            Google.Apis.Drive.v2.FilesResource.ListRequest request = staticGlobalConst.googleDs.Files.List();
            do
            {
                try
                {
                    Google.Apis.Drive.v2.Data.FileList files = request.Fetch();
                    try
                    {
                        for (int i = 0; i < files.Items.Count; i++)
                        {
                            Google.Apis.Drive.v2.Data.File driveFile = files.Items[i];
                            if (driveFile.MimeType.ToString() == "application/vnd.google-apps.folder")
                            {
                                if (driveFile.Parents != null && driveFile.Parents.Count > 0 && driveFile.Parents[0].IsRoot.ToString().ToUpper().Equals("TRUE") && !tc.dictlAlbums.ContainsKey(driveFile.Title.ToString().ToUpper()))
                                {
                                    tc.dictlAlbums.Add(driveFile.Title.ToUpper(), driveFile.Id);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // The next page token drives the loop; an error on a page clears it and ends
                    // the listing.
                    request.PageToken = files.NextPageToken;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("An error occurred: " + ex.Message);
                    request.PageToken = null;
                }
            }
            while (!string.IsNullOrEmpty(request.PageToken));
        }

        /// <summary>
        ///     The load google drive photo http urls.
        /// </summary>
        private static void loadGoogleDrivePhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
        }

        /// <summary>
        ///     The create google drive album.
        /// </summary>
        private static void createGoogleDriveAlbum(TokenCl tc, string albumName)
        {
            if (checkFolderExists(tc, albumName))
            {
                return;
            }

            // The folder is created with no parent given; the reload that follows keeps only
            // folders whose first parent is the root.
            var folder = new Google.Apis.Drive.v2.Data.File();
            folder.Title = albumName;
            folder.Description = "DravoTia created folder";
            folder.MimeType = "application/vnd.google-apps.folder";
            staticGlobalConst.googleDs.Files.Insert(folder).Fetch();
            loadGoogleDriveAlbum(tc);
        }

        /// <summary>
        ///     The upload google drive photo.
        /// </summary>
        private static string uploadGoogleDrivePhoto(TokenCl tc, pbmFiles pbmFile, Action<long, long, DateTime, bool> del1Temp)
        {
            string result = string.Empty;
            string filePath = pbmFile.fileOrUrl ? pbmFile.fullPath : pbmFile.fullPathIfUrl;
            var driveFile = new Google.Apis.Drive.v2.Data.File();
            driveFile.Title = pbmFile.imageName;
            var parents = new List<Google.Apis.Drive.v2.Data.ParentReference>();
            // The parent is the folder id from tc's map for this file's folder.
            parents.Add(new Google.Apis.Drive.v2.Data.ParentReference { Id = tc.dictlAlbums[pbmFile.uploadInFolder].ToString() });
            driveFile.Parents = parents;
            byte[] fileBytes = File.ReadAllBytes(filePath);
            var stream = new MemoryStream(fileBytes);
            Google.Apis.Drive.v2.FilesResource.InsertMediaUpload upload = staticGlobalConst.googleDs.Files.Insert(driveFile, stream, utilityFn.ContentType(pbmFile.fileExtension));
            // Uploads from an in-memory copy of the file, passing the progress callback.
            upload.Upload(del1Temp);
            Google.Apis.Drive.v2.Data.File uploaded = upload.ResponseBody;
            // A non-empty id counts as success, and the id is returned as the result.
            if (uploaded.Id != string.Empty)
            {
                pbmFile.uploadStatusPassOrFail = true;
            }

            result += uploaded.Id;
            return result;
        }

        #endregion
    }
}
