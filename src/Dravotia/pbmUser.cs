/*
 * Keeps one signed-in user's state for the desktop uploader: settings read from and written to the
 * local SQLite table pbmIndividualSetting, linked cloud accounts fetched from the web service into
 * five token lists, and the monthly quota. The constructor creates the lists, loads the settings
 * and then the quota, and only then builds the upload timer, whose interval comes from the loaded
 * settings. Every server call goes through pbmWebServiceNew.httpResponseFun with an operation
 * name, a table name and JSON where and column objects, and the reply is parsed for a status and a
 * data array. Adding, removing or promoting an account updates the server, keeps the local
 * lMigrate table in step and, for removal and promotion, reloads the token lists. Several methods
 * read or write staticGlobalConst.pbmUserObj rather than this instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DravoTia.belsaRen;
using FlickrNet;
using Google.GData.Client;
using Google.GData.Photos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace DravoTia
{
    /// <summary>
    /// Holds one signed-in user's local settings, linked-account tokens, upload paths and queues,
    /// and the monthly quota read from the server. Most methods catch their own exceptions and log
    /// them, so a failure leaves fields at whatever value they had reached.
    /// </summary>
    public class pbmUser
    {
        /// <summary>
        /// Numeric login id. The local SQL uses it for setUploadDuration, setMaxUploadCount and the
        /// lPathPhoto filters, while settings reads and server queries use pbmLoginEmail.
        /// </summary>
        public int pbmLoginId { get; set; }
        /// <summary>
        /// Stored by the constructor; nothing in this class reads it back.
        /// </summary>
        public string pbmAffiliateCode { get; set; }
        /// <summary>
        /// The key for every server query, and for the settings and lMigrate rows in the local
        /// database.
        /// </summary>
        public string pbmLoginEmail { get; set; }
        /// <summary>
        /// Kept exactly as passed to the constructor. A new settings row stores
        /// utilityFn.protectPassword of the pwd argument instead, so this field and the pbmPwd
        /// column need not hold the same text.
        /// </summary>
        public string pbmLoginPwd { get; set; }
        public bool pauseUpload { get; set; }
        public bool uploadOnIdle { get; set; }
        public bool allowDuplicate { get; set; }
        public bool backupAgain { get; set; }
        public bool retryFailedUpload { get; set; }
        /// <summary>
        /// Milliseconds between automatic uploads. setUploadDuration writes the table, this field
        /// and the timer together, while the constructor copies it into the timer only once, after
        /// loading.
        /// </summary>
        public long uploadDuration { get; set; }
        /// <summary>
        /// Loaded from the settings row. A newly inserted row starts at 5000, and setMaxUploadCount
        /// writes the table before this field.
        /// </summary>
        public int maxUploadCount {get;set;}
        /// <summary>
        /// Starts as staticGlobalConst.myComputerSavePath and is replaced by the settings row. A
        /// DBNull column reads back as an empty string.
        /// </summary>
        public string myComputerSavePath { get; set; }
        /// <summary>
        /// Set once by the constructor, and the folder is created if it is missing.
        /// </summary>
        public string myComputerSavePathTemp { get; set; }
        /// <summary>
        /// Defaults to true in the constructor, and a new settings row also stores 1.
        /// </summary>
        public bool loadOnStartup { get; set; }
        public bool showHelpOnStart { get; set; }
        /// <summary>
        /// Accounts used for photo uploads. loadTokens and addUser put each TokenCl into this list
        /// and the next four lists, and checkIfUserAlreadyAdded looks only at this one.
        /// </summary>
        public List<TokenCl> liTokens;
        /// <summary>
        /// Holds the same TokenCl instances as liTokens after loadTokens or addUser.
        /// </summary>
        public List<TokenCl> liTokensVideo;
        /// <summary>
        /// Holds the same instances as liTokens; the token refresh methods update matching entries
        /// in it.
        /// </summary>
        public List<TokenCl> liTokensMigrate;
        /// <summary>
        /// Holds the same instances as liTokens.
        /// </summary>
        public List<TokenCl> liTokensDedupe;
        /// <summary>
        /// Holds the same instances as liTokens.
        /// </summary>
        public List<TokenCl> liTokensLoadUrl;
        /// <summary>
        /// Filled only by loadDemoToken from the pbmDemoToken table. It is kept apart from the five
        /// account lists and is not touched by the refresh methods.
        /// </summary>
        public List<TokenCl> liDemoToken;
        /// <summary>
        /// Created empty by the constructor, like the other path and file lists below; this class
        /// does not fill them.
        /// </summary>
        public List<pbmPath> lipathPhoto;
        public List<pbmFiles> liFilesPhoto;
        public List<pbmPath> lipathVideo;
        public List<pbmFiles> liFilesVideo;
        public List<pbmPath> lipathMigrate;
        public List<pbmFiles> liFilesMigrate;
        /// <summary>
        /// Created on the first loadQuotaInfo call and reused afterwards, so a later call that
        /// fails partway keeps counters from the earlier call.
        /// </summary>
        public pbmQuotaInfo pbmQuotaInfoObj;
        public string totalPhotos { get; set; }
        public string totalVideos { get; set; }
        public string totalMigration { get; set; }
        public string totalDedupes { get; set; }
        public string createdDateTime { get; set; }
        public string lastLogin { get; set; }
        public string installedPbmVersion { get; set; }
        public string lastPhotoFolder { get; set; }
        public string lastVideoFolder { get; set; }
        /// <summary>
        /// The constructor sets "ENGLISH", and a new settings row stores the same text, but the
        /// settings readers do not load this column.
        /// </summary>
        public string defaultLanguage { get; set; }
        /// <summary>
        /// The form object passed to the constructor. Within this class it is used only to build
        /// pbmUserTimer.
        /// </summary>
        private object frmDravotia1;
        /// <summary>
        /// Read from the settings row. A new row starts unthrottled, with uploadSpeed 50 and the
        /// unit text "Kbps".
        /// </summary>
        public bool throttleSpeed { get; set; }
        public string uploadSpeedKbMb { get; set; }
        public int uploadSpeed { get; set; }
        /// <summary>
        /// Built by the constructor after the settings load. setUploadDuration sets its tmrUpload
        /// interval directly, so it needs this field non-null.
        /// </summary>
        public belsaRen.pbmTimer pbmUserTimer;
        /// <summary>
        /// Created with the video and migration queues at the end of the constructor, so they stay
        /// null if an earlier constructor step throws.
        /// </summary>
        public Queue<string> photoQueue;
        public Queue<string> videoQueue; 
        public Queue<string> migrateQueue;
        // Used by the Windows program. loadQuotaInfo sets it from the user's pic_payments row; unpaid stays BASIC.
        public enum subscriberType { BASIC, GOLD, PLATINUM }
        /// <summary>
        /// loadQuotaInfo assigns this only when a payment row exists and never resets it. A later
        /// call that finds no payment therefore keeps the tier found earlier.
        /// </summary>
        public subscriberType subscriberTypeObj = subscriberType.BASIC;
        /// <summary>
        /// These exclude lists and videoQueueTemp are created by their initialisers, so unlike the
        /// constructor's lists they are non-null even if the constructor fails.
        /// </summary>
        public List<string> liPhotoExclude = new List<string>();
        public List<string> liVideoExclude = new List<string>();
        public Queue<string> videoQueueTemp = new Queue<string>();
        public string lastDedupeFolder { get; set; }
        /// <summary>
        /// The constructor sets the photo, video and migration pause flags to false. pauseDedupe
        /// keeps the bool default, false.
        /// </summary>
        public bool pausePhoto { get; set; }
        public bool pauseVideo { get; set; }
        public bool pauseMigrate { get; set; }
        public bool pauseDedupe { get; set; }
        /// <summary>
        /// These dedupe flags come only from the settings row.
        /// </summary>
        public bool dedupeDeleteUpload { get; set; }
        public bool flickrDedupe { get; set; }
        public bool picasaDedupe { get; set; }
        public bool smugmugDedupe { get; set; }
        public bool facebookDedupe { get; set; }


        public DateTime dtPhotoUploadStart;
        public DateTime dtVideoUploadStart;
        public DateTime dtMigrateUploadStart;

        public pbmSpecialActivity pbmSpecialActPhotoUpload;
        public pbmSpecialActivity pbmSpecialActVideoUpload;
        public pbmSpecialActivity pbmSpecialActMigrate;
        public pbmSpecialActivity pbmSpecialActDedupe;

        static Dictionary<string, int> da;

        /// <summary>
        /// Settings and quota are loaded before the form reference and timer are set. If any step
        /// throws, the catch only logs it, and every field assigned after that step stays unset
        /// (the timer and queues stay null).
        /// </summary>
        public pbmUser(int loginId, string loginEmail,string affiliateCode, string pwd, object frmDravotiaLL)
        {
            // One try covers the whole constructor. A throw from the directory step skips
            // settings, quota, form and timer, and the catch only logs it.
            try
            {
                // The lists are created first, so that a failure in any later step still leaves
                // them non-null and empty.
                liTokens = new List<TokenCl>();
                liTokensMigrate = new List<TokenCl>();
                liTokensVideo = new List<TokenCl>();
                liTokensDedupe = new List<TokenCl>();
                liTokensLoadUrl = new List<TokenCl>();
                lipathPhoto = new List<pbmPath>();
                lipathVideo = new List<pbmPath>();
                liFilesPhoto = new List<pbmFiles>();
                liFilesVideo = new List<pbmFiles>();
                lipathMigrate = new List<pbmPath>();
                liFilesMigrate = new List<pbmFiles>();
                liDemoToken = new List<TokenCl>();

                // These values are what the fields keep if loadUserDetails cannot read a row,
                // because its catch only logs. uploadDuration gets no default here, so in that
                // case it stays 0 and the timer interval below receives 0.
                showHelpOnStart = true;
                pbmLoginId = loginId;
                pbmLoginEmail = loginEmail;
                pbmAffiliateCode = affiliateCode;
                uploadOnIdle = false;
                defaultLanguage = "ENGLISH";
                allowDuplicate = false;
                pauseUpload = false;
                pbmLoginPwd = pwd;
                loadOnStartup = true;
                // This default is overwritten by loadUserDetails when a settings row exists.
                myComputerSavePath = staticGlobalConst.myComputerSavePath;
                // GetTempPath ends with a separator, so this path is a "dravotia" folder directly
                // under the user's temp folder.
                myComputerSavePathTemp = System.IO.Path.GetTempPath() + "dravotia";

                // CreateDirectory also creates any missing parent folders and does nothing if the
                // folder already exists. The Exists check only avoids the call.
                if (!System.IO.Directory.Exists(myComputerSavePathTemp))
                {
                    System.IO.Directory.CreateDirectory(myComputerSavePathTemp);
                }
                // Settings must load before the timer is configured, because the interval below is
                // read from uploadDuration. Both loaders catch their own exceptions, so
                // construction goes on after a failed load.
                loadUserDetails(pwd);
                // Quota loading makes several web service calls in sequence and can block the
                // constructor for as long as they take.
                loadQuotaInfo();
                // The form reference is stored before the timer is built, because the pbmTimer
                // constructor takes it.
                frmDravotia1 = frmDravotiaLL;

                pbmUserTimer = new belsaRen.pbmTimer(frmDravotia1);
                // 5 is only the starting capacity; these queues still grow past five items.
                photoQueue = new Queue<string>(5);
                videoQueue = new Queue<string>(5);
                migrateQueue = new Queue<string>(5);
                pausePhoto = false;
                pauseVideo = false;
                pauseMigrate = false;
                // The automatic upload runs at the interval of the user's settings.
                pbmUserTimer.tmrUpload.Interval = uploadDuration;
            }
            catch (Exception ex)
            {
                // Only the exception is logged. Fields assigned before the failing step keep their
                // values, and the rest keep their defaults.
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        /// The settings tab's upload interval, in milliseconds (the automatic upload's timer runs at it), stored in
        /// pbmIndividualSetting.
        /// </summary>
        public void setUploadDuration(long duration)
        {
            // The row is matched on pbmLoginId, sent as a string parameter, not on the email used
            // by loadUserDetails. Example: passing 600000 stores 600000, and the timer then fires
            // every ten minutes.
            pbmSqliteHelper.insertDeleteUpdateQuery("update pbmIndividualSetting SET uploadDuration = @value WHERE pbmLoginId = @loginId",
                new Mono.Data.Sqlite.SqliteParameter("@value", duration), new Mono.Data.Sqlite.SqliteParameter("@loginId", pbmLoginId.ToString()));
            // The field and the timer are set only after the update call returns. A throw from the
            // update leaves both unchanged and reaches the caller, because this method has no
            // catch.
            uploadDuration = duration;
            pbmUserTimer.tmrUpload.Interval = duration;
        }

        /// <summary>
        /// The settings tab's maximum count: at most this many files go into one upload run (-1, "All": no limit).
        /// </summary>
        public void setMaxUploadCount(int count)
        {
            // As in setUploadDuration, the row is keyed by pbmLoginId and the value is bound as a
            // parameter. The field is set only after the update returns.
            pbmSqliteHelper.insertDeleteUpdateQuery("update pbmIndividualSetting SET maxUploadCount = @value WHERE pbmLoginId = @loginId",
                new Mono.Data.Sqlite.SqliteParameter("@value", count), new Mono.Data.Sqlite.SqliteParameter("@loginId", pbmLoginId.ToString()));
            maxUploadCount = count;
        }

        private ulong getIdleTime() 
        {
            // Returns utilityFn.GetIdleTime unchanged.
            return utilityFn.GetIdleTime();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal. Null is passed
        /// through, and string concatenation then turns it into an empty literal.
        /// </summary>
        private static string sqlEscape(string value)
        {
            // Example: the text a'b becomes a''b, so that '" + "a''b" + "' closes the SQL literal
            // only at the final quote.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Sets isPaidAccount and the paid tier from the pic_payments row for this email. It then
        /// loads this month's allotment. If this month has no allotment row, the free-plan limits
        /// are copied into a new row, and that row is read back. Any parse or network failure is
        /// logged and leaves the counters partly filled.
        /// </summary>
        public void loadQuotaInfo()
        {
            try
            {
                // The object is reused across calls, so each successful read overwrites its
                // counters in place.
                if (pbmQuotaInfoObj == null)
                {
                    pbmQuotaInfoObj = new pbmQuotaInfo();
                }
                // The where object is serialized as indented JSON of the form {"loginEmail":
                // "..."}. The same shape is used by every server lookup in this class.
                Dictionary<string, string> dc = new Dictionary<string, string>()
                {
                    {"loginEmail",pbmLoginEmail}
                    
                };

                // Indented formatting only adds whitespace; the service receives the same keys and
                // values either way.
                string whereData = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);

                // For a select, only the keys of this object matter: they name the columns wanted,
                // and their values are left empty.
                Dictionary<string, string> updColVal = new Dictionary<string, string>()
                {
                    {"amount",string.Empty},
                    {"subscriberType",string.Empty}
                };

                string updableColVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal, Newtonsoft.Json.Formatting.Indented);
                // The arguments are the operation, a fixed "0", the table name, the where JSON and
                // the column JSON. The reply is expected to be a JSON object with status and data.
                string strjson = pbmWebServiceNew.httpResponseFun("select", "0", "pic_payments", whereData, updableColVal);

                // JObject.Parse throws on a reply that is not a JSON object, and the catch then
                // leaves isPaidAccount and all counters unchanged.
                JObject json = JObject.Parse(strjson);
                // Anything other than a SUCCESS status leaves pbmQuotaInfoObj unchanged apart from
                // being created.
                if (json["status"].ToString().ToUpper() == "SUCCESS")
                {
                    // A reply without a data member makes Count() throw, and the catch ends the
                    // method.
                    if (json["data"].Count() == 0)
                    {
                        pbmQuotaInfoObj.isPaidAccount = false;
                    }
                    else
                    {
                        // Only the first payment row is read, even if the server returns several.
                        pbmQuotaInfoObj.isPaidAccount = true;
                        // The tier the payment names; a payment that names none is PLATINUM.
                        subscriberType tier;
                        // The comparison ignores case, so "gold" gives GOLD. Enum.TryParse also
                        // accepts digit text, so "1" gives GOLD; text such as "SILVER" or an empty
                        // value gives PLATINUM.
                        subscriberTypeObj = Enum.TryParse(json["data"][0]["subscriberType"].ToString(), true, out tier) ? tier : subscriberType.PLATINUM;
                    }

                    // The allotment lookup runs for paid and unpaid accounts alike. Only the
                    // payment lookup's SUCCESS status gates it.
                    dc = new Dictionary<string, string>()
                    {
                        {"loginEmail",pbmLoginEmail}
                        
                    };

                    whereData = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);

                    updColVal = new Dictionary<string, string>()
                    {
                        {"photoMax",string.Empty},
                        {"videoMax",string.Empty},
                        {"photoUsed",string.Empty},
                        {"videoUsed",string.Empty},
                        {"multiActMax",string.Empty},
                        {"multiActUsed",string.Empty},
                        {"migrateMax",string.Empty},
                        {"dedupeMax",string.Empty},
                        {"migrateUsed",string.Empty},
                        {"dedupeUsed",string.Empty}
                    };

                    updableColVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal, Newtonsoft.Json.Formatting.Indented);
                    // The where object holds only the email. Nothing in it restricts the rows to a
                    // month.
                    strjson = pbmWebServiceNew.httpResponseFun("select", "0", "pbmQuotaAllotedThisMonth", whereData, updableColVal);

                    json = JObject.Parse(strjson);
                    // A non-SUCCESS status here leaves every counter at its earlier value.
                    if (json["status"].ToString().ToUpper() == "SUCCESS")
                    {
                        // No allotment row for this month yet: build one from the "free" plan
                        // limits.
                        if (json["data"].Count() == 0)
                        {
                            // These stay empty if the free plan lookup fails or returns anything
                            // other than exactly one row. The insert below still runs with empty
                            // maxima.
                            string photoMax = string.Empty;
                            string videoMax = string.Empty;
                            string serviceMax = string.Empty;
                            string sourceMax = string.Empty;
                            string multiActMax = string.Empty;
                            string migrateMax = string.Empty;
                            string dedupeMax = string.Empty;

                            // The free plan row is used to build the missing allotment whether or
                            // not the payment lookup found a paid account.
                            dc = new Dictionary<string, string>()
                            {
                                {"userType","free"}
                                
                            };

                            whereData = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);

                            updColVal = new Dictionary<string, string>()
                            {
                                {"photoMax",string.Empty},
                                {"videoMax",string.Empty},
                                {"serviceMax",string.Empty},
                                {"sourceMax",string.Empty},
                                {"multiActMax",string.Empty},
                                {"migrateMax",string.Empty},
                                {"dedupeMax",string.Empty}
                            };

                            updableColVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal, Newtonsoft.Json.Formatting.Indented);

                            // pbmQuotaInfo names both this plan table and the class of
                            // pbmQuotaInfoObj; the call here reads the table.
                            strjson = pbmWebServiceNew.httpResponseFun("select", "0", "pbmQuotaInfo", whereData, updableColVal);
                            json = JObject.Parse(strjson);

                            if (json["status"].ToString().ToUpper() == "SUCCESS")
                            {
                                // Zero rows or more than one row both leave the maxima empty.
                                if (json["data"].Count() == 1)
                                {
                                    photoMax = json["data"][0]["photoMax"].ToString();
                                    videoMax = json["data"][0]["videoMax"].ToString();
                                    serviceMax = json["data"][0]["serviceMax"].ToString();
                                    sourceMax = json["data"][0]["sourceMax"].ToString();
                                    multiActMax = json["data"][0]["multiActMax"].ToString();
                                    migrateMax = json["data"][0]["migrateMax"].ToString();
                                    dedupeMax = json["data"][0]["dedupeMax"].ToString();
                                }
                            }

                            // serviceMax and sourceMax are written into the new row but are not
                            // read back into pbmQuotaInfoObj. The used counters are not sent at
                            // all.
                            updColVal = new Dictionary<string, string>()
                                {
                                    {"loginEmail", pbmLoginEmail},
                                    {"photoMax",photoMax},
                                    {"videoMax",videoMax},
                                    {"serviceMax",serviceMax},
                                    {"sourceMax",sourceMax},
                                    {"multiActMax",multiActMax},
                                    {"migrateMax",migrateMax},
                                    {"dedupeMax",dedupeMax}
                                };

                            updableColVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal, Newtonsoft.Json.Formatting.Indented);

                            // An insert takes an empty where clause; the row data goes in the
                            // value argument.
                            dc = new Dictionary<string, string>()
                            {
                                
                            };

                            whereData = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);
                            // The operation is insert and the columns go in the last argument.
                            strjson = pbmWebServiceNew.httpResponseFun("insert", "0", "pbmQuotaAllotedThisMonth", whereData, updableColVal);

                            json = JObject.Parse(strjson);
                            // Only after a successful insert is the row read back. A failed insert
                            // ends the method with the counters unchanged.
                            if (json["status"].ToString().ToUpper() == "SUCCESS")
                            {
                                dc = new Dictionary<string, string>()
                                {
                                    {"loginEmail",pbmLoginEmail}

                                };

                                whereData = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);

                                updColVal = new Dictionary<string, string>()
                                {
                                    {"photoMax",string.Empty},
                                    {"videoMax",string.Empty},
                                    {"photoUsed",string.Empty},
                                    {"videoUsed",string.Empty},
                                    {"multiActMax",string.Empty},
                                    {"multiActUsed",string.Empty},
                                    {"migrateMax",string.Empty},
                                    {"dedupeMax",string.Empty},
                                    {"migrateUsed",string.Empty},
                                    {"dedupeUsed",string.Empty}
                                };

                                updableColVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal, Newtonsoft.Json.Formatting.Indented);
                                // The read-back asks for the same ten columns as the first
                                // allotment lookup, so both branches fill the same counters.
                                strjson = pbmWebServiceNew.httpResponseFun("select", "0", "pbmQuotaAllotedThisMonth", whereData, updableColVal);

                                json = JObject.Parse(strjson);
                                // Convert.ToInt32 throws on an empty or non-numeric value. The
                                // catch then leaves the remaining counters at their old values.
                                pbmQuotaInfoObj.photoMax = Convert.ToInt32(json["data"][0]["photoMax"].ToString());
                                // A JSON null renders as empty text, so a null column here throws
                                // FormatException just like an empty one.
                                pbmQuotaInfoObj.videoMax = Convert.ToInt32(json["data"][0]["videoMax"].ToString());
                                pbmQuotaInfoObj.photoUsed = Convert.ToInt32(json["data"][0]["photoUsed"].ToString());
                                pbmQuotaInfoObj.videoUsed = Convert.ToInt32(json["data"][0]["videoUsed"].ToString());
                                pbmQuotaInfoObj.multiActMax = Convert.ToInt32(json["data"][0]["multiActMax"].ToString());
                                pbmQuotaInfoObj.multiActUsed = Convert.ToInt32(json["data"][0]["multiActUsed"].ToString());
                                pbmQuotaInfoObj.migrateMax = Convert.ToInt32(json["data"][0]["migrateMax"].ToString());
                                pbmQuotaInfoObj.dedupeMax = Convert.ToInt32(json["data"][0]["dedupeMax"].ToString());
                                pbmQuotaInfoObj.migrateUsed = Convert.ToInt32(json["data"][0]["migrateUsed"].ToString());
                                pbmQuotaInfoObj.dedupeUsed = Convert.ToInt32(json["data"][0]["dedupeUsed"].ToString());
                            }    
                        }
                        else
                        {
                            // The allotment row already exists: only the first returned row is
                            // read.
                            pbmQuotaInfoObj.photoMax = Convert.ToInt32(json["data"][0]["photoMax"].ToString());
                            pbmQuotaInfoObj.videoMax = Convert.ToInt32(json["data"][0]["videoMax"].ToString());
                            pbmQuotaInfoObj.photoUsed = Convert.ToInt32(json["data"][0]["photoUsed"].ToString());
                            pbmQuotaInfoObj.videoUsed = Convert.ToInt32(json["data"][0]["videoUsed"].ToString());
                            pbmQuotaInfoObj.multiActMax = Convert.ToInt32(json["data"][0]["multiActMax"].ToString());
                            pbmQuotaInfoObj.multiActUsed = Convert.ToInt32(json["data"][0]["multiActUsed"].ToString());
                            pbmQuotaInfoObj.migrateMax = Convert.ToInt32(json["data"][0]["migrateMax"].ToString());
                            pbmQuotaInfoObj.dedupeMax = Convert.ToInt32(json["data"][0]["dedupeMax"].ToString());
                            pbmQuotaInfoObj.migrateUsed = Convert.ToInt32(json["data"][0]["migrateUsed"].ToString());
                            pbmQuotaInfoObj.dedupeUsed = Convert.ToInt32(json["data"][0]["dedupeUsed"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Network, parse and conversion errors all end here. pbmQuotaInfoObj exists but
                // may hold a mix of new and old counters.
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        /// Reads the newest settings row for this email, ordered by id descending. If no row
        /// exists, it first inserts one with default values and then reads it through the
        /// parameterless overload.
        /// </summary>
        public void loadUserDetails(string pwd)
        {
            try
            {
                // Descending order with limit 1 picks the row with the highest
                // individualUserSettingId when several rows share the email.
                string sql = "select * from pbmIndividualSetting WHERE pbmLoginEmail ='" + sqlEscape(pbmLoginEmail) + "' order by individualUserSettingId desc limit 1";
                // readerQuery returns a DataSet, and only its first table is read.
                DataSet ds1 = pbmSqliteHelper.readerQuery(sql);
                // Having no row is the only case that inserts. Any existing row, however
                // incomplete, is read as it is.
                if (ds1.Tables[0].Rows.Count == 0)
                {
                    // Defaults for a new row: uploads not on idle, ENGLISH, no duplicates, not
                    // paused, no retry, load on startup, no throttling at 50 Kbps, uploadDuration
                    // 1800000, maxUploadCount 5000. Columns not listed here (backupAgain,
                    // showHelpOnStart, the dedupe flags) take the table's own defaults when read
                    // back.
                    sql = @"insert INTO pbmIndividualSetting(uploadOnIdle,defaultLanguage, allowDuplicate,pauseUpload, pbmLoginId, pbmPwd, pbmLoginEmail, myComputerSavePath, retryFailedUpload, loadOnStartup, throttleSpeed, uploadSpeedKbMb,uploadSpeed,uploadDuration,maxUploadCount ) VALUES ('0','ENGLISH','0','0','" + pbmLoginId + "','" + sqlEscape(utilityFn.protectPassword(pwd)) + "','" + sqlEscape(pbmLoginEmail) + "','" + sqlEscape(staticGlobalConst.myComputerSavePath) + "','0','1','0','Kbps','50',1800000,5000)";
                    // pbmLoginId goes in as a quoted number. The password is protected first and
                    // then escaped, so a quote produced by protectPassword cannot end the literal.
                    pbmSqliteHelper.insertDeleteUpdateQuery(sql);
                    // Reads back the row just inserted, so the fields come from the table rather
                    // than from the constants above.
                    this.loadUserDetails();
                }
                else
                {
                    // Convert.ToBoolean takes a numeric column value (nonzero is true) or the text
                    // True/False. A DBNull column throws InvalidCastException, and the fields
                    // after it keep their earlier values.
                    allowDuplicate = Convert.ToBoolean(ds1.Tables[0].Rows[0]["allowDuplicate"]);
                    uploadOnIdle = Convert.ToBoolean(ds1.Tables[0].Rows[0]["uploadOnIdle"]);
                    pauseUpload = Convert.ToBoolean(ds1.Tables[0].Rows[0]["pauseUpload"]);
                    // ToString on a DBNull column gives an empty string instead of throwing, so an
                    // empty save path can come from this read.
                    myComputerSavePath = ds1.Tables[0].Rows[0]["myComputerSavePath"].ToString();
                    backupAgain = Convert.ToBoolean(ds1.Tables[0].Rows[0]["backupAgain"]);
                    retryFailedUpload = Convert.ToBoolean(ds1.Tables[0].Rows[0]["retryFailedUpload"]);
                    loadOnStartup = Convert.ToBoolean(ds1.Tables[0].Rows[0]["loadOnStartup"]);
                    showHelpOnStart = Convert.ToBoolean(ds1.Tables[0].Rows[0]["showHelpOnStart"]);
                    throttleSpeed = Convert.ToBoolean(ds1.Tables[0].Rows[0]["throttleSpeed"]);
                    // The unit text is kept as stored. A new row stores "Kbps".
                    uploadSpeedKbMb = ds1.Tables[0].Rows[0]["uploadSpeedKbMb"].ToString();
                    // The value passes through text first. Example: 50 becomes "50" and then 50,
                    // while an empty column throws FormatException.
                    uploadSpeed = Convert.ToInt32(ds1.Tables[0].Rows[0]["uploadSpeed"].ToString());
                    dedupeDeleteUpload = Convert.ToBoolean(ds1.Tables[0].Rows[0]["dedupeDeleteUpload"]);
                    flickrDedupe = Convert.ToBoolean(ds1.Tables[0].Rows[0]["flickrDedupe"]);
                    picasaDedupe = Convert.ToBoolean(ds1.Tables[0].Rows[0]["picasaDedupe"]);
                    smugmugDedupe = Convert.ToBoolean(ds1.Tables[0].Rows[0]["smugmugDedupe"]);
                    facebookDedupe = Convert.ToBoolean(ds1.Tables[0].Rows[0]["facebookDedupe"]);
                    // uploadDuration is a long; maxUploadCount is an int.
                    uploadDuration = Convert.ToInt64(ds1.Tables[0].Rows[0]["uploadDuration"]);
                    // A stored value above int range makes Convert.ToInt32 throw
                    // OverflowException, which the catch logs.
                    maxUploadCount = Convert.ToInt32(ds1.Tables[0].Rows[0]["maxUploadCount"]);
                }
            }
            catch (Exception ex)
            {
                // Logging is the only handling. The constructor carries on with whatever fields
                // were set.
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        /// Assumes a settings row exists. With no row, Rows[0] throws, the exception is logged, and
        /// no field changes.
        /// </summary>
        public void loadUserDetails()
        {
            try
            {
                // This is the same query as the overload with a password. The two readers map the
                // same columns, so a new column has to be added to both.
                string sql = "select * from pbmIndividualSetting WHERE pbmLoginEmail ='" + sqlEscape(pbmLoginEmail) + "' order by individualUserSettingId desc limit 1";
                DataSet ds1 = pbmSqliteHelper.readerQuery(sql);
                // Each assignment reads row 0, so the first conversion that fails stops the
                // sequence, and the fields already assigned keep their new values.
                allowDuplicate = Convert.ToBoolean(ds1.Tables[0].Rows[0]["allowDuplicate"]);
                uploadOnIdle = Convert.ToBoolean(ds1.Tables[0].Rows[0]["uploadOnIdle"]);
                pauseUpload = Convert.ToBoolean(ds1.Tables[0].Rows[0]["pauseUpload"]);
                myComputerSavePath = ds1.Tables[0].Rows[0]["myComputerSavePath"].ToString();
                backupAgain = Convert.ToBoolean(ds1.Tables[0].Rows[0]["backupAgain"]);
                retryFailedUpload = Convert.ToBoolean(ds1.Tables[0].Rows[0]["retryFailedUpload"]);
                loadOnStartup = Convert.ToBoolean(ds1.Tables[0].Rows[0]["loadOnStartup"]);
                showHelpOnStart = Convert.ToBoolean(ds1.Tables[0].Rows[0]["showHelpOnStart"]);
                throttleSpeed = Convert.ToBoolean(ds1.Tables[0].Rows[0]["throttleSpeed"]);
                uploadSpeedKbMb = ds1.Tables[0].Rows[0]["uploadSpeedKbMb"].ToString();
                uploadSpeed = Convert.ToInt32(ds1.Tables[0].Rows[0]["uploadSpeed"].ToString());
                dedupeDeleteUpload = Convert.ToBoolean(ds1.Tables[0].Rows[0]["dedupeDeleteUpload"]);
                flickrDedupe = Convert.ToBoolean(ds1.Tables[0].Rows[0]["flickrDedupe"]);
                picasaDedupe = Convert.ToBoolean(ds1.Tables[0].Rows[0]["picasaDedupe"]);
                smugmugDedupe = Convert.ToBoolean(ds1.Tables[0].Rows[0]["smugmugDedupe"]);
                facebookDedupe = Convert.ToBoolean(ds1.Tables[0].Rows[0]["facebookDedupe"]);
                uploadDuration = Convert.ToInt64(ds1.Tables[0].Rows[0]["uploadDuration"]);
                // uploadDuration is read just before this, but this method does not touch the
                // timer. A caller must set tmrUpload.Interval again for a changed value to take
                // effect.
                maxUploadCount = Convert.ToInt32(ds1.Tables[0].Rows[0]["maxUploadCount"]);
            }
            catch (Exception ex)
            {
                // This catch also handles the no-row case described above, so callers get no
                // signal that the read failed.
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        /// Replaces liDemoToken with the accounts stored for the fixed demo login. Returns the raw
        /// response JSON, or an empty string on a failed status or any exception. The exception is
        /// shown in a message box only when exceptionFlag is set.
        /// </summary>
        public string loadDemoToken()
        {
            try
            {
                // The list is cleared before the request, so any failure leaves it empty or
                // holding only the rows added before the error.
                liDemoToken.Clear();

                // The where object uses a fixed login email, not pbmLoginEmail, so every user
                // reads the same demo rows.
                Dictionary<string, string> dc = new Dictionary<string, string>()
                {
                    {"loginEmail","team@demo-account.example"}
                    
                };

                string whereData = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);

                Dictionary<string, string> updColVal = new Dictionary<string, string>()
                {
                    {"auth_Token",string.Empty},
                    {"auth_Secret_ticket_refresh",string.Empty},
                    {"auth_userHomeUrl",string.Empty},
                    {"auth_subdomain",string.Empty},
                    {"auth_authorizationCode",string.Empty},
                    {"userId",string.Empty},
                    {"userName",string.Empty},
                    {"defaultAct",string.Empty},
                    {"accountType",string.Empty},
                };

                string updableColVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal, Newtonsoft.Json.Formatting.Indented);
                // The demo rows come from their own table, pbmDemoToken, with the same nine
                // columns as pbmMultiAccount.
                string strjson = pbmWebServiceNew.httpResponseFun("select", "0", "pbmDemoToken", whereData, updableColVal);

                JObject json = JObject.Parse(strjson);
                // The status comparison ignores case, so "success" is accepted too.
                if (json["status"].ToString().ToUpper() == "SUCCESS")
                {
                    // Rows are added in the order the server returns them.
                    for (var count = 0; count < json["data"].Count(); count++)
                    {
                        // Example: "1" gives true, while "0", "true" and an empty value all give
                        // false.
                        bool defaultAct = false;
                        // The server sends defaultAct as the text "1" for the default account; any
                        // other value counts as not default.
                        if (json["data"][count]["defaultAct"].ToString() == "1")
                        {
                            defaultAct = true;
                        }

                        // A missing subdomain or home URL field becomes an empty string instead of
                        // failing the whole row.
                        string authSubDomain = json["data"][count]["auth_subdomain"] == null ? string.Empty : json["data"][count]["auth_subdomain"].ToString();
                        string authHomeUrl = json["data"][count]["auth_userHomeUrl"] == null ? string.Empty : json["data"][count]["auth_userHomeUrl"].ToString();
                        // The arguments go in order: account type, default flag, userId, token,
                        // refresh secret, authorization code, userName, subdomain and home URL. A
                        // missing accountType, userId, token, refresh, code, userName or
                        // defaultAct field makes ToString throw NullReferenceException, which is
                        // caught below.
                        TokenCl tcl = new TokenCl(json["data"][count]["accountType"].ToString(), defaultAct, json["data"][count]["userId"].ToString(), json["data"][count]["auth_Token"].ToString(), json["data"][count]["auth_Secret_ticket_refresh"].ToString(), json["data"][count]["auth_authorizationCode"].ToString(), json["data"][count]["userName"].ToString(), authSubDomain, authHomeUrl);
                        liDemoToken.Add(tcl);
                    }

                    // The returned text is the whole reply as JObject.ToString writes it, which is
                    // indented JSON.
                    return json.ToString();
                }
                // A non-SUCCESS status returns an empty string and leaves the list cleared.
                return string.Empty;
            }
            catch (Exception ex)
            {
                // When exceptionFlag is false, the exception is neither shown nor logged; the
                // caller only sees the empty string.
                if (staticGlobalConst.exceptionFlag)
                {
                    MessageBox.Show(ex.ToString());
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Re-reads the BOX account with tc.userId from the server. Its token, refresh secret and
        /// authorization code are copied into every matching entry in the five token lists. No
        /// entry is added or removed, so only accounts already loaded are refreshed.
        /// </summary>
        public string loadBoxTokens(TokenCl tc)
        {
            try
            {
                List<TokenCl> tclPhoto = new List<TokenCl>();
                List<TokenCl> tclVideo = new List<TokenCl>();
                List<TokenCl> tclMigrate = new List<TokenCl>();
                List<TokenCl> tclDedupe = new List<TokenCl>();
                List<TokenCl> tclLoadUrl = new List<TokenCl>();

                // These copies hold references to the same TokenCl objects as the source lists.
                foreach (TokenCl tcl in liTokens)
                {
                    tclPhoto.Add(tcl);
                }

                foreach (TokenCl tcl in liTokensVideo)
                {
                    tclVideo.Add(tcl);
                }

                foreach (TokenCl tcl in liTokensMigrate)
                {
                    tclMigrate.Add(tcl);
                }

                foreach (TokenCl tcl in liTokensDedupe)
                {
                    tclDedupe.Add(tcl);
                }

                foreach (TokenCl tcl in liTokensLoadUrl)
                {
                    tclLoadUrl.Add(tcl);
                }

                // Only tc.userId is read from tc. The account type is fixed to BOX, and a null tc
                // throws into the catch.
                Dictionary<string, string> dc = new Dictionary<string, string>()
                {
                    {"loginEmail",pbmLoginEmail},
                    {"accountType","BOX"},
                    {"userId", tc.userId}
                    
                };

                string whereData = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);

                Dictionary<string, string> updColVal = new Dictionary<string, string>()
                {
                    {"auth_Token",string.Empty},
                    {"auth_Secret_ticket_refresh",string.Empty},
                    {"auth_userHomeUrl",string.Empty},
                    {"auth_subdomain",string.Empty},
                    {"auth_authorizationCode",string.Empty},
                    {"userId",string.Empty},
                    {"userName",string.Empty},
                    {"defaultAct",string.Empty},
                    {"accountType",string.Empty},
                };

                string updableColVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal, Newtonsoft.Json.Formatting.Indented);
                // The same pbmMultiAccount table is read here as in loadTokens, narrowed by the
                // where object to one BOX userId.
                string strjson = pbmWebServiceNew.httpResponseFun("select", "0", "pbmMultiAccount", whereData, updableColVal);

                JObject json = JObject.Parse(strjson);
                // With a non-SUCCESS status, no token list is changed.
                if (json["status"].ToString().ToUpper() == "SUCCESS")
                {
                    // If several rows match, each is applied in turn, so the last row's values are
                    // the ones kept.
                    for (var count = 0; count < json["data"].Count(); count++)
                    {
                        bool defaultAct = false;
                        if (json["data"][count]["defaultAct"].ToString() == "1")
                        {
                            defaultAct = true;
                        }

                        string authSubDomain = json["data"][count]["auth_subdomain"] == null ? string.Empty : json["data"][count]["auth_subdomain"].ToString();
                        string authHomeUrl = json["data"][count]["auth_userHomeUrl"] == null ? string.Empty : json["data"][count]["auth_userHomeUrl"].ToString();
                        // This TokenCl is used only as a source of values. It is never added to
                        // any list.
                        TokenCl tcl = new TokenCl(json["data"][count]["accountType"].ToString(), defaultAct, json["data"][count]["userId"].ToString(), json["data"][count]["auth_Token"].ToString(), json["data"][count]["auth_Secret_ticket_refresh"].ToString(), json["data"][count]["auth_authorizationCode"].ToString(), json["data"][count]["userName"].ToString(), authSubDomain, authHomeUrl);

                        // loadTokens puts the same TokenCl instance into all five lists. These
                        // loops then usually update one object several times, and the result is
                        // the same.
                        for (int j = liTokens.Count - 1; j >= 0; j--)
                        {
                            // Both comparisons are ordinal and case-sensitive. Example: an entry
                            // with "BOX" and "123" matches a returned row with "BOX" and "123",
                            // but not one with "box".
                            if (liTokens[j].accountType == tcl.accountType && liTokens[j].userId == tcl.userId)
                            {
                                // Only the three auth fields are copied. userName, subdomain, home
                                // URL and the default flag of the matched entry stay as they were.
                                liTokens[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokens[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokens[j].auth_Token = tcl.auth_Token;
                            }
                        }

                        for (int j = liTokensVideo.Count - 1; j >= 0; j--)
                        {
                            if (liTokensVideo[j].accountType == tcl.accountType && liTokensVideo[j].userId == tcl.userId)
                            {
                                liTokensVideo[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokensVideo[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokensVideo[j].auth_Token = tcl.auth_Token;
                            }
                        }

                        for (int j = liTokensMigrate.Count - 1; j >= 0; j--)
                        {
                            if (liTokensMigrate[j].accountType == tcl.accountType && liTokensMigrate[j].userId == tcl.userId)
                            {
                                liTokensMigrate[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokensMigrate[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokensMigrate[j].auth_Token = tcl.auth_Token;
                            }
                        }

                        for (int j = liTokensDedupe.Count - 1; j >= 0; j--)
                        {
                            if (liTokensDedupe[j].accountType == tcl.accountType && liTokensDedupe[j].userId == tcl.userId)
                            {
                                liTokensDedupe[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokensDedupe[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokensDedupe[j].auth_Token = tcl.auth_Token;
                            }
                        }

                        for (int j = liTokensLoadUrl.Count - 1; j >= 0; j--)
                        {
                            if (liTokensLoadUrl[j].accountType == tcl.accountType && liTokensLoadUrl[j].userId == tcl.userId)
                            {
                                liTokensLoadUrl[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokensLoadUrl[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokensLoadUrl[j].auth_Token = tcl.auth_Token;
                            }
                        }
                    }

                    // The returned text is the full reply, even when no entry matched.
                    return json.ToString();
                }
                // A non-SUCCESS status returns an empty string without touching any token.
                return string.Empty;
            }
            catch (Exception ex)
            {
                // Exceptions here are handled like those in loadDemoToken: shown only when
                // exceptionFlag is set, and otherwise silent.
                if (staticGlobalConst.exceptionFlag)
                {
                    MessageBox.Show(ex.ToString());
                }
                return string.Empty;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same refresh as loadBoxTokens, but for SKYDRIVE. On an exception it returns an empty
        /// string only when logInfoWarnError is set; otherwise the exception is rethrown to the
        /// caller.
        /// </summary>
        public string loadSkydriveTokens(TokenCl tc)
        {
            try
            {
                List<TokenCl> tclPhoto = new List<TokenCl>();
                List<TokenCl> tclVideo = new List<TokenCl>();
                List<TokenCl> tclMigrate = new List<TokenCl>();
                List<TokenCl> tclDedupe = new List<TokenCl>();
                List<TokenCl> tclLoadUrl = new List<TokenCl>();

                foreach (TokenCl tcl in liTokens)
                {
                    tclPhoto.Add(tcl);
                }

                foreach (TokenCl tcl in liTokensVideo)
                {
                    tclVideo.Add(tcl);
                }

                foreach (TokenCl tcl in liTokensMigrate)
                {
                    tclMigrate.Add(tcl);
                }

                foreach (TokenCl tcl in liTokensDedupe)
                {
                    tclDedupe.Add(tcl);
                }

                foreach (TokenCl tcl in liTokensLoadUrl)
                {
                    tclLoadUrl.Add(tcl);
                }

                // Only the account type differs from loadBoxTokens. The matching and copying below
                // are the same.
                Dictionary<string, string> dc = new Dictionary<string, string>()
                {
                    {"loginEmail",pbmLoginEmail},
                    {"accountType","SKYDRIVE"},
                    {"userId", tc.userId}
                    
                };

                string whereData = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);

                Dictionary<string, string> updColVal = new Dictionary<string, string>()
                {
                    {"auth_Token",string.Empty},
                    {"auth_Secret_ticket_refresh",string.Empty},
                    {"auth_userHomeUrl",string.Empty},
                    {"auth_subdomain",string.Empty},
                    {"auth_authorizationCode",string.Empty},
                    {"userId",string.Empty},
                    {"userName",string.Empty},
                    {"defaultAct",string.Empty},
                    {"accountType",string.Empty},
                };

                string updableColVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal, Newtonsoft.Json.Formatting.Indented);
                // The reply is parsed the same way as in loadBoxTokens.
                string strjson = pbmWebServiceNew.httpResponseFun("select", "0", "pbmMultiAccount", whereData, updableColVal);

                JObject json = JObject.Parse(strjson);
                if (json["status"].ToString().ToUpper() == "SUCCESS")
                {
                    for (var count = 0; count < json["data"].Count(); count++)
                    {
                        bool defaultAct = false;
                        if (json["data"][count]["defaultAct"].ToString() == "1")
                        {
                            defaultAct = true;
                        }

                        string authSubDomain = json["data"][count]["auth_subdomain"] == null ? string.Empty : json["data"][count]["auth_subdomain"].ToString();
                        string authHomeUrl = json["data"][count]["auth_userHomeUrl"] == null ? string.Empty : json["data"][count]["auth_userHomeUrl"].ToString();
                        TokenCl tcl = new TokenCl(json["data"][count]["accountType"].ToString(), defaultAct, json["data"][count]["userId"].ToString(), json["data"][count]["auth_Token"].ToString(), json["data"][count]["auth_Secret_ticket_refresh"].ToString(), json["data"][count]["auth_authorizationCode"].ToString(), json["data"][count]["userName"].ToString(), authSubDomain, authHomeUrl);
                        
                        // Entries of other types that share the userId are not matched, because
                        // accountType must also be SKYDRIVE.
                        for(int j=liTokens.Count-1;j>=0;j--)
                        {
                            if (liTokens[j].accountType == tcl.accountType && liTokens[j].userId == tcl.userId)
                            {
                                liTokens[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokens[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokens[j].auth_Token = tcl.auth_Token;
                            }
                        }

                        for (int j = liTokensVideo.Count - 1; j >= 0; j--)
                        {
                            if (liTokensVideo[j].accountType == tcl.accountType && liTokensVideo[j].userId == tcl.userId)
                            {
                                liTokensVideo[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokensVideo[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokensVideo[j].auth_Token = tcl.auth_Token;
                            }
                        }

                        for (int j = liTokensMigrate.Count - 1; j >= 0; j--)
                        {
                            if (liTokensMigrate[j].accountType == tcl.accountType && liTokensMigrate[j].userId == tcl.userId)
                            {
                                liTokensMigrate[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokensMigrate[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokensMigrate[j].auth_Token = tcl.auth_Token;
                            }
                        }

                        for (int j = liTokensDedupe.Count - 1; j >= 0; j--)
                        {
                            if (liTokensDedupe[j].accountType == tcl.accountType && liTokensDedupe[j].userId == tcl.userId)
                            {
                                liTokensDedupe[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokensDedupe[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokensDedupe[j].auth_Token = tcl.auth_Token;
                            }
                        }

                        for (int j = liTokensLoadUrl.Count - 1; j >= 0; j--)
                        {
                            if (liTokensLoadUrl[j].accountType == tcl.accountType && liTokensLoadUrl[j].userId == tcl.userId)
                            {
                                liTokensLoadUrl[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokensLoadUrl[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokensLoadUrl[j].auth_Token = tcl.auth_Token;
                            }
                        }
                    }

                    // The returned text is the full reply, as in loadBoxTokens.
                    return json.ToString();
                }
                return string.Empty;
            }
            catch (Exception)
            {
                // When logInfoWarnError is set, the exception is dropped without logging.
                if (staticGlobalConst.logInfoWarnError)
                {
                    return string.Empty;
                }
                else
                {
                    // A bare throw rethrows the caught exception and keeps its original stack
                    // trace.
                    throw;
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same refresh as loadBoxTokens, but queries the GOOGLEDRIVE account type. Exceptions are
        /// handled as in loadSkydriveTokens.
        /// </summary>
        public string loadPicasaTokens(TokenCl tc)
        {
            try
            {
                List<TokenCl> tclPhoto = new List<TokenCl>();
                List<TokenCl> tclVideo = new List<TokenCl>();
                List<TokenCl> tclMigrate = new List<TokenCl>();
                List<TokenCl> tclDedupe = new List<TokenCl>();
                List<TokenCl> tclLoadUrl = new List<TokenCl>();

                foreach (TokenCl tcl in liTokens)
                {
                    tclPhoto.Add(tcl);
                }

                foreach (TokenCl tcl in liTokensVideo)
                {
                    tclVideo.Add(tcl);
                }

                foreach (TokenCl tcl in liTokensMigrate)
                {
                    tclMigrate.Add(tcl);
                }

                foreach (TokenCl tcl in liTokensDedupe)
                {
                    tclDedupe.Add(tcl);
                }

                foreach (TokenCl tcl in liTokensLoadUrl)
                {
                    tclLoadUrl.Add(tcl);
                }

                // Only GOOGLEDRIVE rows are requested, so an entry stored as PICASA is never
                // matched below.
                Dictionary<string, string> dc = new Dictionary<string, string>()
                {
                    {"loginEmail",pbmLoginEmail},
                    {"accountType","GOOGLEDRIVE"},
                    {"userId", tc.userId}
                    
                };

                string whereData = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);

                Dictionary<string, string> updColVal = new Dictionary<string, string>()
                {
                    {"auth_Token",string.Empty},
                    {"auth_Secret_ticket_refresh",string.Empty},
                    {"auth_userHomeUrl",string.Empty},
                    {"auth_subdomain",string.Empty},
                    {"auth_authorizationCode",string.Empty},
                    {"userId",string.Empty},
                    {"userName",string.Empty},
                    {"defaultAct",string.Empty},
                    {"accountType",string.Empty},
                };

                string updableColVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal, Newtonsoft.Json.Formatting.Indented);
                string strjson = pbmWebServiceNew.httpResponseFun("select", "0", "pbmMultiAccount", whereData, updableColVal);

                JObject json = JObject.Parse(strjson);
                if (json["status"].ToString().ToUpper() == "SUCCESS")
                {
                    for (var count = 0; count < json["data"].Count(); count++)
                    {
                        bool defaultAct = false;
                        if (json["data"][count]["defaultAct"].ToString() == "1")
                        {
                            defaultAct = true;
                        }

                        string authSubDomain = json["data"][count]["auth_subdomain"] == null ? string.Empty : json["data"][count]["auth_subdomain"].ToString();
                        string authHomeUrl = json["data"][count]["auth_userHomeUrl"] == null ? string.Empty : json["data"][count]["auth_userHomeUrl"].ToString();
                        TokenCl tcl = new TokenCl(json["data"][count]["accountType"].ToString(), defaultAct, json["data"][count]["userId"].ToString(), json["data"][count]["auth_Token"].ToString(), json["data"][count]["auth_Secret_ticket_refresh"].ToString(), json["data"][count]["auth_authorizationCode"].ToString(), json["data"][count]["userName"].ToString(), authSubDomain, authHomeUrl);

                        // Matches need accountType GOOGLEDRIVE and the same userId, so an entry of
                        // another type with that userId is left alone.
                        for (int j = liTokens.Count - 1; j >= 0; j--)
                        {
                            if (liTokens[j].accountType == tcl.accountType && liTokens[j].userId == tcl.userId)
                            {
                                liTokens[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokens[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokens[j].auth_Token = tcl.auth_Token;
                            }
                        }

                        for (int j = liTokensVideo.Count - 1; j >= 0; j--)
                        {
                            if (liTokensVideo[j].accountType == tcl.accountType && liTokensVideo[j].userId == tcl.userId)
                            {
                                liTokensVideo[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokensVideo[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokensVideo[j].auth_Token = tcl.auth_Token;
                            }
                        }

                        for (int j = liTokensMigrate.Count - 1; j >= 0; j--)
                        {
                            if (liTokensMigrate[j].accountType == tcl.accountType && liTokensMigrate[j].userId == tcl.userId)
                            {
                                liTokensMigrate[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokensMigrate[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokensMigrate[j].auth_Token = tcl.auth_Token;
                            }
                        }

                        for (int j = liTokensDedupe.Count - 1; j >= 0; j--)
                        {
                            if (liTokensDedupe[j].accountType == tcl.accountType && liTokensDedupe[j].userId == tcl.userId)
                            {
                                liTokensDedupe[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokensDedupe[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokensDedupe[j].auth_Token = tcl.auth_Token;
                            }
                        }

                        for (int j = liTokensLoadUrl.Count - 1; j >= 0; j--)
                        {
                            if (liTokensLoadUrl[j].accountType == tcl.accountType && liTokensLoadUrl[j].userId == tcl.userId)
                            {
                                liTokensLoadUrl[j].auth_Secret_ticket_refresh = tcl.auth_Secret_ticket_refresh;
                                liTokensLoadUrl[j].auth_authorizationCode = tcl.auth_authorizationCode;
                                liTokensLoadUrl[j].auth_Token = tcl.auth_Token;
                            }
                        }
                    }

                    // The full reply is returned, as in the other refresh methods.
                    return json.ToString();
                }
                return string.Empty;
            }
            catch (Exception)
            {
                // This catch is the same as the one in loadSkydriveTokens.
                if (staticGlobalConst.logInfoWarnError)
                {
                    return string.Empty;
                }
                else
                {
                    throw;
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Rebuilds all five token lists from the server's rows for this login and reloads the demo
        /// tokens first. Each account becomes one TokenCl shared by all five lists, so changing it
        /// through one list changes it in all of them.
        /// </summary>
        public string loadTokens()
        {
            try
            {
                // loadDemoToken catches its own exceptions, so a failed demo load does not stop
                // the account reload.
                loadDemoToken();
                // The lists are cleared before the request. If the request fails or the status is
                // not SUCCESS, they stay empty.
                liTokens.Clear();
                liTokensVideo.Clear();
                liTokensMigrate.Clear();
                liTokensDedupe.Clear();
                liTokensLoadUrl.Clear();

                // The where object holds only the email, so rows of every account type come back.
                Dictionary<string, string> dc = new Dictionary<string, string>()
                {
                    {"loginEmail",pbmLoginEmail}
                    
                };

                string whereData = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);

                Dictionary<string, string> updColVal = new Dictionary<string, string>()
                {
                    {"auth_Token",string.Empty},
                    {"auth_Secret_ticket_refresh",string.Empty},
                    {"auth_userHomeUrl",string.Empty},
                    {"auth_subdomain",string.Empty},
                    {"auth_authorizationCode",string.Empty},
                    {"userId",string.Empty},
                    {"userName",string.Empty},
                    {"defaultAct",string.Empty},
                    {"accountType",string.Empty},
                };
                
                string updableColVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal, Newtonsoft.Json.Formatting.Indented);
                // The lists stay cleared while this call runs, so any code reading them in the
                // meantime sees no accounts.
                string strjson = pbmWebServiceNew.httpResponseFun("select", "0", "pbmMultiAccount", whereData, updableColVal);

                JObject json = JObject.Parse(strjson);
                if (json["status"].ToString().ToUpper() == "SUCCESS")
                {
                    // Each row becomes one TokenCl, and the lists keep the server's row order.
                    for (var count = 0; count < json["data"].Count(); count++)
                    {
                        bool defaultAct = false;
                        if (json["data"][count]["defaultAct"].ToString() == "1")
                        {
                            defaultAct = true;
                        }

                        string authSubDomain = json["data"][count]["auth_subdomain"] == null ? string.Empty : json["data"][count]["auth_subdomain"].ToString();
                        string authHomeUrl = json["data"][count]["auth_userHomeUrl"] == null ? string.Empty : json["data"][count]["auth_userHomeUrl"].ToString();
                        // A missing required field throws here. The catch then returns an empty
                        // string, and the lists keep only the accounts added before that row.
                        TokenCl tcl = new TokenCl(json["data"][count]["accountType"].ToString(), defaultAct, json["data"][count]["userId"].ToString(), json["data"][count]["auth_Token"].ToString()
                           , json["data"][count]["auth_Secret_ticket_refresh"].ToString(), json["data"][count]["auth_authorizationCode"].ToString(), json["data"][count]["userName"].ToString(), authSubDomain, authHomeUrl);
                        // Adding one instance to all five lists is what lets the refresh methods
                        // and later edits reach every list at once.
                        liTokens.Add(tcl);
                        liTokensVideo.Add(tcl);
                        liTokensMigrate.Add(tcl);
                        liTokensDedupe.Add(tcl);
                        liTokensLoadUrl.Add(tcl);
                        // A stored account with no userId is looked up through validateAccount,
                        // which fills userId and userName. The filled values are then saved to the
                        // server and to lMigrate.
                        if (tcl.userId == string.Empty)
                        {
                            pbmServiceTokenRelated.validateAccount(tcl);
                            // The update matches on email, account type and the token (as validation
                            // left it, and stored it if it refreshed it), so it writes this userId and
                            // userName only to this account's row.
                            Dictionary<string, string> whereclause = new Dictionary<string, string>()
                            {
                                {"loginEmail",staticGlobalConst.pbmUserObj.pbmLoginEmail},
                                {"accountType",tcl.accountType},
                                {"auth_Token",tcl.auth_Token}
                            };

                            string whereDataMigrate = Newtonsoft.Json.JsonConvert.SerializeObject(whereclause, Newtonsoft.Json.Formatting.Indented);

                            Dictionary<string, string> updColValv = new Dictionary<string, string>()
                            {
                                {"userId",tcl.userId},
                                {"userName",tcl.userName}
                            };

                            string updateableColumnVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColValv, Newtonsoft.Json.Formatting.Indented);

                            // The reply to this update is not parsed, and the local call below
                            // runs whatever it says.
                            string strjsonDefault = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", whereDataMigrate, updateableColumnVal);

                            // With defaultAct false this overload returns before touching
                            // lMigrate.
                            insertIntoPbmMigrate(tcl,false, false);
                        }
                    }
                    // The returned text is the full reply of the account query, not of any update
                    // sent for accounts without a userId.
                    return json.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                // On an exception the lists may hold only part of the accounts.
                utilityFn.errorLogging(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Adds a linked account. It returns false if an account with the same userId and type is
        /// already loaded, when the server refuses the insert, and on any exception. The account is
        /// validated first so its userId is known before the duplicate check.
        /// </summary>
        public bool addUser(TokenCl fc)
        {
            try
            {
                // An exception from validation goes straight to the catch, so nothing is sent to
                // the server and false is returned.
                pbmServiceTokenRelated.validateAccount(fc);
                
                // Example: with FLICKR and "abc" already loaded, adding FLICKR with "abc" returns
                // false, while adding DROPBOX with "abc" goes on to the insert.
                if (checkIfUserAlreadyAdded(ref fc))
                {
                    // A duplicate sends nothing to the server and writes nothing locally.
                    return false;
                }

                // All columns of the new row go in this object. The default flag becomes "1" or
                // "0", and deviceType and pbmPlatform come from global settings.
                Dictionary<string, string> dc = new Dictionary<string, string>()
                {
                    {"loginEmail",staticGlobalConst.pbmUserObj.pbmLoginEmail},
                    {"auth_Token",fc.auth_Token},
                    {"auth_Secret_ticket_refresh",fc.auth_Secret_ticket_refresh},
                    {"auth_authorizationCode",fc.auth_authorizationCode},
                    {"auth_subdomain",fc.auth_subdomain},
                    {"auth_userHomeUrl",fc.auth_userHomeUrl},
                    {"accountType",fc.accountType},
                    {"defaultAct",fc.defaultAccount == true ? "1" : "0"},
                    {"deviceType",staticGlobalConst.deviceType},
                    {"pbmPlatform",staticGlobalConst.deviceTypeSource},
                    {"userId",fc.userId},
                    {"userName",fc.userName}
                };

                string insertableVal = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);

                Dictionary<string, string> dcWhereClause = new Dictionary<string, string>()
                    {
                    };

                string dcWhereClauseVal = Newtonsoft.Json.JsonConvert.SerializeObject(dcWhereClause, Newtonsoft.Json.Formatting.Indented);
                // The where argument is the empty object, following the same insert pattern as
                // loadQuotaInfo.
                string strjson = pbmWebServiceNew.httpResponseFun("insert", "0", "pbmMultiAccount", dcWhereClauseVal, insertableVal);

                // The local lMigrate row is written before the server response is parsed. A
                // response that fails to parse therefore still leaves that row in place, but the
                // account is not added to the in-memory lists.
                insertIntoPbmMigrate(fc, false, fc.defaultAccount);
                
                // A reply that is not a JSON object throws here, and the catch returns false.
                JObject json = JObject.Parse(strjson);
                // A non-SUCCESS status returns false, but the lMigrate row written above is not
                // removed.
                if (json["status"].ToString().ToUpper() != "SUCCESS")
                {
                    return false;
                }

                // The account is added to the global user object's lists, not necessarily this
                // instance's. The same instance goes into all five lists.
                staticGlobalConst.pbmUserObj.liTokens.Add(fc);
                staticGlobalConst.pbmUserObj.liTokensVideo.Add(fc);
                staticGlobalConst.pbmUserObj.liTokensMigrate.Add(fc);
                staticGlobalConst.pbmUserObj.liTokensDedupe.Add(fc);
                staticGlobalConst.pbmUserObj.liTokensLoadUrl.Add(fc);

                // True means the insert succeeded and the account is in the global user's five
                // lists.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported to the caller as false.
                utilityFn.errorLogging(ex);
                return false;
            }
        }

        /// <summary>
        /// Keeps at most one lMigrate row per login and account type: an existing row is deleted,
        /// and unless delete is set, a new row with priority 1 is inserted.
        /// </summary>
        public void insertIntoPbmMigrate(string accountType, bool delete,string userName,string userId)
        {
            try
            {
                // The global user's email is used, not this instance's field, for the count, the
                // delete and the insert.
                string sqlQuery = "select count(*) from lMigrate WHERE pbmEmail = '" + sqlEscape(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType = '" + sqlEscape(accountType) + "'";
                // Convert.ToInt16 throws if the count exceeds 32767; the exception is logged and
                // nothing changes.
                int res = Convert.ToInt16(pbmSqliteHelper.scalarQuery(sqlQuery));
                // The delete removes every matching row, so two or more old rows collapse into at
                // most the one inserted below.
                if (res > 0)
                {
                    string sql = "DELETE from lMigrate WHERE pbmEmail = '" + sqlEscape(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType = '" + sqlEscape(accountType) + "'";
                    pbmSqliteHelper.insertDeleteUpdateQuery(sql);
                }

                // Example: with delete true, the old row is removed and nothing is inserted; with
                // delete false, a single fresh row replaces any old rows.
                if (!delete)
                {
                    // The row stores userId in pbmActUserId and userName in pbmActUserName, always
                    // with priority 1.
                    string sql = "INSERT into lMigrate (pbmEmail, pbmActUserId, accountType, priority, pbmActUserName) VALUES ('" + sqlEscape(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "','" + sqlEscape(userId) + "','" + sqlEscape(accountType) + "',1,'" + sqlEscape(userName) + "')";
                    pbmSqliteHelper.insertDeleteUpdateQuery(sql);
                }
            }
            catch (Exception ex)
            {
                // An exception after the delete but before the insert leaves no row for that
                // account type.
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        /// Does nothing unless defaultAct is true, so only default accounts get an lMigrate row.
        /// The row is keyed by the type name from getAccountTypeNotCapital. Priority is 1 when
        /// lPathPhoto already has an entry whose fullPath equals that name, otherwise 0.
        /// </summary>
        public void insertIntoPbmMigrate(TokenCl tc, bool delete, bool defaultAct)
        {
            try
            {
                if (!defaultAct)
                {
                    return;
                }

                // The key is the type name from getAccountTypeNotCapital(tc), not tc.accountType,
                // so this overload and the string overload match only when callers pass the same
                // form.
                string sqlQuery = "select count(*) from lMigrate WHERE pbmEmail = '" + sqlEscape(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType = '" + sqlEscape(utilityFn.getAccountTypeNotCapital(tc)) + "'";
                // This count is converted with Convert.ToInt16, like the one in the string
                // overload.
                int res = Convert.ToInt16(pbmSqliteHelper.scalarQuery(sqlQuery));
                if (res > 0)
                {
                    // All old rows for the type are deleted before any insert, so the later insert
                    // leaves exactly one.
                    string sql = "DELETE from lMigrate WHERE pbmEmail = '" + sqlEscape(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "' AND accountType = '" + sqlEscape(utilityFn.getAccountTypeNotCapital(tc)) + "'";
                    pbmSqliteHelper.insertDeleteUpdateQuery(sql);
                }

                // With delete set, the method ends after removing the old row.
                if (!delete)
                {
                    // pbmLoginId is concatenated as a number inside quotes, and the type name is
                    // compared with fullPath.
                    string lPhotoQuery = "select count(*) from lPathPhoto WHERE pbmUserId = '" + staticGlobalConst.pbmUserObj.pbmLoginId + "' AND fullPath = '" + sqlEscape(utilityFn.getAccountTypeNotCapital(tc)) + "'";
                    int photoCount = Convert.ToInt16(pbmSqliteHelper.scalarQuery(lPhotoQuery));
                    // Example: one or more matching lPathPhoto rows give "1", and none give "0".
                    // The value is inserted without quotes.
                    string defaultEntry = photoCount == 0 ? "0" : "1";

                    // tc.userId and tc.userName are escaped like the other text values. A null
                    // name ends up as an empty literal.
                    string sql = "INSERT into lMigrate (pbmEmail, pbmActUserId, accountType, priority, pbmActUserName) VALUES ('" + sqlEscape(staticGlobalConst.pbmUserObj.pbmLoginEmail) + "','" + sqlEscape(tc.userId) + "','" + sqlEscape(utilityFn.getAccountTypeNotCapital(tc)) + "'," + defaultEntry + ",'" + sqlEscape(tc.userName) + "')";
                    pbmSqliteHelper.insertDeleteUpdateQuery(sql);                    
                }
            }
            catch (Exception ex)
            {
                // A failure after the delete leaves the type without an lMigrate row.
                utilityFn.errorLogging(ex);
            }
        }
        /// <summary>
        /// Only liTokens is searched, on both userId and accountType. cl is passed by ref but is
        /// never reassigned.
        /// </summary>
        public bool checkIfUserAlreadyAdded(ref TokenCl cl)
        {
            // The global user's list is searched, not this instance's liTokens.
            foreach (TokenCl fc in staticGlobalConst.pbmUserObj.liTokens)
            {
                // Both comparisons are ordinal. Two accounts of the same type that both have an
                // empty userId count as duplicates.
                if (fc.userId == cl.userId && fc.accountType == cl.accountType)
                {
                    return true;
                }
            }
            // False is also returned for an empty list.
            return false;
        }

        /// <summary>
        /// Returns the first default account in list order, or null for a null list or a list with
        /// no default.
        /// </summary>
        public TokenCl getDefaultClass(List<TokenCl> li)
        {
            // A null list returns null instead of throwing.
            if (li == null)
            {
                return null;
            }
            // Only the first default account is returned, even if the list holds several of one
            // type.
            foreach (TokenCl tcl in li)
            {
                if (tcl.defaultAccount)
                {
                    return tcl;
                }
            }
            // Callers must handle null both for a missing list and for a list with no default.
            return null;
        }
        /// <summary>
        /// After a default account is removed, this resets its uploadIn&lt;Service&gt; flag for the
        /// user's photo paths. The new value comes from whether another default account of that
        /// type is still signed in. For the photo-sharing services it also deletes the matching
        /// ACCOUNT path rows. Any other account type builds no update and deletes nothing.
        /// </summary>
        public void removePathEntryForInvalidToken(TokenCl tc)
        {
            try
            {
                // podURM decides whether the update string runs, and isClearLPath decides whether
                // the delete string runs.
                bool podURM = false;
                bool isClearLPath = false;
                // Each case appends one column assignment, and the WHERE part is added after the
                // switch.
                string strUPhoto = "update lPathPhoto SET ";
                // Only rows whose fileFolderAccount is ACCOUNT are ever deleted by this method.
                string strDPhoto = "delete FROM lPathPhoto WHERE fileFolderAccount = 'ACCOUNT' ";
                // The switch compares the type exactly. A type that matches no case leaves both
                // flags false, so neither query runs.
                switch (tc.accountType)
                {
                    // Example for FLICKR with pbmLoginId 7 and a true result from
                    // getDefaultActLoggedOrNot: the update becomes "update lPathPhoto SET
                    // uploadInFlickr = '1' WHERE pbmUserId = '7';".
                    case "FLICKR":
                        podURM = true;
                        isClearLPath = true;
                        // The opening quote of the value is left open here; the closing quote is
                        // added after the switch.
                        strUPhoto = strUPhoto + " uploadInFlickr = '" + Convert.ToInt16(utilityFn.getDefaultActLoggedOrNot("FLICKR"));
                        // The fullPath literal is closed after the switch, where the user and
                        // photoOrVideo filters are appended.
                        strDPhoto = strDPhoto + " AND fullPath ='Flickr";
                        break;
                    case "PICASA":
                        podURM = true;
                        isClearLPath = true;
                        // Convert.ToInt16 turns the lookup result into a number written inside the
                        // quotes, for example 1 for true.
                        strUPhoto = strUPhoto + " uploadInPicasa = '" + Convert.ToInt16(utilityFn.getDefaultActLoggedOrNot("PICASA"));
                        strDPhoto = strDPhoto + " AND fullPath ='Picasa";
                        break;
                    case "SMUGMUG":
                        podURM = true;
                        isClearLPath = true;
                        strUPhoto = strUPhoto + " uploadInSmugmug = '" + Convert.ToInt16(utilityFn.getDefaultActLoggedOrNot("SMUGMUG"));
                        strDPhoto = strDPhoto + " AND fullPath ='Smugmug";
                        break;
                    // For the cloud-drive types the delete string is still finished after the
                    // switch, but it is not run.
                    case "SKYDRIVE":
                        podURM = true;
                        // The cloud-drive services keep their path rows; only the upload flag is
                        // reset.
                        isClearLPath = false;
                        strUPhoto = strUPhoto + " uploadInSkydrive = '" + Convert.ToInt16(utilityFn.getDefaultActLoggedOrNot("SKYDRIVE"));
                        break;
                    case "DROPBOX":
                        podURM = true;
                        isClearLPath = false;
                        strUPhoto = strUPhoto + " uploadInDropbox = '" + Convert.ToInt16(utilityFn.getDefaultActLoggedOrNot("DROPBOX"));
                        break;
                    case "BOX":
                        podURM = true;
                        isClearLPath = false;
                        strUPhoto = strUPhoto + " uploadInBox = '" + Convert.ToInt16(utilityFn.getDefaultActLoggedOrNot("BOX"));
                        break;
                    case "GOOGLEDRIVE":
                        podURM = true;
                        isClearLPath = false;
                        strUPhoto = strUPhoto + " uploadInGoogleDrive = '" + Convert.ToInt16(utilityFn.getDefaultActLoggedOrNot("GOOGLEDRIVE"));
                        break;
                    case "FACEBOOK":
                        podURM = true;
                        isClearLPath = true;
                        strUPhoto = strUPhoto + " uploadInFacebook = '" + Convert.ToInt16(utilityFn.getDefaultActLoggedOrNot("FACEBOOK"));
                        strDPhoto = strDPhoto + " AND fullPath ='Facebook";
                        break;
                    case "FOURSQUARE":
                        // FOURSQUARE and INSTAGRAM have no upload flag, so only their path rows
                        // are deleted.
                        podURM = false;
                        // For these two types strUPhoto gets no column assignment and is never
                        // run.
                        isClearLPath = true;
                        strDPhoto = strDPhoto + " AND fullPath ='Foursquare";
                        break;
                    case "INSTAGRAM":
                        podURM = false;
                        isClearLPath = true;
                        strDPhoto = strDPhoto + " AND fullPath ='Instagram";
                        break;
                }

                // This closes the value quote opened inside the switch. The user filter uses the
                // global user's id.
                strUPhoto = strUPhoto + "' WHERE pbmUserId = '" + staticGlobalConst.pbmUserObj.pbmLoginId + "';";
                // Only rows with photoOrVideo = '1' for this user are deleted.
                strDPhoto = strDPhoto + "' AND pbmUserId = '" + staticGlobalConst.pbmUserObj.pbmLoginId + "' AND photoOrVideo = '1' ;";

                // The update runs before the delete, but the two statements touch separate
                // concerns: the flag column and the ACCOUNT path rows.
                if (podURM)
                {
                    pbmSqliteHelper.insertDeleteUpdateQuery(strUPhoto);
                }


                // Example for FLICKR with pbmLoginId 7: "delete FROM lPathPhoto WHERE
                // fileFolderAccount = 'ACCOUNT'  AND fullPath ='Flickr' AND pbmUserId = '7' AND
                // photoOrVideo = '1' ;".
                if (isClearLPath)
                {
                    pbmSqliteHelper.insertDeleteUpdateQuery(strDPhoto);
                }
            }
            catch (Exception ex)
            {
                // A failure in the update stops the delete from running.
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        /// Deletes the account on the server, drops its lMigrate row if it was the default, and
        /// reloads the token lists. The path cleanup runs after the reload, so
        /// getDefaultActLoggedOrNot sees the lists without the removed account.
        /// </summary>
        public void removeAct(TokenCl fc)
        {
            try
            {
                //CREATE WHERE CLAUSE

                Dictionary<string, string> dc = new Dictionary<string, string>()
                {
                    {"loginEmail",staticGlobalConst.pbmUserObj.pbmLoginEmail},
                    {"userId",fc.userId},
                    {"accountType",fc.accountType},
                    {"defaultAct",fc.defaultAccount == true ? "1" : "0"},
                };

                // The where object also includes defaultAct, set from fc.defaultAccount, so the
                // server row is matched only if its stored flag agrees with fc.
                string whereData = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);
                //CREATE WHERE CLAUSE

                //CREATE UPDATABLE VALUES
                Dictionary<string, string> updColVal = new Dictionary<string, string>()
                    {
                    };

                // A delete sends an empty column object; all matching is done by the where object.
                string updableColVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal, Newtonsoft.Json.Formatting.Indented);
                //CREATE UPDATABLE VALUES

                string strjson = pbmWebServiceNew.httpResponseFun("delete", "0", "pbmMultiAccount", whereData, updableColVal);
                // With a default account, the lMigrate row for its type is deleted and none is
                // inserted. For a non-default account this call returns at once.
                insertIntoPbmMigrate(fc, true, fc.defaultAccount);
                // The reload runs whatever the delete reply said, so the lists show whatever the
                // server now holds.
                loadTokens();

                // fc keeps its own defaultAccount value after the reload, so this test still uses
                // the flag the account had before removal.
                if (fc.defaultAccount)
                {
                    removePathEntryForInvalidToken(fc);
                }
            }
            catch (Exception ex)
            {
                // A failure before the reload leaves the old lists in place.
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        /// Makes fc the only default account of its type. First every account of that type is
        /// cleared to defaultAct 0, then this one is set to 1. Its lMigrate row is replaced and the
        /// tokens are reloaded so defaultAccount flags match the server. Reversing the two updates
        /// would clear the new default too.
        /// </summary>
        public void moveActToDefault(ref TokenCl fc)
        {
            try
            {

                // This where object has no userId, so the update below clears the default flag on
                // every account of this type for this email.
                Dictionary<string, string> dc = new Dictionary<string, string>()
                {
                    {"loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail},
                    {"accountType",fc.accountType}
                };

                string whereData = Newtonsoft.Json.JsonConvert.SerializeObject(dc, Newtonsoft.Json.Formatting.Indented);

                Dictionary<string, string> updColVal = new Dictionary<string, string>()
                    {
                        {"defaultAct","0"}
                    };

                string updableColVal = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal, Newtonsoft.Json.Formatting.Indented);
                // Example: with DROPBOX accounts A (default) and B, this call sets both to 0, and
                // the second update then sets only B to 1.
                string strjson = pbmWebServiceNew.httpResponseFun("update", "0", "pbmMultiAccount", whereData, updableColVal);
                
                // With defaultAct false this overload returns immediately.
                insertIntoPbmMigrate(fc, false,false);
                
                // Adding userId narrows the second update to the one account that becomes the
                // default.
                Dictionary<string, string> dc1 = new Dictionary<string, string>()
                {
                    {"loginEmail",staticGlobalConst.pbmUserObj.pbmLoginEmail},
                    {"accountType",fc.accountType},
                    {"userId",fc.userId}
                };

                string whereData1 = Newtonsoft.Json.JsonConvert.SerializeObject(dc1, Newtonsoft.Json.Formatting.Indented);

                Dictionary<string, string> updColVal1 = new Dictionary<string, string>()
                    {
                        {"defaultAct","1"}
                    };

                string updableColVal1 = Newtonsoft.Json.JsonConvert.SerializeObject(updColVal1, Newtonsoft.Json.Formatting.Indented);
                // The reply is not checked. If this update fails after the first succeeded, no
                // account of the type is marked default on the server.
                strjson = pbmWebServiceNew.httpResponseFun("update", "1", "pbmMultiAccount", whereData1, updableColVal1);
                // Replaces this type's lMigrate row with the new default account's userId and
                // name.
                insertIntoPbmMigrate(fc, false,true);

                // The token lists are rebuilt from the server, so TokenCl references held from
                // before this call no longer appear in them.
                loadTokens();
            }
            catch (Exception ex)
            {
                // An exception skips the remaining steps, so the server and lMigrate may be left
                // after the first update only.
                utilityFn.errorLogging(ex);
            }
        }
    }
}
