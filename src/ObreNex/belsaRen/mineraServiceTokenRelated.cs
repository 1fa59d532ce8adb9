/*
 * Moves photos and videos between the desktop client and several online services, using an OAuth
 * token held in a TokenCl for each account. The Facebook code uploads one local file with a
 * privacy setting read from SQLite, and the validators for each service fetch the account's own
 * profile to fill tc.userName, tc.userId and tc.tokenExpired. The Foursquare and Instagram loaders
 * read checkins or recent media as JSON, either summarising them into tc.dictlAlbumsMigrate or
 * passing each media URL to insertHttpUrlInDb. They stop early when the pause flags on the shared
 * staticGlobalConst1.mineraUserObj are set. The Google Drive code refreshes tokens, walks the
 * folder tree into album lists, and creates the missing folders of a path, using the shared
 * DriveService in staticGlobalConst1.googleDs that initializeGoogleDriveTokenReqBeforeValidateEtc
 * must create first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Collections.Specialized;
using System.IO;
using Facebook;
using System.Drawing.Imaging;
using Google.Apis.Drive.v2.Data;
using Google.Apis.Drive.v2;
using Google.GData.Photos;
using Google.GData.Client;
using System.Text;
using Google.GData.Extensions;
using ExifLib;
using FlickrNet;
using Google.GData.Extensions.MediaRss;
using Google.GData.YouTube;
using System.Data;
using System.Media;
using System.Windows.Forms;

namespace ObreNex.belsaRen
{
    public static partial class mineraServiceTokenRelated
    {
        #region Facebook

        /// <summary>
        /// Uploads one file and returns the response text for the log. The file's bytes go into a
        /// FacebookMediaObject, a privacy value is chosen, and the post goes to an album's photos
        /// edge for photos or to /me/videos for videos. mineraFile.uploadStatusPassOrFail is set to
        /// true only when the response casts to a JsonObject. It is never reset to false here, so a
        /// failed upload leaves whatever value it already had. There is no catch, so any read or
        /// post exception reaches the caller.
        /// </summary>
        private static string uploadFacebookPhoto(TokenCl tc, mineraFiles mineraFile, Action<long, long, DateTime, bool> del1Temp)
        {
            Console.WriteLine(DateTime.Now.ToString() + " > " + staticGlobalConst1.mineraUserObj.pausePhoto.ToString() + " > " + mineraFile.fullPath);

            // Stays empty when the post returns something that is not a JsonObject, so an empty
            // result marks an upload with no usable response.
            string outputData = ""; //for log file

            // The client is stored in a shared static rather than a local, so each upload replaces
            // the client the other Facebook code reads. validateFacebook also reads it after its
            // own initialisation.
            staticGlobalConst1.fbClient1 = new FacebookClient(tc.auth_Token);

            // The same choice is made three times: fileOrUrl true uses fullPath, false uses
            // fullPathIfUrl. The content type is just the extension that Path.GetExtension
            // returns, dot included, for example ".jpg".
            FacebookMediaObject fileToUpload = new FacebookMediaObject
            {
                FileName = mineraFile.fileOrUrl ? mineraFile.fullPath : mineraFile.fullPathIfUrl,
                ContentType = Path.GetExtension(mineraFile.fileOrUrl ? mineraFile.fullPath : mineraFile.fullPathIfUrl)
            };

            // Reads the whole file into memory before posting. A missing path throws here, before
            // any network call.
            byte[] ImageData = System.IO.File.ReadAllBytes(mineraFile.fileOrUrl ? mineraFile.fullPath : mineraFile.fullPathIfUrl);
            fileToUpload.SetValue(ImageData);

            var parameters = new Dictionary<string, object>();
            parameters.Add("image", fileToUpload);

            // Only PLATINUM subscribers get a privacy value from the database. Every other tier,
            // and a PLATINUM photo with no visibility row, is posted as SELF.
            if (staticGlobalConst1.mineraUserObj.subscriberTypeObj == mineraUser.subscriberType.PLATINUM)
            {
                // Orders by lVisibilityId descending with limit 1, so only the most recently
                // inserted visibility row for this lPathPhotoId counts.
                string sqlVisibility = "select * from lVisibility WHERE lPathPhotoId ='" + mineraFile.lPathPhotoId.ToString() + "' order by lVisibilityId desc limit 1";
                DataSet dsVisiblity = mineraSqliteHelper.readerQuery(sqlVisibility);
                if (dsVisiblity.Tables[0].Rows.Count != 0)
                {
                    DataRow drV = dsVisiblity.Tables[0].Rows[0];
                    // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case.
                    // Any other stored text throws FormatException, which is not caught here.
                    bool facebookPhotoPrivEveryone = Convert.ToBoolean(drV["facebookPhotoPrivEveryone"].ToString());
                    bool facebookPhotoPrivFoF = Convert.ToBoolean(drV["facebookPhotoPrivFoF"].ToString());
                    bool facebookPhotoPrivAllF = Convert.ToBoolean(drV["facebookPhotoPrivAllF"].ToString());
                    bool facebookPhotoPrivSelf = Convert.ToBoolean(drV["facebookPhotoPrivSelf"].ToString());

                    // The first true flag wins, in the order Everyone, friends of friends, all
                    // friends, self. For example, FoF and Self both true gives FRIENDS_OF_FRIENDS.
                    // If all four are false, no privacy parameter is sent at all.
                    if (facebookPhotoPrivEveryone)
                    {
                        parameters.Add("privacy", "{\"value\":\"EVERYONE\"}");
                    }
                    else if (facebookPhotoPrivFoF)
                    {
                        parameters.Add("privacy", "{\"value\":\"FRIENDS_OF_FRIENDS\"}");
                    }
                    else if (facebookPhotoPrivAllF)
                    {
                        parameters.Add("privacy", "{\"value\":\"ALL_FRIENDS\"}");
                    }
                    else if (facebookPhotoPrivSelf)
                    {
                        parameters.Add("privacy", "{\"value\":\"SELF\"}");
                    }
                }
                else
                {
                    parameters.Add("privacy", "{\"value\":\"SELF\"}");
                }
            }
            else
            {
                parameters.Add("privacy", "{\"value\":\"SELF\"}");
            }

            object uploadResponse = null;

            // photoOrVideo true means a photo. The target album id is resolved from
            // fullPathForUploadFacebook1 by getFolderIdofAlbum, and del1Temp is passed on to Post
            // unchanged in both branches.
            if (mineraFile.photoOrVideo)
            {
                uploadResponse = staticGlobalConst1.fbClient1.Post("/" + getFolderIdofAlbum(tc, mineraFile.fullPathForUploadFacebook1) + "/photos", parameters, del1Temp) as JsonObject;
            }
            else
            {
                uploadResponse = staticGlobalConst1.fbClient1.Post("/me/videos", parameters, del1Temp) as JsonObject;
            }

            if (uploadResponse != null)
            {
                mineraFile.uploadStatusPassOrFail = true;

                outputData = outputData + uploadResponse.ToString();
            }

            return outputData;
        }

        /// <summary>
        /// Checks a token by reading the /me profile and copying its name and id into tc. Any
        /// failure, whether network, missing key or bad cast, is logged and marks tokenExpired
        /// true. The exception is then rethrown, so callers see the failure as an exception rather
        /// than as a false return.
        /// </summary>
        private static bool validateFacebook(TokenCl tc)
        {
            try
            {
                initializeFacebookTokenReqBeforeValidateEtc(tc);

                // Relies on staticGlobalConst1.fbClient1 having been set by the initialise call
                // just above, because this method never creates a client itself.
                var result = staticGlobalConst1.fbClient1.Get("/me") as IDictionary<string, object>;

                string nameTemp = (string)result["name"];
                tc.userName = nameTemp;
                tc.userId = (string)result["id"];

                tc.tokenExpired = false;

            }
            catch (Exception ex1)
            {
                // tc.userName may still hold the name from an earlier successful check, or
                // nothing, since it is only assigned after the GET succeeds.
                staticGlobalConst1.log.Info("FAILED TOKEN for " + tc.userName + " " + staticGlobalConst1.mineraUserObj.mineraLoginEmail);
                staticGlobalConst1.log.Info(ex1.Message);
                utilityFn.pushExeptionDataToLogentires(ex1.Message.ToString() + " > " + ex1.ToString() + " > " + ex1.StackTrace.ToString(), ex1);
                tc.tokenExpired = true;
                throw ex1;
            }
            // Reaching this line means the profile read succeeded, so this returns true.
            return !tc.tokenExpired;
        }

        #endregion


        #region Foursquare

        private static void createFoursquareAlbum(TokenCl tc, string albumName, mineraFiles mineraFile)
        {
            try
            {
            }
            catch (Exception ex1) { }
        }
        private static void initializeFoursquareTokenReqBeforeValidateEtc(TokenCl tc)
        {
            try
            {
            }
            catch (Exception ex1) { }
        }
        private static void loadFoursquareAlbum(TokenCl tc)
        {
            try
            {

            }
            catch (Exception ex1) { }
        }
        /// <summary>
        /// Builds the migrate summary of Foursquare checkins: venue name mapped to "N photos". The
        /// loops run to the counts reported in the JSON, checkins first and then photos within a
        /// checkin. Dictionary.Add throws on a repeated venue name, and the inner catch logs it and
        /// continues, so a venue appears once even though Add runs once per photo. Other failures
        /// are logged and rethrown after clearing has already emptied the dictionary.
        /// </summary>
        private static void loadFoursquareAlbumMigrate(TokenCl tc)
        {
            try
            {
                tc.dictlAlbumsMigrate.Clear();

                // The v parameter is today's date as yyyyMMdd, sent as the API version date with
                // every Foursquare call here.
                var req = new Uri("https://api.foursquare.com/v2/users/self/checkins?oauth_token=" + tc.auth_Token + "&v=" + DateTime.Now.ToString("yyyyMMdd"));
                var request = WebRequest.Create(req);
                var response = (System.Net.HttpWebResponse)request.GetResponse();
                var sr = new System.IO.StreamReader(response.GetResponseStream());
                var jsonText = sr.ReadToEnd();
                sr.Close();

                JObject jsonResponse = JObject.Parse(jsonText);

                for (int iii = 0; iii < Convert.ToInt32(jsonResponse["response"]["checkins"]["count"].ToString()); iii++)
                {
                    #region "condnstop"
                    {
                        // Returning here leaves tc.dictlAlbumsMigrate holding only the checkins
                        // seen so far, with no error raised.
                        if (staticGlobalConst1.mineraUserObj.pauseUpload) { return; }
                    }
                    #endregion

                    for (var ddd = 0; ddd < Convert.ToInt32(jsonResponse["response"]["checkins"]["items"][iii]["photos"]["count"].ToString()); ddd++)
                    {
                        try
                        {
                            tc.dictlAlbumsMigrate.Add(jsonResponse["response"]["checkins"]["items"][iii]["venue"]["name"].ToString(), jsonResponse["response"]["checkins"]["items"][iii]["photos"]["count"].ToString() + " photos");
                        }
                        catch (Exception ex1)
                        {
                            utilityFn.pushExeptionDataToLogentires(ex1.Message.ToString() + " > " + ex1.ToString() + " > " + ex1.StackTrace.ToString(), ex1);
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                utilityFn.pushExeptionDataToLogentires(ex1.Message.ToString() + " > " + ex1.ToString() + " > " + ex1.StackTrace.ToString(), ex1);
                throw ex1;
            }
        }
        /// <summary>
        /// Records every Foursquare checkin photo through insertHttpUrlInDb. It walks checkins and
        /// then the photos of each, and passes along the photo id, "foursquare" as both service
        /// values, the file name taken from the URL, the creation time and the migrateDedupe mode.
        /// A bad photo is logged and skipped. A failure in the request or outer loop is logged and
        /// rethrown.
        /// </summary>
        private static void loadFoursquarePhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
            try
            {
                tc.liPhotos.Clear();

                var req = new Uri("https://api.foursquare.com/v2/users/self/checkins?oauth_token=" + tc.auth_Token + "&v=" + DateTime.Now.ToString("yyyyMMdd"));
                var request = WebRequest.Create(req);
                var response = (System.Net.HttpWebResponse)request.GetResponse();
                var sr = new System.IO.StreamReader(response.GetResponseStream());
                var jsonText = sr.ReadToEnd();
                sr.Close();

                JObject jsonResponse = JObject.Parse(jsonText);

                for (int iii = 0; iii < Convert.ToInt32(jsonResponse["response"]["checkins"]["count"].ToString()); iii++)
                {
                    #region "condnstop"
                    {
                        if (staticGlobalConst1.mineraUserObj.pauseUpload) { return; }
                        // "MIGRATE" checks pauseMigrate, and every other mode value checks
                        // pauseDedupe. pauseUpload stops both modes.
                        if (migrateDedupe == "MIGRATE")
                        {
                            if (staticGlobalConst1.mineraUserObj.pauseMigrate) { return; }
                        }
                        else
                        {
                            if (staticGlobalConst1.mineraUserObj.pauseDedupe) { return; }
                        }
                    }
                    #endregion

                    for (var ddd = 0; ddd < Convert.ToInt32(jsonResponse["response"]["checkins"]["items"][iii]["photos"]["count"].ToString()); ddd++)
                    {
                        try
                        {
                            #region "condnstop"
                            {
                                // Repeats the pause checks for each photo, so a pause takes effect
                                // inside a checkin with many photos rather than only between
                                // checkins.
                                if (staticGlobalConst1.mineraUserObj.pauseUpload) { return; }
                                if (migrateDedupe == "MIGRATE")
                                {
                                    if (staticGlobalConst1.mineraUserObj.pauseMigrate) { return; }
                                }
                                else
                                {
                                    if (staticGlobalConst1.mineraUserObj.pauseDedupe) { return; }
                                }
                            }
                            #endregion




                            // Photos without a prefix or a suffix are skipped silently, because no
                            // URL can be built for them.
                            if (jsonResponse["response"]["checkins"]["items"][iii]["photos"]["items"][ddd]["prefix"] != null && jsonResponse["response"]["checkins"]["items"][iii]["photos"]["items"][ddd]["suffix"] != null)
                            {
                                // The size token "original" goes between prefix and suffix. For
                                // example, prefix "p/" and suffix "/abc.jpg" give
                                // "p/original/abc.jpg", and the name passed on is the last slash
                                // segment, "abc.jpg".
                                string pURL = jsonResponse["response"]["checkins"]["items"][iii]["photos"]["items"][ddd]["prefix"] + "original" + jsonResponse["response"]["checkins"]["items"][iii]["photos"]["items"][ddd]["suffix"];
                                // createdAt is Unix seconds added to the 1970 epoch with no time
                                // zone conversion. For example, 86400 gives 2 January 1970 00:00.
                                var dt = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(Convert.ToDouble(jsonResponse["response"]["checkins"]["items"][iii]["photos"]["items"][ddd]["createdAt"].ToString()));
                                insertHttpUrlInDb(pURL, tc, jsonResponse["response"]["checkins"]["items"][iii]["photos"]["items"][ddd]["id"].ToString(),
                                    "foursquare", "foursquare", pURL.Split('/')[pURL.Split('/').Length - 1], dt, migrateDedupe, "");
                            }

                        }
                        catch (Exception ex1)
                        {
                            utilityFn.pushExeptionDataToLogentires(ex1.Message.ToString() + " > " + ex1.ToString() + " > " + ex1.StackTrace.ToString(), ex1);
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                utilityFn.pushExeptionDataToLogentires(ex1.Message.ToString() + " > " + ex1.ToString() + " > " + ex1.StackTrace.ToString(), ex1);
                throw ex1;
            }
        }
        private static string uploadFoursquarePhoto(TokenCl tc, mineraFiles mineraFile)
        {
            try
            {
            }
            catch (Exception ex1) { }

            return "";
        }
        private static bool validateFoursquare(TokenCl tc)
        {

            try
            {
                var req = new Uri("https://api.foursquare.com/v2/users/self?oauth_token=" + tc.auth_Token + "&v=" + DateTime.Now.ToString("yyyyMMdd"));
                var request = WebRequest.Create(req);
                var response = (System.Net.HttpWebResponse)request.GetResponse();
                var sr = new System.IO.StreamReader(response.GetResponseStream());
                var jsonText = sr.ReadToEnd();
                sr.Close();

                JObject jsonResponse = JObject.Parse(jsonText);

                // The name is firstName, a space, then lastName, each with quote characters turned
                // into spaces and trimmed. Both fields must be present; a missing one throws, and
                // the catch then marks the token expired.
                tc.userName = jsonResponse["response"]["user"]["firstName"].ToString().Replace('"', ' ').Trim() + ' ' + jsonResponse["response"]["user"]["lastName"].ToString().Replace('"', ' ').Trim();

                tc.userId = jsonResponse["response"]["user"]["id"].ToString().Replace('"', ' ').Trim();

                tc.tokenExpired = false;
            }
            catch (Exception ex1)
            {
                utilityFn.pushExeptionDataToLogentires(ex1.Message.ToString() + " > " + ex1.ToString() + " > " + ex1.StackTrace.ToString(), ex1);
                tc.tokenExpired = true;
                throw ex1;
            }
            return tc.tokenExpired;
        }

        #endregion


        #region "Instagram"

        private static void createInstagramAlbum(TokenCl tc, string albumName, mineraFiles mineraFile)
        {
            try
            {
                loadInstagramAlbum(tc);
            }
            catch (Exception ex1) { }
        }
        private static void initializeInstagramTokenReqBeforeValidateEtc(TokenCl tc)
        {
            try
            {
            }
            catch (Exception ex1) { }
        }
        private static void loadInstagramAlbum(TokenCl tc)
        {
            try
            {
            }
            catch (Exception ex1) { }
        }

        /// <summary>
        /// Counts the account's Instagram media by type across every page for the migrate summary.
        /// It follows pagination.next_url until the key is absent, since JObject's indexer returns
        /// null for a missing key. Every type other than "video" counts as a photo. The result is
        /// one "Default Album" entry such as "12 photos, 3 videos". This loop has no pause checks.
        /// </summary>
        private static void loadInstagramAlbumMigrate(TokenCl tc)
        {
            try
            {
                tc.dictlAlbumsMigrate.Clear();


                var req = new Uri("https://api.instagram.com/v1/users/self/media/recent?access_token=" + tc.auth_Token);
                var request = WebRequest.Create(req);
                var response = (System.Net.HttpWebResponse)request.GetResponse();
                var sr = new System.IO.StreamReader(response.GetResponseStream());
                var jsonText = sr.ReadToEnd();
                sr.Close();
                response.Close();

                JObject jsonResponse = JObject.Parse(jsonText);

                int countPhotos = 0;
                int countVideos = 0;
                for (var iii = 0; iii < jsonResponse["data"].Count(); iii++)
                {
                    if (jsonResponse["data"][iii]["type"].ToString() == "video")
                    {
                        countVideos++;

                    }
                    else
                    {
                        countPhotos++;

                        string pURL = jsonResponse["data"][iii]["images"]["standard_resolution"]["url"].ToString().Trim('"').Trim();
                        var dt = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(Convert.ToDouble(jsonResponse["data"][iii]["created_time"].ToString()));
                    }

                }

                while (jsonResponse["pagination"]["next_url"] != null)
                {
                    req = new Uri(jsonResponse["pagination"]["next_url"].ToString().Trim('"').Trim());
                    request = WebRequest.Create(req);
                    response = (System.Net.HttpWebResponse)request.GetResponse();
                    sr = new System.IO.StreamReader(response.GetResponseStream());
                    jsonText = sr.ReadToEnd();
                    sr.Close();
                    response.Close();

                    jsonResponse = JObject.Parse(jsonText);

                    for (var iii = 0; iii < jsonResponse["data"].Count(); iii++)
                    {
                        if (jsonResponse["data"][iii]["type"].ToString() == "video")
                        {
                            countVideos++;

                        }
                        else
                        {
                            countPhotos++;
                        }
                    }
                }

                // The dictionary was cleared at the start, so this single Add cannot hit a
                // duplicate key.
                tc.dictlAlbumsMigrate.Add("Default Album", countPhotos.ToString() + " photos, " + countVideos.ToString() + " videos");

            }
            catch (Exception ex1)
            {
                utilityFn.pushExeptionDataToLogentires(ex1.Message.ToString() + " > " + ex1.ToString() + " > " + ex1.StackTrace.ToString(), ex1);
                throw ex1;
            }
        }
        /// <summary>
        /// Passes every Instagram media URL, on the first page and every page after it, to
        /// insertHttpUrlInDb. Videos use videos.standard_resolution and all other types use
        /// images.standard_resolution. Both liPhotos and liVideos are cleared first. The pause
        /// flags are checked before each page and before each item, so a pause leaves only part of
        /// the media recorded.
        /// </summary>
        private static void loadInstagramPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
            try
            {
                tc.liPhotos.Clear();
                tc.liVideos.Clear();

                var req = new Uri("https://api.instagram.com/v1/users/self/media/recent?access_token=" + tc.auth_Token);
                var request = WebRequest.Create(req);
                var response = (System.Net.HttpWebResponse)request.GetResponse();
                var sr = new System.IO.StreamReader(response.GetResponseStream());
                var jsonText = sr.ReadToEnd();
                sr.Close();
                response.Close();

                JObject jsonResponse = JObject.Parse(jsonText);

                for (var iii = 0; iii < jsonResponse["data"].Count(); iii++)
                {
                    #region "condnstop"
                    {
                        if (staticGlobalConst1.mineraUserObj.pauseUpload) { return; }
                        if (migrateDedupe == "MIGRATE")
                        {
                            if (staticGlobalConst1.mineraUserObj.pauseMigrate) { return; }
                        }
                        else
                        {
                            if (staticGlobalConst1.mineraUserObj.pauseDedupe) { return; }
                        }
                    }
                    #endregion

                    // A video and an image of the same post are never both recorded; the type
                    // field picks exactly one URL for each item.
                    if (jsonResponse["data"][iii]["type"].ToString() == "video")
                    {
                        string pURL = jsonResponse["data"][iii]["videos"]["standard_resolution"]["url"].ToString().Trim('"').Trim();
                        var dt = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(Convert.ToDouble(jsonResponse["data"][iii]["created_time"].ToString()));
                        // The file name is everything after the last slash, query string included.
                        // For example, "a/b/c.mp4?x=1" gives "c.mp4?x=1".
                        insertHttpUrlInDb(pURL, tc, jsonResponse["data"][iii]["id"].ToString(),
                            "instagram", "instagram", pURL.Split('/')[pURL.Split('/').Length - 1], dt, migrateDedupe, "");
                    }
                    else
                    {

                        string pURL = jsonResponse["data"][iii]["images"]["standard_resolution"]["url"].ToString().Trim('"').Trim();
                        var dt = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(Convert.ToDouble(jsonResponse["data"][iii]["created_time"].ToString()));
                        insertHttpUrlInDb(pURL, tc, jsonResponse["data"][iii]["id"].ToString(),
                            "instagram", "instagram", pURL.Split('/')[pURL.Split('/').Length - 1], dt, migrateDedupe, "");
                    }

                }

                // Each pass fetches the page named by next_url and replaces jsonResponse, so the
                // loop ends on the first page whose pagination has no next_url.
                while (jsonResponse["pagination"]["next_url"] != null)
                {
                    #region "condnstop"
                    {
                        if (staticGlobalConst1.mineraUserObj.pauseUpload) { return; }
                        if (migrateDedupe == "MIGRATE")
                        {
                            if (staticGlobalConst1.mineraUserObj.pauseMigrate) { return; }
                        }
                        else
                        {
                            if (staticGlobalConst1.mineraUserObj.pauseDedupe) { return; }
                        }
                    }
                    #endregion

                    req = new Uri(jsonResponse["pagination"]["next_url"].ToString().Trim('"').Trim());
                    request = WebRequest.Create(req);
                    response = (System.Net.HttpWebResponse)request.GetResponse();
                    sr = new System.IO.StreamReader(response.GetResponseStream());
                    jsonText = sr.ReadToEnd();
                    sr.Close();
                    response.Close();

                    jsonResponse = JObject.Parse(jsonText);

                    for (var iii = 0; iii < jsonResponse["data"].Count(); iii++)
                    {
                        #region "condnstop"
                        {
                            if (staticGlobalConst1.mineraUserObj.pauseUpload) { return; }
                            if (migrateDedupe == "MIGRATE")
                            {
                                if (staticGlobalConst1.mineraUserObj.pauseMigrate) { return; }
                            }
                            else
                            {
                                if (staticGlobalConst1.mineraUserObj.pauseDedupe) { return; }
                            }
                        }
                        #endregion

                        if (jsonResponse["data"][iii]["type"].ToString() == "video")
                        {
                            string pURL = jsonResponse["data"][iii]["videos"]["standard_resolution"]["url"].ToString().Trim('"').Trim();
                            var dt = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(Convert.ToDouble(jsonResponse["data"][iii]["created_time"].ToString()));
                            insertHttpUrlInDb(pURL, tc, jsonResponse["data"][iii]["id"].ToString(),
                                "instagram", "instagram", pURL.Split('/')[pURL.Split('/').Length - 1], dt, migrateDedupe, "");
                        }
                        else
                        {

                            string pURL = jsonResponse["data"][iii]["images"]["standard_resolution"]["url"].ToString().Trim('"').Trim();
                            var dt = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(Convert.ToDouble(jsonResponse["data"][iii]["created_time"].ToString()));
                            insertHttpUrlInDb(pURL, tc, jsonResponse["data"][iii]["id"].ToString(),
                                "instagram", "instagram", pURL.Split('/')[pURL.Split('/').Length - 1], dt, migrateDedupe, "");
                        }
                    }
                }

            }
            catch (Exception ex1)
            {
                utilityFn.pushExeptionDataToLogentires(ex1.Message.ToString() + " > " + ex1.ToString() + " > " + ex1.StackTrace.ToString(), ex1);
                throw ex1;
            }
        }
        private static string uploadInstagramPhoto(TokenCl tc, mineraFiles mineraFile)
        {
            try
            {
            }
            catch (Exception ex1) { }

            return "";
        }

        private static bool validateInstagram(TokenCl tc)
        {
            try
            {
                var req = new Uri(" https://api.instagram.com/v1/users/self/?access_token=" + tc.auth_Token);
                var request = WebRequest.Create(req);
                var response = (System.Net.HttpWebResponse)request.GetResponse();
                var sr = new System.IO.StreamReader(response.GetResponseStream());
                var jsonText = sr.ReadToEnd();
                sr.Close();
                JObject jsonResponse = JObject.Parse(jsonText);

                // Quote characters are replaced by spaces and the result is trimmed before storing
                // the username and id.
                tc.userName = jsonResponse["data"]["username"].ToString().Replace('"', ' ').Trim();

                tc.userId = jsonResponse["data"]["id"].ToString().Replace('"', ' ').Trim();

                tc.tokenExpired = false;
            }
            catch (Exception ex1)
            {
                utilityFn.pushExeptionDataToLogentires(ex1.Message.ToString() + " > " + ex1.ToString() + " > " + ex1.StackTrace.ToString(), ex1);
                tc.tokenExpired = true;
                throw ex1;
            }
            return tc.tokenExpired;
        }

        #endregion


        #region GoogleDrive

        /// <summary>
        /// Walks the Drive folder tree depth-first from folder Id. Each folder is recorded in
        /// tc.dictlAlbums under its upper-cased slash path, mapped to the folder id. For example,
        /// pnm "Photos" with child folder "Trips" gives key "PHOTOS/TRIPS". Every child is fetched
        /// with its own Files.Get, so one request is made per child, and non-folder children are
        /// fetched and then ignored.
        /// </summary>
        public static void getFilesByParrentId(String Id, String pnm, TokenCl tc)
        {

            Google.Apis.Drive.v2.ChildrenResource.ListRequest request = staticGlobalConst1.googleDs.Children.List(Id);
            request.Oauth_token = tc.auth_Token;

            ChildList children = request.Fetch();
            foreach (ChildReference child in children.Items)
            {
                Google.Apis.Drive.v2.FilesResource.GetRequest childRequest = staticGlobalConst1.googleDs.Files.Get(child.Id);

                Google.Apis.Drive.v2.Data.File childFile = childRequest.Fetch();

                if (childFile.MimeType.ToString() == "application/vnd.google-apps.folder")
                {
                    if (childFile == null)
                        continue;

                    System.Console.WriteLine(childFile.Title + " AND " + childFile.MimeType);
                    try
                    {
                        // Because keys are upper-cased, folders whose paths differ only in case
                        // collide. The Add then throws and is swallowed, the first id is kept, and
                        // the walk still descends into the later folder.
                        tc.dictlAlbums.Add((pnm + "/" + childFile.Title).ToUpper(), childFile.Id);
                    }
                    catch (Exception ex1) { }
                    getFilesByParrentId(childFile.Id, pnm + "/" + childFile.Title, tc);
                }
            }

        }


        /// <summary>
        /// Exchanges a refresh token for a new access token at Google's OAuth endpoint. The new
        /// token is stored in tc.auth_Token and the raw JSON response is returned. Accounts of type
        /// "GOOGLEDRIVE" use the Drive client credentials, and every other account type uses the
        /// Picasa ones. HTTP errors from UploadValues are not caught and reach the caller.
        /// </summary>
        public static string refreshAccessToken(string refreshToken, TokenCl tc)
        {
            if (tc.accountType == "GOOGLEDRIVE")
            {
                using (WebClient client = new WebClient())
                {
                    Byte[] response = client.UploadValues("https://accounts.google.com/o/oauth2/token", new NameValueCollection(){
                        { "client_id", staticGlobalConst1.GoolgeDrive_CLIENT_ID},
                        { "client_secret", staticGlobalConst1.GoolgeDrive_CLIENT_SECRET},
                        { "refresh_token", refreshToken},
                        { "grant_type", "refresh_token" }
                    });
                    string strResponse = Encoding.Default.GetString(response);
                    JObject jsonResponse = JObject.Parse(strResponse);
                    tc.auth_Token = jsonResponse["access_token"].ToString();
                    return strResponse;
                }
            }
            else
            {
                using (WebClient client = new WebClient())
                {
                    Byte[] response = client.UploadValues("https://accounts.google.com/o/oauth2/token", new NameValueCollection(){
                        { "client_id", staticGlobalConst1.Picasa_CONSUMER_KEY},
                        { "client_secret", staticGlobalConst1.Picasa_CONSUMER_SECRET},
                        { "refresh_token", refreshToken},
                        { "grant_type", "refresh_token" }
                    });
                    string strResponse = Encoding.Default.GetString(response);
                    JObject jsonResponse = JObject.Parse(strResponse);
                    tc.auth_Token = jsonResponse["access_token"].ToString();
                    return strResponse;
                }
            }
        }

        /// <summary>
        /// Makes sure every folder along mineraFile.fullPathForUploadGdrive1 exists, creating
        /// missing ones from the top down; the albumName argument is overwritten by that path. For
        /// "A/B/C", the prefixes "A", "A/B" and "A/B/C" are checked in turn. The album list is
        /// reloaded after each insert so the next parent lookup can find the folder just created.
        /// Errors are written to the console and swallowed, so a failed creation leaves the deeper
        /// folders uncreated.
        /// </summary>
        private static void createGoogleDriveAlbumNew(TokenCl tc, string albumName, int lPathPhotoId, mineraFiles mineraFile)
        {
            // Uses the same type lock as loadGoogleDriveAlbumClass, which this method calls while
            // holding it. That works because Monitor locks can be re-entered by the same thread,
            // and it keeps other threads from reloading albums halfway through.
            lock (typeof(mineraServiceTokenRelated))
            {
                try
                {
                    albumName = mineraFile.fullPathForUploadGdrive1;
                    string[] pat = albumName.Split('/');
                    string patToCheck = "";
                    for (int iii = 0; iii < pat.Count(); iii++)
                    {
                        patToCheck = patToCheck + pat[iii] + "/";
                        if (checkFolderExistsNewWOMineraFile(tc, patToCheck.TrimEnd('/')))
                        {
                        }
                        else
                        {

                            // The first segment is created with no parent, which puts it in the
                            // Drive root.
                            if (iii == 0)
                            {
                                var _Description = "DravoTia created folder";
                                var _mimeType = "application/vnd.google-apps.folder";
                                Google.Apis.Drive.v2.Data.File body = new Google.Apis.Drive.v2.Data.File();
                                body.Title = pat[iii];
                                body.Description = _Description;
                                body.MimeType = _mimeType;

                                Google.Apis.Drive.v2.FilesResource.InsertRequest requestCreateFolder = staticGlobalConst1.googleDs.Files.Insert(body);
                                requestCreateFolder.Oauth_token = tc.auth_Token;
                                requestCreateFolder.Fetch();
                                loadGoogleDriveAlbumClass(tc);
                            }
                            else
                            {
                                // The parent is the current prefix minus its last segment. For
                                // "A/B/C/", trimming gives "A/B/C", the last slash is at index 3,
                                // and Substring(0, 3) is "A/B".
                                string parentFolderID = getFolderIdofAlbum(tc, patToCheck.Substring(0, patToCheck.TrimEnd('/').LastIndexOf('/')));

                                var _Description = "DravoTia created folder";
                                var _mimeType = "application/vnd.google-apps.folder";
                                Google.Apis.Drive.v2.Data.File body = new Google.Apis.Drive.v2.Data.File();
                                body.Title = pat[iii];
                                body.Description = _Description;
                                body.MimeType = _mimeType;
                                // If no parent id is found, the folder is still created, but
                                // without Parents, so it lands in the root instead of under its
                                // intended parent.
                                if (!String.IsNullOrEmpty(parentFolderID))
                                {
                                    body.Parents = new List<ParentReference>() { new ParentReference() { Id = parentFolderID } };
                                }
                                Google.Apis.Drive.v2.FilesResource.InsertRequest requestCreateFolder = staticGlobalConst1.googleDs.Files.Insert(body);
                                requestCreateFolder.Oauth_token = tc.auth_Token;
                                requestCreateFolder.Fetch();
                                loadGoogleDriveAlbumClass(tc);

                            }

                        }
                    }
                }
                catch (Exception ex1)
                {
                    Console.WriteLine(ex1.ToString());
                }
            }
        }

        /// <summary>
        /// Builds one album's path from its name up through its ancestors. Starting at
        /// al.albumPathStraight, it adds the title of each id that has a recorded parent and then
        /// moves to that parent. It stops at the first id with no entry in diChildParent, such as
        /// the root, which is never listed as a folder. arFp is returned leaf-first, while
        /// al.albumPath receives the same names reversed, top-most first.
        /// </summary>
        private static System.Collections.ArrayList getPathofGdrive(mineraAlbums al, Dictionary<String, String> diIdName, Dictionary<String, String> diChildParent)
        {
            System.Collections.ArrayList arFp = new System.Collections.ArrayList();

            arFp.Add(al.albumName);
            for (var dumm = al.albumPathStraight; diChildParent.ContainsKey(dumm); dumm = diChildParent[dumm])
            {
                arFp.Add(diIdName[dumm]);
            }
            for (int iii = arFp.Count - 1; iii >= 0; iii--)
            {
                al.albumPath.Add(arFp[iii]);
            }

            return arFp;
        }

        /// <summary>
        /// Creates the shared DriveService that every Drive request here uses through
        /// staticGlobalConst1.googleDs. Any exception is swallowed, leaving the previous service in
        /// place.
        /// </summary>
        private static void initializeGoogleDriveTokenReqBeforeValidateEtc(TokenCl tc)
        {
            try
            {
                staticGlobalConst1.googleDs = new Google.Apis.Drive.v2.DriveService();

            }
            catch (Exception ex1) { }
        }

        private static void loadGoogleDriveAlbum(TokenCl tc)
        {
            loadGoogleDriveAlbumNew(tc);
        }

        /// <summary>
        /// Rebuilds tc.objAlbums from every Drive folder the token can list. It pages through
        /// folder-only results 1000 at a time by NextPageToken, records titles and first-parent
        /// links, then computes each album's path with getPathofGdrive. A failed page fetch clears
        /// PageToken and ends paging, so the list built from earlier pages is kept.
        /// </summary>
        private static void loadGoogleDriveAlbumClass(TokenCl tc)
        {
            lock (typeof(mineraServiceTokenRelated))
            {


                // Cleared inside the lock, so other threads never see the list half rebuilt, and a
                // failed load leaves it partly filled rather than stale.
                tc.objAlbums.Clear();

                Dictionary<String, String> diIdName = new Dictionary<String, String>();
                Dictionary<String, String> diChildParent = new Dictionary<String, String>();

                System.Collections.ArrayList arServer = new System.Collections.ArrayList();

                System.Collections.Generic.List<Google.Apis.Drive.v2.Data.File> liOAbums = new List<Google.Apis.Drive.v2.Data.File>();

                Google.Apis.Drive.v2.FilesResource.ListRequest fr = staticGlobalConst1.googleDs.Files.List();
                fr.Oauth_token = tc.auth_Token;
                fr.MaxResults = 1000;
                fr.Q = "mimeType = 'application/vnd.google-apps.folder'";
                do
                {
                    try
                    {
                        Google.Apis.Drive.v2.Data.FileList s = fr.Fetch();

                        try
                        {
                        
                            for (int iii = 0; iii < s.Items.Count; iii++)
                            {
                                Google.Apis.Drive.v2.Data.File file = (Google.Apis.Drive.v2.Data.File)s.Items[iii];
                                if (file.MimeType.ToString() == "application/vnd.google-apps.folder")
                                {
                                    // diIdName maps folder id to title, diChildParent folder id to its
                                    // first parent's id.
                                    diIdName.Add(file.Id, file.Title);
                                    // A folder with no parents is skipped, since it has no parent
                                    // id to record.
                                    if (file.Parents == null || file.Parents.Count == 0) continue;
                                    // Each folder that has a parent becomes a mineraAlbums built
                                    // from its title, its id, its first parent's id and that
                                    // parent's IsRoot value as text. Only the first parent is
                                    // used, even when a folder has more.
                                    arServer.Add(new mineraAlbums(file.Title.ToString(), file.Id.ToString(), file.Parents[0].Id, file.Parents[0].IsRoot.ToString()));
                                    diChildParent.Add(file.Id.ToString(), file.Parents[0].Id.ToString());
                                }
                            }
                        }catch(Exception ex1){}

                        liOAbums.AddRange(s.Items);
                        // A null or empty NextPageToken ends the do-while after this page.
                        fr.PageToken = s.NextPageToken;
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("An error occurred: " + e.Message);
                        fr.PageToken = null;
                    }
                } while (!String.IsNullOrEmpty(fr.PageToken));


                foreach (mineraAlbums pa in arServer)
                {
                    
                    getPathofGdrive(pa, diIdName, diChildParent);

                    // albumPath[0] is the top-most name after the reversal, so any folder whose
                    // path starts at a top-level folder titled "Google Photos" is left out of
                    // tc.objAlbums.
                    if (pa.albumPath[0].ToString() != "Google Photos")
                        tc.objAlbums.Add(pa);
                }
            }
        }

        #endregion
    }
}
