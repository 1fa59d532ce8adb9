/*
 * Links the service's token records to Dropbox, Box and Facebook. It validates tokens and fills in
 * each account's user name and id, refreshes Box OAuth2 tokens and writes the new pair back
 * through the web service, and walks Box folder trees into the token's album dictionary or album
 * list. It also creates Box folder paths level by level, uploads files to Box or Dropbox, and
 * creates Facebook albums or deletes Facebook photos. Box calls share the static boxManager and
 * boxTokenProvider. validateBox calls refreshBoxAccessToken, which reads the provider, before
 * calling initializeBoxTokenReqBeforeValidateEtc, so the provider has to be in place from an
 * earlier initialize call.
 */
namespace ObreNex.belsaRen
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Sql;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Threading;

    public static partial class pbmServiceTokenRelated
    {
        /// <summary>
        /// Lists the Dropbox root. Each file entry is passed to insertHttpUrlInDb with its path,
        /// revision, first path segment, last path segment and modified time, tagged "MIGRATE".
        /// Each folder whose second path segment, upper-cased, is not yet a key in tc.dictlAlbums
        /// goes to FindDropboxChildsNew with the same access token.
        /// </summary>
        private static void loadDropboxPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {

            // The end time is printed only from the outer catch, so a run that succeeds prints the
            // start line and "Wait here" but no end line.
            string StartTime = DateTime.Now.ToString();
            Console.WriteLine("started-->" + StartTime.ToString());
          
            try
            {

                // The Dropbox client is built from the token's stored token and secret together
                // with the app key and secret held in staticGlobalConst1.
                OAuthProtocol.OAuthToken accessToken = new OAuthProtocol.OAuthToken(tc.auth_Token, tc.auth_Secret_ticket_refresh);
                DropboxApi api = new DropboxApi(staticGlobalConst1.dropbox_appkey, staticGlobalConst1.dropbox_appsecret, accessToken);
                DropboxApi.File f = api.GetFiles("dropbox", "");

                int count = f.Contents.Count();
                for (int i = 0; i < count; i++)
                {
                    // Each entry has its own try, so an exception on one entry is dropped silently
                    // and the loop moves on to the next entry.
                    try
                    {
                        string sRootFldr = "";
                        if (f.Contents.ElementAt(i).IsDirectory == false)
                        {
                            sRootFldr = f.Contents.ElementAt(i).Path.Split('/')[0].ToString();


                            // The last segment of the split path is the file name, so "a/b/c.jpg"
                            // yields "c.jpg".
                            string[] fileName = f.Contents.ElementAt(i).Path.Split('/');
                            var name = fileName[fileName.Count() - 1];
                            // The first path segment is passed twice, in two separate argument
                            // positions.
                            insertHttpUrlInDb(f.Contents.ElementAt(i).Path, tc, f.Contents.ElementAt(i).Revision, sRootFldr, sRootFldr, name, f.Contents.ElementAt(i).Modified, "MIGRATE", "");
                        }
                        else
                        {
                            // For a folder the second segment is taken: a path such as "/Trips"
                            // splits into "" and "Trips", so index 1 gives "Trips".
                            sRootFldr = f.Contents.ElementAt(i).Path.Split('/')[1].ToString();

                            // The segment is upper-cased for the lookup, which matches the
                            // upper-cased keys that loadBoxAlbumNew and checkChild add to
                            // dictlAlbums.
                            if (!tc.dictlAlbums.ContainsKey(f.Contents.ElementAt(i).Path.Split('/')[1].ToUpper()))
                            {
                                FindDropboxChildsNew(tc, sRootFldr, accessToken);
                            }


                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                Console.WriteLine("Wait here");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                string EndTime = DateTime.Now.ToString();
                Console.WriteLine("ended-->" + EndTime.ToString());
            }
        }

        /// <summary>
        /// Uploads one local file to Dropbox. The result is the returned path and revision joined
        /// as "path &gt; revision", or "" when no metadata comes back, and the file is marked
        /// passed only in the first case.
        /// </summary>
        private static string uploadDropboxPhoto1(TokenCl tc, pbmFiles pbmFile, Action<long, long, DateTime, bool> del1Temp)
        {
            string sFullPathSrc = "";
            string sPathAndName = "";
            string sResp = "";
            // fileOrUrl selects the source: fullPath when it is true, otherwise fullPathIfUrl,
            // which is then read as a local file path.
            sFullPathSrc = pbmFile.fileOrUrl ? pbmFile.fullPath : pbmFile.fullPathIfUrl;
            DropNet.DropNetClient accessToken = new DropNet.DropNetClient(staticGlobalConst1.dropbox_appkey, staticGlobalConst1.dropbox_appsecret, tc.auth_Token, tc.auth_Secret_ticket_refresh);

            sPathAndName = pbmFile.fullPathForUploadDropbox1;

            // ReadAllBytes loads the whole file into memory before sending. The target folder
            // comes from fullPathForUploadDropbox1 and the stored name from imageName.
            DropNet.Models.MetaData data = accessToken.UploadFile(sPathAndName, pbmFile.imageName, File.ReadAllBytes(sFullPathSrc), true, null);
            if (data != null)
            {
                pbmFile.uploadStatusPassOrFail = true;
                sResp = sResp + data.Path + " > " + data.Revision;
            }
            return sResp;
        }

        /// <summary>
        /// Checks the Dropbox token by fetching the account info and copies the display name and id
        /// into tc. On success it returns true. On any failure it logs the error, sets tokenExpired
        /// and rethrows, so it never returns false.
        /// </summary>
        private static bool validateDropbox(TokenCl tc)
        {
            try
            {
                initializeDropboxTokenReqBeforeValidateEtc(tc);
                OAuthProtocol.OAuthToken accessToken = new OAuthProtocol.OAuthToken(tc.auth_Token, tc.auth_Secret_ticket_refresh);
                DropboxApi api = new DropboxApi(staticGlobalConst1.dropbox_appkey, staticGlobalConst1.dropbox_appsecret, accessToken);
                DropboxApi.Account account = api.GetAccountInfo();

                tc.userName = account.DisplayName;
                tc.userId = account.Id.ToString();
                tc.tokenExpired = false;
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                tc.tokenExpired = true;
                throw ex;
            }
            return !tc.tokenExpired;
        }

        /// <summary>
        /// Exchanges the Box refresh token for a new access/refresh pair and stores the pair in tc.
        /// It then updates the matching pbmMultiAccount row on the web service, reloads the user's
        /// Box tokens, and rebuilds the shared BoxManager with the new access token. Failures are
        /// logged and rethrown.
        /// </summary>
        public static void refreshBoxAccessToken(TokenCl tc)
        {
            try
            {
                // The old pair is kept because the server update below uses it in the where clause
                // to find the row it replaces.
                string old_auth_Token = tc.auth_Token;
                string old_auth_Secret_ticket_refresh = tc.auth_Secret_ticket_refresh;


                // This manager is built with the token from before the refresh. It is replaced
                // again once the new token is stored.
                staticGlobalConst1.boxManager = new BoxApi.V2.BoxManager(tc.auth_Token, null, BoxApi.V2.Model.Enum.BoxManagerOptions.None, null);

                // boxTokenProvider must already exist here. initializeBoxTokenReqBeforeValidateEtc
                // assigns it.
                BoxApi.V2.Authentication.OAuth2.OAuthToken new_token = staticGlobalConst1.boxTokenProvider.RefreshAccessToken(tc.auth_Secret_ticket_refresh);
                string new_auth_Token = new_token.AccessToken;
                string new_auth_Secret_ticket_refresh = new_token.RefreshToken;
                tc.auth_Token = new_auth_Token;
                tc.auth_Secret_ticket_refresh = new_auth_Secret_ticket_refresh;

                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("loginEmail", staticGlobalConst1.pbmUserObj.pbmLoginEmail);
                dic.Add("accountType", tc.accountType);
                dic.Add("auth_Token", old_auth_Token);
                dic.Add("auth_Secret_ticket_refresh", old_auth_Secret_ticket_refresh);
                // The where clause is loginEmail, accountType and the old token pair. If the
                // server row no longer holds that exact pair, the update has no row to match.
                string jsonWhereParam = Newtonsoft.Json.JsonConvert.SerializeObject(dic, Newtonsoft.Json.Formatting.Indented);

                Dictionary<string, string> dic1 = new Dictionary<string, string>();
                dic1.Add("auth_Token", tc.auth_Token);
                dic1.Add("auth_Secret_ticket_refresh", tc.auth_Secret_ticket_refresh);
                string jsonMultiParams = Newtonsoft.Json.JsonConvert.SerializeObject(dic1, Newtonsoft.Json.Formatting.Indented);

                string rtnResult = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", jsonWhereParam, jsonMultiParams);
                // The reply is parsed as JSON, so a non-JSON reply throws here after tc already
                // holds the new tokens.
                Newtonsoft.Json.Linq.JObject rtnJsonObjToken = Newtonsoft.Json.Linq.JObject.Parse(rtnResult);



                staticGlobalConst1.pbmUserObj.loadBoxTokens(tc);


                staticGlobalConst1.boxManager = new BoxApi.V2.BoxManager(tc.auth_Token, null, BoxApi.V2.Model.Enum.BoxManagerOptions.None, null);

            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                throw ex;
            }
        }

        /// <summary>
        /// Does the same refresh as refreshBoxAccessToken and adds log lines before and after, with
        /// token values written as "[hidden]". Unlike refreshBoxAccessToken, it finds the server
        /// row by loginEmail, accountType and userId rather than by the old tokens, so the update
        /// still matches when the stored tokens have changed.
        /// </summary>
        public static void refreshBoxAccessTokenDuringUpload(TokenCl tc)
        {
            try
            {
                staticGlobalConst1.log.Info("entered refreshBoxAccessTokenDuringUplaod > " + utilityFn.getTokenDetailsToPrint(tc));

                staticGlobalConst1.boxManager = new BoxApi.V2.BoxManager(tc.auth_Token, null, BoxApi.V2.Model.Enum.BoxManagerOptions.None, null);

                string old_auth_Token = tc.auth_Token;
                string old_auth_Secret_ticket_refresh = tc.auth_Secret_ticket_refresh;
                staticGlobalConst1.log.Info("Old_auth_Token > [hidden]");
                staticGlobalConst1.log.Info("Old_auth_Secret_ticket_refresh > [hidden]");

                BoxApi.V2.Authentication.OAuth2.OAuthToken new_token = staticGlobalConst1.boxTokenProvider.RefreshAccessToken(tc.auth_Secret_ticket_refresh);
                string new_auth_Token = new_token.AccessToken;
                string new_auth_Secret_ticket_refresh = new_token.RefreshToken;
                tc.auth_Token = new_auth_Token;
                tc.auth_Secret_ticket_refresh = new_auth_Secret_ticket_refresh;

                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("loginEmail", staticGlobalConst1.pbmUserObj.pbmLoginEmail);
                dic.Add("accountType", tc.accountType);
                dic.Add("userId", tc.userId);
                // userId has to be set on tc beforehand, for example by validateBox, because it is
                // the row key for this update.
                string jsonWhereParam = Newtonsoft.Json.JsonConvert.SerializeObject(dic, Newtonsoft.Json.Formatting.Indented);

                Dictionary<string, string> dic1 = new Dictionary<string, string>();
                dic1.Add("auth_Token", tc.auth_Token);
                dic1.Add("auth_Secret_ticket_refresh", tc.auth_Secret_ticket_refresh);
                string jsonMultiParams = Newtonsoft.Json.JsonConvert.SerializeObject(dic1, Newtonsoft.Json.Formatting.Indented);

                string rtnResult = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", jsonWhereParam, jsonMultiParams);
                Newtonsoft.Json.Linq.JObject rtnJsonObjToken = Newtonsoft.Json.Linq.JObject.Parse(rtnResult);

                staticGlobalConst1.log.Info("refresh token updated on server, " + rtnResult);
                staticGlobalConst1.log.Info("new userId " + tc.userId);
                staticGlobalConst1.log.Info("new auth_Token [hidden]");
                staticGlobalConst1.log.Info("new auth_Secret_ticket_refresh [hidden]");

                staticGlobalConst1.pbmUserObj.loadBoxTokens(tc);
                staticGlobalConst1.boxManager = new BoxApi.V2.BoxManager(tc.auth_Token, null, BoxApi.V2.Model.Enum.BoxManagerOptions.None, null);

                staticGlobalConst1.log.Info(" refreshBoxAccessTokenDuringUplaod complete> " + utilityFn.getTokenDetailsToPrint(tc));

            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                throw ex;
            }
        }

        /// <summary>
        /// Posts one file as multipart content to the Box upload API under the given parent folder
        /// id. The result is the response body on a 2xx status. It is also the body on a failing
        /// status whose body contains "Item with the same name already exists", so callers can
        /// detect duplicates. Every other failure, including exceptions, gives "".
        /// </summary>
        public static String Upload_Doc(string folder_id, string accessToken, string fileName, String filePath)
        {
       
            try
            {
                // The client and request live in shared static fields, so each call replaces
                // whatever the previous call left there.
                staticGlobalConst1.Boxclient = new RestSharp.RestClient("https://upload.box.com/api/2.0");
                staticGlobalConst1.Boxrequest = new RestSharp.RestRequest("files/content", RestSharp.Method.POST);
                staticGlobalConst1.Boxrequest.AddParameter("parent_id", folder_id);
                staticGlobalConst1.Boxrequest.AddHeader("Authorization", "Bearer " + accessToken);

                byte[] fileSrcBytes = System.IO.File.ReadAllBytes(filePath);
                // The timeout is bytes divided by kbpsSpeedForTimeout (integer division) plus
                // 10000, in RestSharp milliseconds. For example, 5,000,000 bytes at 100 gives
                // 50000 + 10000 = 60000 ms. A zero divisor throws, and the catch turns that into
                // "".
                int timeoutValue = (fileSrcBytes.Length / staticGlobalConst1.kbpsSpeedForTimeout)+10000;
                staticGlobalConst1.Boxrequest.Timeout = timeoutValue;
                staticGlobalConst1.Boxrequest.ReadWriteTimeout = timeoutValue;
                staticGlobalConst1.Boxrequest.AddFile("filename", fileSrcBytes, fileName);
                RestSharp.IRestResponse response = (RestSharp.IRestResponse)staticGlobalConst1.Boxclient.Execute(staticGlobalConst1.Boxrequest);
                var content = response.Content;
                if (((int)response.StatusCode < 200 || (int)response.StatusCode > 299) && (content == null || !content.Contains("Item with the same name already exists")))
                    return "";

                return content;

            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// Walks one Box folder depth-first. For each subfolder whose name is not a key in
        /// tc.dictlAlbums, it adds an upper-cased full-path key mapped to the folder id, then
        /// recurses with that path as the new parent. Files are ignored.
        /// </summary>
        private static void checkChild(string id, string parentnm, TokenCl tc)
        {
            BoxApi.V2.Model.Folder mainFolder = staticGlobalConst1.boxManager.GetFolder(id);
            int count = mainFolder.ItemCollection.TotalCount;
            if (count != 0)
                for (int i = 0; i < count; i++)
                {
                    if (mainFolder.ItemCollection.Entries[i].Type == BoxApi.V2.Model.Enum.ResourceType.folder)
                    {
                        if (!tc.dictlAlbums.ContainsKey(mainFolder.ItemCollection.Entries[i].Name))
                        {
                            // The key joins the upper-cased parent path and entry name, so parent
                            // "TRIPS" and subfolder "Rome" give "TRIPS/ROME".
                            nm = parentnm.ToUpper() + "/" + mainFolder.ItemCollection.Entries[i].Name.ToUpper();
                            tc.dictlAlbums.Add(nm, mainFolder.ItemCollection.Entries[i].Id);
                            checkChild(mainFolder.ItemCollection.Entries[i].Id, parentnm + "/" + mainFolder.ItemCollection.Entries[i].Name.ToUpper(), tc);
                        }
                        Console.WriteLine(mainFolder.ItemCollection.Entries[i].Type);
                    }
                }
        }

        /// <summary>
        /// Walks one Box folder depth-first and appends a pbmAlbums entry to tc.objAlbums for every
        /// subfolder, with no duplicate check. Each entry's albumPath is the parent path followed
        /// by its own name. The "False" flag marks a nested folder, while loadBoxAlbumNewClass
        /// passes "True" for top-level ones.
        /// </summary>
        private static void checkChildClass(string id, string parentnm, TokenCl tc, ArrayList pth)
        {
            BoxApi.V2.Model.Folder mainFolder = staticGlobalConst1.boxManager.GetFolder(id);
            int count = mainFolder.ItemCollection.TotalCount;
            if (count != 0)
            {
                ArrayList parentpth;
                for (int i = 0; i < count; i++)
                {
                    if (mainFolder.ItemCollection.Entries[i].Type == BoxApi.V2.Model.Enum.ResourceType.folder)
                    {
                        // Each subfolder works from a copy of the parent path, so adding names for
                        // one child does not leak into its siblings. For example, "Trips" then
                        // "Rome" gives albumPath ["Trips", "Rome"].
                        parentpth = new ArrayList(pth);
                        nm = parentnm + "/" + mainFolder.ItemCollection.Entries[i].Name;
                        pbmAlbums newAlbum = new pbmAlbums(mainFolder.ItemCollection.Entries[i].Name, mainFolder.ItemCollection.Entries[i].Id, "", "False");
                        foreach (string s in parentpth)
                            newAlbum.albumPath.Add(s);
                        newAlbum.albumPath.Add(mainFolder.ItemCollection.Entries[i].Name);
                        tc.objAlbums.Add(newAlbum);
                        // The path for the recursive call is a new ArrayList built from the
                        // album's own path, so the deeper levels add to that new list rather than
                        // to this album's path.
                        ArrayList newpath = new ArrayList(newAlbum.albumPath);
                        checkChildClass(mainFolder.ItemCollection.Entries[i].Id, parentnm + "/" + mainFolder.ItemCollection.Entries[i].Name, tc, newpath);
                       
                    }
                }
            }
        }

        /// <summary>
        /// Walks one Box folder depth-first. It descends into subfolders whose names are not keys
        /// in dictlAlbums and requests a shared link with download and preview rights for every
        /// file it meets, printing the DownloadUrl of the SharedLink object. An exception ends the
        /// walk of the current folder only: it is printed here, and the caller's loop goes on with
        /// its next entry.
        /// </summary>
        private static void checkChildNew(string id, string parentnm, TokenCl tc)
        {
            try
            {
                BoxApi.V2.Model.Folder mainFolder = staticGlobalConst1.boxManager.GetFolder(id);
                int count = mainFolder.ItemCollection.TotalCount;
                if (count != 0)
                    for (int i = 0; i < count; i++)
                    {
                        if (mainFolder.ItemCollection.Entries[i].Type == BoxApi.V2.Model.Enum.ResourceType.folder)
                        {
                            if (!tc.dictlAlbums.ContainsKey(mainFolder.ItemCollection.Entries[i].Name))
                            {
                                nmM = parentnm.ToUpper() + "/" + mainFolder.ItemCollection.Entries[i].Name.ToUpper();
                                checkChildNew(mainFolder.ItemCollection.Entries[i].Id, parentnm + "/" + mainFolder.ItemCollection.Entries[i].Name.ToUpper(), tc);
                            }
                            Console.WriteLine(mainFolder.ItemCollection.Entries[i].Type);
                        }
                        else
                        {
                            // The file is fetched by entry id, then fetched again by the id of
                            // that result, and the first result is what ShareLink receives.
                            BoxApi.V2.Model.File MyFile = staticGlobalConst1.boxManager.GetFile(mainFolder.ItemCollection.Entries[i].Id.ToString());

                            BoxApi.V2.Model.File file = staticGlobalConst1.boxManager.GetFile(MyFile.Id.ToString());
                            BoxApi.V2.Model.SharedLink shared = new BoxApi.V2.Model.SharedLink()
                            {
                                Permissions = new BoxApi.V2.Model.Permissions()
                                {
                                    CanDownload = true,
                                    CanPreview = true
                                }
                            };

                            staticGlobalConst1.boxManager.ShareLink(MyFile, shared);
                            Console.WriteLine("Shared Link is " + shared.DownloadUrl);
                        }
                    }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Makes sure every level of pbmFile.fullPathForUploadBox1 exists as a Box folder, creating
        /// missing ones top-down. The albumName argument is overwritten with that path before use.
        /// After each folder it creates, the album list is reloaded from Box.
        /// </summary>
        private static void createBoxAlbumNew(TokenCl tc, string albumName, pbmFiles pbmFile)
        {
            albumName = pbmFile.fullPathForUploadBox1;
            staticGlobalConst1.boxManager = new BoxApi.V2.BoxManager(tc.auth_Token, null, BoxApi.V2.Model.Enum.BoxManagerOptions.None, null);

            string[] Split = albumName.Split('/');
            string FolderName = "";
            // Prefixes grow one level at a time. For "Trips/2019/Rome" the checks are "Trips",
            // "Trips/2019" and "Trips/2019/Rome", each with the trailing slash trimmed.
            for (int i = 0; i < Split.Count(); i++)
            {
                FolderName += Split[i] + "/";
                if (checkFolderExistsNewWOPbmFile(tc, FolderName.TrimEnd('/')) == true)
                {
                    continue;
                }
                else
                    if (i == 0)
                    {
                        // A missing first level is created under Box folder id "0", the root
                        // passed to GetFolder elsewhere in this code.
                        staticGlobalConst1.boxManager.CreateFolder("0", Split[i]);
                        loadBoxAlbumNewClass(tc);

                    }
                    else
                    {
                        // The parent is the prefix up to its last slash. When "Trips/2019/" is
                        // trimmed to "Trips/2019", the last slash is at index 5, which gives
                        // "Trips", whose folder id becomes the parent of "2019".
                        string parentId = getFolderIdofAlbum(tc, FolderName.Substring(0, FolderName.TrimEnd('/').LastIndexOf('/')));
                        staticGlobalConst1.boxManager.CreateFolder(parentId, Split[i]);
                        loadBoxAlbumNewClass(tc);
                    }
            }
        }


        /// <summary>
        /// Creates a new Box token provider from the client id and secret on every call. It builds
        /// boxManager only when none exists, so a manager that already exists, with whatever token
        /// it was created with, is kept.
        /// </summary>
        private static void initializeBoxTokenReqBeforeValidateEtc(TokenCl tc)
        {
            try
            {

                staticGlobalConst1.boxTokenProvider = new BoxApi.V2.Authentication.OAuth2.TokenProvider(staticGlobalConst1.box_clientID, staticGlobalConst1.box_clientSecret);

                if (staticGlobalConst1.boxManager == null)
                    staticGlobalConst1.boxManager = new BoxApi.V2.BoxManager(tc.auth_Token, null, BoxApi.V2.Model.Enum.BoxManagerOptions.None, null);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Rebuilds tc.dictlAlbums from scratch. Both dictionaries are cleared, each top-level Box
        /// folder is added under its upper-cased name, and checkChild then adds nested folders
        /// under upper-cased full paths. Two top-level folders whose names differ only by case
        /// collide on the upper-cased key, and Dictionary.Add throws for a duplicate key.
        /// </summary>
        private static void loadBoxAlbumNew(TokenCl tc)
        {
            tc.dictlAlbums.Clear();
            tc.dictlAlbumsNonCap.Clear();
            BoxApi.V2.Model.Folder mainFolder = staticGlobalConst1.boxManager.GetFolder("0");
            int count = mainFolder.ItemCollection.TotalCount;
            for (int i = 0; i < count; i++)
            {
                if (mainFolder.ItemCollection.Entries[i].Type == BoxApi.V2.Model.Enum.ResourceType.folder)
                {
                    tc.dictlAlbums.Add(mainFolder.ItemCollection.Entries[i].Name.ToUpper(), mainFolder.ItemCollection.Entries[i].Id);
                    checkChild(mainFolder.ItemCollection.Entries[i].Id, mainFolder.ItemCollection.Entries[i].Name.ToUpper(), tc);
                }
            }
        }


        /// <summary>
        /// Rebuilds tc.objAlbums under a lock on the pbmServiceTokenRelated type object, the same
        /// lock createFacebookAlbum takes, so two rebuilds cannot interleave their Clear and Add
        /// calls. This loop counts the entries actually returned, while the other Box walks use
        /// TotalCount.
        /// </summary>
        private static void loadBoxAlbumNewClass(TokenCl tc)
        {
            lock (typeof(pbmServiceTokenRelated))
            {
                tc.objAlbums.Clear();
                BoxApi.V2.Model.Folder mainFolder = staticGlobalConst1.boxManager.GetFolder("0");
                int count = mainFolder.ItemCollection.Entries.Count();
                for (int i = 0; i < count; i++)
                {
                    if (mainFolder.ItemCollection.Entries[i].Type == BoxApi.V2.Model.Enum.ResourceType.folder)
                    {
                        pbmAlbums newalbum = new pbmAlbums(mainFolder.ItemCollection.Entries[i].Name, mainFolder.ItemCollection.Entries[i].Id, "", "True");
                        newalbum.albumPath.Add(mainFolder.ItemCollection.Entries[i].Name);
                        tc.objAlbums.Add(newalbum);
                        ArrayList mypath = new ArrayList();
                        mypath.Add(mainFolder.ItemCollection.Entries[i].Name);
                        checkChildClass(mainFolder.ItemCollection.Entries[i].Id, mainFolder.ItemCollection.Entries[i].Name, tc, mypath);
                    }
                }
            }
        }

        /// <summary>
        /// Starts checkChildNew from each top-level Box folder whose bare name is not a key in
        /// dictlAlbums, which requests shared links for the files beneath it. Files sitting
        /// directly in the root are not visited.
        /// </summary>
        private static void loadBoxPhotoHttpUrls(TokenCl tc, string migrateDedupe)
        {
            try
            {
                BoxApi.V2.Model.Folder mainFolder = staticGlobalConst1.boxManager.GetFolder("0");
                int count = mainFolder.ItemCollection.TotalCount;
                for (int i = 0; i < count; i++)
                {
                    if (mainFolder.ItemCollection.Entries[i].Type == BoxApi.V2.Model.Enum.ResourceType.folder)
                    {
                        if (!tc.dictlAlbums.ContainsKey(mainFolder.ItemCollection.Entries[i].Name))
                        {
                            checkChildNew(mainFolder.ItemCollection.Entries[i].Id, mainFolder.ItemCollection.Entries[i].Name.ToUpper(), tc);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uploads one file into the Box folder resolved from fullPathForUploadBox1. A
        /// duplicate-name reply counts as success and returns responseString with a timestamped
        /// note. Otherwise any non-empty body marks the file as passed, and the raw body (or "" on
        /// failure) is returned after being appended, with a timestamp, to responseString.
        /// </summary>
        private static string uploadBoxPhoto(TokenCl tc, pbmFiles pbmFile, Action<long, long, DateTime, bool> del1Temp)
        {
            String photoId = "";
            string sFullPathSrc = "";
            sFullPathSrc = pbmFile.fileOrUrl ? pbmFile.fullPath : pbmFile.fullPathIfUrl;
            string id = "";

            // The folder id is resolved from the same path that createBoxAlbumNew creates, so that
            // folder tree has to exist before this lookup.
            id = getFolderIdofAlbum(tc, pbmFile.fullPathForUploadBox1);

            BoxApi.V2.Model.File folderUploadedFile = null;
            BoxApi.V2.Model.Folder mainFolder = staticGlobalConst1.boxManager.GetFolder(id);
            String UploadedFile = "";
            try
            {
                UploadedFile = Upload_Doc(id, tc.auth_Token, pbmFile.imageName, sFullPathSrc);
                if (UploadedFile.Contains("Item with the same name already exists"))
                {                        
                    pbmFile.responseString = pbmFile.responseString + DateTime.Now.ToString() + " > Item with the same name already exists > " + pbmFile.imageName;
                    pbmFile.uploadStatusPassOrFail = true;
                    return pbmFile.responseString;
                }
            }
            catch (Exception ex)
            {

            }
            if (UploadedFile != "")
                pbmFile.uploadStatusPassOrFail = true;
            pbmFile.responseString = pbmFile.responseString + DateTime.Now.ToString() + " > " + UploadedFile;
            return UploadedFile;
        }

        /// <summary>
        /// Validates a Box token. It refreshes first, which rotates the pair and updates the server
        /// row, then initializes, then asks Box for the current user to fill userId and userName.
        /// It returns true on success and throws on any failure after marking tokenExpired, so it
        /// never returns false.
        /// </summary>
        private static bool validateBox(TokenCl tc)
        {
            try
            {
                refreshBoxAccessToken(tc);
                initializeBoxTokenReqBeforeValidateEtc(tc);
                BoxApi.V2.Model.User mySelf = staticGlobalConst1.boxManager.Me();
                tc.userId = mySelf.Id;
                tc.userName = mySelf.Name;
                tc.tokenExpired = false;
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                tc.tokenExpired = true;
                throw ex;
            }
            return !tc.tokenExpired;
        }

        /// <summary>
        /// Creates a Facebook album named after fullPathForUploadFacebook1 and then reloads the
        /// album list, all under the type-wide lock shared with loadBoxAlbumNewClass. Privacy is
        /// SELF unless the user is PLATINUM, in which case it comes from the newest lVisibility row
        /// for lPathPhotoId.
        /// </summary>
        private static void createFacebookAlbum(TokenCl tc, string albumName, int lPathPhotoId, pbmFiles pbmFile)
        {
            lock (typeof(pbmServiceTokenRelated))
            {
                albumName = pbmFile.fullPathForUploadFacebook1;
                Facebook.FacebookClient client = new Facebook.FacebookClient(tc.auth_Token);
                Dictionary<String, Object> parameters = new Dictionary<String, Object>();
                parameters.Add("name", albumName);
                if (staticGlobalConst1.pbmUserObj.subscriberTypeObj == pbmUser.subscriberType.PLATINUM)
                {

                    // "order by lVisibilityId desc limit 1" keeps only the most recently inserted
                    // visibility row for this path.
                    string sql4 = "select * from lVisibility WHERE lPathPhotoId ='" + lPathPhotoId.ToString() + "' order by lVisibilityId desc limit 1";
                    DataSet ds4 = pbmSqliteHelper.readerQuery(sql4);

                    if (ds4.Tables[0].Rows.Count != 0)
                    {

                        DataRow row = ds4.Tables[0].Rows[0];

                        // Convert.ToBoolean accepts "True" or "False" in any case; any other
                        // stored text throws a FormatException.
                        bool everyone = Convert.ToBoolean(row["facebookAlbumPrivEveryone"].ToString());
                        bool fof = Convert.ToBoolean(row["facebookAlbumPrivFoF"].ToString());
                        bool allfriends = Convert.ToBoolean(row["facebookAlbumPrivAllF"].ToString());
                        bool self = Convert.ToBoolean(row["facebookAlbumPrivSelf"].ToString());


                        // The first true flag wins, in the order everyone, friends of friends, all
                        // friends, self. If the row has all four false, no privacy parameter is
                        // sent at all.
                        if (everyone == true)
                            parameters.Add("privacy", "{\"value\":\"EVERYONE\"}");
                        else if (fof == true)
                            parameters.Add("privacy", "{\"value\":\"FRIENDS_OF_FRIENDS\"}");
                        else if (allfriends == true)
                            parameters.Add("privacy", "{\"value\":\"ALL_FRIENDS\"}");
                        else if (self == true)
                            parameters.Add("privacy", "{\"value\":\"SELF\"}");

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

                var result = client.Post("/me/albums", parameters) as Facebook.JsonObject;
                loadFacebookAlbumClass(tc);
            }
        }

        /// <summary>
        /// Deletes one Facebook photo and blocks until stopWaitHandle1 is signaled.
        /// facebookPhotoDeduped is reset to false before the delete starts, and if it still reads
        /// false after the wait the method throws, so it returns normally only when the flag reads
        /// true.
        /// </summary>
        private static void dedupeFacebookActual(string photoId, TokenCl tc)
        {
            Facebook.FacebookClient client = new Facebook.FacebookClient(tc.auth_Token);
            facebookPhotoDeduped = false;
            // A new client is created per call, and the completion handler is attached to it
            // before DeleteAsync starts.
            client.DeleteCompleted += new EventHandler<Facebook.FacebookApiEventArgs>(facebookClient_DeleteCompleted);
            client.DeleteAsync("/" + photoId);


            stopWaitHandle1.WaitOne();

            if (facebookPhotoDeduped == false)
            {
                throw new Exception("Dedupe issue : Unable to delete facebook Photo");
            }
        }
    }
}
