/*
 * Refreshes OAuth access tokens for several cloud account types and walks or creates Skydrive
 * folder trees through the Live REST API. The token methods overwrite auth_Token, and most also
 * auth_Secret_ticket_refresh, on the TokenCl they receive, so every holder of that instance sees
 * the new values. They then send those values to the account store through
 * pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", ...). The album methods list
 * folders recursively into tc.dictlAlbums, tc.SkyId or tc.objAlbums, or create each missing
 * segment of a path. All album methods except FindSkydriveChildAlbumMigrate lock on the class
 * type. That lock is reentrant on one thread, so their nested and recursive calls do not block
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Linq;
using System.Text;
using System.Data;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using System.Web;
using System.Diagnostics;
using System.Linq;

namespace ObreNex.belsaRen
{



     public static partial class pbmServiceTokenRelated
     {


         #region "google related functions"
         /// <summary>
         /// Refreshes a token during an upload, then pushes the values tc holds to the server under
         /// the record found by login email, accountType and userId. It then copies them into every
         /// matching entry of five in-memory token lists on staticGlobalConst1.pbmUserObj.
         /// </summary>
         public static void refreshPicasaAccessTokenDuringUpload(TokenCl tc)
         {
             try
             {

                 TokenCl tcUpdate = new TokenCl(tc.accountType, tc.defaultAccount, tc.userId, tc.auth_Token, tc.auth_Secret_ticket_refresh, tc.auth_authorizationCode, tc.userName, tc.auth_subdomain, tc.auth_userHomeUrl);

                 // Runs first so that the server update and the list copies below use whatever
                 // token values tc holds after the refresh.
                 refreshPicasaAccessTokenNew(tc);

                 // The server record is picked by login email, account type and userId here,
                 // unlike refreshSkydriveAccessToken and refreshYoutubeAccessToken, which pick it
                 // by the old token pair.
                 Dictionary<string, string> dictionary1 = new Dictionary<string, string>();
                 dictionary1.Add("loginEmail", staticGlobalConst1.pbmUserObj.pbmLoginEmail);
                 dictionary1.Add("accountType", tc.accountType);
                 dictionary1.Add("userId", tc.userId);
                 string userData = JsonConvert.SerializeObject(dictionary1, Formatting.Indented);

                 // Payload of new values: the access token and the refresh token.
                 Dictionary<string, string> tokenData = new Dictionary<string, string>();
                 tokenData.Add("auth_Token", tc.auth_Token);
                 tokenData.Add("auth_Secret_ticket_refresh", tc.auth_Secret_ticket_refresh);
                 string tokenData1 = JsonConvert.SerializeObject(tokenData, Formatting.Indented);

                 string result = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", userData, tokenData1);

                 // A response that is not JSON makes Parse throw, which reaches the catch before
                 // any in-memory list is touched, so the lists keep their old tokens.
                 JObject o = JObject.Parse(result);

                 List<TokenCl> updatedList = new List<TokenCl>();
                 List<TokenCl> updatedListPhotoVideo = new List<TokenCl>();
                 List<TokenCl> updatedListVideo = new List<TokenCl>();
                 List<TokenCl> updatedListMigrate = new List<TokenCl>();
                 List<TokenCl> updatedListLoadUrl = new List<TokenCl>();
                 List<TokenCl> updatedListDedupe = new List<TokenCl>();

                 #region "update all lTokens across lists"
                 foreach (var item in staticGlobalConst1.pbmUserObj.liTokens)
                     updatedList.Add(item);
                 foreach (var item in staticGlobalConst1.pbmUserObj.liTokensVideo)
                     updatedListVideo.Add(item);
                 foreach (var item in staticGlobalConst1.pbmUserObj.liTokensMigrate)
                     updatedListMigrate.Add(item);
                 foreach (var item in staticGlobalConst1.pbmUserObj.liTokensDedupe)
                     updatedListDedupe.Add(item);
                 foreach (var item in staticGlobalConst1.pbmUserObj.liTokensLoadUrl)
                     updatedListLoadUrl.Add(item);

                 // Each entry with the same accountType and userId as tc (ordinal string equality)
                 // gets the refresh token, authorization code and access token of tc. Several
                 // entries can match, and all of them are updated in place. Entries are only
                 // modified, never removed.
                 for (int i = staticGlobalConst1.pbmUserObj.liTokens.Count - 1; i >= 0; i--)
                 {

                     if (staticGlobalConst1.pbmUserObj.liTokens[i].accountType == tc.accountType)
                         if (staticGlobalConst1.pbmUserObj.liTokens[i].userId == tc.userId)
                         {
                             staticGlobalConst1.pbmUserObj.liTokens[i].auth_Secret_ticket_refresh = tc.auth_Secret_ticket_refresh;
                             staticGlobalConst1.pbmUserObj.liTokens[i].auth_authorizationCode = tc.auth_authorizationCode;
                             staticGlobalConst1.pbmUserObj.liTokens[i].auth_Token = tc.auth_Token;
                         }
                 }

                 // Same in-place copy for the video token list.
                 for (int i = staticGlobalConst1.pbmUserObj.liTokensVideo.Count - 1; i >= 0; i--)
                 {

                     if (staticGlobalConst1.pbmUserObj.liTokensVideo[i].accountType == tc.accountType)
                         if (staticGlobalConst1.pbmUserObj.liTokensVideo[i].userId == tc.userId)
                         {
                             staticGlobalConst1.pbmUserObj.liTokensVideo[i].auth_Secret_ticket_refresh = tc.auth_Secret_ticket_refresh;
                             staticGlobalConst1.pbmUserObj.liTokensVideo[i].auth_authorizationCode = tc.auth_authorizationCode;
                             staticGlobalConst1.pbmUserObj.liTokensVideo[i].auth_Token = tc.auth_Token;
                         }
                 }
                 // Same in-place copy for the migrate token list.
                 for (int i = staticGlobalConst1.pbmUserObj.liTokensMigrate.Count - 1; i >= 0; i--)
                 {

                     if (staticGlobalConst1.pbmUserObj.liTokensMigrate[i].accountType == tc.accountType)
                         if (staticGlobalConst1.pbmUserObj.liTokensMigrate[i].userId == tc.userId)
                         {
                             staticGlobalConst1.pbmUserObj.liTokensMigrate[i].auth_Secret_ticket_refresh = tc.auth_Secret_ticket_refresh;
                             staticGlobalConst1.pbmUserObj.liTokensMigrate[i].auth_authorizationCode = tc.auth_authorizationCode;
                             staticGlobalConst1.pbmUserObj.liTokensMigrate[i].auth_Token = tc.auth_Token;
                         }
                 }
                 // Same in-place copy for the dedupe token list.
                 for (int i = staticGlobalConst1.pbmUserObj.liTokensDedupe.Count - 1; i >= 0; i--)
                 {

                     if (staticGlobalConst1.pbmUserObj.liTokensDedupe[i].accountType == tc.accountType)
                         if (staticGlobalConst1.pbmUserObj.liTokensDedupe[i].userId == tc.userId)
                         {
                             staticGlobalConst1.pbmUserObj.liTokensDedupe[i].auth_Secret_ticket_refresh = tc.auth_Secret_ticket_refresh;
                             staticGlobalConst1.pbmUserObj.liTokensDedupe[i].auth_authorizationCode = tc.auth_authorizationCode;
                             staticGlobalConst1.pbmUserObj.liTokensDedupe[i].auth_Token = tc.auth_Token;
                         }
                 }
                 // Same in-place copy for the load-URL token list.
                 for (int i = staticGlobalConst1.pbmUserObj.liTokensLoadUrl.Count - 1; i >= 0; i--)
                 {

                     if (staticGlobalConst1.pbmUserObj.liTokensLoadUrl[i].accountType == tc.accountType)
                         if (staticGlobalConst1.pbmUserObj.liTokensLoadUrl[i].userId == tc.userId)
                         {
                             staticGlobalConst1.pbmUserObj.liTokensLoadUrl[i].auth_Secret_ticket_refresh = tc.auth_Secret_ticket_refresh;
                             staticGlobalConst1.pbmUserObj.liTokensLoadUrl[i].auth_authorizationCode = tc.auth_authorizationCode;
                             staticGlobalConst1.pbmUserObj.liTokensLoadUrl[i].auth_Token = tc.auth_Token;
                         }
                 }

                #endregion

             }
             catch (Exception exg)
             {
                 // Any failure, from the refresh, the server call, or parsing, goes back to the
                 // caller without being logged here.
                 throw exg;
             }

         }

         
         #endregion


         #region "skydrive functions" 

         /// <summary>
         /// Exchanges the stored refresh token for a new access and refresh token at the Live token
         /// endpoint, writes both into tc, then updates the server record found by the old token
         /// pair. The in-memory token lists are not touched.
         /// </summary>
         public static void refreshSkydriveAccessToken(TokenCl tc)
         {
             try
             {
                 // The old values must be captured before tc is overwritten, because the server
                 // update below uses them to find the record to change.
                 string o_auth_Token = tc.auth_Token;
                 string o_auth_Secret_ticket_refresh = tc.auth_Secret_ticket_refresh;


                 // The request is a plain GET with client credentials, redirect URI, grant type
                 // and refresh token all in the query string.
                 string url = "https://login.live.com/oauth20_token.srf?client_id=" + staticGlobalConst1.skydrive_client_id + "&client_secret=" + staticGlobalConst1.skydrive_client_secret + "&" + "redirect_uri=https://oauth.live.com/desktop&" + "grant_type=refresh_token&" + "refresh_token=" + tc.auth_Secret_ticket_refresh;

                 HttpWebRequest webRequest = WebRequest.Create(url) as HttpWebRequest;
                 // GetResponse throws on a non-success status. The catch logs and rethrows, and tc
                 // keeps its old tokens because nothing has been assigned yet.
                 using (HttpWebResponse webResponse = webRequest.GetResponse() as HttpWebResponse)
                 {
                     StreamReader responseReader = new StreamReader(webResponse.GetResponseStream());
                     string result = responseReader.ReadToEnd();


                     JObject o = JObject.Parse(result);

                     //access_token type is string
                     
                     tc.auth_Token = o["access_token"].ToString();
                     
                     // If the response has no refresh_token, the indexer returns null and ToString
                     // throws. At that point tc.auth_Token already holds the new access token.
                     tc.auth_Secret_ticket_refresh = o["refresh_token"].ToString();
                     

                     Dictionary<string, string> dictionary1 = new Dictionary<string, string>();
                     dictionary1.Add("loginEmail", staticGlobalConst1.pbmUserObj.pbmLoginEmail);
                     dictionary1.Add("accountType", tc.accountType);
                     dictionary1.Add("auth_Token", o_auth_Token);
                     dictionary1.Add("auth_Secret_ticket_refresh", o_auth_Secret_ticket_refresh);
                     // Record key: login email, account type and the pre-refresh tokens captured
                     // at the top.
                     string userData = JsonConvert.SerializeObject(dictionary1, Formatting.Indented);

                     Dictionary<string, string> tokenData = new Dictionary<string, string>();
                     tokenData.Add("auth_Token", tc.auth_Token);
                     tokenData.Add("auth_Secret_ticket_refresh", tc.auth_Secret_ticket_refresh);
                     string tokenData1 = JsonConvert.SerializeObject(tokenData, Formatting.Indented);


                     // Sends the new pair. The response is parsed only so that a non-JSON reply
                     // throws into the catch.
                     string result1 = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", userData, tokenData1);

                     JObject o1 = JObject.Parse(result1);

                 }
             }
             catch (Exception exg)
             {

                 // Log text is the message, the full exception text and the stack trace joined
                 // with " > ".
                 utilityFn.pushExeptionDataToLogentires(exg.Message.ToString() + " > " + exg.ToString() + " > " + exg.StackTrace.ToString(), exg);
                 throw exg;
             }


         }

         /// <summary>
         /// Upload-time Skydrive refresh. It finds the server record by userId instead of by old
         /// tokens, and afterwards hands the refreshed tc to pbmUserObj.loadSkydriveTokens.
         /// </summary>
         public static void refreshSkydriveAccessTokenDuringUpload(TokenCl tc)
         {
             try
             {

                 // Logs the token details before the refresh, and again after it completes, to
                 // allow comparison.
                 staticGlobalConst1.log.Info("entered refreshskydriveAccessTokenDuringUplaod > " + utilityFn.getTokenDetailsToPrint(tc));
                 
                 string o_auth_Token = tc.auth_Token;
                 string o_auth_Secret_ticket_refresh = tc.auth_Secret_ticket_refresh;

                 string url = "https://login.live.com/oauth20_token.srf?client_id=" + staticGlobalConst1.skydrive_client_id + "&client_secret=" + staticGlobalConst1.skydrive_client_secret + "&" + "redirect_uri=https://oauth.live.com/desktop&" + "grant_type=refresh_token&" + "refresh_token=" + tc.auth_Secret_ticket_refresh;

                 HttpWebRequest webRequest = WebRequest.Create(url) as HttpWebRequest;
                 using (HttpWebResponse webResponse = webRequest.GetResponse() as HttpWebResponse)
                 {
                     StreamReader responseReader = new StreamReader(webResponse.GetResponseStream());
                     string result = responseReader.ReadToEnd();

                     JObject o = JObject.Parse(result);
                     // These positional reads assume access_token is the first comma-separated
                     // field and the refresh token the third. The keyed reads that follow
                     // overwrite both. A response with fewer than three comma-separated parts
                     // throws IndexOutOfRangeException here, before those keyed reads run.
                     tc.auth_Token = Regex.Split(result, ",")[0].Split(':')[1].Trim(new Char[]{'"'});
                     tc.auth_Secret_ticket_refresh = Regex.Split(result, ",")[2].Split(':')[1].Trim(new Char[] { '"' });

                     tc.auth_Token = o["access_token"].ToString();

                     tc.auth_Secret_ticket_refresh = o["refresh_token"].ToString();

                     Dictionary<string, string> dictionary1 = new Dictionary<string, string>();
                     dictionary1.Add("loginEmail", staticGlobalConst1.pbmUserObj.pbmLoginEmail);
                     dictionary1.Add("accountType", tc.accountType);
                     // Identifies the record by userId, like refreshPicasaAccessTokenDuringUpload.
                     dictionary1.Add("userId", tc.userId);
                     string userData = JsonConvert.SerializeObject(dictionary1, Formatting.Indented);

                     Dictionary<string, string> tokenData = new Dictionary<string, string>();
                     tokenData.Add("auth_Token", tc.auth_Token);
                     tokenData.Add("auth_Secret_ticket_refresh", tc.auth_Secret_ticket_refresh);
                     string tokenData1 = JsonConvert.SerializeObject(tokenData, Formatting.Indented);


                     string result1 = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", userData, tokenData1);

                     JObject o1 = JObject.Parse(result1);

                     // Logs the raw server reply together with the userId the update was made for.
                     staticGlobalConst1.log.Info("refresh token updated on server, " + result1);
                     staticGlobalConst1.log.Info("new userId " + tc.userId);

                 }
                 // Called after the using block, so the response is already disposed. Runs only if
                 // the server update above did not throw.
                 staticGlobalConst1.pbmUserObj.loadSkydriveTokens(tc);

                 staticGlobalConst1.log.Info(" refreshskydriveAccessTokenDuringUplaod complete> " + utilityFn.getTokenDetailsToPrint(tc));
             }
             catch (Exception exg)
             {
                 utilityFn.pushExeptionDataToLogentires(exg.Message.ToString() + " > " + exg.ToString() + " > " + exg.StackTrace.ToString(), exg);
                 throw exg;
             }


         }
         
         /// <summary>
         /// Gets a new access token from the Google token endpoint by writing a raw HTTP/1.1 POST
         /// over a TLS socket and scanning the response text line by line. Only auth_Token changes;
         /// the refresh token is kept and not sent back to the server.
         /// </summary>
         public static void refreshYoutubeAccessToken(TokenCl tc)
         {
             try
             {
                 string o_auth_Token = tc.auth_Token;
                 string o_auth_Secret_ticket_refresh = tc.auth_Secret_ticket_refresh;

                 string oauth_consumer_key = HttpUtility.UrlEncode(staticGlobalConst1.Youtube_CONSUMER_KEY);
                 string oauth_consumer_secret = HttpUtility.UrlEncode(staticGlobalConst1.Youtube_CONSUMER_SECRET);
                 string oauth_token = HttpUtility.UrlEncode(tc.auth_Secret_ticket_refresh);

                 // Form body holding client id, secret, refresh token and grant type. The
                 // Content-Length header below is its ASCII byte count.
                 string parameters = "&client_id=" + staticGlobalConst1.Youtube_CONSUMER_KEY + "&client_secret=" + staticGlobalConst1.Youtube_CONSUMER_SECRET + "&refresh_token=" + tc.auth_Secret_ticket_refresh + "&grant_type=refresh_token";

                 TcpClient client = new TcpClient("accounts.google.com", 443);
                 Stream clientStream = client.GetStream();
                 SslStream sslStream = new SslStream(clientStream);
                 // With no validation callback, the server certificate is checked against this
                 // host name and the handshake throws if it does not match.
                 sslStream.AuthenticateAsClient("accounts.google.com");
                 // ASCII encoding turns any non-ASCII character into '?', and Content-Length
                 // counts those replaced bytes.
                 byte[] contentAsBytes = Encoding.ASCII.GetBytes(parameters.ToString());

                 StringBuilder sbPayload = new StringBuilder();
                 // AppendLine ends each header line with Environment.NewLine. The final empty
                 // AppendLine writes the blank line that separates headers from the body.
                 sbPayload.AppendLine("POST /o/oauth2/token HTTP/1.1");
                 sbPayload.AppendLine("Host: accounts.google.com");
                 sbPayload.AppendLine("Content-Type: application/x-www-form-urlencoded");
                 sbPayload.AppendLine("Content-Length: " + contentAsBytes.Length);
                 // "Connection: close" makes the server close the socket after replying, so
                 // ReadLine eventually returns null and the read loop ends.
                 sbPayload.AppendLine("Connection: close");
                 sbPayload.AppendLine("");

                 Debug.WriteLine("Request");
                 Debug.WriteLine(sbPayload.ToString());

                 byte[] FirstLineAsBytes = Encoding.ASCII.GetBytes(sbPayload.ToString());
                 sslStream.Write(FirstLineAsBytes);
                 sslStream.Write(contentAsBytes);

                 Debug.WriteLine("Response");

                 StreamReader sr = new StreamReader(sslStream);

                 string lineRead = "";

                 // Stops at end of stream or at a line that is exactly "0", which is the
                 // last-chunk marker of a chunked response. If several lines contain access_token,
                 // the last one wins.
                 while (true)
                 {
                     string line = sr.ReadLine();
                     if (line != null)
                     {
                         if (line.Contains("access_token"))
                         {
                             // Example: a line   "access_token" : "abc", loses the key and colon,
                             // then the quotes, then the comma, leaving " abc", which is trimmed
                             // to abc below. With no space before the colon the key is not
                             // stripped and the stored value would be access_token:abc.
                             lineRead = line.Replace("\"access_token\" :", "");
                             lineRead = lineRead.Replace("\"", "");
                             lineRead = lineRead.Replace(",", "");
                         }
                     }
                     if (line == null)
                     {
                         break;
                     }
                     if (line == "0")
                     {
                         break;
                     }
                     Debug.WriteLine(line);

                 }
                 // If no line contained access_token, lineRead is still an empty string, and that
                 // is what gets stored and sent.
                 tc.auth_Token = lineRead.Trim();

                 // Record key: login email, account type and the pre-refresh token pair.
                 Dictionary<string, string> dictionary1 = new Dictionary<string, string>();
                 dictionary1.Add("loginEmail", staticGlobalConst1.pbmUserObj.pbmLoginEmail);
                 dictionary1.Add("accountType", tc.accountType);
                 dictionary1.Add("auth_Token", o_auth_Token);
                 dictionary1.Add("auth_Secret_ticket_refresh", o_auth_Secret_ticket_refresh);
                 string userData = JsonConvert.SerializeObject(dictionary1, Formatting.Indented);

                 // Only the access token is sent, so the server keeps its stored refresh token.
                 Dictionary<string, string> tokenData = new Dictionary<string, string>();
                 tokenData.Add("auth_Token", tc.auth_Token);
                 string tokenData1 = JsonConvert.SerializeObject(tokenData, Formatting.Indented);

                 string result1 = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", userData, tokenData1);

                 JObject o1 = JObject.Parse(result1);


             }
             catch (Exception exg)
             {

                 utilityFn.pushExeptionDataToLogentires(exg.Message.ToString() + " > " + exg.ToString() + " > " + exg.StackTrace.ToString(), exg);
                 throw exg;
             }
         }

         #region "youtube listener"
         /// <summary>
         /// Empty handler. Upload-data completion causes no action here.
         /// </summary>
         static void client_UploadDataCompleted(object sender, UploadDataCompletedEventArgs e)
         {
         }

         /// <summary>
         /// Empty handler. Upload-file completion causes no action here.
         /// </summary>
         static void client_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
         {
         }

         #endregion
         #endregion

         #region "skydrive album creation"
         /// <summary>
         /// Creates a new album in the users Skydrive account.
         /// </summary>
         private static void createSkyDriveAlbumClassRoot(TokenCl tc, string albumName, int lPathPhotoId, pbmFiles pbmFile)
         {

             // Shares one lock with the other album methods, so root creation cannot interleave
             // with a listing or another creation on a different thread.
             lock (typeof(pbmServiceTokenRelated))
             {
                 WebClient wClient = new WebClient();
                 wClient.Headers.Add("Content-Type", "application/json");

                 string jsonData;
                 // Only PLATINUM subscribers get a description from the local lVisibility table.
                 // Everyone else gets staticGlobalConst1.albumDescripton.
                 if (staticGlobalConst1.pbmUserObj.subscriberTypeObj == pbmUser.subscriberType.PLATINUM)
                 {

                     // Takes the single newest row, by highest lVisibilityId, for this
                     // lPathPhotoId.
                     string queryStr = "select * from lVisibility WHERE lPathPhotoId ='" + lPathPhotoId + "' order by lVisibilityId desc limit 1";
                     DataSet dt = pbmSqliteHelper.readerQuery(queryStr);

                     // With zero rows the default description is used, the same as for other
                     // subscriber types.
                     if (dt.Tables[0].Rows.Count != 0)
                     {
                         DataRow dt1 = dt.Tables[0].Rows[0];
                         string skydriveAlbumDesc = dt1["skydriveAlbumDesc"].ToString();

                         jsonData = "{\r\n  \"name\": \"" + albumName + "\",\r\n  \"description\": \"" + skydriveAlbumDesc + "\"\r\n}";
                     }
                     else
                         jsonData = "{\r\n  \"name\": \"" + albumName + "\",\r\n  \"description\": \"" + staticGlobalConst1.albumDescripton + "\"\r\n}";


                 }
                 else
                 {
                     jsonData = "{\r\n  \"name\": \"" + albumName + "\",\r\n  \"description\": \"" + staticGlobalConst1.albumDescripton + "\"\r\n}";
                 }
                 // UploadString with no method argument sends a POST. The JSON body goes to the
                 // root folder endpoint, with the access token in the query string.
                 wClient.UploadString(new Uri("https://apis.live.net/v5.0/me/skydrive?access_token=" + tc.auth_Token), jsonData);
                 // Reloads the album listing right after creation, before createSkydriveAlbumNew
                 // moves on to the next path segment.
                 loadAlbumNew(tc);
             }
         }

         /// <summary>
         /// Creates a folder named childName inside parentAlbumId. It always uses a fixed
         /// description literal instead of the lookup done for root folders.
         /// </summary>
         private static void createSkydriveAlbumClassSubfolder(TokenCl tc, string childName,
             string parentAlbumId, int lPathPhotoId, pbmFiles pbmFile)
         {
             lock (typeof(pbmServiceTokenRelated))
             {
                 #region "create webclient instance"
                 WebClient wClient;

                 wClient = new WebClient();

                 wClient.Headers.Add("Content-Type", "application/json");
                 #endregion
                 string jsonData;
                 jsonData = "{\r\n  \"name\": \"" + childName + "\",\r\n  \"description\": \"dravotia create album\"\r\n}";

                 // Posts to the parent's own id endpoint, so the new folder becomes its child.
                 wClient.UploadString(new Uri("https://apis.live.net/v5.0/" + parentAlbumId + "?access_token=" + tc.auth_Token), jsonData);
                 loadAlbumNew(tc);
             }
         }
         /// <summary>
         /// Checks if album exists. If false, calls function to create folder.
         /// </summary>
         private static void createSkydriveAlbumNew(TokenCl tc, string albumName, int lPathPhotoId, pbmFiles pbmFile)
         {
             lock (typeof(pbmServiceTokenRelated))
             {
                 try
                 {
                     // The path that is walked comes from pbmFile.fullPathForUploadSkydrive1; the
                     // albumName argument is replaced before use.
                     albumName = pbmFile.fullPathForUploadSkydrive1;

                     string newAlbumName = "";
                     string FolderIdRecursive = null;

                     #region "code that works to create nested folders in skydrive"

                     // Example: "A/B/C". When a=0 the code checks "A" and, if it is missing,
                     // creates it at the root. When a=1 it checks "A/B"; if missing, it takes the
                     // id of "A" (the text before the last '/' of "A/B") and creates "B" under it.
                     // When a=2 the parent is "A/B".
                     string[] arr = albumName.Split('/');


                     for (int a = 0; a < arr.Count(); a++)
                     {
                         newAlbumName = newAlbumName + arr[a] + "/";

                         if (checkFolderExistsNewWOPbmFile(tc, newAlbumName.TrimEnd(new Char[] { '/' })))
                         {

                         }
                         else
                         {

                             // Only the first segment goes to the root endpoint. Deeper segments
                             // need the id of the prefix before them, which must already exist.
                             if (a == 0)
                             {
                                 createSkyDriveAlbumClassRoot(tc, newAlbumName.TrimEnd(new Char[] { '/' }),
                                     lPathPhotoId, pbmFile);
                             }
                             else
                             {
                                 createSkydriveAlbumClassSubfolder(tc, arr[a],
                     getFolderIdofAlbum(tc, newAlbumName.Substring(0, newAlbumName.TrimEnd(new Char[] { '/' }).LastIndexOf('/'))),
                                     lPathPhotoId, pbmFile);
                             }
                         }

                     }
                     #endregion

                 }
                 catch (Exception exg)
                 {
                     // Any failure, whether in a check, an id lookup or a creation, is printed and
                     // swallowed. Later segments are not created and the caller gets no signal.
                     Console.WriteLine(exg.ToString());
                 }
             }
         }

         /// <summary>
         /// Lists the children of album and records each folder or album under the key PARENT/NAME,
         /// fully upper-cased. Example: parent "photos" with child "Trip" gives key "PHOTOS/TRIP".
         /// dictlAlbums gets the upload_location and SkyId gets the id, then the method recurses
         /// into that child.
         /// </summary>
         private static void FindSkydriveChildAlbum(TokenCl tc, JObject album, string parent)
         {
             lock (typeof(pbmServiceTokenRelated))
             {
                 try
                 {
                     HttpWebRequest webRequest;

                     string id = album["id"].ToString();

                     webRequest = WebRequest.Create("https://apis.live.net/v5.0/" + id + "/files?" + "access_token=" + tc.auth_Token) as HttpWebRequest;
                     using (HttpWebResponse webResponse = webRequest.GetResponse() as HttpWebResponse)
                     {
                         StreamReader responseReader = new StreamReader(webResponse.GetResponseStream());
                         string result = responseReader.ReadToEnd();

                         JObject o = JObject.Parse(result);

                         foreach (JObject items in o["data"])
                         {

                             if (items["type"].ToString() == "folder" || items["type"].ToString() == "album")
                             {

                                 // A key that is already present is skipped together with its
                                 // whole subtree, so folders reached twice are not listed again.
                                 if (tc.dictlAlbums.ContainsKey(parent.ToUpper() + "/" + items["name"].ToString().Trim(new Char[] { '"' }).ToUpper()))
                                 {

                                 }
                                 else
                                 {
                                     string albumName = items["name"].ToString().Trim(new Char[] { '"' }).ToUpper();

                                     tc.dictlAlbums.Add(parent.ToUpper() + "/" + albumName.ToUpper(), items["upload_location"].ToString().Trim(new Char[] { '"' }));
                                     tc.SkyId.Add(parent.ToUpper() + "/" + albumName.ToUpper(), items["id"].ToString().Trim(new Char[] { '"' }));

                                     // Each recursive call has its own try, so a failure inside
                                     // one subfolder is printed there and the loop here continues
                                     // with the next sibling.
                                     FindSkydriveChildAlbum(tc, items, parent.ToUpper() + "/" + albumName.ToUpper());
                                 }



                             }
                         }
                     }
                 }
                 catch (Exception exg)
                 {
                     // Errors are printed, not thrown, so a partial listing looks the same to the
                     // caller as a complete one.
                     Console.WriteLine(exg.ToString());
                 }

             }
         }

         /// <summary>
         /// Builds a flat list of pbmAlbums in tc.objAlbums, depth-first. Each album carries the
         /// names of all its ancestors followed by its own name, with the original case kept. No
         /// duplicate check is made, so each call appends every folder it finds.
         /// </summary>
         private static void FindSkydriveChildAlbumClass(TokenCl tc, string id, ArrayList albumPath)
         {
             lock (typeof(pbmServiceTokenRelated))
             {
                 try
                 {
                     HttpWebRequest webRequest;


                     webRequest = WebRequest.Create("https://apis.live.net/v5.0/" + id + "/files?" + "access_token=" + tc.auth_Token) as HttpWebRequest;
                     using (HttpWebResponse webResponse = webRequest.GetResponse() as HttpWebResponse)
                     {
                         StreamReader responseReader = new StreamReader(webResponse.GetResponseStream());
                         string result = responseReader.ReadToEnd();

                         JObject o = JObject.Parse(result);

                         foreach (JObject items in o["data"])
                         {
                             // The status callback fires for every listed item, files included,
                             // before the type filter.
                             staticGlobalConst1.updatePhotoStatus1.Invoke("loading skydrive album listing..." + items["name"].ToString());
                             // A fresh copy for each item, so sibling folders never share or
                             // extend one another's path list.
                             ArrayList _albumPath = new ArrayList(albumPath);

                             if (items["type"].ToString() == "folder" || items["type"].ToString() == "album")
                             {

                                 // Reuses the parameter to carry the child id into the recursive
                                 // call.
                                 id = items["id"].ToString();

                                 pbmAlbums pa = new pbmAlbums(items["name"].ToString(),
                                 items["id"].ToString(),
                                 "",
                                 "False",
                                 items["upload_location"].ToString());

                                 foreach (string _path in _albumPath)
                                 {
                                     pa.albumPath.Add(_path);
                                 }
                                 pa.albumPath.Add(items["name"].ToString());


                                 tc.objAlbums.Add(pa);
                                 // Copied again so the recursion can extend its own path without
                                 // changing pa.albumPath.
                                 ArrayList _albumPath1 = new ArrayList(pa.albumPath);
                                 FindSkydriveChildAlbumClass(tc, id, _albumPath1);
                             }
                         }
                     }
                 }
                 catch (Exception exg)
                 {
                     Console.WriteLine(exg.ToString());
                 }

             }

         }

         /// <summary>
         /// Variant without the class lock. An item is skipped only when dictlAlbums already has
         /// its bare upper-cased name as a key. New entries are stored under PARENT/NAME, and
         /// deeper levels are handed to the locking FindSkydriveChildAlbum, not to this method.
         /// </summary>
         private static void FindSkydriveChildAlbumMigrate(TokenCl tc, JObject album, string parent)
         {
             try
             {
                 HttpWebRequest webRequest;

                 string id = album["id"].ToString();

                 webRequest = WebRequest.Create("https://apis.live.net/v5.0/" + id + "/files?" + "access_token=" + tc.auth_Token) as HttpWebRequest;
                 using (HttpWebResponse webResponse = webRequest.GetResponse() as HttpWebResponse)
                 {
                     StreamReader responseReader = new StreamReader(webResponse.GetResponseStream());
                     string result = responseReader.ReadToEnd();

                     JObject o = JObject.Parse(result);

                     foreach (JObject items in o["data"])
                     {

                         if (items["type"].ToString() == "folder" || items["type"].ToString() == "album")
                         {

                             // The lookup key is the bare name, for example "TRIP", while the
                             // entry added below uses "PARENT/TRIP".
                             if (tc.dictlAlbums.ContainsKey(items["name"].ToString().Trim(new Char[] { '"' }).ToUpper()))
                             {

                             }
                             else
                             {
                                 string albumName = items["name"].ToString().Trim(new Char[] { '"' }).ToUpper();

                                 tc.dictlAlbums.Add(parent.ToUpper() + "/" + albumName.ToUpper(), items["upload_location"].ToString().Trim(new Char[] { '"' }));
                                 tc.SkyId.Add(parent.ToUpper() + "/" + albumName.ToUpper(), items["id"].ToString().Trim(new Char[] { '"' }));

                                 // Children are walked by FindSkydriveChildAlbum, so from this
                                 // level down the check uses full PARENT/NAME keys.
                                 FindSkydriveChildAlbum(tc, items, parent.ToUpper() + "/" + albumName.ToUpper());
                             }



                         }
                     }
                 }
             }
             catch (Exception exg)
             {
                 // Failures are printed and swallowed, as in the other listing methods.
                 Console.WriteLine(exg.ToString());
             }
         }
         #endregion
     }
}
