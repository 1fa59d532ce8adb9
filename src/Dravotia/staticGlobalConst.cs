/*
 * Keeps the program's process-wide state in public static fields that any thread or window reads
 * and writes directly. These hold service keys and scopes, signed-in clients and tokens, upload
 * queues, byte counters, stopwatches and thread handles. They also hold callback slots the
 * interface fills so background upload, migrate and dedupe work can report progress and errors.
 * Field initializers run once, in textual order, when the class is first touched. TokenCl holds
 * one signed-in account's credentials and cached listings.
 */
using System;
using MonoMac.Foundation;
using FlickrNet;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DravoTia.belsaRen;
using Google.GData.Client;
using Google.GData.Photos;
using Google.Picasa;
using MonoMac.AppKit;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using Facebook;
using PhotobucketNet;
using Google.Apis.Authentication.OAuth2;
using DotNetOpenAuth.OAuth2;
using Google.Apis.Drive.v2;
using Mono.Data.Sqlite;
using OAuthProtocol;

namespace DravoTia
{
  public static class staticGlobalConst {

  	/// <summary>
  	/// Const values are copied into calling assemblies at compile time, so changing one needs those
  	/// callers rebuilt.
  	/// </summary>
  	public const string photoLimit = "photoLimit";
  	public const string videoLimit = "videoLimit";
  	public const string dedupeLimit = "dedupeLimit";
  	public const string migrateLimit = "migrateLimit";

  	/// <summary>
  	/// Joins the ApplicationData folder with \Dravotia\dravotiaDb.sqlite using backslash
  	/// separators; FullName makes the folder part absolute without creating it. conForInsert below
  	/// opens a file of the same name in the Personal folder instead.
  	/// </summary>
  	private static string pbmAppDataFolderFileNameDb()
    {
      DirectoryInfo pbmAppDataFolderFileNameDb = new DirectoryInfo(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Dravotia");
      return pbmAppDataFolderFileNameDb.FullName + "\\dravotiaDb.sqlite";
    }

  	/// <summary>
  	/// Reads and writes the public _photobucket field, so code using either name shares one
  	/// instance, and a set replaces it for every later reader.
  	/// </summary>
  	public static PhotobucketNet.Photobucket Photobucket
		{
  		get
  		{
    		return _photobucket;
  		}
  		set
  		{
    		_photobucket = value;
  		}
		}

    public static bool exceptionFlag = false;
    public static string deviceTypeSource = "Mac";
    public static string deviceType = "Mac 1.0.0.4 Build 04";
    public static bool logInfoWarnError = true;
    // Flickr
    public static NSMenuItem pauseG;
    public static string flickr_ApiKey = "YOUR_FLICKR_API_KEY";
    public static string flickr_SharedSecret = "YOUR_FLICKR_SHARED_SECRET";
    public static int maxUploadCount = -1;
    public static bool uploadAgainRequiredPhoto = false;
    public static bool uploadAgainRequiredVideo = false;
    public static bool helpPageOpen = false;
    public static bool flickrUploadBusyPhoto = false;
    public static bool flickrUploadBusyVideo = false;
    public static string flickrPhotoIdPhoto = string.Empty;
    public static string flickrPhotoIdVideo = string.Empty;
    public static bool languageChangeEventAdded = false;
    public static MainWindowController staticMWC;


    /// <summary>
    /// Built during static initialization from the two strings above, which must stay declared
    /// before it because initializers run in textual order; reassigning those strings later does
    /// not change this client.
    /// </summary>
    public static Flickr myFlickr = new Flickr(flickr_ApiKey, flickr_SharedSecret);

    public static List<pbmFiles> liPhotoUploadListFailed = new List<pbmFiles>();
    public static List<pbmFiles> liVideoUploadListFailed = new List<pbmFiles>();
    public static List<pbmFiles> liMigrateUploadListFailed = new List<pbmFiles>();
    /// <summary>
    /// Null until assigned. pbmExceptionHandler sets its four pause flags on network failures; if
    /// it is still null then, the NullReferenceException lands in that handler's catch and is only
    /// logged.
    /// </summary>
    public static pbmUser pbmUserObj = null;

    // Picasa
    public static PicasaService service = null;
    public static GOAuthRequestFactory requestFactory = null;
    public static string Picasa_CONSUMER_KEY = "YOUR_GOOGLE_CONSUMER_KEY";
    public static string Picasa_CONSUMER_SECRET = "YOUR_GOOGLE_CONSUMER_SECRET";
    public static string Picasa_SCOPE = "http://picasaweb.google.com/data/ https://www.googleapis.com/auth/userinfo.profile https://www.googleapis.com/auth/drive.file https://www.googleapis.com/auth/userinfo.email https://www.googleapis.com/auth/userinfo.profile";
    public static string Picasa_CALLBACK_URL = "http://www.photobackup.example/";
    public static OAuthParameters Picasa_parameters;
    public static Uri signInUrl;

    // Smugmug
    public static string Smugmug_CONSUMER_KEY = "YOUR_SMUGMUG_CONSUMER_KEY";
    public static string Smugmug_CONSUMER_SECRET = "YOUR_SMUGMUG_CONSUMER_SECRET";
    public static string RespToken = string.Empty;
    public static string RespSecret = string.Empty;

    // Skydrive
    public static string scope = "wl.skydrive_update , wl.offline_access ";
    public static string skydrive_client_id = "YOUR_SKYDRIVE_CLIENT_ID";
    public static string skydrive_client_secret = "YOUR_SKYDRIVE_CLIENT_SECRET";

    // Dropbox
    public static string dropbox_appkey = "YOUR_DROPBOX_APP_KEY";
    public static string dropbox_appsecret = "YOUR_DROPBOX_APP_SECRET";
    /// <summary>
    /// Null until assigned, like boxTokenProvider, fbClient1, service and googleDs; reading a
    /// member through it before then throws NullReferenceException.
    /// </summary>
    public static OAuthToken oauthToken_dropbox = null;

    // Box
    public static string box_clientID = "YOUR_BOX_CLIENT_ID";
    public static string box_clientSecret = "YOUR_BOX_CLIENT_SECRET";
    public static BoxApi.V2.Authentication.OAuth2.TokenProvider boxTokenProvider = null;

    //dedupe 
    public static DateTime dtStartPhoto;
    public static DateTime dtStartVideo;

    /// <summary>
    /// The photo and migrate counters are long while the video pair is double, so arithmetic mixing
    /// them converts to double; all start at zero.
    /// </summary>
    public static long bytesQueuedPhoto;
    public static long bytesUploadedPhoto;
    public static long bytesQueuedMigrate;
    public static long bytesUploadedMigrate;
    public static double bytesQueuedVideo;
    public static double bytesUploadedVideo;

    // Facebook
    public static Facebook.FacebookClient fbClient1 = null;
    public static bool photoUploadSuccessFacebook = false;
    public static bool videoUploadSuccessFacebook = false;
    public static string photoUploadResponseStringFacebook = string.Empty;
    public static string videoUploadResponseStringFacebook = string.Empty;
    public static bool facebookUploadBusyPhoto = false;
    public static bool facebookUploadBusyVideo = false;
    public static string _FacebookAppId = "YOUR_FACEBOOK_APP_ID";
    public static string _FacebookExtendedPermissions = "user_about_me,publish_stream,read_stream,user_photos,photo_upload,user_videos";

    // Foursquare and Instagram: the client ids of their sign-in addresses (NSWAddNewActFlickrController)
    public static string Foursquare_CLIENT_ID = "YOUR_FOURSQUARE_CLIENT_ID";
    public static string Instagram_CLIENT_ID = "YOUR_INSTAGRAM_CLIENT_ID";

    // PBM
    public static DirectoryInfo dravotiaAppDataFolder = new System.IO.DirectoryInfo(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Dravotia\\");
    public static string albumDescripton = "DravoTia Album";
    public static DateTime dtStartPhotoFlickr;
    public static DateTime dtStartVideoFlickr;
    public static bool photoUploadInProgress = false;
    public static bool videoUploadInProgress = false;
    /// <summary>
    /// HashSet.Add ignores a string already present, so picsQueued and the two hs_ sets hold each
    /// entry once, while the List queues below keep duplicates in insertion order.
    /// </summary>
    public static HashSet<string> picsQueued = new HashSet<string>();
    public static HashSet<string> hs_lUpload = new HashSet<string>();
    public static HashSet<string> hs_lFailedUpload = new HashSet<string>();
    public static List<string> migrateQueued = new List<string>();
    public static List<string> videoQueued = new List<string>();
    public static List<string> totalPicsUploaded = new List<string>();
    public static List<string> totalUniqueUploaded = new List<string>();
    public static string albumName = "DravoTia";
    /// <summary>
    /// In milliseconds: 3,600,000 ms is 60 minutes.
    /// </summary>
    public static int timeoutValue = 3600000;
    /// <summary>
    /// Copies deviceType at type initialization, which works because deviceType is declared
    /// earlier; later changes to deviceType are not seen here.
    /// </summary>
    public static string Nurture_PBMVERSION = deviceType;
    /// <summary>
    /// This only constructs the connection, using the Mono.Data.Sqlite URI=file: form with the
    /// database in the Personal folder. The file is not touched until the connection is opened, and
    /// every caller shares this one instance.
    /// </summary>
    public static SqliteConnection conForInsert = new SqliteConnection("URI=file:" + System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "dravotiaDb.sqlite"));
    public static string myComputerSavePath = string.Empty;
    public static string dedeupeIgnoreThisAlbumName = "DravoTia DUPLICATES";

    public static List<string> liRawFiles = new List<string>();
    public static List<string> liFormatsSupportedBySmugmugPhoto = new List<string>();
    public static List<string> LiformatsSupportedByGoogleDriveBoxDropboxSkydrive = new List<string>();
    public static OAuth2Parameters parameters = null;

    public static string GoolgeDrive_CLIENT_ID = "YOUR_GOOGLE_DRIVE_CLIENT_ID";
    public static string GoolgeDrive_CLIENT_SECRET = "YOUR_GOOGLE_DRIVE_CLIENT_SECRET";
    /// <summary>
    /// This is the out-of-band redirect: Google shows the authorization code for the user to paste
    /// back instead of sending it to a web address.
    /// </summary>
    public static string GoolgeDrive_REDIRECT_URI = "urn:ietf:wg:oauth:2.0:oob";
    /// <summary>
    /// A space-joined list of four scopes; GoolgeDrive_SCOPEArray starts null and is not derived
    /// from it here.
    /// </summary>
    public static string GoolgeDrive_SCOPE = "https://www.googleapis.com/auth/drive" + " " + "https://www.googleapis.com/auth/drive.file" + " " + "https://www.googleapis.com/auth/userinfo.email" + " " + "https://www.googleapis.com/auth/userinfo.profile";
    public static string[] GoolgeDrive_SCOPEArray = null;
    public static DriveService googleDs;

    /// <summary>
    /// Has the same signature as EventHandler, so ordinary click handler methods can be stored in
    /// myDelegPictureClickObj.
    /// </summary>
    public delegate void myDelegPictureClick(object sender, EventArgs e);
    public static myDelegPictureClick myDelegPictureClickObj;

    // Photobucket
    public static PhotobucketNet.Photobucket _photobucket = new PhotobucketNet.Photobucket("YOUR_PHOTOBUCKET_API_KEY", "YOUR_PHOTOBUCKET_API_SECRET", false);
    /// <summary>
    /// new DateTime() is DateTime.MinValue, the value every unassigned DateTime field in this class
    /// also holds.
    /// </summary>
    public static DateTime dtPhotobucketPhotoStart = new DateTime();
    public static DateTime dtPhotobucketVideoStart = new DateTime();

    public static Thread photoUploadThreadOnly;
    public static Thread videoUploadThreadOnly;
    public static Thread migrateUploadThreadOnly;

    public static string photoUploadedByte = "0/0";
    public static string videoUploadedByte = "0/0";
    // Used by the Windows program (DravotiaMainUi): its source name for the product's server, the
    // machine details the update check gathers, the upload session, per-thread progress texts and
    // the last token refresh of each service during uploads.
    public static string pbmSource = "Windows";
    public static string osName, osBit, iPAddress, countryName;
    public static string sessionVariable = string.Empty;
    public static bool uploadPossibleThisTimeFlagShown = false;
    public static int photosUploaded, videosUploaded;
    public static Thread videoUploadThread;
    public static List<string> liUploadInProgressPhoto = new List<string>();
    public static string tooltipPbarPhoto1, tooltipPbarPhoto2, tooltipPbarPhoto3, tooltipPbarPhoto4, tooltipPbarPhoto5;
    /// <summary>
    /// GetCurrentClassLogger names the logger after the declaring class, so every message sent
    /// through it is filed under DravoTia.staticGlobalConst, whichever class calls.
    /// </summary>
    public static NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();
    public static DateTime picasaRefreshCounterDt, skydriveRefreshCounterDt, boxRefreshCounterDt, gdriveRefreshCounterDt;
    public static string migrateUploadedByte = "0/0";

    public static DateTime dtStartPhotoDownload;
    public static Action<string> setDupText;
    public static double photoUploadSpeedInBps = 0;
    public static double videoUploadSpeedInBps = 0;
    public static double migrateUploadSpeedInBps = 0;

    /// <summary>
    /// Computed in int as 30 × 60 × 1000 = 1,800,000 ms (thirty minutes), which fits in int before
    /// widening to ulong.
    /// </summary>
    public static ulong constIdleTime = 30 * 60 * 1000;
    public static bool allowClosing = false;

    /// <summary>
    /// Created stopped with zero elapsed time; each one measures only after Start and accumulates
    /// across Start/Stop pairs until Reset or Restart.
    /// </summary>
    public static Stopwatch stopWatchPhotoUpload = new Stopwatch();
    public static Stopwatch stopWatchVideoUpload = new Stopwatch();
    public static Stopwatch stopWatchMigrateUpload = new Stopwatch();
    public static List<string> liFlickrDup = new List<string>();
    public static int flickrDupCount = 0;
    /// <summary>
    /// Starts unsignaled, so WaitOne blocks until Set. Each Set releases one waiting thread and
    /// then resets by itself; a Set with no waiter lets the next WaitOne pass at once.
    /// </summary>
    public static AutoResetEvent stopWaitHandleLoadHttpUrl = new AutoResetEvent(false);

    public static Action httpResponseFunDelgObj;

   
    // Nurture , Activity
    public const string Nurture_FLICKR = "Flickr";
    public const string Nurture_PICASA = "Picasa";
    public const string Nurture_SMUGMUG = "Smugmug";
    public const string Nurture_SKYDRIVE = "Skydrive";
    public const string Nurture_DROPBOX = "Dropbox";
    public const string Nurture_BOX = "Box";
    public const string Nurture_FACEBOOK = "Facebook";
    public const string Nurture_FOURSQUARE = "Foursquare";
    public const string Nurture_INSTAGRAM = "Instagram";
    public const string Nurture_GOOGLEDRIVE = "Google Drive";
    public const string Nurture_PHOTOBUCKET = "Photobucket";
    #region Nurture event and action for those event
    public const string Nurture_REGISTERED = "Registered";
    public const string Nurture_FREEPHOTOLIMIT = "Free Photo Limit";
    public const string Nurture_FREEVIDEOLIMIT = "Free Video Limit";
    public const string Nurture_FREEMIGRATELIMIT = "Free Migrate Limit";
    public const string Nurture_FREEDEDUPELIMIT = "Free Dedupe Limit";
    public const string Nurture_UPGRADED = "Upgraded";
    #endregion

    public static Action<long, long, System.DateTime, pbmFiles> deltem;
    public static pbmFiles pbmFilePhoto;
    public static pbmFiles pbmFileVideo;
    public static pbmFiles pbmFileMigrate;
    public static pbmFiles pbmFileDedupe;

    /// <summary>
    /// Photo, video and migrate each have their own del1 and del2 slot, filled elsewhere; a slot
    /// left unset throws NullReferenceException when invoked.
    /// </summary>
    public static Action<long, long, System.DateTime, bool> del1;
    public static Action<long, long, System.DateTime, bool> del1Video;
    public static Action<long, long, System.DateTime, bool> del1Migrate;

    public static Action<string> del2;
    public static Action<string> del2Video;
    public static Action<string> del2Migrate;

    public static Action<pbmFiles> delUpdateStatusMsg;

    public static Action<bool> updateDedupeMessage;

    public static Action<bool, string> updateMigrateMessage;

    /// <summary>
    /// pbmExceptionHandler calls this with a message plus false for an expired quota or true for
    /// network failures; left unset, the call throws inside that handler's try and is only logged.
    /// </summary>
    public static Action<string, bool> openNetErrorForm;
    public static Action<string> closeNetErrorForm;

    // SERACH CRITERIA STATIC VARIABLES
    public const string FLICKR = "FLICKR";
    public const string PICASA = "PICASA";
    public const string SMUGMUG = "SMUGMUG";
    public const string SKYDRIVE = "SKYDRIVE";
    public const string DROPBOX = "DROPBOX";
    public const string BOX = "BOX";
    public const string FACEBOOK = "FACEBOOK";
    public const string FOURSQUARE = "FOURSQUARE";
    public const string INSTAGRAM = "INSTAGRAM";
    public const string GOOGLEDRIVE = "GOOGLEDRIVE";
    public const string MYCOMPUTER = "MYCOMPUTER";
    public const string PHOTOBUCKET = "PHOTOBUCKET";
    public static string op;
    public static string ml;
    public static string tb;
    public static string whereData;
    public static string selectData;
    public const string FILE = "FILE";
    public const string FOLDER = "FOLDER";
    public const string ACCOUNT = "ACCOUNT";
  }

  /// <summary>
  /// One signed-in account of one service. The constructor always starts tokenExpired and
  /// dedupeEnabled as false and creates empty photo and video dictionaries, while the album
  /// dictionaries come from field initializers that run before the constructor body.
  /// </summary>
  public class TokenCl
  {
    public TokenCl(string accountTypeL, bool defaultAccountL, string userIdL, string auth_TokenL, string auth_Secret_ticket_refreshL, string auth_authorizationCodeL, string userNameL, string auth_subdomainL, string auth_userHomeUrlL)
    {
      this.accountType = accountTypeL;
      this.defaultAccount = defaultAccountL;
      this.userId = userIdL;
      this.auth_Token = auth_TokenL;
      this.auth_Secret_ticket_refresh = auth_Secret_ticket_refreshL;
      this.auth_authorizationCode = auth_authorizationCodeL;
      this.userName = userNameL;
      this.tokenExpired = false;
      this.auth_subdomain = auth_subdomainL;
      this.auth_userHomeUrl = auth_userHomeUrlL;
      this.dedupeEnabled = false;
      this.liPhotos = new Dictionary<string, string[]>();
      this.liVideos = new Dictionary<string, string[]>();
    }

    public bool defaultAccount { get; set; }
    public bool tokenExpired { get; set; }
    public bool dedupeEnabled { get; set; }
    public string accountType { get; set; }
    public string userId { get; set; }
    public string userName { get; set; }
    public string auth_Token { get; set; }
    public string auth_Secret_ticket_refresh { get; set; }
    public string auth_authorizationCode { get; set; }
    public string auth_subdomain { get; set; }
    public string auth_userHomeUrl { get; set; }
    /// <summary>
    /// Dictionary.Add throws on a key already present, while the indexer silently overwrites the
    /// existing array.
    /// </summary>
    public Dictionary<string, string[]> liPhotos;
    public Dictionary<string, string[]> liVideos;
    public Dictionary<string, string> dictlAlbums = new Dictionary<string, string>();
    public Dictionary<string, string> dictlAlbumsNonCap = new Dictionary<string, string>();
    public Image _Image;
  }
}
