/*
 * Routes album, folder and upload work for linked photo services by the account-type string on a
 * TokenCl: it loads album lists into the token, looks up paths in them, creates missing folders,
 * refreshes access tokens and runs a single file upload. The album list that loadAlbumNew puts
 * into tc.objAlbums is what the path lookups scan, so it must be loaded before
 * checkFolderExistsNew, getFolderIdofAlbum or getFolderLocationofAlbum give meaningful answers.
 * uploadPhoto is the main path: it checks for duplicates, saves URL sources to a temp file,
 * creates the target folder when the lookup fails, hands the file to uploadPhotoVideoOnlyThread
 * and records timing and status on the pbmFiles object. Most of the album methods lock on the
 * class type, so they never overlap each other across threads; the lock is reentrant, which lets
 * one locked method call another.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using System.Windows.Forms;

namespace ObreNex.belsaRen
{
    public static partial class pbmServiceTokenRelated
    {
        /// <summary>
        /// Reports whether the folder path this file targets, chosen by getFolderPathToUpload from
        /// pbmFile.uploadTo, is already among the albums loaded into tc.objAlbums. Returns true on
        /// the first album whose path segments all match, and false when the list is empty or
        /// nothing matches. Every non-matching album leaves flag false, so the final return is
        /// false unless a match returned earlier.
        /// </summary>
        public static bool checkFolderExistsNew(TokenCl tc, pbmFiles pbmFile)
        {
            // Shares the class-wide lock with loadAlbumNew, which clears and refills tc.objAlbums,
            // so this scan never sees that list half rebuilt.
            lock (typeof(pbmServiceTokenRelated))
            {
                // Answering true here means uploadPhoto never calls createFolder for YouTube. It
                // also matches loadAlbumNew leaving objAlbums empty for YOUTUBE, which would
                // otherwise make the check below return false.
                if (tc.accountType == "YOUTUBE")//temporary implementation, youtube does not have folder in dravotia
                    return true;

                // The path is split on '/' without trimming, so a slash at either end yields an
                // empty segment: "/Trips/Rome" gives ["", "Trips", "Rome"], three segments, and
                // only matches an album whose albumPath starts with an empty element. An empty
                // path gives a single empty segment.
                String[] Pathelements = getFolderPathToUpload(pbmFile).Split('/');

                bool flag = true;
                // An empty album list makes this return false, which leads uploadPhoto to try to
                // create the folder.
                if (tc.objAlbums.Count == 0) return false;

                for (int i = 0; i < tc.objAlbums.Count; i++)
                {//album or folder check
                    // Reset for each album so that a mismatch on the previous album does not carry
                    // over.
                    flag = true;

                    pbmAlbums o = (pbmAlbums)tc.objAlbums[i];
                    // Comparing segment counts first means "Trips" never matches "Trips/Rome",
                    // even though their first segments agree.
                    if (o.albumPath.Count != Pathelements.Count())
                    {//if number of elements in path are different, set flag to false  
                        flag = false;
                    }
                    else
                    {
                        for (int j = 0; j < o.albumPath.Count; j++)
                        {//if number of element are same, iterate and compare each element
                            // These three account types compare names case-insensitively by
                            // upper-casing both sides, so "trips" matches "Trips"; every other
                            // type needs an exact, case-sensitive match.
                            if (tc.accountType == "DROPBOX" ||
                                tc.accountType == "SKYDRIVE" ||
                                tc.accountType == "BOX")
                            {
                                // The inner loop keeps running after a mismatch, but flag only
                                // ever goes from true to false inside it, so any single differing
                                // segment rules the album out.
                                if (o.albumPath[j].ToString().ToUpper() != Pathelements[j].ToUpper())
                                    flag = false;
                            }
                            else
                            {
                                if (o.albumPath[j].ToString() != Pathelements[j])
                                    flag = false;
                            }
                        }
                        // Returning on the first match means that if the list holds duplicate
                        // album paths, only the first one is ever considered.
                        if (flag)
                            return flag;
                    }
                }
                return flag;

            }
        }

        /// <summary>
        /// Resolves both paths with Path.GetFullPath, which collapses "." and ".." segments, and
        /// then checks that the target starts with the base folder plus a trailing separator. The
        /// trailing separator stops a sibling with a longer name from passing: for base "C:\out",
        /// "C:\outside\a.jpg" fails because it does not start with "C:\out\". Likewise
        /// "C:\out\..\a.jpg" resolves to "C:\a.jpg" and fails. The comparison ignores case.
        /// </summary>
        private static bool isPathInsideFolder(string baseDir, string path)
        {
            // Appending a backslash before resolving keeps the separator at the end, so "C:\out"
            // becomes "C:\out\".
            string fullBase = Path.GetFullPath((baseDir ?? "") + "\\");
            // Covers a platform whose directory separator is not the backslash added above, so the
            // prefix always ends with the separator that GetFullPath uses.
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                fullBase += Path.DirectorySeparatorChar;
            // If GetFullPath throws on either path, the exception reaches uploadPhoto's catch,
            // which marks the file failed and requests a retry.
            string fullPath = Path.GetFullPath(path);
            // Because the prefix must end with a separator, the base folder itself does not count
            // as inside it: "C:\out" fails against "C:\out\". This is why uploadPhoto checks
            // outPath with a backslash appended.
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Uses the same segment-by-segment album matching as checkFolderExistsNew, but for a path
        /// supplied by the caller instead of one taken from a pbmFiles entry. There is no YouTube
        /// shortcut here, so the answer depends only on what tc.objAlbums holds. As before, the
        /// path is not trimmed, so slashes at either end add empty segments.
        /// </summary>
        public static bool checkFolderExistsNewWOPbmFile(TokenCl tc, string path)
        {
            lock (typeof(pbmServiceTokenRelated))
            {
                String[] Pathelements = path.Split('/');
                bool flag = true;
                if (tc.objAlbums.Count == 0) return false;

                for (int i = 0; i < tc.objAlbums.Count; i++)
                {//album or folder check
                    flag = true;

                    pbmAlbums o = (pbmAlbums)tc.objAlbums[i];
                    if (o.albumPath.Count != Pathelements.Count())
                    {//if number of elements in path are different, set flag to false    
                        flag = false;
                    }
                    else
                    {
                        for (int j = 0; j < o.albumPath.Count; j++)
                        {//if number of element are same, iterate and compare each element
                            if (tc.accountType == "DROPBOX" ||
                                tc.accountType == "SKYDRIVE" ||
                                tc.accountType == "BOX")
                            {
                                if (o.albumPath[j].ToString().ToUpper() != Pathelements[j].ToUpper())
                                    flag = false;
                            }
                            else
                            {
                                if (o.albumPath[j].ToString() != Pathelements[j])
                                    flag = false;

                            }

                        }
                        if (flag)
                            return flag;
                    }
                }
                return flag;

            }
        }



        /// <summary>
        /// Creates the album or folder named albumName on the service given by tc.accountType by
        /// calling that service's creator. FLICKR and any unrecognised type do nothing. Only some
        /// of the creators receive lPathPhotoId. The ENTERED and EXITED console lines carry
        /// timestamps around the call, and because the whole body holds the class lock, two threads
        /// cannot run folder creation through this method at the same time.
        /// </summary>
        public static void createFolder(TokenCl tc, string albumName, int lPathPhotoId, pbmFiles pbmFile)
        {
            lock (typeof(pbmServiceTokenRelated))
            {
                Console.WriteLine(DateTime.Now.ToString() + " > ENTERED ");
                switch (tc.accountType)
                {
                    case "FLICKR":
                        break;
                    case "PICASA":
                        createPicasaAlbumNew(tc, albumName, lPathPhotoId, pbmFile);
                        break;
                    case "SMUGMUG":
                        createSmugmugAlbum(tc, albumName, lPathPhotoId, pbmFile);
                        break;
                    case "SKYDRIVE":
                        createSkydriveAlbumNew(tc, albumName, lPathPhotoId, pbmFile);
                        break;
                    case "DROPBOX":
                        createDropboxAlbumNew(tc, albumName, pbmFile);
                        break;
                    case "BOX":
                        createBoxAlbumNew(tc, albumName, pbmFile);
                        break;
                    case "GOOGLEDRIVE":
                        createGoogleDriveAlbumNew(tc, albumName, lPathPhotoId, pbmFile);
                        break;
                    case "FACEBOOK":
                        createFacebookAlbum(tc, albumName, lPathPhotoId, pbmFile);
                        break;
                    case "FOURSQUARE":
                        createFoursquareAlbum(tc, albumName, pbmFile);
                        break;
                    case "INSTAGRAM":
                        createInstagramAlbum(tc, albumName, pbmFile);
                        break;
                    case "PHOTOBUCKET":
                        createPhotobucketAlbumNew(tc, albumName, pbmFile);
                        break;
                    case "YOUTUBE":
                        createYoutubeAlbum(tc, albumName, pbmFile);
                        break;
                    case "AMAZON":
                        createAmazonAlbum(tc, albumName, pbmFile);
                        break;
                }
                Console.WriteLine(DateTime.Now.ToString() + " > EXITED ");
            }

        }

        /// <summary>
        /// Marks the file as a dedupe job and, for the source account type, runs the matching
        /// dedupe routine only when the user's setting for that service is on. FOLDER sources are
        /// always deduped. For any other type only the flag and the log note are set. Exceptions
        /// are logged and swallowed, so callers never see a failure.
        /// </summary>
        public static void deDupe(string photoId, string accountType, string sourceActUserId, string pbmHttpUrlId, string albumId, pbmFiles pbmFileTemp)
        {
            try
            {
                // Set before the switch, even when the service's setting is off. uploadPhoto reads
                // isDedupe to suppress the progress label and the progress callback and to skip
                // PrintMessage.
                pbmFileTemp.isDedupe = true;
                // Appends rather than replaces, so earlier notes in responseString are kept and
                // this one follows them.
                pbmFileTemp.responseString += " > dedupe called for " + accountType + " > " + sourceActUserId + " > " + pbmHttpUrlId;
                switch (accountType)
                {
                    case "FLICKR":
                        if (staticGlobalConst1.pbmUserObj.flickrDedupe)
                        {
                            dedupeFlickr(photoId, sourceActUserId, pbmHttpUrlId, pbmFileTemp);
                        }
                        break;
                    case "PICASA":
                        if (staticGlobalConst1.pbmUserObj.picasaDedupe)
                        {
                            dedupePicasa(photoId, sourceActUserId, pbmHttpUrlId, albumId, pbmFileTemp);
                        }
                        break;
                    case "SMUGMUG":
                        if (staticGlobalConst1.pbmUserObj.smugmugDedupe)
                        {
                            dedupeSmugmug(photoId, sourceActUserId, pbmHttpUrlId, pbmFileTemp);
                        }
                        break;
                    case "FACEBOOK":
                        if (staticGlobalConst1.pbmUserObj.facebookDedupe)
                        {
                            dedupeFacebookPhoto(photoId, sourceActUserId, pbmHttpUrlId, pbmFileTemp);
                        }
                        break;
                    // Folder sources have no user setting and pass only the URL id and the file.
                    case "FOLDER":
                        dedupeFolderPhoto(pbmHttpUrlId, pbmFileTemp);
                        break;
                }
              
               
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        /// <summary>
        /// Returns the albumId of the first loaded album whose path matches, or "" when none does.
        /// Unlike the check methods, this one trims '/' from the path first, so "/Trips/Rome/"
        /// becomes ["Trips", "Rome"] and slashes at the ends add no empty segments; a doubled slash
        /// inside, as in "Trips//Rome", still gives ["Trips", "", "Rome"].
        /// </summary>
        public static string getFolderIdofAlbum(TokenCl tc, string path)
        {
            lock (typeof(pbmServiceTokenRelated))
            {
                // Trim removes every leading and trailing '/', so "//a//" becomes "a".
                String[] Pathelements = path.Trim('/').Split('/');
                bool flag = true;
                // There is no separate empty-list check: with no albums the loop runs zero times
                // and "" is returned.
                for (int i = 0; i < tc.objAlbums.Count; i++)
                {//album or folder check
                    flag = true;

                    pbmAlbums o = (pbmAlbums)tc.objAlbums[i];
                    if (o.albumPath.Count != Pathelements.Count())
                    {//if number of elements in path are different, set flag to false 
                        flag = false;
                    }
                    else
                    {
                        for (int j = 0; j < o.albumPath.Count; j++)
                        {//if number of element are same, iterate and compare each element
                            if (tc.accountType == "DROPBOX" ||
                                tc.accountType == "SKYDRIVE" ||
                                tc.accountType == "BOX")
                            {
                                if (o.albumPath[j].ToString().ToUpper() != Pathelements[j].ToUpper())
                                    flag = false;
                            }
                            else
                            {
                                if (o.albumPath[j].ToString() != Pathelements[j])
                                    flag = false;
                            }

                        }
                        if (flag)
                        {
                            return o.albumId;
                        }
                    }
                }
                // Callers get an empty string, not null, when nothing matches.
                return "";
            }
        }

        /// <summary>
        /// Same trimmed lookup as getFolderIdofAlbum, but it returns the matching album's
        /// folderLocation instead of its id, and "" when no album matches.
        /// </summary>
        public static string getFolderLocationofAlbum(TokenCl tc, string path)
        {
            lock (typeof(pbmServiceTokenRelated))
            {
                String[] Pathelements = path.Trim('/').Split('/');
                bool flag = true;
                for (int i = 0; i < tc.objAlbums.Count; i++)
                {//album or folder check
                    flag = true;

                    pbmAlbums o = (pbmAlbums)tc.objAlbums[i];
                    if (o.albumPath.Count != Pathelements.Count())
                    {//if number of elements in path are different, set flag to false 
                        flag = false;
                    }
                    else
                    {
                        for (int j = 0; j < o.albumPath.Count; j++)
                        {//if number of element are same, iterate and compare each element
                            if (tc.accountType == "DROPBOX" ||
                                tc.accountType == "SKYDRIVE" ||
                                tc.accountType == "BOX")
                            {
                                if (o.albumPath[j].ToString().ToUpper() != Pathelements[j].ToUpper())
                                    flag = false;
                            }
                            else
                            {
                                if (o.albumPath[j].ToString() != Pathelements[j])
                                    flag = false;
                            }

                        }
                        if (flag)
                        {
                            return o.folderLocation;
                        }
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Maps the file's uploadTo value to the service-specific target path stored on the file.
        /// An unrecognised value, including "MYCOMPUTER", gives "". In checkFolderExistsNew an
        /// empty result splits into one empty segment, which only matches an album whose path is a
        /// single empty element.
        /// </summary>
        public static string getFolderPathToUpload(pbmFiles pbmFile)
        {
            lock (typeof(pbmServiceTokenRelated))
            {
                switch (pbmFile.uploadTo)
                {
                    case "FLICKR":
                        return pbmFile.fullPathForUploadFlickr1;
                    case "PICASA":
                        return pbmFile.fullPathForUploadPicasa1;
                    case "SMUGMUG":
                        return pbmFile.fullPathForUploadSmugmug1;
                    case "SKYDRIVE":
                        return pbmFile.fullPathForUploadSkydrive1;
                    case "DROPBOX":
                        return pbmFile.fullPathForUploadDropbox1;
                    case "BOX":
                        return pbmFile.fullPathForUploadBox1;
                    case "FACEBOOK":
                        return pbmFile.fullPathForUploadFacebook1;
                    case "FOURSQUARE":
                        return pbmFile.fullPathForUploadFoursquare1;
                    case "INSTAGRAM":
                        return pbmFile.fullPathForUploadInstagram1;
                    case "GOOGLEDRIVE":
                        return pbmFile.fullPathForUploadGdrive1;
                    case "PHOTOBUCKET":
                        return pbmFile.fullPathForUploadPhotobucket1;
                    case "YOUTUBE":
                        return pbmFile.fullPathForUploadYoutube1;
                    case "AMAZON":
                        return pbmFile.fullPathForUploadAmazon1;
                }
                return "";
            }
        }



        /// <summary>
        /// Runs the per-service preparation for the token; unknown account types do nothing.
        /// Exceptions are logged and swallowed, so a caller such as loadPhotoHttpUrls carries on
        /// even if the preparation failed.
        /// </summary>
        public static void initializeTokenReqBeforeValidateEtc(TokenCl tc)
        {
            try
            {
                // If any value this log line reads is null, it throws inside the try, the error is
                // logged, and the service routine is skipped.
                staticGlobalConst1.log.Info("initializeTokenReqBeforeValidate called  > " + tc.accountType + " > " + tc.defaultAccount.ToString() + " > " + tc.userId + " > " + tc.userName + " > " + tc.liPhotos.Count.ToString() + " > " + tc.dictlAlbums.Count.ToString());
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
                    case "YOUTUBE":
                        initializeYoutubeTokenReqBeforeValidateEtc(tc);
                        break;
                    case "AMAZON":
                        initializeAmazonTokenReqBeforeValidateEtc(tc);
                        break;
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        /// <summary>
        /// Clears tc.dictlAlbumsMigrate and refills it through the service's loader while holding
        /// the class lock. The entry and exit log lines sit outside the lock. There is no catch
        /// here, so an exception from a loader or a log line passes up to the caller.
        /// </summary>
        public static void loadAlbumMigrate(TokenCl tc)
        {
            staticGlobalConst1.log.Info("load Album called  > " + tc.accountType + " > " + tc.defaultAccount.ToString() + " > " + tc.userId + " > " + tc.userName + " > " + tc.liPhotos.Count.ToString() + " > " + tc.dictlAlbums.Count.ToString());
            lock (typeof(pbmServiceTokenRelated))
            {
                // Because the dictionary is cleared first, a loader that fails part way leaves
                // only the entries it had already added, not the previous contents.
                tc.dictlAlbumsMigrate.Clear();
                switch (tc.accountType)
                {
                    case "FLICKR":
                        loadFlickrAlbumMigrate(tc);
                        break;
                    case "PICASA":
                        loadPicasaAlbumNewMigrate(tc);
                        break;
                    case "SMUGMUG":
                        loadSmugmugAlbumMigrate(tc);
                        break;
                    case "SKYDRIVE":
                        loadSkydriveAlbumNewMigrate(tc);
                        break;
                    case "DROPBOX":
                        loadDropboxAlbumNewMigrate(tc);
                        break;
                    case "BOX":
                        loadBoxAlbumNew(tc);
                        break;
                    case "GOOGLEDRIVE":
                        loadGoogleDriveAlbumNew(tc);
                        break;
                    case "FACEBOOK":
                        loadFacebookAlbumMigrate(tc);
                        break;
                    case "FOURSQUARE":
                        loadFoursquareAlbumMigrate(tc);
                        break;
                    case "INSTAGRAM":
                        loadInstagramAlbumMigrate(tc);
                        break;
                    case "PHOTOBUCKET":
                        loadPhotobucketAlbumNewMigrate(tc);
                        break;
                    case "YOUTUBE":
                        loadYoutubeAlbum(tc);
                        break;
                    case "AMAZON":
                        loadAmazonAlbum(tc);
                        break;
                }
            }
            staticGlobalConst1.log.Info("load Album about to exit  > " + tc.accountType + " > " + tc.defaultAccount.ToString() + " > " + tc.userId + " > " + tc.userName + " > " + tc.liPhotos.Count.ToString() + " > " + tc.dictlAlbums.Count.ToString());

        }

        /// <summary>
        /// Rebuilds tc.objAlbums, the list scanned by checkFolderExistsNew,
        /// checkFolderExistsNewWOPbmFile, getFolderIdofAlbum and getFolderLocationofAlbum. The
        /// clear and the service loader both run under the class lock, so those lookups, which take
        /// the same lock, see either the old list or the finished new one and never a partial one.
        /// </summary>
        public static void loadAlbumNew(TokenCl tc)
        {
            lock (typeof(pbmServiceTokenRelated))
            {
                tc.objAlbums.Clear();
                switch (tc.accountType)
                {
                    case "FLICKR":
                        loadFlickrAlbumClass(tc);
                        break;
                    case "PICASA":
                        loadPicasaAlbumClass(tc);
                        break;
                    case "SMUGMUG":
                        loadSmugmugAlbumClass(tc);
                        break;
                    case "SKYDRIVE":
                        loadSkydriveAlbumClass(tc);
                        break;
                    case "DROPBOX":
                        loadDropboxAlbumNewClass(tc);
                        break;
                    case "BOX":
                        loadBoxAlbumNewClass(tc);
                        break;
                    case "GOOGLEDRIVE":
                        loadGoogleDriveAlbumClass(tc);
                        break;
                    case "FACEBOOK":
                        loadFacebookAlbumClass(tc);
                        break;
                    case "FOURSQUARE":
                        loadFoursquareAlbum(tc);
                        break;
                    case "INSTAGRAM":
                        loadInstagramAlbum(tc);
                        break;
                    case "PHOTOBUCKET":
                        loadPhotobucketAlbumNew(tc);
                        break;
                    // The list stays empty for YouTube; checkFolderExistsNew answers true for
                    // YOUTUBE without consulting it.
                    case "YOUTUBE":
                        break;
                    case "AMAZON":
                        loadAmazonAlbum(tc);
                        break;
                }
            }

        }

        /// <summary>
        /// Prepares the token through initializeTokenReqBeforeValidateEtc and then asks the service
        /// loader to collect photo URLs, passing migrateDedupe through unchanged. The preparation
        /// swallows its own exceptions, so the loader runs even if it failed. An exception from the
        /// loader itself is logged and swallowed here, and the exit log line is then skipped.
        /// </summary>
        public static void loadPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
            staticGlobalConst1.log.Info("loadPhotoHttpUrls called  > " + tc.accountType + " > " + tc.defaultAccount.ToString() + " > " + tc.userId + " > " + tc.userName + " > " + tc.liPhotos.Count.ToString() + " > " + tc.dictlAlbums.Count.ToString());

            try
            {
                initializeTokenReqBeforeValidateEtc(tc);
                switch (tc.accountType)
                {
                    case "FLICKR":
                        loadFlickrPhotoHttpUrls(tc, migrateDedupe);
                        break;
                    case "PICASA":
                        loadPicasaPhotoHttpUrlsNew(tc, migrateDedupe);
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
                    case "YOUTUBE":
                        loadYoutubePhotoHttpUrls(tc, migrateDedupe);
                        break;
                    case "AMAZON":
                        loadAmazonPhotoHttpUrls(tc, migrateDedupe);
                        break;
                }
                staticGlobalConst1.log.Info("loadPhotoHttpUrls call exit  > " + tc.accountType + " > " + tc.defaultAccount.ToString() + " > " + tc.userId + " > " + tc.userName + " > " + tc.liPhotos.Count.ToString() + " > " + tc.dictlAlbums.Count.ToString());
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        /// <summary>
        /// Refreshes the access token for the services listed here when more than 600000 seconds
        /// have passed since that service's last refresh time, which is stored in
        /// staticGlobalConst1. Other account types do nothing. Each service has its own timestamp,
        /// so a refresh for one does not delay another.
        /// </summary>
        public static void refreshTokenDuringUpload(TokenCl tc)
        {
            try
            {
                // A null token returns before any timestamp is read or changed.
                if (tc == null)
                    return;
                switch (tc.accountType)
                {
                    case "PICASA":
                        // Example: a timestamp set 700000 seconds ago passes, because 700000 >
                        // 600000, and triggers a refresh. One set exactly 600000 seconds ago does
                        // not, because the test is strictly greater.
                        if (DateTime.Now.Subtract(staticGlobalConst1.picasaRefreshCounterDt).TotalSeconds > 600000)
                        {
                            try
                            {
                                refreshPicasaAccessTokenDuringUpload(tc);
                            }
                            catch (Exception)
                            {

                            }
                            // The timestamp is reset even when the refresh threw, because the
                            // empty catch above swallows the error. A failed refresh is therefore
                            // not tried again until the full interval has passed once more.
                            staticGlobalConst1.picasaRefreshCounterDt = DateTime.Now;
                        }
                        break;
                    case "SKYDRIVE":
                        if (DateTime.Now.Subtract(staticGlobalConst1.skydriveRefreshCounterDt).TotalSeconds > 600000)
                        {
                            try
                            {
                                refreshSkydriveAccessTokenDuringUpload(tc);
                            }
                            catch (Exception)
                            {

                            }
                            staticGlobalConst1.skydriveRefreshCounterDt = DateTime.Now;
                        }
                        break;
                    case "BOX":
                        if (DateTime.Now.Subtract(staticGlobalConst1.boxRefreshCounterDt).TotalSeconds > 600000)
                        {
                            try
                            {
                                refreshBoxAccessTokenDuringUpload(tc);
                            }
                            catch (Exception)
                            {

                            }
                            staticGlobalConst1.boxRefreshCounterDt = DateTime.Now;
                        }
                        break;
                    case "GOOGLEDRIVE":
                        if (DateTime.Now.Subtract(staticGlobalConst1.gdriveRefreshCounterDt).TotalSeconds > 600000)
                        {
                            try
                            {
                                refreshPicasaAccessTokenDuringUpload(tc);
                            }
                            catch (Exception)
                            {

                            }
                            staticGlobalConst1.gdriveRefreshCounterDt = DateTime.Now;
                        }
                        break;
                    case "YOUTUBE":
                        if (DateTime.Now.Subtract(staticGlobalConst1.youtubeRefreshCounterDt).TotalSeconds > 600000)
                        {
                            try
                            {
                                refreshYoutubeAccessTokenDuringUpload(tc);
                            }
                            catch (Exception)
                            {

                            }
                            staticGlobalConst1.youtubeRefreshCounterDt = DateTime.Now;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }


        /// <summary>
        /// Uploads one file to the destination in pbmFile.uploadTo and records the outcome on
        /// pbmFile in uploadStatusPassOrFail, retryRequired, uploadTryCount and responseString. A
        /// null token means a local save, which is handled only when uploadTo is "MYCOMPUTER". With
        /// a token, the file goes through duplicate checking and folder creation and is then passed
        /// to uploadPhotoVideoOnlyThread. The call blocks until the upload finishes, including for
        /// videos and URL sources, which run on a separate thread that is joined. Any exception is
        /// logged and marks the file failed with a retry requested.
        /// </summary>
        public static void uploadPhoto(TokenCl tc, pbmFiles pbmFile)//token also sent so that there are no sql lock conflicts
        {
            // This is the start time for the duration written in the finally block, which also
            // runs after every early return below.
            DateTime t1 = DateTime.Now;
            try
            {
                // del2 sets the progress label, and del1Temp is the callback handed to
                // uploadPhotoVideoOnlyThread and invoked once more at the end. Which pair is used
                // depends on whether the source is a local file (fileOrUrl true) or a URL, and on
                // photoOrVideo.
                System.Action<long, long, System.DateTime, bool> del1Temp;
                System.Action<string> del2;

                if (pbmFile.fileOrUrl)
                {
                    if (pbmFile.photoOrVideo)
                    {
                        // Upload threads 1 to 5 each get their own callback and tooltip text in
                        // the form "fullPath > uploadTo". Any other thread number uses the shared
                        // del1 and sets no tooltip.
                        switch (pbmFile.uploadThreadNumber)
                        {
                            case 1:
                                del1Temp = staticGlobalConst1.del1Thread1;
                                staticGlobalConst1.tooltipPbarPhoto1 = pbmFile.fullPath + " > " + pbmFile.uploadTo;
                                break;
                            case 2:
                                del1Temp = staticGlobalConst1.del1Thread2;
                                staticGlobalConst1.tooltipPbarPhoto2 = pbmFile.fullPath + " > " + pbmFile.uploadTo;
                                break;
                            case 3:
                                del1Temp = staticGlobalConst1.del1Thread3;
                                staticGlobalConst1.tooltipPbarPhoto3 = pbmFile.fullPath + " > " + pbmFile.uploadTo;
                                break;
                            case 4:
                                del1Temp = staticGlobalConst1.del1Thread4;
                                staticGlobalConst1.tooltipPbarPhoto4 = pbmFile.fullPath + " > " + pbmFile.uploadTo;
                                break;
                            case 5:
                                del1Temp = staticGlobalConst1.del1Thread5;
                                staticGlobalConst1.tooltipPbarPhoto5 = pbmFile.fullPath + " > " + pbmFile.uploadTo;
                                break;
                            default:
                                del1Temp = staticGlobalConst1.del1;
                                break;
                        }
                        del2 = staticGlobalConst1.del2;
                    }
                    else
                    {
                        // Videos and URL sources each use one fixed pair of delegates, whatever
                        // the value of uploadThreadNumber.
                        del2 = staticGlobalConst1.del2Video;
                        del1Temp = staticGlobalConst1.del1Video;
                    }
                }
                else
                {
                    del2 = staticGlobalConst1.del2Migrate;
                    del1Temp = staticGlobalConst1.del1Migrate;
                }

                // Appended, not assigned, so each attempt on the same file adds another "time> "
                // entry.
                pbmFile.uploadStartTime += DateTime.Now.ToString() + "> ";
                // With no token, only a MYCOMPUTER destination does any work. Any other
                // destination goes straight to the temp-file cleanup below, and its status fields
                // are left unchanged.
                if (tc == null)
                {
                    if (pbmFile.uploadTo == "MYCOMPUTER")
                    {
                        //mycomputer checksum check
                        if (!staticGlobalConst1.pbmUserObj.allowDuplicate)
                            if (utilityFn.checkIfAlreadyUploaded(pbmFile))
                            {
                                // checkIfAlreadyUploaded found a match. If responseString contains
                                // the queued-similar-photo note, the file is failed without a
                                // retry; otherwise it counts as a success, because the checksum
                                // already exists on the server. Either way uploadTryCount rises
                                // and nothing is saved.
                                if (pbmFile.responseString.Contains("Upload of similar photo in queque"))
                                {
                                    pbmFile.uploadTryCount++;
                                    pbmFile.uploadStatusPassOrFail = false;
                                    pbmFile.retryRequired = false;
                                    return;
                                }
                                else
                                {
                                    pbmFile.uploadTryCount++;
                                    pbmFile.uploadStatusPassOrFail = true;
                                    pbmFile.responseString += " > checksum exist on server, already uploaded";
                                    pbmFile.retryRequired = false;
                                    return;
                                }

                            }
                        // The save location is built as
                        // savePath\loginEmail\account_userId\folder\imageName; for example,
                        // account "acct" with user id "42" and folder "trips" gives
                        // ...\acct_42\trips\imageName.
                        string myDir = staticGlobalConst1.pbmUserObj.myComputerSavePath + "\\" + staticGlobalConst1.pbmUserObj.pbmLoginEmail + "\\" + pbmFile.urlOfAccount + "_" + pbmFile.urlOfAccountUserId;
                        string outPath = myDir + "\\" + pbmFile.uploadInFolderWithoutCaps;
                        string outPath1 = outPath + "\\" + pbmFile.imageName;
                        // If uploadInFolderWithoutCaps or imageName contains ".." segments, for
                        // example an imageName of "..\..\x.jpg", the resolved path leaves myDir
                        // and the save is refused without a retry.
                        if (!isPathInsideFolder(myDir, outPath + "\\") || !isPathInsideFolder(myDir, outPath1))
                        {
                            pbmFile.uploadTryCount++;
                            pbmFile.uploadStatusPassOrFail = false;
                            pbmFile.responseString += " > save path is outside the target folder";
                            pbmFile.retryRequired = false;
                            return;
                        }
                        staticGlobalConst1.log.Info("about to save to mycomputer " + outPath1);
                        // CreateDirectory creates every missing level and does not fail if the
                        // folder already exists, so repeated saves into the same folder work.
                        Directory.CreateDirectory(outPath);
                        utilityFn.saveToMyComputer(pbmFile, outPath1, pbmFile.photoOrVideo);
                    }
                }
                else
                {
                    // URL sources are first saved to the temp folder under imageName, and only
                    // then does the duplicate check run on them.
                    if (!pbmFile.fileOrUrl)
                    {
                        // An imageName such as "..\x.jpg" resolves outside myComputerSavePathTemp,
                        // so the file is refused without a retry before anything is written.
                        string tempPath = staticGlobalConst1.pbmUserObj.myComputerSavePathTemp + "\\" + pbmFile.imageName;
                        if (!isPathInsideFolder(staticGlobalConst1.pbmUserObj.myComputerSavePathTemp, tempPath))
                        {
                            pbmFile.uploadTryCount++;
                            pbmFile.uploadStatusPassOrFail = false;
                            pbmFile.responseString += " > save path is outside the target folder";
                            pbmFile.retryRequired = false;
                            return;
                        }
                        utilityFn.saveToMyComputer(pbmFile, tempPath, pbmFile.photoOrVideo);
                        // The duplicate outcomes are the same as in the local-save branch: the
                        // queued note fails the file without a retry, and anything else counts as
                        // already uploaded.
                        if (!staticGlobalConst1.pbmUserObj.allowDuplicate)
                            if (utilityFn.checkIfAlreadyUploaded(pbmFile))
                            {
                                if (pbmFile.responseString.Contains("Upload of similar photo in queque"))
                                {
                                    pbmFile.uploadTryCount++;
                                    pbmFile.uploadStatusPassOrFail = false;
                                    pbmFile.retryRequired = false;
                                    return;
                                }
                                else
                                {
                                    pbmFile.uploadTryCount++;
                                    pbmFile.uploadStatusPassOrFail = true;
                                    pbmFile.responseString += " > checksum exist on server, already uploaded";
                                    pbmFile.retryRequired = false;
                                    return;
                                }
                            }
                    }
                    else
                    {
                        // Local files skip the temp save and go straight to the duplicate check.
                        if (!staticGlobalConst1.pbmUserObj.allowDuplicate)
                            if (utilityFn.checkIfAlreadyUploaded(pbmFile))
                            {
                                if (pbmFile.responseString.Contains("Upload of similar photo in queque"))
                                {
                                    pbmFile.uploadTryCount++;
                                    pbmFile.uploadStatusPassOrFail = false;
                                    pbmFile.retryRequired = false;
                                    return;
                                }
                                else
                                {
                                    pbmFile.uploadTryCount++;
                                    pbmFile.uploadStatusPassOrFail = true;
                                    pbmFile.responseString += " > checksum exist on server, already uploaded";
                                    pbmFile.retryRequired = false;
                                    return;
                                }
                            }
                    }
                    // Flickr skips both the folder lookup and folder creation, and createFolder
                    // does nothing for it anyway. For other services a missing folder is created,
                    // except when photoOrVideo is false and the destination is FACEBOOK, the only
                    // case in which the inner condition is false.
                    if (pbmFile.uploadTo != "FLICKR")
                        if (!checkFolderExistsNew(tc, pbmFile))
                            if (pbmFile.photoOrVideo || !(pbmFile.uploadTo == "FACEBOOK"))//facebook vids need to check
                            {
                                staticGlobalConst1.log.Info("create folder called from uploadPhoto");
                                // The album name passed here is pbmFile.uploadInFolder, while the
                                // lookup above used the service-specific path from
                                // getFolderPathToUpload.
                                createFolder(tc, pbmFile.uploadInFolder, pbmFile.lPathPhotoId, pbmFile);
                            }
                    //only when actual upload is happening, not for dedupe, wwe update the progress label
                    if (!pbmFile.isDedupe && !pbmFile.isMigrate)
                        del2(pbmFile.imageName + " to " + tc.accountType.ToLower());
                    // Dedupe jobs get no callback, so uploadPhotoVideoOnlyThread receives null and
                    // the null checks below skip the final invocation.
                    if (pbmFile.isDedupe)
                        del1Temp = null;

                    if (pbmFile.fileOrUrl)
                    {
                        // Photos upload on the calling thread. Videos and URL sources run on a new
                        // thread kept in a static field and joined below, so this method still
                        // waits for them. The lambda reads the static field only when the thread
                        // runs, which is after the assignment on the same line, so it receives the
                        // new thread object.
                        if (pbmFile.photoOrVideo)
                            uploadPhotoVideoOnlyThread(tc, pbmFile, del1Temp, null);
                        else
                        {
                            staticGlobalConst1.videoUploadThreadOnly = new Thread(() => uploadPhotoVideoOnlyThread(tc, pbmFile, del1Temp, staticGlobalConst1.videoUploadThreadOnly));
                            staticGlobalConst1.videoUploadThreadOnly.Start();
                        }
                    }
                    else
                    {
                        staticGlobalConst1.migrateUploadThreadOnly = new Thread(() => uploadPhotoVideoOnlyThread(tc, pbmFile, del1Temp, staticGlobalConst1.migrateUploadThreadOnly));
                        staticGlobalConst1.migrateUploadThreadOnly.Start();
                    }

                    if (pbmFile.fileOrUrl)
                    {
                        if (pbmFile.photoOrVideo)
                        {
                            // The photo upload ran on this thread, so it has already finished by
                            // the time its queues are cleared and the final callback is made.
                            staticGlobalConst1.pbmUserObj.photoQueue.Clear();
                            staticGlobalConst1.pbmUserObj.photoQueueTemp.Clear();
                            if (null != del1Temp)
                                del1Temp.Invoke(2, 2, DateTime.MinValue, true);
                        }
                        else
                        {
                            // Join makes this call wait for the video thread to end before its
                            // queues are cleared and the final callback runs; the URL-source
                            // branch below does the same with its own thread.
                            staticGlobalConst1.videoUploadThreadOnly.Join();
                            staticGlobalConst1.pbmUserObj.videoQueue.Clear();
                            staticGlobalConst1.pbmUserObj.videoQueueTemp.Clear();
                            if (null != del1Temp)
                                del1Temp.Invoke(2, 2, DateTime.MinValue, true);
                        }
                    }
                    else
                    {
                        staticGlobalConst1.migrateUploadThreadOnly.Join();
                        staticGlobalConst1.pbmUserObj.migrateQueue.Clear();
                        staticGlobalConst1.pbmUserObj.migrateQueueTemp.Clear();
                        if (null != del1Temp)
                            del1Temp.Invoke(2, 2, DateTime.MinValue, true);
                    }
                }
                // For URL sources, the downloaded copy at fullPathIfUrl is removed afterwards
                // unless the destination is MYCOMPUTER, and a failed delete is ignored. This also
                // runs when tc is null. The early returns above skip this cleanup.
                if (!pbmFile.fileOrUrl)
                {
                    if (pbmFile.uploadTo != "MYCOMPUTER")
                        if (System.IO.File.Exists(pbmFile.fullPathIfUrl))
                        {
                            try
                            {
                                System.IO.File.Delete(pbmFile.fullPathIfUrl);
                            }
                            catch (Exception)
                            {
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                // Overwrites responseString with the full exception text, dropping notes appended
                // earlier, and requests a retry. uploadTryCount is not incremented on this path.
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                pbmFile.responseString = ex.ToString();
                pbmFile.uploadStatusPassOrFail = false;
                pbmFile.retryRequired = true;
            }
            finally
            {
                

                // Runs after normal completion, early returns and exceptions alike. uploadEndTime
                // and uploadDuration are appended on each attempt, while uploadDurationInSecs
                // holds only this attempt's seconds; an attempt of 3.5 s appends "3.5> ". For
                // non-dedupe files PrintMessage runs on a separate task that this method does not
                // wait for, and any failure in this block is ignored.
                try
                {
                    pbmFile.uploadEndTime += DateTime.Now.ToString() + "> ";
                    pbmFile.uploadDuration += DateTime.Now.Subtract(t1).TotalSeconds.ToString() + "> ";
                    pbmFile.uploadDurationInSecs = DateTime.Now.Subtract(t1).TotalSeconds;
                    if (!pbmFile.isDedupe)
                    {
                        Task tk = new Task(() => PrintMessage(pbmFile));
                        tk.Start();
                    }
                }
                catch (Exception)
                {

                }
            }
        }

    }   //class
}
