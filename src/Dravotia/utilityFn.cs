using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Data;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml;
using PhotobucketNet;
using System.Collections;
using Newtonsoft.Json.Linq;
using MonoMac.AppKit;
using MonoMac.Foundation;
using AccountType = DravoTia.staticGlobalConst;
namespace DravoTia
{
  public static partial class utilityFn
  {
    public static string getCultureInfo()
    {
      return null;
    }

    public static string setCultureInfo()
    {
      return null;
    }

    [DllImport("user32")]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
    private const int SW_NOACTIVATE = 4;

    public static string GetIPhotoLibraryPath
    {
      get
      {
        var domain = MonoMac.Foundation.NSUserDefaults.StandardUserDefaults.PersistentDomainForName("com.apple.iApps");
        // The domain's keys and values are NSObjects, so the key is matched through its string
        // form and the value is returned the same way, as text rather than as an array.
        foreach (var pair in domain)
        {
          if (pair.Key.ToString() == "iPhotoRecentDatabases")
          {
            string foo = pair.Value.ToString();
            return foo;
          }
        }
        return null;
      }
    }

    public static XmlNodeList morechild;
    public static XmlNodeList moremorechild;
    public static XmlNodeList moremoremorechild;
    private static string originalimg;
    private static string an;
    private static TextWriter tsw;
    public static string albnm;
    public static string ro;
    public static string pp;
    public static string cc;

    public static List<string> phtcnt = new List<string>(); //photoCount
    public static List<string> albumnm = new List<string>(); //albumName 
    public static List<string> rollid = new List<string>();//rollID 
    /// <summary>
    /// klist and imgpath are filled in the same order by buildlist, so the key at index i of klist
    /// belongs to the path at index i of imgpath; FindImage resolves a key through this index
    /// pairing, and a change to one list's order without the other gives wrong paths.
    /// </summary>
    public static List<string> klist = new List<string>(); //rollId
    public static List<string> imgpath = new List<string>(); //original path
    /// <summary>
    /// One pair per image per album or event, with the album or event name as Key and the image
    /// path as Value. It is a list of pairs rather than a dictionary, so an image that sits in two
    /// albums appears twice, and getFilesToUploadNew turns each pair into its own upload source.
    /// </summary>
    public static List<KeyValuePair<string, string>> finallist = new List<KeyValuePair<string, string>>();
    /// <summary>
    /// Maps an event's roll ID (the first integer of the event record) to the event's name; it is
    /// filled while the events section of the library file is read.
    /// </summary>
    public static Dictionary<string, string> dictionary = new Dictionary<string, string>();

    //to get actual image which is present in paths. 
    public static Dictionary<List<string>, List<string>> imgk = new Dictionary<List<string>, List<string>>();
    /// <summary>
    /// Holds the path that FindImage returned most recently while buildlist resolves album and
    /// event members.
    /// </summary>
    public static string listfpath = string.Empty;


    public static void FindAlbumName(List<string> roll)
    {
      foreach (string x in roll)
      {
        if (dictionary.ContainsKey(x))
        {

        }
      }
    }


    public static string fpath = string.Empty;

    /// <summary>
    /// Scans klist from start to end and, for every index whose key equals the given one, takes the
    /// path at the same index of imgpath, so when a key occurs more than once the last occurrence
    /// wins. The result is kept in the static fpath before it is returned. Cost grows with the
    /// library size, one full scan per lookup.
    /// </summary>
    public static string FindImage(string key)
    {
      for (int i = 0; i < klist.Count; i++)
      {
        if (klist[i] == key)
        {
          fpath = imgpath[i].ToString();
        }

      }
      return fpath;
    }

    // A saved password is kept protected for this user (ProtectedData), not in clear text; an empty one stays
    // empty, and one saved in clear text before is read as it is.
    public static string protectPassword(string pwd)
    {
      // Encrypts with the Windows data protection API bound to the current user account, so only
      // that account can read it back, and stores the bytes as Base64 so the result fits a text
      // column. Null and empty input are passed through unchanged, without a call to
      // ProtectedData.
      return string.IsNullOrEmpty(pwd) ? pwd : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(pwd), null, DataProtectionScope.CurrentUser));
    }

    public static string unprotectPassword(string saved)
    {
      try
      {
        // Reverses protectPassword: Base64 back to bytes, unprotect for the current user, bytes
        // back to UTF-8 text. A clear-text password that is not valid Base64 fails in
        // FromBase64String, and one that happens to be valid Base64 fails in Unprotect; either
        // exception lands in the catch, which returns the input as it is.
        return string.IsNullOrEmpty(saved) ? saved : Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(saved), null, DataProtectionScope.CurrentUser));
      }
      catch (Exception)
      {
        return saved;
      }
    }





    /// <summary>
    /// Reads the iPhoto library file named by GetIPhotoLibraryPath and fills the shared lists:
    /// klist and imgpath with record keys and their image paths, dictionary with event roll IDs and
    /// names, and finallist with one album-or-event name and image path pair per member image. The
    /// file is parsed by converting the XML plist to JSON with Json.NET and walking it by position,
    /// so the method depends on the order of the root dict's children. Any failure ends the build,
    /// leaving whatever the lists held at that point, and shows the exception in an alert.
    /// </summary>
    public static void buildlist()
    {
      string phCnt = System.DateTime.Now.ToString();
      Console.WriteLine("buildlist started-->" + phCnt.ToString());
      try
      {

        // Every list is cleared first because all of them are static and each run appends; without
        // this a second run would double every album entry and shift the index pairing of klist
        // and imgpath. imgk is cleared too because its only key is the klist instance itself.
        phtcnt.Clear();
        albumnm.Clear();

        rollid.Clear();
        klist.Clear();
        imgpath.Clear();
        finallist.Clear();
        dictionary.Clear();
        imgk.Clear();


        string path = utilityFn.GetIPhotoLibraryPath;
        Console.WriteLine("Path===>" + path);
        StringBuilder sb = new StringBuilder(path);
        sb = sb.Replace("(", string.Empty);
        sb = sb.Replace(")", string.Empty);
        sb = sb.Replace("\"", string.Empty);

        string filePath = sb.ToString().Trim().Replace("file://", string.Empty);
        Console.WriteLine(filePath);

        XmlDocument doc = new XmlDocument();

        // loading xml file
        bool iPhotoPresent = false;
        iPhotoPresent = System.IO.File.Exists(filePath);
        iPhotoPresent = System.IO.File.Exists(path);
        path = "/Users/belmelor/Pictures/iPhoto Library.photolibrary/AlbumData.xml";
        // Load throws when the file is missing or is not well-formed XML, which goes straight to
        // the catch at the end and to the alert.
        doc.Load(filePath);
        Console.WriteLine("Start > " + System.DateTime.Now.ToString());


        // Json.NET turns each XML element name into a property. Sibling elements with the same
        // name are grouped into one JSON array, while a single element stays a plain object or
        // value. That is why every section below first tests whether its "dict" token is a JObject
        // (one record) or a JArray (many records) and walks it in two different ways.
        string xmltoJsonData = Newtonsoft.Json.JsonConvert.SerializeXmlNode(doc);
        Console.WriteLine("Json converted-->" + System.DateTime.Now.ToString());
        Newtonsoft.Json.Linq.JObject jObj = Newtonsoft.Json.Linq.JObject.Parse(xmltoJsonData);
        Console.WriteLine("Json parsed-->" + System.DateTime.Now.ToString());
        // The second "dict" child of the root dict is the section whose "key" entries go into
        // klist; the same section is parsed again below to collect the matching paths.
        string val1 = jObj["plist"]["dict"]["dict"][1].ToString();
        var count = Newtonsoft.Json.Linq.JObject.Parse(val1);
        Newtonsoft.Json.Linq.JArray jcount = new Newtonsoft.Json.Linq.JArray();
        // With a single record the "key" token is one value and is added as it is; with several
        // records it is an array and each child is added in order, which keeps klist in the same
        // order as the record dicts read next.
        if (count.SelectToken("dict").GetType().FullName == "Newtonsoft.Json.Linq.JObject")
        {
          var dct = count.SelectToken("key");
          klist.Add(dct.ToString());
        }
        else
        {
          jcount = (Newtonsoft.Json.Linq.JArray)count.SelectToken("key");
          foreach (var child in jcount.Children())
          {
            klist.Add(child.ToString());
          }
        }





        // Same section as above, read again for its record dicts so that imgpath is built in the
        // same order as klist.
        var imageData = jObj["plist"]["dict"]["dict"][1].ToString();
        var val = Newtonsoft.Json.Linq.JObject.Parse(imageData);
        Newtonsoft.Json.Linq.JArray my = new Newtonsoft.Json.Linq.JArray();
        if (val.SelectToken("dict").GetType().FullName == "Newtonsoft.Json.Linq.JObject")
        {

          var dctt = val.SelectToken("dict");
          foreach (var item in dctt.Children())
          {
            var data = item.Value<Newtonsoft.Json.Linq.JProperty>();
            var name = data.Name.ToString();
            if (name.Equals("string"))
            {
              var stclass = data.Value;
              // Takes the fourth value of the record's "string" group. When it contains
              // "/Masters/" it is used as the image path; when it contains "/Previews/" the sixth
              // value of the same group is used instead.
              originalimg = stclass.First.Next.Next.Next.ToString();
              if (originalimg.Contains("/Masters/"))
              {
                imgpath.Add(originalimg);
              }
              else if (originalimg.Contains("/Previews/"))
              {
                imgpath.Add(stclass.First.Next.Next.Next.Next.Next.ToString());
              }
            }
          }
        }
        else
        {
          my = (Newtonsoft.Json.Linq.JArray)val.SelectToken("dict");

          foreach (var item in my.Children())
          {
            var itemProperties = item.Children<Newtonsoft.Json.Linq.JProperty>();
            // In the many-records case each record is an object whose properties are the grouped
            // element names; FirstOrDefault picks its "string" group, whose values are read by
            // position exactly as in the single-record branch.
            var myElementkey = itemProperties.FirstOrDefault(x => x.Name == "string");
            var stclass = myElementkey.Value;
            originalimg = stclass.First.Next.Next.Next.ToString();
            if (originalimg.Contains("/Masters/"))
            {
              imgpath.Add(originalimg);
            }
            else if (originalimg.Contains("/Previews/"))
            {
              imgpath.Add(stclass.First.Next.Next.Next.Next.Next.ToString());
            }
          }
        }

        // imgk ends up with one entry that pairs the whole klist with the whole imgpath list.
        imgk.Add(klist, imgpath);
        Console.WriteLine("TOTOAL {0}", imgpath.Count);


        // The second "array" child of the root dict holds the event records. Each has a "string"
        // group whose second value is the event name, an "integer" group whose first value is the
        // roll ID, and an "array" holding the keys of the event's images.
        var y = jObj["plist"]["dict"]["array"][1].ToString();
        var val2 = Newtonsoft.Json.Linq.JObject.Parse(y);
        Newtonsoft.Json.Linq.JArray part2 = new Newtonsoft.Json.Linq.JArray();
        // A single event: the properties are walked in order, the integer sets ro, the string sets
        // albnm, and the array's keys are resolved through FindImage. Each resolved path is paired
        // with whatever albnm holds at that moment.
        if (val2.SelectToken("dict").GetType().FullName == "Newtonsoft.Json.Linq.JObject")
        {
          var dct = val2.SelectToken("dict");
          foreach (var item in dct.Children())
          {
            var data = item.Value<Newtonsoft.Json.Linq.JProperty>();
            var name = data.Name.ToString();
            if (name.Equals("integer"))
            {

              var valOfin = data.Value;
              Console.WriteLine(valOfin.First);
              ro = ((valOfin.First).ToString());
            }
            else if (name.Equals("string"))
            {
              var valOfstring = data.Value;
              albnm = ((valOfstring.First.Next).ToString());
              Console.WriteLine(valOfstring.First.Next);

            }
            else if (name.Equals("array"))
            {
              var valOfarr = data.Value;

              // The value is round-tripped through its JSON text (parse, deserialize, parse again)
              // to get a standalone JObject. Each of its properties is then either an array of
              // image keys, where every element is resolved, or a single key.
              var innerParse = Newtonsoft.Json.Linq.JObject.Parse((((valOfarr).ToString())));

              var concl = Newtonsoft.Json.JsonConvert.DeserializeObject(innerParse.ToString());
              var val3 = Newtonsoft.Json.Linq.JObject.Parse(concl.ToString());
              foreach (var child in val3.Children())
              {

                if (child is Newtonsoft.Json.Linq.JProperty)
                {
                  var prop = child as Newtonsoft.Json.Linq.JProperty;

                  if (prop.Value.Type == Newtonsoft.Json.Linq.JTokenType.Array)
                  {
                    foreach (var g in prop.Value)
                    {
                      listfpath = FindImage(g.ToString());
                      finallist.Add(new KeyValuePair<string, string>(albnm, listfpath));
                    }
                  }
                  else
                  {
                    listfpath = FindImage(prop.Value.ToString());
                    finallist.Add(new KeyValuePair<string, string>(albnm, listfpath));
                  }
                }

              }
            }

          }
          // A single event gives exactly one roll ID to name entry.
          dictionary.Add(ro, albnm);
        }
        else
        {
          // Several events: every array item is one event, and its "string", "integer" and "array"
          // groups are picked by name rather than walked in order.
          part2 = (Newtonsoft.Json.Linq.JArray)val2.SelectToken("dict");
          foreach (var item in part2.Children())
          {
            var itemProperties = item.Children<Newtonsoft.Json.Linq.JProperty>();
            var myElementkey = itemProperties.FirstOrDefault(x => x.Name == "string");
            var val33 = myElementkey.Value;

            albnm = ((val33.First.Next).ToString());
            Console.WriteLine("Event Name: {0}", albnm);

            var myElementValue = itemProperties.FirstOrDefault(x => x.Name == "integer");
            Console.WriteLine("Roll ID:  {0}", myElementValue.Value.First);
            Console.WriteLine("Photo Count: {0}", myElementValue.Value.Last);

            // The roll ID is the first value of the event's "integer" group and the name the
            // second value of its "string" group; the last integer is only logged as the photo
            // count.
            dictionary.Add(myElementValue.Value.First.ToString(), val33.First.Next.ToString());

            var myvalarr = itemProperties.FirstOrDefault(x => x.Name == "array");
            var val99 = myvalarr.Value;


            var innerParse = Newtonsoft.Json.Linq.JObject.Parse((((val99).ToString())));

            var concl = Newtonsoft.Json.JsonConvert.DeserializeObject(innerParse.ToString());
            var val3 = Newtonsoft.Json.Linq.JObject.Parse(concl.ToString());
            foreach (var child in val3.Children())
            {

              if (child is Newtonsoft.Json.Linq.JProperty)
              {
                var prop = child as Newtonsoft.Json.Linq.JProperty;

                if (prop.Value.Type == Newtonsoft.Json.Linq.JTokenType.Array)
                {
                  foreach (var g in prop.Value)
                  {
                    listfpath = FindImage(g.ToString());
                    finallist.Add(new KeyValuePair<string, string>(albnm, listfpath));
                  }
                }
                else
                {
                  listfpath = FindImage(prop.Value.ToString());
                  finallist.Add(new KeyValuePair<string, string>(albnm, listfpath));
                }
              }

            }

          }

          Console.WriteLine("=========================================================================================================================================");
        }


        Console.WriteLine("Total no of Events-->{0}", dictionary.Count);
        Console.WriteLine("-------------------------------------------------------------------------------------------");




        var z = jObj["plist"]["dict"]["dict"][1].ToString();

        var val7 = Newtonsoft.Json.Linq.JObject.Parse(z);
        Newtonsoft.Json.Linq.JArray jcount1 = new Newtonsoft.Json.Linq.JArray();
        
          if (val7.SelectToken("dict").GetType().FullName == "Newtonsoft.Json.Linq.JObject")
          {

            var dct1 = val7.SelectToken("dict");
            foreach (var child in dct1.Children())
            {
              var dat = child.Value<Newtonsoft.Json.Linq.JProperty>();
              var nm = dat.Name.ToString();
              if (nm.Equals("integer"))
              {

                var vlOfin = dat.Value;
              }
              else if (nm.Equals("string"))
              {
                var vlOfstring = dat.Value;

              }
            }
          }
          else
          {
            jcount1 = (Newtonsoft.Json.Linq.JArray)val7.SelectToken("dict");
            foreach (var item in jcount1.Children())
            {
              var itemProperties = item.Children<Newtonsoft.Json.Linq.JProperty>();
              var myElementkey = itemProperties.FirstOrDefault(x => x.Name == "string");
              var valkey = myElementkey.Value;
              var myElementValue = itemProperties.FirstOrDefault(x => x.Name == "integer");
              var value = myElementValue.Value;
            }
          }
        //to get photocount for each albumnm

        string v = jObj["plist"]["dict"]["array"][0].ToString();
        // The first "array" child of the root dict holds the regular albums. An album is added to
        // finallist only when the last value of its "integer" group is not "0" and the third value
        // of its "string" group is not "Event", since events were already added above; the album
        // name is the first string value.
        var val5 = Newtonsoft.Json.Linq.JObject.Parse(v);

        Newtonsoft.Json.Linq.JArray countArr = new Newtonsoft.Json.Linq.JArray();
        countArr = (Newtonsoft.Json.Linq.JArray)val5.SelectToken("dict");
        int i = 0;

        Console.WriteLine("-----------------------------------For Regular Albums-------------------------------------------------");
        foreach (var item in countArr.Children())
        {
          var itemProperties = item.Children<Newtonsoft.Json.Linq.JProperty>();
          var photoCount = itemProperties.FirstOrDefault(x => x.Name == "integer");
          var val11 = photoCount.Value;
          Console.WriteLine(".............................................................................................................");
          Console.WriteLine("Photo Count==>{0}", val11.Last);
          // The photo count is compared as text, so only an exact "0" skips the album.
          if (val11.Last.ToString() != "0")
          {

            var name = itemProperties.FirstOrDefault(x => x.Name == "string");
            var name1 = name.Value;
            if (name1.First.Next.Next.ToString() != "Event")
            {


              albnm = ((name1.First).ToString());

              Console.WriteLine("Regular Folder Name: {0}", albnm);

              var valkey99 = itemProperties.FirstOrDefault(x => x.Name == "array");
              var val999 = valkey99.Value;


              var innerParse = Newtonsoft.Json.Linq.JObject.Parse((((val999).ToString())));

              var concl = Newtonsoft.Json.JsonConvert.DeserializeObject(innerParse.ToString());
              var val3 = Newtonsoft.Json.Linq.JObject.Parse(concl.ToString());
              foreach (var child in val3.Children())
              {

                if (child is Newtonsoft.Json.Linq.JProperty)
                {
                  var prop = child as Newtonsoft.Json.Linq.JProperty;
                  if (prop.Value.Type == Newtonsoft.Json.Linq.JTokenType.Array)
                  {
                    foreach (var g in prop.Value)
                    {
                      listfpath = FindImage(g.ToString());
                      // The built-in collections "Last Import", "Last 12 Months" and "Photos" are
                      // left out, so images are queued only under user albums and events. In the
                      // array branch FindImage still runs for these names, but nothing is added.
                      if (albnm != "Last Import" && albnm != "Last 12 Months" && albnm != "Photos")
                      {
                        finallist.Add(new KeyValuePair<string, string>(albnm, listfpath));
                      }
                    }
                  }
                  else
                  {
                    if (albnm != "Last Import" && albnm != "Last 12 Months" && albnm != "Photos")
                    {
                      listfpath = FindImage(prop.Value.ToString());
                      finallist.Add(new KeyValuePair<string, string>(albnm, listfpath));
                    }
                  }
                }

              }

            }

          }


        }
        Console.WriteLine("FINAL COUNT==>{0}", finallist.Count);
        phCnt = System.DateTime.Now.ToString();
        Console.WriteLine("buildlist ended-->" + phCnt.ToString());
      }
      catch (Exception ex)
      {
        // Errors are written to the console and shown in a modal alert. RunModal blocks the
        // calling thread until the alert is dismissed, so a queue build that called buildlist
        // waits for the user here.
        Console.WriteLine(ex.ToString());
        MonoMac.AppKit.NSAlert alert = MonoMac.AppKit.NSAlert.WithMessage(ex.ToString(), "OK", "", "", "");
        alert.RunModal();
      }
    }

    /// <summary>
    /// Saves a new upload source to lPathPhoto for the user unless lPathPhotoExist finds one with
    /// the same path and photo/video type. For a duplicate, the "Folder already added." alert
    /// appears only when the path has a separator or is the iPhotos Folder entry. Account sources,
    /// whose path is a bare account type name, return silently.
    /// </summary>
    public static void addNewLpathPhoto(
      int pbmUserId, string fullPath, string uploadInFolder,
      bool uploadSubfolders, string FileFolderAccount, bool autoAddSubfolder,
      bool uploadInFlickr, bool uploadInPicasa, bool uploadInSmugmug, bool uploadInSkydrive,
      bool uploadInDropbox, bool uploadInBox, bool uploadInFacebook, bool uploadInGoogleDrive,
      bool uploadInMyComputer, bool photoOrVideo, bool uploadInPhotobucket
      )
    {
      if (lPathPhotoExist(fullPath, pbmUserId, photoOrVideo))
      {
        if (fullPath.Contains("\\") || fullPath.Contains("/") || fullPath.Contains("iPhotos Folder"))
        {
          MonoMac.AppKit.NSAlert alert = MonoMac.AppKit.NSAlert.WithMessage("Folder already added.", "OK", "", "", "");
          alert.RunModal();
        }
        return;
      }

      // The SQL is built as text: every string value has its apostrophes doubled so it stays
      // inside its quoted literal, every bool becomes 0 or 1 through Convert.ToInt16, and a null
      // FileFolderAccount is written as an empty string. uploadInFolder is written twice, once as
      // uploadInFolder and once as defaultFolder.
      pbmSqliteHelper.insertDeleteUpdateQuery(@"insert into lPathPhoto (pbmUserId, fullPath, uploadInFolder,uploadSubfolders, FileFolderAccount, autoAddSubfolder, uploadInFlickr, uploadInPicasa, uploadInSmugmug, uploadInSkydrive, uploadInDropbox, uploadInBox, uploadInFacebook, uploadInGoogleDrive,uploadInMyComputer, defaultFolder, photoOrVideo, uploadInPhotobucket) values ("
        + pbmUserId + @",'"
        + fullPath.Replace("'", "''") + @"','"
        + uploadInFolder.Replace("'", "''") + @"',"
        + Convert.ToInt16(uploadSubfolders) + @",'"

        + (FileFolderAccount ?? string.Empty).Replace("'", "''") + @"',"
        + Convert.ToInt16(autoAddSubfolder) + @","

        + Convert.ToInt16(uploadInFlickr) + @","
        + Convert.ToInt16(uploadInPicasa) + @","
        + Convert.ToInt16(uploadInSmugmug) + @","
        + Convert.ToInt16(uploadInSkydrive) + @","

        + Convert.ToInt16(uploadInDropbox) + @","
        + Convert.ToInt16(uploadInBox) + @","
        + Convert.ToInt16(uploadInFacebook) + @","
        + Convert.ToInt16(uploadInGoogleDrive) + @","

        + Convert.ToInt16(uploadInMyComputer) + ",'"
        + uploadInFolder.Replace("'", "''") + "','"
        + Convert.ToInt16(photoOrVideo) + "','"
        + Convert.ToInt16(uploadInPhotobucket) + "')");
    }//ok


    /// <summary>
    /// Checked for true, unchecked for false; no mixed state is ever returned.
    /// </summary>
    public static NSCellStateValue convertBoolToNscellState(Boolean val)
    {
      if (val)
        return NSCellStateValue.On;
      return NSCellStateValue.Off;
    }

    /// <summary>
    /// Only the On state counts as checked, so a checkbox in the Mixed state gives 0.
    /// </summary>
    public static int convertCheckboxStateToInt(NSButton btn)
    {
      if (btn.State == NSCellStateValue.On)
        return 1;
      return 0;
    }

    /// <summary>
    /// Only the On state gives true; Off and Mixed both give false.
    /// </summary>
    public static bool convertCheckboxStateToBool(NSButton btn)
    {
      if (btn.State == NSCellStateValue.On)
        return true;
      return false;
    }

    /// <summary>
    /// Counts lPathPhoto rows with the same path, user and photo/video flag; any count other than
    /// zero means the source is already saved. SQLite's default comparison is case-sensitive, so
    /// the same folder written with different letter case counts as a new one.
    /// </summary>
    public static bool lPathPhotoExist(string fullPath, int pbmUserId, bool photoOrVideo)
    {
      string sqlCmd = "select count(lPathPhotoId) from lPathPhoto where fullPath = '"
        + fullPath.Replace("'", "''") + "' AND pbmUserId = '"
        + pbmUserId + "' AND photoOrVideo ='" + Convert.ToInt16(photoOrVideo) + "'";
      pbmSqliteHelper.scalarQuery(sqlCmd);

      if (Convert.ToInt16(pbmSqliteHelper.scalarQuery(sqlCmd)) == 0)
      {
        return false;
      }
      else
      {
        return true;
      }
    }


    /// <summary>
    /// Local file and folder sources of the signed-in user for one media type; ACCOUNT rows are
    /// left out because they belong to migration. Rows are sorted by FileFolderAccount and then
    /// newest first by lPathPhotoId.
    /// </summary>
    public static DataSet getLpathPhotoDataset(bool photoOrVideo)
    {
      string sqlCmd = "select * from lPathPhoto where pbmUserId = '" + staticGlobalConst.pbmUserObj.pbmLoginId + "' AND photoOrVideo = '" + Convert.ToInt16(photoOrVideo) + "'AND  fileFolderAccount <> 'ACCOUNT' ORDER BY FileFolderAccount ASC, lPathPhotoId DESC";
      return pbmSqliteHelper.readerQuery(sqlCmd);
    }

    /// <summary>
    /// Only the ACCOUNT rows of the signed-in user, newest first; these are the online sources that
    /// migration copies from.
    /// </summary>
    public static DataSet getLpathPhotoDatasetMigrate()
    {
      string sqlCmd = "select * from lPathPhoto where pbmUserId = '" + staticGlobalConst.pbmUserObj.pbmLoginId + "' AND fileFolderAccount = 'ACCOUNT' ORDER BY lPathPhotoId DESC";
      return pbmSqliteHelper.readerQuery(sqlCmd);
    }


    public static void addNewLpathVideo(
      string pbmUserId, string fullPath, string uploadInFolder,
      bool uploadSubfolders, string FileFolderAccount, bool autoAddSubfolder,
      bool uploadInFlickr, bool uploadInPicasa, bool uploadInSmugmug, bool uploadInSkydrive,
      bool uploadInDropbox, bool uploadInBox, bool uploadInFacebook, bool uploadInGoogleDrive,
      bool uploadInMyComputer
      )
    {
    }//ok

    public static bool lPathVideoExist(string pbmUserId_fullPath)
    {
      return true;
    }//ok

    public static void addNewlPathSubfolderVideo(string pbmUserId_fullPath, string fullPathSubfolder)
    {

    }//ok

    public static bool lPathSubfolderVideoExist(string pbmUserId_fullPath)
    {
      return true;
    }//ok

    public static void deleteLpathVideoSubfolder(string pbmUserId_fullPath)
    {


    }

    public static void deleteLpathVideo(string pbmUserId_fullPath)
    {


    }

    public static void editLpathVideo(
      int pbmUserId, string fullPath, string uploadInFolder,
      bool uploadSubfolders, string FileFolderAccount, bool autoAddSubfolder,
      bool uploadInFlickr, bool uploadInPicasa, bool uploadInSmugmug, bool uploadInSkydrive,
      bool uploadInDropbox, bool uploadInBox, bool uploadInFacebook, bool uploadInGoogleDrive,
      bool uploadInMyComputer
      )
    {
    }//ok

    //LPathVideo END

    //LUPLOAD BEGIN


    public static void addNewlUpload(string uploadedTo,
      string fullPath, bool photoOrVideo, bool fileOrUrl,
      string uploadedInFolder, int pbmUserId, int sizeOfFile,
      string responseString, bool uploadStatusPassOrFail, string checksum, string uniqueString, string fileExtension)
    {
    }
    //LUPLOAD END

    //ENCRYPT DECRYPT START

    public static string EncryptString(string Message)
    {
      try
      {

        string Passphrase = "<passphrase>";
        byte[] Results;
        UTF8Encoding UTF8 = new UTF8Encoding();

        // Step 1. We hash the passphrase using MD5
        // We use the MD5 hash generator as the result is a 128 bit byte array
        // which is a valid length for the TripleDES encoder we use below

        MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
        // The MD5 digest of the passphrase is 16 bytes, a key length TripleDES accepts, so every
        // call derives the same key from the same passphrase.
        byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));

        // Step 2. Create a new TripleDESCryptoServiceProvider object
        TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();

        // Step 3. Setup the encoder
        TDESAlgorithm.Key = TDESKey;
        // ECB mode with PKCS7 padding always pads to whole 8-byte blocks, so equal messages give
        // equal output. A 5-byte message becomes one 8-byte block and 12 Base64 characters; an
        // 8-byte message gets a full extra block, 16 bytes and 24 characters.
        TDESAlgorithm.Mode = CipherMode.ECB;
        TDESAlgorithm.Padding = PaddingMode.PKCS7;

        // Step 4. Convert the input string to a byte[]
        byte[] DataToEncrypt = UTF8.GetBytes(Message);

        // Step 5. Attempt to encrypt the string
        try
        {
          ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
          Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
        }
        finally
        {
          // Clear the TripleDes and Hashprovider services of any sensitive information
          TDESAlgorithm.Clear();
          HashProvider.Clear();
        }

        // Step 6. Return the encrypted string as a base64 encoded string
        return Convert.ToBase64String(Results);
      }
      catch (Exception ex)
      {
        // Any failure, such as a null Message in GetBytes, is logged and gives an empty string
        // instead of an exception.
        errorLogging(ex);
        return string.Empty;
      }
    }//Ok


    /// <summary>
    /// Writes the exception to the console only. The inner catch keeps a failure of logging itself
    /// from reaching the many callers that log from inside their own catch blocks.
    /// </summary>
    public static void errorLogging(Exception ex)
    {
      try
      {
        Console.WriteLine("errorLogging: " + ex);
      }
      catch (Exception ex1)
      {

      }
    }



    public static void errorLoggingForiPhoto(string message)
    {
      try
      {
      }
      catch (Exception ex1)
      {

      }
    }



    public static string DecryptString(string Message)
    {
      try
      {
        return Message;
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return string.Empty;
      }
    }

    //ENCRYPT DECRYPT END

    public static List<TokenCl> liTokenSearchWithoutAccountType(bool defAccount)
    {
      // Collects every token of the signed-in user whose defaultAccount flag equals defAccount, in
      // list order, whatever its account type; an empty list when none match.
      List<TokenCl> liTokenCl = new List<TokenCl>();
      foreach (TokenCl tk in staticGlobalConst.pbmUserObj.liTokens)
      {
        if (tk.defaultAccount == defAccount)
        {
          liTokenCl.Add(tk);
        }
      }
      return liTokenCl;
    }//ok

    /// <summary>
    /// Every token whose account type equals accountType exactly, in list order, including
    /// non-default and expired ones.
    /// </summary>
    public static List<TokenCl> liTokenSearchMulti(string accountType)
    {
      List<TokenCl> liTokenCl = new List<TokenCl>();
      foreach (TokenCl tk in staticGlobalConst.pbmUserObj.liTokens)
      {
        if (tk.accountType == accountType)
        {
          liTokenCl.Add(tk);
        }
      }
      return liTokenCl;
    }//ok

    /// <summary>
    /// Finds the first default token of the type, compared with exact case, so callers pass the
    /// upper-case type. When that token is expired the result is null at once; a second default
    /// token of the same type further down the list is not considered.
    /// </summary>
    public static TokenCl liDefaultTokenSearch(string accountType)
    {
      foreach (TokenCl tk in staticGlobalConst.pbmUserObj.liTokens)
      {
        if (tk.accountType == accountType && tk.defaultAccount == true)
        {
          if (tk.tokenExpired)
            return null;
          else
            return tk;
        }
      }
      return null;
    }//ok

    /// <summary>
    /// Same search over pbmUserObj.liDemoToken instead of the user's own tokens: the first default
    /// token of the type, null when it is expired or missing.
    /// </summary>
    public static TokenCl liDefaultTokenSearchDemoAct(string accountType)
    {
      foreach (TokenCl tk in staticGlobalConst.pbmUserObj.liDemoToken)
      {
        if (tk.accountType == accountType && tk.defaultAccount == true)
        {
          if (tk.tokenExpired)
            return null;
          else
            return tk;
        }
      }
      return null;
    }//ok

    /// <summary>
    /// Same search over a list the caller supplies, so tokens that are not yet stored on pbmUserObj
    /// can be checked.
    /// </summary>
    public static TokenCl liDefaultTokenSearch(string accountType, List<TokenCl> liTokens)
    {
      foreach (TokenCl tk in liTokens)
      {
        if (tk.accountType == accountType && tk.defaultAccount == true)
        {
          if (tk.tokenExpired)
            return null;
          else
            return tk;
        }
      }
      return null;
    }//ok

    /// <summary>
    /// Compares the account types in upper case, so "flickr" and "FLICKR" both match. When no
    /// default token exists the save folder for My Computer is returned, which gives MYCOMPUTER, a
    /// type with no token, a destination ID.
    /// </summary>
    public static string getDefaultUserId(string accountType)
    {
      List<TokenCl> liTokenCl = new List<TokenCl>();
      foreach (TokenCl tk in staticGlobalConst.pbmUserObj.liTokens)
      {
        if (tk.accountType.ToUpper() == accountType.ToUpper() && tk.defaultAccount == true)
        {
          return tk.userId;
        }
      }
      return staticGlobalConst.pbmUserObj.myComputerSavePath;
    }




    /// <summary>
    /// The display name of the first default token of the type, compared in upper case; null when
    /// the user has none.
    /// </summary>
    public static string getDefaultUserName(string accountType)
    {

      List<TokenCl> liTokenCl = new List<TokenCl>();
      foreach (TokenCl tk in staticGlobalConst.pbmUserObj.liTokens)
      {
        if (tk.accountType.ToUpper() == accountType.ToUpper() && tk.defaultAccount == true)
        {

          return tk.userName;

        }
      }
      return null;
    }
    /// <summary>
    /// The destination ID for a queued file: the userId of the first default token of its exact
    /// upload type. MYCOMPUTER instead gets a folder path joined with backslashes from the save
    /// folder, the login email, account and account user ID, and target folder; for example S, E,
    /// FLICKR, 123 and trip give S\E\FLICKR_123\trip. Other types without a default token give
    /// null.
    /// </summary>
    public static string getDefaultUserId(pbmFiles pbmFile)
    {
      foreach (TokenCl tk in staticGlobalConst.pbmUserObj.liTokens)
      {
        if (tk.accountType == pbmFile.uploadTo)
        {
          if (tk.defaultAccount == true)
            return tk.userId;
        }
      }
      if (pbmFile.uploadTo == AccountType.MYCOMPUTER)
      {
     

        string myFolder = staticGlobalConst.pbmUserObj.myComputerSavePath + @"\" + staticGlobalConst.pbmUserObj.pbmLoginEmail + @"\" + pbmFile.urlOfAccount + "_" + pbmFile.urlOfAccountUserId + @"\" + pbmFile.uploadInFolderWithoutCaps;
        return myFolder;
      }
      return null;
    }

    /// <summary>
    /// The migration checksum form of the lookup above. For MYCOMPUTER the path leaves out the
    /// source account segment and is save folder, login email and target folder only.
    /// </summary>
    public static string getDefaultUserIdForMigChecksum(string uploadTo, string urlOfAccount, string urlOfAccountUserId, string uploadInFolderWithoutCaps)
    {
      foreach (TokenCl tk in staticGlobalConst.pbmUserObj.liTokens)
      {
        if (tk.accountType == uploadTo)
        {
          if (tk.defaultAccount == true)
            return tk.userId;
        }
      }
      if (uploadTo == AccountType.MYCOMPUTER)
      {
        string myFolder = staticGlobalConst.pbmUserObj.myComputerSavePath + @"\" + staticGlobalConst.pbmUserObj.pbmLoginEmail + @"\"+uploadInFolderWithoutCaps;
        return myFolder;
      }
      return null;
    }

    

    /// <summary>
    /// MYCOMPUTER needs no sign-in and is always reported as ready; every other type needs a
    /// non-expired default token.
    /// </summary>
    public static Boolean getDefaultActLoggedOrNot(string accountType)
    {
      if (accountType == AccountType.MYCOMPUTER)
      {
        return true;
      }


      if (liDefaultTokenSearch(accountType) == null)
      {

        return false;
      }
      return true;


    }
    /// <summary>
    /// When the checkbox caption, in upper case, equals the account type, the answer is false
    /// without a token lookup; otherwise a non-expired default token is required. Unlike the
    /// overload above, MYCOMPUTER gets no special case here.
    /// </summary>
    public static Boolean getDefaultActLoggedOrNot(string accountType, NSButton chkbox)
    {
      if (chkbox.Title.ToUpper() == accountType)
      {
        return false;
      }
      if (liDefaultTokenSearch(accountType) == null)
      {

        return false;
      }
      return true;


    }

    /// <summary>
    /// All tokens of the exact account type, in list order, whatever their default or expiry flags.
    /// </summary>
    public static List<TokenCl> liTokenSearch(string accountType)
    {
      List<TokenCl> liTokenCl = new List<TokenCl>();
      foreach (TokenCl tk in staticGlobalConst.pbmUserObj.liTokens)
      {
        if (tk.accountType == accountType)
        {
          liTokenCl.Add(tk);
        }
      }
      return liTokenCl;
    }//ok

    /// <summary>
    /// A token is needed for photos when a queued photo file targets its account type, or when a
    /// saved photo source's fullPath is that account type, which is how account sources are stored.
    /// </summary>
    public static Boolean liTokenSearchValidateRequiredPhoto(TokenCl tc)
    {
      foreach (pbmFiles pf in staticGlobalConst.pbmUserObj.liFilesPhoto)
      {
        if (pf.uploadTo == tc.accountType)
        {
          return true;
        }
      }
      foreach (pbmPath pp in staticGlobalConst.pbmUserObj.lipathPhoto)
      {
        if (pp.fullPath == tc.accountType)
        {
          return true;
        }
      }
      return false;
    }//ok

    /// <summary>
    /// Only the saved photo sources are checked: true when one of them is the account itself
    /// (fullPath equal to the account type).
    /// </summary>
    public static Boolean liTokenSearchValidateRequiredPhotoUrl(TokenCl tc)
    {
      foreach (pbmPath pp in staticGlobalConst.pbmUserObj.lipathPhoto)
      {
        if (pp.fullPath == tc.accountType)
        {
          return true;
        }
      }
      return false;
    }//ok

    /// <summary>
    /// Only the queued video files are checked; saved video sources are not looked at.
    /// </summary>
    public static Boolean liTokenSearchValidateRequiredVideo(TokenCl tc)
    {
      foreach (pbmFiles pf in staticGlobalConst.pbmUserObj.liFilesVideo)
      {
        if (pf.uploadTo == tc.accountType)
        {
          return true;
        }
      }
      return false;

    }

    /// <summary>
    /// A GUID is 16 bytes, which Base64 writes as 22 characters plus "==". Removing the padding,
    /// "+" and "/" leaves at most 22 letters and digits, which can be placed in a link or typed
    /// without escaping.
    /// </summary>
    public static string createAffiliateCode()
    {
      Guid guid = Guid.NewGuid();
      string base64Guid = Convert.ToBase64String(guid.ToByteArray());
      base64Guid = base64Guid.Replace("=", "");
      base64Guid = base64Guid.Replace("+", "");
      base64Guid = base64Guid.Replace(@"/", "");
      return base64Guid;
    }

    public static bool validateEmailAdd(String emailToValidate)
    {
      return Regex.IsMatch(emailToValidate, @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
    }

    /// <summary>
    /// Sets the user label, the status label and the status image of one account row; an exception
    /// from any of them is logged and the rest of the form is left as it was.
    /// </summary>
    public static void setIndividualActToState(NSTextField lblActFlickrStatusL, NSTextField lblActFlickrUserL, NSImageView pbActFlickrStatusL,
       String lblActFlickrStatusLMsg, String lblActFlickrUserLMsg, NSImage img
      )
    {
      try
      {
        lblActFlickrUserL.StringValue = lblActFlickrUserLMsg;
        lblActFlickrStatusL.StringValue = lblActFlickrStatusLMsg;
        pbActFlickrStatusL.Image = img;
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
    }


    /// <summary>
    /// LoadXml throws on text that is not well-formed XML; that exception is not caught here and
    /// reaches the caller.
    /// </summary>
    public static string XmlToJSON(string xml)
    {
      var doc = new XmlDocument();
      doc.LoadXml(xml);

      return XmlToJSON(doc);
    }

    /// <summary>
    /// The result is a JSON object with one property, named after the root element, that holds the
    /// converted root.
    /// </summary>
    public static string XmlToJSON(XmlDocument xmlDoc)
    {
      var sbJSON = new StringBuilder();
      sbJSON.Append("{ ");
      XmlToJSONnode(sbJSON, xmlDoc.DocumentElement, true);
      sbJSON.Append("}");
      return sbJSON.ToString();
    }

    //  XmlToJSONnode:  Output an XmlElement, possibly as part of a higher array
    private static void XmlToJSONnode(StringBuilder sbJSON, XmlElement node, bool showNodeName)
    {
      // Writes one element as a JSON object: its attributes and child elements are merged into a
      // list sorted by name, and text children are stored under the name "value". For example <a
      // x="1"><b>t</b><b>u</b></a> gives { "a": { "b": [ "t", "u" ], "x": "1" }}, because repeated
      // names become arrays and single ones plain properties.
      if (showNodeName)
        sbJSON.Append("\"" + SafeJSON(node.Name) + "\": ");
      sbJSON.Append("{");
      // Build a sorted list of key-value pairs
      //  where   key is case-sensitive nodeName
      //          value is an ArrayList of string or XmlElement
      //  so that we know whether the nodeName is an array or not.
      SortedList<string, object> childNodeNames = new SortedList<string, object>();

      //  Add in all node attributes
      if (node.Attributes != null)
        foreach (XmlAttribute attr in node.Attributes)
          StoreChildNode(childNodeNames, attr.Name, attr.InnerText);

      //  Add in all nodes
      foreach (XmlNode cnode in node.ChildNodes)
      {
        // Comments, CDATA and other node kinds are neither text nor elements, so they are left out
        // of the output.
        if (cnode is XmlText)
          StoreChildNode(childNodeNames, "value", cnode.InnerText);
        else if (cnode is XmlElement)
          StoreChildNode(childNodeNames, cnode.Name, cnode);
      }

      // Now output all stored info
      foreach (string childname in childNodeNames.Keys)
      {
        List<object> alChild = (List<object>)childNodeNames[childname];
        // One value under a name is written as a named property; several values become a named
        // array whose items are written without names.
        if (alChild.Count == 1)
          OutputNode(childname, alChild[0], sbJSON, true);
        else
        {
          sbJSON.Append(" \"" + SafeJSON(childname) + "\": [ ");
          foreach (object Child in alChild)
            OutputNode(childname, Child, sbJSON, false);
          // OutputNode follows every item with ", ", so the last two characters are cut before the
          // array is closed.
          sbJSON.Remove(sbJSON.Length - 2, 2);
          sbJSON.Append(" ], ");
        }
      }
      // Cuts the ", " after the last property; an element with no attributes or children gets
      // nothing cut and is written as "{ }".
      if (childNodeNames.Count > 0)
        sbJSON.Remove(sbJSON.Length - 2, 2);
      sbJSON.Append(" }");
    }

    //  StoreChildNode: add a value to the list kept for its name; an element with no attributes
    //  is stored as null when empty and as its text when it holds only text
    private static void StoreChildNode(SortedList<string, object> childNodeNames, string nodeName, object nodeValue)
    {
      // Attributes and text arrive here as strings and are stored as they are. Only an element
      // without attributes is collapsed: to null when it has no children, to its text when its
      // only child is text; anything else stays an element and is converted recursively by
      // OutputNode.
      XmlElement cnode = nodeValue as XmlElement;
      if (cnode != null && cnode.Attributes.Count == 0)
      {
        if (cnode.ChildNodes.Count == 0)
          nodeValue = null;
        else if (cnode.ChildNodes.Count == 1 && cnode.FirstChild is XmlText)
          nodeValue = cnode.FirstChild.InnerText;
      }
      if (!childNodeNames.ContainsKey(nodeName))
        childNodeNames[nodeName] = new List<object>();
      ((List<object>)childNodeNames[nodeName]).Add(nodeValue);
    }

    private static void OutputNode(string childname, object alChild, StringBuilder sbJSON, bool showNodeName)
    {
      // null is written as JSON null, a string is trimmed and escaped, and an element recurses
      // into XmlToJSONnode. Each case ends with ", ", which the caller removes after the last
      // item.
      if (alChild == null)
      {
        if (showNodeName)
          sbJSON.Append("\"" + SafeJSON(childname) + "\": ");
        sbJSON.Append("null");
      }
      else if (alChild is string)
      {
        if (showNodeName)
          sbJSON.Append("\"" + SafeJSON(childname) + "\": ");
        string sChild = (string)alChild;
        sChild = sChild.Trim();
        sbJSON.Append("\"" + SafeJSON(sChild) + "\"");
      }
      else
        XmlToJSONnode(sbJSON, (XmlElement)alChild, showNodeName);
      sbJSON.Append(", ");
    }

    // Make a string safe for JSON
    private static string SafeJSON(string sIn)
    {
      StringBuilder sbOut = new StringBuilder(sIn.Length);
      foreach (char ch in sIn)
      {
        if (Char.IsControl(ch) || ch == '\'')
        {
          int ich = (int)ch;
          sbOut.Append(@"\u" + ich.ToString("x4"));
          continue;
        }
        else if (ch == '\"' || ch == '\\' || ch == '/')
        {
          sbOut.Append('\\');
        }
        sbOut.Append(ch);
      }
      return sbOut.ToString();
    }

    /// <summary>
    /// Turns an ACCOUNT source into the list of its stored photo URLs. The source's fullPath is the
    /// account type, upper-cased to look up its default token; without a usable token the list is
    /// empty. The URLs come from the local pbmHttpUrl table for the signed-in user's email, the
    /// token's type and the token's user ID.
    /// </summary>
    public static List<string[]> getListOfUrls(pbmPath pbmPathV, Boolean photoOrVideo)
    {
      TokenCl tc = null;
      List<string[]> liUrl = new List<string[]>();
      if (liDefaultTokenSearch(pbmPathV.fullPath.ToUpper()) != null)
        tc = liDefaultTokenSearch(pbmPathV.fullPath.ToUpper());
      if (tc == null)
        return liUrl;
      // Each value is placed inside single quotes with its apostrophes doubled, and null values
      // are written as empty strings.
      string sqlCmd = "SELECT url, photoId, folderId, albumName, photoVideoTitle FROM pbmHttpUrl WHERE pbmUserEmail = '" + (staticGlobalConst.pbmUserObj.pbmLoginEmail ?? string.Empty).Replace("'", "''") + "' AND accountType = '" + (tc.accountType ?? string.Empty).Replace("'", "''") + "' AND sourceActUserId = '" + (tc.userId ?? string.Empty).Replace("'", "''") + "'";
      DataSet ds = pbmSqliteHelper.readerQuery(sqlCmd);
      foreach (DataRow row in ds.Tables[0].Rows)
      {
        // Fixed layout read by addUrlToPbmFile: 0 URL, 1 photo ID, 2 folder ID, 3 album name, 4
        // account type, 5 source user ID, 6 title; slots 4 and 5 come from the token rather than
        // from the row.
        string[] sr = new string[7];
        sr[0] = row["url"].ToString();
        sr[1] = row["photoId"].ToString();
        sr[2] = row["folderId"].ToString();
        sr[3] = row["albumName"].ToString();
        sr[4] = tc.accountType;
        sr[5] = tc.userId;
        sr[6] = row["photoVideoTitle"].ToString();
        liUrl.Add(sr);
      }
      return liUrl;
    }

    /// <summary>
    /// Wraps one path as a FileInfo without checking that the file exists; the extension checks
    /// downstream read it from the name alone.
    /// </summary>
    public static FileInfo getFilesFromDirectoryNew(string nm)
    {
      var f = new FileInfo((nm));

      return f;
    }

    /// <summary>
    /// Only the top level of the source folder is listed. The result is null, not an empty array,
    /// when the folder is missing or listing fails, and the callers test for null.
    /// </summary>
    public static FileInfo[] getFilesFromDirectory(pbmPath directoryPath)
    {
      FileInfo[] ImageFiles = null;
      try
      {
        DirectoryInfo DirInfo = new DirectoryInfo(directoryPath.fullPath);

        // Check directory exist or not, if exists then, get all the files from the given folder/path.
        if (DirInfo.Exists)
          ImageFiles = DirInfo.GetFiles("*", SearchOption.TopDirectoryOnly);  // here "*" means all files.
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
      return ImageFiles;
    }//ok

    /// <summary>
    /// Looks through every folder under the user's Pictures folder for the Masters or Originals
    /// folder of an iPhoto library, in either of the two library folder names; any listing error
    /// gives false.
    /// </summary>
    public static bool iPhotoFolderExist()
    {
      try
      {
        DirectoryInfo[] DirInfo = utilityFn.getAllSubdirectoriesFromDirectory(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
        foreach (DirectoryInfo f in DirInfo)
        {
          if (f.FullName.Contains("Pictures/iPhoto Library.photolibrary/Masters")
            || f.FullName.Contains("Pictures/iPhoto Library.photolibrary/Originals")
            || f.FullName.Contains("Pictures/iPhoto Library/Masters")
            || f.FullName.Contains("Pictures/iPhoto Library/Originals"))
            {
              return true;
            }
        }
        return false;

      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return false;
      }
    }

    /// <summary>
    /// Lists every folder below directoryPath at any depth. A missing folder or any listing error,
    /// such as one folder that cannot be read, gives an empty array for the whole tree rather than
    /// a partial list.
    /// </summary>
    public static DirectoryInfo[] getAllSubdirectoriesFromDirectory(string directoryPath)
    {
      DirectoryInfo[] ImageFiles = new DirectoryInfo[0];
      try
      {
        DirectoryInfo DirInfo = new DirectoryInfo(directoryPath);

        // Check directory exist or not, if exists then, get all the subfolders from the given folder/path.
        if (DirInfo.Exists)
        {
          ImageFiles = DirInfo.GetDirectories("*", SearchOption.AllDirectories);
        }
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
      return ImageFiles;
    }

    /// <summary>
    /// Appends one local-file entry per FileInfo, all with the same destination, folder and
    /// destination ID and no tree path; an exception stops the loop and leaves the entries added
    /// before it in the list.
    /// </summary>
    public static void addFileInfoToPbmFiles(List<FileInfo> lFi, string uploadTo, bool photoOrVideo, bool fileOrUrl, pbmPath pPath, ref List<pbmFiles> pbm_Files, string destId)
    {
      try
      {
        foreach (FileInfo f in lFi)
        {
          pbmFiles pbmF = new pbmFiles(uploadTo, f.FullName, photoOrVideo, fileOrUrl, pPath.uploadInFolder, destId, false, string.Empty);
          pbm_Files.Add(pbmF);
        }
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
    }//ok

    public static void applyDuplicateRestriction(ref pbmFiles pbm_Files, bool applyDupRestriction)
    {

      try
      {
        if (applyDupRestriction)
        {
        }
      }
      catch (Exception ex)
      {

      }
    }//ok

    public static void applyDontUplaodFailedRestriction(ref List<pbmFiles> pbm_Files, bool applyDontUploadFailedRest)
    {

      try
      {
        foreach (pbmFiles pbmPhotoObj in pbm_Files)
        {
        }
      }
      catch (Exception ex)
      {

      }
    }//ok

    /// <summary>
    /// One line with the queued file's main fields separated by spaces, for logging; failure to
    /// build it gives an empty string.
    /// </summary>
    public static string getFileDetailsToPrint(pbmFiles tc)
    {
      string s1 = "FILE DETAILS ";
      try
      {

        s1 = s1 + tc.fullPath + "  " + tc.fileOrUrl + " " + tc.fullPathIfUrl + " " + tc.sizeOfFile + " " + tc.uploadInFolder + " " + tc.uploadInFolderWithoutCaps + " " + tc.uploadStatusPassOrFail + " " + tc.uploadTo + " " + tc.uploadTryCount + " " + tc.checksum + " " + tc.destID + " ";

      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return string.Empty;
      }
      return s1;
    }//ok

    /// <summary>
    /// One line with the token's fields separated by spaces, for logging.
    /// </summary>
    public static string getTokenDetailsToPrint(TokenCl tc)
    {
      string s1 = "TOKEN DETAILS ";
      try
      {
        s1 = s1 + tc.userId + " " + tc.userName + " " + tc.accountType + " " + tc.auth_Token + " " + tc.defaultAccount + " " + tc.tokenExpired;
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return string.Empty;
      }
      return s1;
    }//ok

    /// <summary>
    /// Builds the folder path of a file below relativeTo, starting with the last segment of
    /// relativeTo and leaving out the file name. For example /p/Pics/Trip/Day1/img.jpg relative to
    /// /p/Pics splits into "", Trip, Day1, img.jpg and gives Pics/Trip/Day1. A file lying directly
    /// in relativeTo gives an empty string, and an error, such as a null relativeTo, is logged and
    /// also gives an empty string.
    /// </summary>
    public static string RelativePath(string absolutePath, string relativeTo)
    {
      try
      {


        string path = absolutePath.Replace(relativeTo, string.Empty);
        string finalString = string.Empty;
        string[] fis = path.Split(Path.DirectorySeparatorChar);
        for (int i = 1; i < fis.Count() - 1; i++)
        {
          if (i == 1)
          {
            finalString = relativeTo.Split(Path.DirectorySeparatorChar)[relativeTo.Split(Path.DirectorySeparatorChar).Count() - 1];
          }
          finalString = finalString + Path.DirectorySeparatorChar + fis[i];
        }

        return finalString;
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return string.Empty;
      }
    }

    /// <summary>
    /// A tree path is computed only for sources that add subfolders automatically or whose folder
    /// differs from its parent source; plain top-level files get an empty path.
    /// </summary>
    private static string extractTreeStructure(pbmPath path, FileInfo fiInfo)
    {
      string s = string.Empty;
      try
      {
        if (path.autoAddSubfolder || path.fullPath.ToUpper() != path.fullPathParent.ToUpper())
        {
          if (path.fullPathParent == null)
          {
            NSAlert alert2 = NSAlert.WithMessage("NULL Hai", "OK", "", "", string.Empty);
            alert2.RunModal();
          }
          // The path holds the parent source's folder name followed by the subfolders down to the
          // file's folder; this is the value passed to each pbmFiles entry.
          s = RelativePath(fiInfo.FullName, path.fullPathParent);
        }
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
      return s;
    }//ok

    private static string extractTreeStructure(pbmPath path, pbmFiles pbmFile)
    {
      return string.Empty;
    }//ok

    /// <summary>
    /// Decides whether a file joins the queue. With backupAgain on it always does. A key already in
    /// hs_lUpload is left out. A key in hs_lFailedUpload joins only when retryFailedUpload is on.
    /// Any other key joins. An exception lets the file through, so a lookup error never drops files
    /// from the queue.
    /// </summary>
    public static Boolean addFileAfterRetryFailedUploadCheck(pbmFiles pbmfile)
    {
      try
      {
        if (staticGlobalConst.pbmUserObj.backupAgain)
          return true;
        if (!staticGlobalConst.hs_lUpload.Contains(pbmfile.us_forUploadCheck_loginId_fileNameUrl_destId_folderName))
        {
          if (staticGlobalConst.hs_lFailedUpload.Contains(pbmfile.us_forUploadCheck_loginId_fileNameUrl_destId_folderName))
          {
            if (staticGlobalConst.pbmUserObj.retryFailedUpload)
              return true;
            else
              return false;
          }
          else
          {
            return true;
          }
        }
        return false;
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return true;
      }
    }

    /// <summary>
    /// Extensions are upper-cased with the dot, so the list in staticGlobalConst is matched as
    /// entries like ".JPG".
    /// </summary>
    public static Boolean formatsSupportedBySmugmugPhoto(FileInfo fInfo)
    {
      if (staticGlobalConst.liFormatsSupportedBySmugmugPhoto.Contains(fInfo.Extension.ToUpper()))
      {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Picasa takes .JPG, .PNG, .GIF, .JPEG and .BMP, compared in upper case so ".jpg" passes as
    /// well.
    /// </summary>
    public static Boolean formatsSupportedByPicasa(FileInfo fInfo)
    {
      if ((fInfo.Extension.ToUpper().Equals(".JPG")
        || fInfo.Extension.ToUpper().Equals(".PNG")
        || fInfo.Extension.ToUpper().Equals(".GIF")
        || fInfo.Extension.ToUpper().Equals(".JPEG")
        || fInfo.Extension.ToUpper().Equals(".BMP")))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Facebook takes the five Picasa types plus .TIFF, and also any extension in the raw file
    /// list.
    /// </summary>
    public static Boolean formatsSupportedByFacebook(FileInfo fInfo)
    {
      if ((fInfo.Extension.ToUpper().Equals(".JPG")
        || fInfo.Extension.ToUpper().Equals(".PNG")
        || fInfo.Extension.ToUpper().Equals(".GIF")
        || fInfo.Extension.ToUpper().Equals(".JPEG")
        || fInfo.Extension.ToUpper().Equals(".BMP")
        || fInfo.Extension.ToUpper().Equals(".TIFF")))
      {
        return true;
      }
      if (staticGlobalConst.liRawFiles.Contains(fInfo.Extension.ToUpper()))
        {
        return true;
      }
      return false;
      
    }


    /// <summary>
    /// One shared list decides the file types for OneDrive, Dropbox, Box and Google Drive.
    /// </summary>
    public static Boolean formatsSupportedByGoogleDriveBoxDropboxSkydrive(FileInfo fInfo)
    {
      if (staticGlobalConst.LiformatsSupportedByGoogleDriveBoxDropboxSkydrive.Contains(fInfo.Extension.ToUpper()))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Adds the file to liPbmF when its extension fits the destination and
    /// addFileAfterRetryFailedUploadCheck lets it through. The list is the output; the return value
    /// is false on every path. Photo sources use the photo rules per service, video sources the
    /// video rules, and a type missing from the switch, such as MYCOMPUTER, adds nothing. Each
    /// entry is a local file (fileOrUrl true) with the default account ID and the file's tree path.
    /// </summary>
    public static Boolean validateFileIfFitForUploadNew(FileInfo finfo, pbmPath pbmPathV, List<pbmFiles> liPbmF, string uploadTo)
    {
      try
      {
        if (pbmPathV.photoOrVideo)
        {
          switch (uploadTo)
          {
            case "PICASA":
              if (formatsSupportedByPicasa(finfo))
              {
                pbmFiles p = new pbmFiles(AccountType.PICASA, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(AccountType.PICASA), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                 {
                  liPbmF.Add(p);
                }
              }
              break;
            case "FLICKR":
            case "PHOTOBUCKET":
              if ((finfo.Extension.ToUpper().Equals(".JPG")
           || finfo.Extension.ToUpper().Equals(".PNG")
           || finfo.Extension.ToUpper().Equals(".GIF")
           || finfo.Extension.ToUpper().Equals(".JPEG")
           || finfo.Extension.ToUpper().Equals(".BMP")))
              {
                pbmFiles p = new pbmFiles(uploadTo, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(uploadTo), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              break;
            case "FACEBOOK":
              if (utilityFn.formatsSupportedByFacebook(finfo))
              {
                pbmFiles p = new pbmFiles(AccountType.FACEBOOK, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(AccountType.FACEBOOK), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              break;
            case "SMUGMUG":
              if (utilityFn.formatsSupportedBySmugmugPhoto(finfo))
              {
                pbmFiles p = new pbmFiles(AccountType.SMUGMUG, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(AccountType.SMUGMUG), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              break;
            case "SKYDRIVE":
            case "DROPBOX":
            case "BOX":
            case "GOOGLEDRIVE":
              if (formatsSupportedByGoogleDriveBoxDropboxSkydrive(finfo))
              {
                pbmFiles p = new pbmFiles(uploadTo, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(uploadTo), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              // This group returns directly instead of breaking, with the same false as the end of
              // the method.
              return false;
            default:
              break;
          }//swtich
        }
        //Video
        else
        {
          // Video sources: eight services share one extension list, and SmugMug has a shorter one
          // without .m2ts and .m2t.
          switch (uploadTo)
          {
            case "PICASA":
            case "SKYDRIVE":
            case "DROPBOX":
            case "BOX":
            case "FLICKR":
            case "GOOGLEDRIVE":
            case "PHOTOBUCKET":
            case "FACEBOOK":

              // Extensions are compared in lower case here, unlike the photo checks above.
              if ((finfo.Extension.ToLower().Equals(".mkv") || finfo.Extension.ToLower().Equals(".mpg")
            || finfo.Extension.ToLower().Equals(".3gp") || finfo.Extension.ToLower().Equals(".mpg")
            || finfo.Extension.ToLower().Equals(".mpeg") || finfo.Extension.ToLower().Equals(".mp4")
            || finfo.Extension.ToLower().Equals(".avi") || finfo.Extension.ToLower().Equals(".mov")
            || finfo.Extension.ToLower().Equals(".wmv") || finfo.Extension.ToLower().Equals(".flv")
            || finfo.Extension.ToLower().Equals(".mts") || finfo.Extension.ToLower().Equals(".m2ts")
            || finfo.Extension.ToLower().Equals(".m2t")
            ))
              {
                pbmFiles p = new pbmFiles(uploadTo, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(uploadTo), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              break;
            case "SMUGMUG":
              if ((finfo.Extension.ToLower().Equals(".mkv")
            || finfo.Extension.ToLower().Equals(".3gp")
            || finfo.Extension.ToLower().Equals(".mpg")
            || finfo.Extension.ToLower().Equals(".mpg")
            || finfo.Extension.ToLower().Equals(".mpeg") || finfo.Extension.ToLower().Equals(".mp4")
            || finfo.Extension.ToLower().Equals(".avi") || finfo.Extension.ToLower().Equals(".mov")
            || finfo.Extension.ToLower().Equals(".wmv") || finfo.Extension.ToLower().Equals(".flv")
            || finfo.Extension.ToLower().Equals(".mts")
            ))
              {
                pbmFiles p = new pbmFiles(uploadTo, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(uploadTo), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              break;
            default:
              break;
          }
        }
        return false;
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return false;
      }

    }

    /// <summary>
    /// Same rules as validateFileIfFitForUploadNew, except that entries for OneDrive, Dropbox, Box
    /// and Google Drive also get isSubfolder set from issub; entries for the other services keep
    /// their default flag.
    /// </summary>
    public static Boolean validateFileIfFitForUploadSub(FileInfo finfo, pbmPath pbmPathV, List<pbmFiles> liPbmF, string uploadTo, bool issub)
    {
      try
      {
        if (pbmPathV.photoOrVideo)
        {
          switch (uploadTo)
          {
            case "PICASA":
              if (formatsSupportedByPicasa(finfo))
              {
                pbmFiles p = new pbmFiles(AccountType.PICASA, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(AccountType.PICASA), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              break;
            case "FLICKR":
            case "PHOTOBUCKET":
              if ((finfo.Extension.ToUpper().Equals(".JPG")
           || finfo.Extension.ToUpper().Equals(".PNG")
           || finfo.Extension.ToUpper().Equals(".GIF")
           || finfo.Extension.ToUpper().Equals(".JPEG")
           || finfo.Extension.ToUpper().Equals(".BMP")))
              {
                pbmFiles p = new pbmFiles(uploadTo, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(uploadTo), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              break;

            case "FACEBOOK":
              if (utilityFn.formatsSupportedByFacebook(finfo))
              {
                pbmFiles p = new pbmFiles(AccountType.FACEBOOK, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(AccountType.FACEBOOK), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              break;
            case "SMUGMUG":
              if (utilityFn.formatsSupportedBySmugmugPhoto(finfo))
              {
                pbmFiles p = new pbmFiles(AccountType.SMUGMUG, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(AccountType.SMUGMUG), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              break;
            case "SKYDRIVE":
            case "DROPBOX":
            case "BOX":
            case "GOOGLEDRIVE":
              if (formatsSupportedByGoogleDriveBoxDropboxSkydrive(finfo))
              {
                pbmFiles p = new pbmFiles(uploadTo, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(uploadTo), false, extractTreeStructure(pbmPathV, finfo));
                // isSubfolder is set before the retry check, so it is on the entry whether or not
                // it is later added.
                p.isSubfolder = issub;
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              return false;
            default:
              break;
          }//swtich
        }
        //Video
        else
        {
          switch (uploadTo)
          {
            case "PICASA":
            case "SKYDRIVE":
            case "DROPBOX":
            case "BOX":
            case "FLICKR":
            case "GOOGLEDRIVE":
            case "PHOTOBUCKET":
            case "FACEBOOK":

              if ((finfo.Extension.ToLower().Equals(".mkv") || finfo.Extension.ToLower().Equals(".mpg")
            || finfo.Extension.ToLower().Equals(".3gp") || finfo.Extension.ToLower().Equals(".mpg")
            || finfo.Extension.ToLower().Equals(".mpeg") || finfo.Extension.ToLower().Equals(".mp4")
            || finfo.Extension.ToLower().Equals(".avi") || finfo.Extension.ToLower().Equals(".mov")
            || finfo.Extension.ToLower().Equals(".wmv") || finfo.Extension.ToLower().Equals(".flv")
            || finfo.Extension.ToLower().Equals(".mts") || finfo.Extension.ToLower().Equals(".m2ts")
            || finfo.Extension.ToLower().Equals(".m2t")
            ))
              {
                pbmFiles p = new pbmFiles(uploadTo, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(uploadTo), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              break;
            case "SMUGMUG":
              if ((finfo.Extension.ToLower().Equals(".mkv")
            || finfo.Extension.ToLower().Equals(".3gp")
            || finfo.Extension.ToLower().Equals(".mpg")
            || finfo.Extension.ToLower().Equals(".mpg")
            || finfo.Extension.ToLower().Equals(".mpeg") || finfo.Extension.ToLower().Equals(".mp4")
            || finfo.Extension.ToLower().Equals(".avi") || finfo.Extension.ToLower().Equals(".mov")
            || finfo.Extension.ToLower().Equals(".wmv") || finfo.Extension.ToLower().Equals(".flv")
            || finfo.Extension.ToLower().Equals(".mts")
            ))
              {
                pbmFiles p = new pbmFiles(uploadTo, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(uploadTo), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              break;
            default:
              break;
          }
        }
        return false;
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return false;
      }
    }//ok

    /// <summary>
    /// Same per-service rules as validateFileIfFitForUploadNew: for every supported service the
    /// file is added to liPbmF when its extension fits and the retry check allows it, and false is
    /// returned.
    /// </summary>
    public static Boolean validateFileIfFitForUpload(FileInfo finfo, pbmPath pbmPathV, List<pbmFiles> liPbmF, string uploadTo)
    {
      try
      {
        if (pbmPathV.photoOrVideo)
        {
          switch (uploadTo)
          {
            case "PICASA":
              if (formatsSupportedByPicasa(finfo))
              {
                pbmFiles p = new pbmFiles(AccountType.PICASA, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(AccountType.PICASA), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              break;
            case "FLICKR":
            case "PHOTOBUCKET":
              if ((finfo.Extension.ToUpper().Equals(".JPG")
           || finfo.Extension.ToUpper().Equals(".PNG")
           || finfo.Extension.ToUpper().Equals(".GIF")
           || finfo.Extension.ToUpper().Equals(".JPEG")
           || finfo.Extension.ToUpper().Equals(".BMP")))
              {
                pbmFiles p = new pbmFiles(uploadTo, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(uploadTo), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              break;
            case "FACEBOOK":
              if (utilityFn.formatsSupportedByFacebook(finfo))
              {
                pbmFiles p = new pbmFiles(AccountType.FACEBOOK, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(AccountType.FACEBOOK), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              break;
            case "SMUGMUG":
              if (utilityFn.formatsSupportedBySmugmugPhoto(finfo))
              {
                pbmFiles p = new pbmFiles(AccountType.SMUGMUG, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(AccountType.SMUGMUG), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              break;
            case "SKYDRIVE":
            case "DROPBOX":
            case "BOX":
            case "GOOGLEDRIVE":
              if (formatsSupportedByGoogleDriveBoxDropboxSkydrive(finfo))
              {
                pbmFiles p = new pbmFiles(uploadTo, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(uploadTo), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              return false;
            default:
              break;
          }//swtich
        }
        //Video
        else
        {
          switch (uploadTo)
          {
            case "PICASA":
            case "SKYDRIVE":
            case "DROPBOX":
            case "BOX":
            case "FLICKR":
            case "GOOGLEDRIVE":
            case "PHOTOBUCKET":
            case "FACEBOOK":

              if ((finfo.Extension.ToLower().Equals(".mkv") || finfo.Extension.ToLower().Equals(".mpg")
            || finfo.Extension.ToLower().Equals(".3gp") || finfo.Extension.ToLower().Equals(".mpg")
            || finfo.Extension.ToLower().Equals(".mpeg") || finfo.Extension.ToLower().Equals(".mp4")
            || finfo.Extension.ToLower().Equals(".avi") || finfo.Extension.ToLower().Equals(".mov")
            || finfo.Extension.ToLower().Equals(".wmv") || finfo.Extension.ToLower().Equals(".flv")
            || finfo.Extension.ToLower().Equals(".mts") || finfo.Extension.ToLower().Equals(".m2ts")
            || finfo.Extension.ToLower().Equals(".m2t")
            ))
              {
                pbmFiles p = new pbmFiles(uploadTo, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(uploadTo), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              break;
            case "SMUGMUG":
              if ((finfo.Extension.ToLower().Equals(".mkv")
            || finfo.Extension.ToLower().Equals(".3gp")
            || finfo.Extension.ToLower().Equals(".mpg")
            || finfo.Extension.ToLower().Equals(".mpg")
            || finfo.Extension.ToLower().Equals(".mpeg") || finfo.Extension.ToLower().Equals(".mp4")
            || finfo.Extension.ToLower().Equals(".avi") || finfo.Extension.ToLower().Equals(".mov")
            || finfo.Extension.ToLower().Equals(".wmv") || finfo.Extension.ToLower().Equals(".flv")
            || finfo.Extension.ToLower().Equals(".mts")
            ))
              {
                pbmFiles p = new pbmFiles(uploadTo, finfo.FullName, pbmPathV.photoOrVideo, true, pbmPathV.uploadInFolder, utilityFn.getDefaultUserId(uploadTo), false, extractTreeStructure(pbmPathV, finfo));
                if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
                {
                  liPbmF.Add(p);
                }
              }
              else
              {
              }
              break;
            default:
              break;
          }
        }
        return false;
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return false;
      }
    }//ok

    /// <summary>
    /// Runs validateFileIfFitForUploadSub for each file of a folder and then for the single file,
    /// if any. The cap is checked both before and after each file; when liPbmF reaches
    /// maxUploadCount (-1 means no cap) the photo or video flag for uploadAgainRequired is set and
    /// the loop stops. For example, with a cap of 100 and 99 queued, one valid file makes 100 and
    /// stops the loop.
    /// </summary>
    private static void removeNotSupportedFilesSub(pbmPath pbmPath, FileInfo fiSingle, FileInfo[] images, List<pbmFiles> liPbmFile, string uploadTo, bool issub)
    {
      if (images != null)
      {
        foreach (FileInfo fi in images)
        {
          if ((liPbmFile.Count >= staticGlobalConst.pbmUserObj.maxUploadCount) && (staticGlobalConst.pbmUserObj.maxUploadCount != -1))
          {
            if (pbmPath.photoOrVideo)
            {
              staticGlobalConst.uploadAgainRequiredPhoto = true;
            }
            else
            {
              staticGlobalConst.uploadAgainRequiredVideo = true;
            }
            break;
          }
          validateFileIfFitForUploadSub(fi, pbmPath, liPbmFile, uploadTo, issub);
          if ((liPbmFile.Count >= staticGlobalConst.pbmUserObj.maxUploadCount) && (staticGlobalConst.pbmUserObj.maxUploadCount != -1))
          {
            if (pbmPath.photoOrVideo)
            {
              staticGlobalConst.uploadAgainRequiredPhoto = true;
            }
            else
            {
              staticGlobalConst.uploadAgainRequiredVideo = true;
            }
            break;
          }
        }
      }
      // The single file of a FILE source is checked without the cap test; the callers test the cap
      // before they get here.
      if (fiSingle != null)
      {
        validateFileIfFitForUploadSub(fiSingle, pbmPath, liPbmFile, uploadTo, issub);
      }

    }//ok

    /// <summary>
    /// Cap handling as in removeNotSupportedFilesSub, but each file goes through
    /// validateFileIfFitForUploadNew, which sets no subfolder flag.
    /// </summary>
    private static void removeNotSupportedFilesNew(pbmPath pbmPath, FileInfo fiSingle, FileInfo[] images, List<pbmFiles> liPbmFile, string uploadTo)
    {
      if (images != null)
      {
        foreach (FileInfo fi in images)
        {
          if ((liPbmFile.Count >= staticGlobalConst.pbmUserObj.maxUploadCount) && (staticGlobalConst.pbmUserObj.maxUploadCount != -1))
          {
            if (pbmPath.photoOrVideo)
            {
              staticGlobalConst.uploadAgainRequiredPhoto = true;
            }
            else
            {
              staticGlobalConst.uploadAgainRequiredVideo = true;
            }
            break;
          }
          validateFileIfFitForUploadNew(fi, pbmPath, liPbmFile, uploadTo);
          if ((liPbmFile.Count >= staticGlobalConst.pbmUserObj.maxUploadCount) && (staticGlobalConst.pbmUserObj.maxUploadCount != -1))
          {
            if (pbmPath.photoOrVideo)
            {
              staticGlobalConst.uploadAgainRequiredPhoto = true;
            }
            else
            {
              staticGlobalConst.uploadAgainRequiredVideo = true;
            }
            break;
          }
        }
      }
      if (fiSingle != null)
      {
        validateFileIfFitForUploadNew(fiSingle, pbmPath, liPbmFile, uploadTo);
      }

    }//ok

    /// <summary>
    /// Cap handling as in removeNotSupportedFilesSub, with validateFileIfFitForUpload deciding for
    /// each file.
    /// </summary>
    private static void removeNotSupportedFiles(pbmPath pbmPath, FileInfo fiSingle, FileInfo[] images, List<pbmFiles> liPbmFile, string uploadTo)
    {
      if (images != null)
      {
        foreach (FileInfo fi in images)
        {
          if ((liPbmFile.Count >= staticGlobalConst.pbmUserObj.maxUploadCount) && (staticGlobalConst.pbmUserObj.maxUploadCount != -1))
          {
            if (pbmPath.photoOrVideo)
            {
              staticGlobalConst.uploadAgainRequiredPhoto = true;
            }
            else
            {
              staticGlobalConst.uploadAgainRequiredVideo = true;
            }
            break;
          }
          validateFileIfFitForUpload(fi, pbmPath, liPbmFile, uploadTo);
          if ((liPbmFile.Count >= staticGlobalConst.pbmUserObj.maxUploadCount) && (staticGlobalConst.pbmUserObj.maxUploadCount != -1))
          {
            if (pbmPath.photoOrVideo)
            {
              staticGlobalConst.uploadAgainRequiredPhoto = true;
            }
            else
            {
              staticGlobalConst.uploadAgainRequiredVideo = true;
            }
            break;
          }
        }
      }
      if (fiSingle != null)
      {
        validateFileIfFitForUpload(fiSingle, pbmPath, liPbmFile, uploadTo);
      }

    }//ok

    /// <summary>
    /// True for the six extensions .JPG, .PNG, .GIF, .JPEG, .BMP and .TIFF in any case; null input
    /// throws inside and gives false.
    /// </summary>
    public static Boolean isExtensionPhoto(String ext)
    {
      try
      {
        if ((ext.ToUpper().Equals(".JPG")
            || ext.ToUpper().Equals(".PNG")
            || ext.ToUpper().Equals(".GIF")
            || ext.ToUpper().Equals(".JPEG")
            || ext.ToUpper().Equals(".BMP")
            || ext.ToUpper().Equals(".TIFF")))
        {
          return true;
        }
        return false;
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return false;
      }
    }

    /// <summary>
    /// Turns each URL record from getListOfUrls into a URL entry (fileOrUrl false) for one
    /// destination. The album name becomes the upload folder, and the source account and user ID
    /// are set both through the constructor and on urlOfAccount and urlOfAccountUserId, which
    /// getDefaultUserId reads for MYCOMPUTER paths. Each entry passes the same retry check as local
    /// files; a null list adds nothing.
    /// </summary>
    public static void addUrlToPbmFile(List<string[]> urls, pbmPath pbmPathV, List<pbmFiles> liPbmF, string uploadTo)
    {
      if (urls != null)
      {
        foreach (string[] sArray in urls)
        {
          pbmFiles p = new pbmFiles(uploadTo, sArray[0], pbmPathV.photoOrVideo, false, sArray[3], utilityFn.getDefaultUserId(uploadTo), false, string.Empty, sArray[1], sArray[2], sArray[5], sArray[4], sArray[6]);
          p.urlOfAccount = sArray[4];
          p.urlOfAccountUserId = sArray[5];
          if (utilityFn.addFileAfterRetryFailedUploadCheck(p))
          {
            liPbmF.Add(p);
          }
        }
      }
    }

    /// <summary>
    /// Queues one iPhoto image, named by miL.Value, for every destination the source has switched
    /// on. It returns at once when the cap is already reached. A FILE source uses its own path, a
    /// FOLDER source the pair's image path as a single file, and an ACCOUNT source its URLs.
    /// </summary>
    private static void processAndAddFilesNew(pbmPath pbmPathV, List<pbmFiles> liF, Boolean photoOrVideo, KeyValuePair<string, string> miL)
    {
      FileInfo fi = null;
      FileInfo[] fis = null;
      List<string[]> urls = new List<string[]>();
      if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
      {
        if (photoOrVideo)
        {
          staticGlobalConst.uploadAgainRequiredPhoto = true;
        }
        else
        {
          staticGlobalConst.uploadAgainRequiredVideo = true;
        }
        return;
      }
      if (pbmPathV.FileFolderAccount.ToUpper() == "FILE")
        fi = new FileInfo(pbmPathV.fullPath);
      else if (pbmPathV.FileFolderAccount.ToUpper() == "FOLDER")
      {
        // For iPhoto pairs, FOLDER means one image file, so fis stays null and only the single
        // file is validated.
        fi = utilityFn.getFilesFromDirectoryNew(miL.Value.ToString());
      }
      else if (pbmPathV.FileFolderAccount.ToUpper() == "ACCOUNT")
        urls = getListOfUrls(pbmPathV, photoOrVideo);

      if (pbmPathV.uploadInBox)
      {
        removeNotSupportedFilesNew(pbmPathV, fi, fis, liF, AccountType.BOX);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.BOX);
      }
      if (pbmPathV.uploadInFlickr)
      {
        removeNotSupportedFilesNew(pbmPathV, fi, fis, liF, AccountType.FLICKR);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.FLICKR);
      }
      if (pbmPathV.uploadInPicasa)
      {
        removeNotSupportedFilesNew(pbmPathV, fi, fis, liF, AccountType.PICASA);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.PICASA);
      }
      if (pbmPathV.uploadInSmugmug)
      {
        removeNotSupportedFilesNew(pbmPathV, fi, fis, liF, AccountType.SMUGMUG);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.SMUGMUG);
      }
      if (pbmPathV.uploadInSkydrive)
      {
        removeNotSupportedFilesNew(pbmPathV, fi, fis, liF, AccountType.SKYDRIVE);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.SKYDRIVE);
      }
      if (pbmPathV.uploadInDropbox)
      {
        removeNotSupportedFilesNew(pbmPathV, fi, fis, liF, AccountType.DROPBOX);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.DROPBOX);
      }
      if (pbmPathV.uploadInFacebook)
      {
        removeNotSupportedFilesNew(pbmPathV, fi, fis, liF, AccountType.FACEBOOK);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.FACEBOOK);
      }
      if (pbmPathV.uploadInGoogleDrive)
      {
        removeNotSupportedFilesNew(pbmPathV, fi, fis, liF, AccountType.GOOGLEDRIVE);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.GOOGLEDRIVE);
      }
      if (pbmPathV.uploadInMyComputer)
      {
        removeNotSupportedFilesNew(pbmPathV, fi, fis, liF, AccountType.MYCOMPUTER);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.MYCOMPUTER);
      }
      if (pbmPathV.uploadInPhotobucket)
      {
        removeNotSupportedFilesNew(pbmPathV, fi, fis, liF, AccountType.PHOTOBUCKET);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.PHOTOBUCKET);
      }
    }


    /// <summary>
    /// Like processAndAddFiles, but Box goes through the Sub variant so that Box entries carry
    /// issub as their isSubfolder flag; every other service goes through removeNotSupportedFiles.
    /// </summary>
    private static void processAndAddFilesSub(pbmPath pbmPathV, List<pbmFiles> liF, Boolean photoOrVideo, bool issub)
    {
      FileInfo fi = null;
      FileInfo[] fis = null;
      List<string[]> urls = new List<string[]>();
      if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
      {
        if (photoOrVideo)
        {
          staticGlobalConst.uploadAgainRequiredPhoto = true;
        }
        else
        {
          staticGlobalConst.uploadAgainRequiredVideo = true;
        }
        return;
      }
      if (pbmPathV.FileFolderAccount.ToUpper() == "FILE")
        fi = new FileInfo(pbmPathV.fullPath);
      else if (pbmPathV.FileFolderAccount.ToUpper() == "FOLDER")
      {
        fis = utilityFn.getFilesFromDirectory(pbmPathV);
      }
      else if (pbmPathV.FileFolderAccount.ToUpper() == "ACCOUNT")
        urls = getListOfUrls(pbmPathV, photoOrVideo);
      if (pbmPathV.uploadInBox)
      {
        removeNotSupportedFilesSub(pbmPathV, fi, fis, liF, AccountType.BOX, issub);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.BOX);
      }
      if (pbmPathV.uploadInFlickr)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.FLICKR);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.FLICKR);
      }
      if (pbmPathV.uploadInPicasa)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.PICASA);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.PICASA);
      }
      if (pbmPathV.uploadInSmugmug)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.SMUGMUG);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.SMUGMUG);
      }
      if (pbmPathV.uploadInSkydrive)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.SKYDRIVE);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.SKYDRIVE);
      }
      if (pbmPathV.uploadInDropbox)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.DROPBOX);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.DROPBOX);
      }
      if (pbmPathV.uploadInFacebook)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.FACEBOOK);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.FACEBOOK);
      }
      if (pbmPathV.uploadInGoogleDrive)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.GOOGLEDRIVE);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.GOOGLEDRIVE);
      }
      if (pbmPathV.uploadInMyComputer)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.MYCOMPUTER);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.MYCOMPUTER);
      }
      if (pbmPathV.uploadInPhotobucket)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.PHOTOBUCKET);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.PHOTOBUCKET);
      }
    }

    /// <summary>
    /// Queues one saved source for every destination it has switched on, in a fixed order starting
    /// with Box. A FILE source contributes one file, a FOLDER source the top level of its folder,
    /// and an ACCOUNT source its stored URLs. So a folder of 10 JPEGs sent to Flickr and Dropbox
    /// can add up to 20 entries, each one checked against the cap.
    /// </summary>
    private static void processAndAddFiles(pbmPath pbmPathV, List<pbmFiles> liF, Boolean photoOrVideo)
    {
      FileInfo fi = null;
      FileInfo[] fis = null;
      List<string[]> urls = new List<string[]>();
      // When the cap is already reached on entry, the uploadAgainRequired flag for this media type
      // is set and nothing is added.
      if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
      {
        if (photoOrVideo)
        {
          staticGlobalConst.uploadAgainRequiredPhoto = true;
        }
        else
        {
          staticGlobalConst.uploadAgainRequiredVideo = true;
        }
        return;
      }
      // The source type is compared in upper case; any value other than FILE, FOLDER or ACCOUNT
      // leaves fi, fis and urls empty, so the source adds nothing.
      if (pbmPathV.FileFolderAccount.ToUpper() == "FILE")
        fi = new FileInfo(pbmPathV.fullPath);
      else if (pbmPathV.FileFolderAccount.ToUpper() == "FOLDER")
      {
        fis = utilityFn.getFilesFromDirectory(pbmPathV);
      }
      else if (pbmPathV.FileFolderAccount.ToUpper() == "ACCOUNT")
        urls = getListOfUrls(pbmPathV, photoOrVideo);
      if (pbmPathV.uploadInBox)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.BOX);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.BOX);
      }
      if (pbmPathV.uploadInFlickr)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.FLICKR);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.FLICKR);
      }
      if (pbmPathV.uploadInPicasa)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.PICASA);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.PICASA);
      }
      if (pbmPathV.uploadInSmugmug)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.SMUGMUG);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.SMUGMUG);
      }
      if (pbmPathV.uploadInSkydrive)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.SKYDRIVE);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.SKYDRIVE);
      }
      if (pbmPathV.uploadInDropbox)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.DROPBOX);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.DROPBOX);
      }
      if (pbmPathV.uploadInFacebook)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.FACEBOOK);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.FACEBOOK);
      }
      if (pbmPathV.uploadInGoogleDrive)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.GOOGLEDRIVE);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.GOOGLEDRIVE);
      }
      if (pbmPathV.uploadInMyComputer)
      {
        // MYCOMPUTER is not a case in the validate switch, so local files are never queued for it;
        // only account URLs are, to be saved to the computer.
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.MYCOMPUTER);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.MYCOMPUTER);
      }
      if (pbmPathV.uploadInPhotobucket)
      {
        removeNotSupportedFiles(pbmPathV, fi, fis, liF, AccountType.PHOTOBUCKET);
        addUrlToPbmFile(urls, pbmPathV, liF, AccountType.PHOTOBUCKET);
      }
    }

    /// <summary>
    /// Builds the migration queue from lipathMigrate, always as photos, through processAndAddFiles.
    /// Each source may also bring in every subfolder when autoAddSubfolder is set, or only the
    /// subfolders saved in lPathSubfolderPhoto when uploadSubfolders is set. The byte counters for
    /// migration are reset first, and every entry is marked isMigrate at the end.
    /// </summary>
    public static List<pbmFiles> getFilesToUploadMigrate()
    {
      List<pbmFiles> liF = new List<pbmFiles>();
      List<pbmPath> p = staticGlobalConst.pbmUserObj.lipathMigrate;
      staticGlobalConst.bytesQueuedMigrate = 0;
      staticGlobalConst.bytesUploadedMigrate = 0;
      foreach (pbmPath pbmPathV in p)
      {
        processAndAddFiles(pbmPathV, liF, true);
        if (pbmPathV.autoAddSubfolder)
        {

          DirectoryInfo[] di = utilityFn.getAllSubdirectoriesFromDirectory(pbmPathV.fullPath);
          foreach (DirectoryInfo d in di)
          {
            if (!d.Exists)
              continue;
            processAndAddFiles(new pbmPath(pbmPathV, d, d.Name) { fullPathParent = pbmPathV.fullPath }, liF, true);
          }
        }
        else if (pbmPathV.uploadSubfolders)
        {
          string query = "select * from lPathSubfolderPhoto WHERE lPathPhotoId ='" + pbmPathV.lPathPhotoId + "'";
          DataSet ds = pbmSqliteHelper.readerQuery(query);
          foreach (DataRow row in ds.Tables[0].Rows)
          {
            DirectoryInfo d = new DirectoryInfo(row["fullPathSubfolder"].ToString());
            if (!d.Exists)
              continue;
            pbmPath pp = new pbmPath(pbmPathV, d, d.Name);
            processAndAddFiles(pp, liF, true);
          }
        }
      }
      // isMigrate makes saveChecksumInfoLocalAndRemote count the entry against the migration quota
      // rather than the photo quota.
      foreach (pbmFiles f in liF)
      {
        f.isMigrate = true;
      }
      return liF;
    }

    /// <summary>
    /// Builds the photo or video queue from the saved sources of that type. The uploadAgainRequired
    /// flag and the byte counters of the type are reset first, and the flag is set again wherever
    /// the cap stops the build. In this version the iPhotos Folder source is read through buildlist
    /// as album images, and automatic subfolders go through processAndAddFilesSub with a tree-style
    /// folder name.
    /// </summary>
    public static List<pbmFiles> getFilesToUploadNew(Boolean photoOrVideo)
    {
      if (photoOrVideo)
      {
        // Reset before the build, so the flag after the call tells only whether this build hit
        // maxUploadCount.
        staticGlobalConst.uploadAgainRequiredPhoto = false;
      }
      else
      {
        staticGlobalConst.uploadAgainRequiredVideo = false;
      }

      List<pbmFiles> liF = new List<pbmFiles>();
      List<pbmPath> p;
      if (photoOrVideo)
      {
        p = staticGlobalConst.pbmUserObj.lipathPhoto;
        staticGlobalConst.bytesQueuedPhoto = 0;
        staticGlobalConst.bytesUploadedPhoto = 0;
      }
      else
      {
        p = staticGlobalConst.pbmUserObj.lipathVideo;
        staticGlobalConst.bytesQueuedVideo = 0d;
        staticGlobalConst.bytesUploadedVideo = 0d;
      }


      foreach (pbmPath pbmPathV in p)
      {
        // The cap is tested before every source, before its subfolders and before every subfolder
        // or album image; reaching it sets the flag and ends the loop at that level.
        if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
        {
          if (photoOrVideo)
          {
            staticGlobalConst.uploadAgainRequiredPhoto = true;
          }
          else
          {
            staticGlobalConst.uploadAgainRequiredVideo = true;
          }
          break;
        }
        processAndAddFiles(pbmPathV, liF, photoOrVideo);
        if (pbmPathV.autoAddSubfolder || pbmPathV.fullPath == "iPhotos Folder")
        {
          if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
          {
            if (photoOrVideo)
            {
              staticGlobalConst.uploadAgainRequiredPhoto = true;
            }
            else
            {
              staticGlobalConst.uploadAgainRequiredVideo = true;
            }
            break;
          }
          DirectoryInfo[] di;
          if (pbmPathV.fullPath == "iPhotos Folder")
          {
            // Rebuilds finallist from the iPhoto library file; each pair then becomes a source
            // named after its album, with the iPhoto entry as its parent.
            buildlist();

            foreach (KeyValuePair<string, string> temp in finallist)
            {
              if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
              {
                if (photoOrVideo)
                {
                  staticGlobalConst.uploadAgainRequiredPhoto = true;
                }
                else
                {
                  staticGlobalConst.uploadAgainRequiredVideo = true;
                }
                break;
              }
              if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
              {
                if (photoOrVideo)
                {
                  staticGlobalConst.uploadAgainRequiredPhoto = true;
                }
                else
                {
                  staticGlobalConst.uploadAgainRequiredVideo = true;
                }
                break;
              }
              processAndAddFilesNew(new pbmPath(pbmPathV, temp.Key.ToString()) { fullPathParent = pbmPathV.fullPath }, liF, photoOrVideo, temp);
            }
          }
          else
          {
            // An empty result, from a folder with no subfolders or a failed listing, skips to the
            // next source.
            di = utilityFn.getAllSubdirectoriesFromDirectory(pbmPathV.fullPath);
            if (di == null || di.Length == 0)
              continue;
            // The name of the first subfolder's parent is kept in the shared field pp and is used
            // below to tell first-level subfolders from deeper ones.
            utilityFn.pp = di[0].Parent.Name;
            foreach (DirectoryInfo d in di)
            {
              if (!d.Exists)
                continue;
              if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
              {
                if (photoOrVideo)
                {
                  staticGlobalConst.uploadAgainRequiredPhoto = true;
                }
                else
                {
                  staticGlobalConst.uploadAgainRequiredVideo = true;
                }
                break;
              }
              if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
              {
                if (photoOrVideo)
                {
                  staticGlobalConst.uploadAgainRequiredPhoto = true;
                }
                else
                {
                  staticGlobalConst.uploadAgainRequiredVideo = true;
                }
                break;
              }
              string temp;

              // A first-level folder is named parent/name, deeper ones grandparent/parent/name.
              // With root Pics, the folder Pics/A becomes Pics/A, Pics/A/B becomes Pics/A/B, and
              // Pics/A/B/C becomes A/B/C; this name is given to the new pbmPath for the subfolder.
              if (d.Parent.Name == utilityFn.pp)
              {
                temp = d.Parent.Name + "/" + d.Name;
              }
              else
              {
                temp = d.Parent.Parent.Name + "/" + d.Parent.Name + "/" + d.Name;
              }
              // Subfolders found automatically are marked as subfolders (issub true) for the
              // services that take that flag.
              processAndAddFilesSub(new pbmPath(pbmPathV, d, temp) { fullPathParent = pbmPathV.fullPath }, liF, photoOrVideo, true);

            }
          }



        }
        else if (pbmPathV.uploadSubfolders)
        {
          if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
          {
            if (photoOrVideo)
            {
              staticGlobalConst.uploadAgainRequiredPhoto = true;
            }
            else
            {
              staticGlobalConst.uploadAgainRequiredVideo = true;
            }
            break;
          }
          // The subfolders picked by the user are stored per source in lPathSubfolderPhoto; a
          // saved folder that no longer exists is skipped.
          string query = "select * from lPathSubfolderPhoto WHERE lPathPhotoId ='" + pbmPathV.lPathPhotoId + "'";
          DataSet ds = pbmSqliteHelper.readerQuery(query);
          foreach (DataRow row in ds.Tables[0].Rows)
          {
            DirectoryInfo d = new DirectoryInfo(row["fullPathSubfolder"].ToString());
            if (!d.Exists)
              continue;
            pbmPath pp = new pbmPath(pbmPathV, d, d.Name);
            if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
            {
              if (photoOrVideo)
              {
                staticGlobalConst.uploadAgainRequiredPhoto = true;
              }
              else
              {
                staticGlobalConst.uploadAgainRequiredVideo = true;
              }
              break;
            }
            processAndAddFiles(pp, liF, photoOrVideo);
          }
        }


      }

      return liF;
    }

    /// <summary>
    /// Builds the photo or video queue like getFilesToUploadNew, with the same flag and counter
    /// resets and cap checks. Here the iPhotos Folder source is read by scanning every folder under
    /// Pictures, and every subfolder goes through processAndAddFiles under its own name.
    /// </summary>
    public static List<pbmFiles> getFilesToUpload(Boolean photoOrVideo)
    {
      if (photoOrVideo)
      {
        staticGlobalConst.uploadAgainRequiredPhoto = false;
      }
      else
      {
        staticGlobalConst.uploadAgainRequiredVideo = false;
      }

      List<pbmFiles> liF = new List<pbmFiles>();
      List<pbmPath> p;
      if (photoOrVideo)
      {
        p = staticGlobalConst.pbmUserObj.lipathPhoto;
        staticGlobalConst.bytesQueuedPhoto = 0;
        staticGlobalConst.bytesUploadedPhoto = 0;
      }
      else
      {
        p = staticGlobalConst.pbmUserObj.lipathVideo;
        staticGlobalConst.bytesQueuedVideo = 0d;
        staticGlobalConst.bytesUploadedVideo = 0d;
      }


      foreach (pbmPath pbmPathV in p)
      {
        if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
        {
          if (photoOrVideo)
          {
            staticGlobalConst.uploadAgainRequiredPhoto = true;
          }
          else
          {
            staticGlobalConst.uploadAgainRequiredVideo = true;
          }
          break;
        }
        processAndAddFiles(pbmPathV, liF, photoOrVideo);
        if (pbmPathV.autoAddSubfolder || pbmPathV.fullPath == "iPhotos Folder")
        {
          if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
          {
            if (photoOrVideo)
            {
              staticGlobalConst.uploadAgainRequiredPhoto = true;
            }
            else
            {
              staticGlobalConst.uploadAgainRequiredVideo = true;
            }
            break;
          }
          DirectoryInfo[] di;
          if (pbmPathV.fullPath == "iPhotos Folder")
          {
            // For the iPhotos Folder entry the whole Pictures tree is listed, and the filter below
            // keeps only folders inside an iPhoto library's Masters or Originals.
            di = utilityFn.getAllSubdirectoriesFromDirectory(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
          }
          else
          {
            di = utilityFn.getAllSubdirectoriesFromDirectory(pbmPathV.fullPath);
          }

          foreach (DirectoryInfo d in di)
          {
            if (!d.Exists)
              continue;
            if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
            {
              if (photoOrVideo)
              {
                staticGlobalConst.uploadAgainRequiredPhoto = true;
              }
              else
              {
                staticGlobalConst.uploadAgainRequiredVideo = true;
              }
              break;
            }
            // A folder outside the four library folder patterns is skipped when the source is
            // iPhotos Folder; for other sources every subfolder is used.
            if (pbmPathV.fullPath == "iPhotos Folder" && !d.FullName.Contains("Pictures/iPhoto Library.photolibrary/Masters") && !d.FullName.Contains("Pictures/iPhoto Library.photolibrary/Originals") && !d.FullName.Contains("Pictures/iPhoto Library/Masters") && !d.FullName.Contains("Pictures/iPhoto Library/Originals"))
              continue;
            if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
            {
              if (photoOrVideo)
              {
                staticGlobalConst.uploadAgainRequiredPhoto = true;
              }
              else
              {
                staticGlobalConst.uploadAgainRequiredVideo = true;
              }
              break;
            }
            processAndAddFiles(new pbmPath(pbmPathV, d, d.Name) { fullPathParent = pbmPathV.fullPath }, liF, photoOrVideo);
          }
        }
        else if (pbmPathV.uploadSubfolders)
        {
          if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
          {
            if (photoOrVideo)
            {
              staticGlobalConst.uploadAgainRequiredPhoto = true;
            }
            else
            {
              staticGlobalConst.uploadAgainRequiredVideo = true;
            }
            break;
          }
          string query = "select * from lPathSubfolderPhoto WHERE lPathPhotoId ='" + pbmPathV.lPathPhotoId + "'";
          DataSet ds = pbmSqliteHelper.readerQuery(query);
          foreach (DataRow row in ds.Tables[0].Rows)
          {
            DirectoryInfo d = new DirectoryInfo(row["fullPathSubfolder"].ToString());
            if (!d.Exists)
              continue;
            pbmPath pp = new pbmPath(pbmPathV, d, d.Name);
            if (liF.Count >= staticGlobalConst.pbmUserObj.maxUploadCount && staticGlobalConst.pbmUserObj.maxUploadCount != -1)
            {
              if (photoOrVideo)
              {
                staticGlobalConst.uploadAgainRequiredPhoto = true;
              }
              else
              {
                staticGlobalConst.uploadAgainRequiredVideo = true;
              }
              break;
            }
            processAndAddFiles(pp, liF, photoOrVideo);
          }
        }


      }

      return liF;
    }

    public static int getFilesToUploadSpecialForPhotos(Boolean photoOrVideo)
    {
      return 1;
    }

    /// <summary>
    /// Returns the MD5 digest as 32 lowercase hex digits, two per byte. A null array throws inside
    /// ComputeHash and gives an empty string, which the checksum keys then carry as their last
    /// part.
    /// </summary>
    public static string calculateMD5Hash(byte[] image)
    {
      try
      {
        MD5 md5 = System.Security.Cryptography.MD5.Create();
        byte[] hashis = md5.ComputeHash(image);
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < hashis.Length; i++)
        {
          sb.Append(hashis[i].ToString("x2"));
        }
        return sb.ToString();
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return string.Empty;
      }
    }//ok

    /// <summary>
    /// Upper-cases the two characters after every "%", so "a%2fb" becomes "a%2Fb". The loop stops
    /// two characters before the end, which keeps i + 2 in range; a "%" in the last two positions
    /// is left as it is.
    /// </summary>
    public static string UpperCaseUrlEncode(string s)
    {
      char[] temp = s.ToCharArray();
      for (int i = 0; i < temp.Length - 2; i++)
      {
        if (temp[i] == '%')
        {
          temp[i + 1] = char.ToUpper(temp[i + 1]);
          temp[i + 2] = char.ToUpper(temp[i + 2]);
        }
      }
      return new string(temp);
    }

    /// <summary>
    /// Adds the missing leading dot and lower-cases the extension, so "JPG" and ".jpg" both give
    /// "image/jpeg". The table is built again on every call.
    /// </summary>
    public static string ContentType(string FileExtension)
    {
      try
      {
        if (!FileExtension.StartsWith("."))
        {
          FileExtension = "." + FileExtension;
        }
        FileExtension = FileExtension.ToLower();
        Dictionary<string, string> Types = new Dictionary<string, string>();
        Types.Add(".bmp", "image/bmp");
        Types.Add(".gif", "image/gif");
        Types.Add(".jpeg", "image/jpeg");
        Types.Add(".jpg", "image/jpeg");
        Types.Add(".png", "image/png");
        Types.Add(".tif", "image/tiff");
        Types.Add(".tiff", "image/tiff");
        Types.Add(".doc", "application/msword");
        Types.Add(".docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document");
        Types.Add(".pdf", "application/pdf");
        Types.Add(".ppt", "application/vnd.ms-powerpoint");
        Types.Add(".pptx", "application/vnd.openxmlformats-officedocument.presentationml.presentation");
        Types.Add(".xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
        Types.Add(".xls", "application/vnd.ms-excel");
        Types.Add(".csv", "text/csv");
        Types.Add(".xml", "text/xml");
        Types.Add(".txt", "text/plain");
        Types.Add(".zip", "application/zip");
        Types.Add(".ogg", "application/ogg");
        Types.Add(".mp3", "audio/mpeg");
        Types.Add(".wma", "audio/x-ms-wma");
        Types.Add(".wav", "audio/x-wav");
        Types.Add(".wmv", "audio/x-ms-wmv");
        Types.Add(".swf", "application/x-shockwave-flash");
        Types.Add(".avi", "video/avi");
        Types.Add(".mp4", "video/mp4");
        Types.Add(".mpeg", "video/mpeg");
        Types.Add(".mpg", "video/mpeg");
        Types.Add(".qt", "video/quicktime");
        Types.Add(".mkv", "video/mkv");
        Types.Add(".3gp", "video/3gp");
        Types.Add(".mov", "video/quicktime");
        Types.Add(".mts", "video/mts");
        Types.Add(".m2ts", "video/m2ts");
        Types.Add(".m2t", "video/m2t");
        Types.Add(".3fr", "image/3fr");
        Types.Add(".ari", "image/ari");
        Types.Add(".arw", "image/arw");
        Types.Add(".bay", "image/bay");
        Types.Add(".crw", "image/crw");
        Types.Add(".cr2", "image/cr2");
        Types.Add(".cap", "image/cap");
        Types.Add(".dcs", "image/dcs");
        Types.Add(".dcr", "image/dcr");
        Types.Add(".dng", "image/dng");
        Types.Add(".drf", "image/drf");
        Types.Add(".eip", "image/eip");
        Types.Add(".erf", "image/erf");
        Types.Add(".fff", "image/fff");
        Types.Add(".iiq", "image/iiq");
        Types.Add(".k25", "image/k25");
        Types.Add(".kdc", "image/kdc");
        Types.Add(".mdc", "image/mdc");
        Types.Add(".mef", "image/mef");
        Types.Add(".mos", "image/mos");
        Types.Add(".mrw", "image/mrw");
        Types.Add(".nef", "image/nef");
        Types.Add(".nrw", "image/nrw");
        Types.Add(".obm", "image/obm");
        Types.Add(".orf", "image/orf");
        Types.Add(".pef", "image/pef");
        Types.Add(".ptx", "image/ptx");
        Types.Add(".pxn", "image/pxn");
        Types.Add(".r3d", "image/r3d");
        Types.Add(".raf", "image/raf");
        Types.Add(".raw", "image/raw");
        Types.Add(".rwl", "image/rwl");
        Types.Add(".rwt", "image/rwt");
        Types.Add(".rwz", "image/rwz");
        Types.Add(".sr2", "image/sr2");
        Types.Add(".srf", "image/srf");
        Types.Add(".srw", "image/srw");
        Types.Add(".x3f", "image/x3f");
        // An extension not in the table throws KeyNotFoundException, which is logged and gives
        // null.
        return Types[FileExtension];

      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return null;
      }
    }

    //START Migrate check sums send

    private static void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
    {
      try
      {
        // Releases the thread waiting in DownloadImageAsynch when a download ends, whether it
        // completed, failed or was cancelled; no error in the event arguments is checked here.
        stopWaitHandle.Set();
      }
      catch (Exception ex)
      {

      }

    }

    /// <summary>
    /// Stores the bytes received on the queued file given as the download's user state, then passes
    /// the totals and the shared start time to the photo progress delegate.
    /// </summary>
    private static void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
    {
      try
      {
        pbmFiles pbmF = (pbmFiles)e.UserState;
        pbmF.bytesUploadedOrDownloaded = e.BytesReceived;
        staticGlobalConst.del1.Invoke(e.TotalBytesToReceive, e.BytesReceived, staticGlobalConst.dtStartPhotoDownload, false);
      }
      catch (Exception ex)
      {

      }
    }

    /// <summary>
    /// When the file has been marked as aborted, the download is cancelled; the cancellation still
    /// raises the completed event, which releases the waiting thread.
    /// </summary>
    private static void DownloadProgressCallbackMigrate(object sender, DownloadProgressChangedEventArgs e)
    {
      try
      {
        Console.WriteLine("INSIDE DownloadProgressCallbackMigrate ***************** ");
        pbmFiles pbmF = (pbmFiles)e.UserState;
        pbmF.bytesUploadedOrDownloaded = e.BytesReceived;
        if (pbmF.wasAbored)
        {
          ((WebClient)sender).CancelAsync();

        }
        staticGlobalConst.del1Migrate.Invoke(e.TotalBytesToReceive, e.BytesReceived, staticGlobalConst.dtStartPhotoDownload, false);
      }
      catch (Exception ex)
      {

      }
    }

    /// <summary>
    /// Same as the photo callback but reports to the video progress delegate.
    /// </summary>
    private static void DownloadProgressCallbackVideo(object sender, DownloadProgressChangedEventArgs e)
    {
      try
      {
        pbmFiles pbmF = (pbmFiles)e.UserState;
        pbmF.bytesUploadedOrDownloaded = e.BytesReceived;
        staticGlobalConst.del1Video.Invoke(e.TotalBytesToReceive, e.BytesReceived, staticGlobalConst.dtStartPhotoDownload, false);
      }
      catch (Exception ex)
      {

      }
    }

    /// <summary>
    /// Starts unsignalled; the completed handler sets it and the download methods wait on it. The
    /// event is shared by all downloads, so a completion from any download releases the call that
    /// is waiting, and the reset after one release means each completion frees one wait.
    /// </summary>
    public static AutoResetEvent stopWaitHandle = new AutoResetEvent(false);
    /// <summary>
    /// Starts an asynchronous download of pbmF.fullPath to path and blocks until it ends, so
    /// saveToMyComputer can run it on a thread and join that thread. The thrd parameter is not
    /// read, and wc is replaced by a new WebClient.
    /// </summary>
    public static void DownloadImageAsynch(pbmFiles pbmF, string path, Boolean photoOrVideo, Thread thrd, WebClient wc)
    {
      try
      {
        wc = new WebClient();
        wc.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
        // URL entries report to the migration delegate, except dedupe entries, which report no
        // progress; local entries report to the photo or video delegate.
        if (pbmF.fileOrUrl == false)
        {
          if (!pbmF.isDedupe)
          {
            wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressCallbackMigrate);
          }
        }
        else
        {
          if (photoOrVideo)
          {
            wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressCallback);
          }
          else
          {
            wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressCallbackVideo);
          }
        }
        staticGlobalConst.dtStartPhotoDownload = System.DateTime.Now;
        // An existing file at the target path is deleted first, and the deletion is noted in the
        // entry's responseString.
        if (File.Exists(path))
        {
          pbmF.responseString += DateTime.Now.ToString() + " > " + pbmF.fullPath + " already exists. Deleting that file";
          File.Delete(path);
        }
        // Adds the entry's timer for the time of the transfer; it is removed again in finally,
        // whether the download succeeded or failed.
        pbmF.addTimerInstanceToPbmFile();
        wc.DownloadFileAsync(new System.Uri(pbmF.fullPath), path, pbmF);
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        // When starting the download fails, no completed event will ever come, so the handle is
        // set here to keep the WaitOne in finally from blocking forever.
        stopWaitHandle.Set();
      }
      finally
      {
        // Blocks this thread until the completed handler or the catch sets the handle.
        stopWaitHandle.WaitOne();
         pbmF.removerTimerInstanceToPbmFile();
      }
    }

    /// <summary>
    /// Downloads a URL to a file with no progress reporting and waits on the shared handle for the
    /// completion. An exception before the start goes to the caller without setting the handle.
    /// </summary>
    public static void DownloadImageAsynch(string url, string path)
    {
      WebClient webClient = new WebClient();
      webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
      staticGlobalConst.dtStartPhotoDownload = System.DateTime.Now;
      if (File.Exists(path))
      {
        File.Delete(path);
      }


      webClient.DownloadFileAsync(new System.Uri(url), path);

      stopWaitHandle.WaitOne();
    }


    /// <summary>
    /// Downloads an image synchronously with a browser-like user agent and referer, using
    /// staticGlobalConst.timeoutValue for both the connection timeout and the read timeout. Any
    /// failure is logged, appended with a timestamp to responseString and gives null.
    /// </summary>
    public static System.Drawing.Image DownloadImage(string _URL, ref string responseString)
    {
      System.Drawing.Image _tmpImage = null;
      try
      {
        // Open a connection
        System.Net.HttpWebRequest _HttpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(_URL);
        _HttpWebRequest.AllowWriteStreamBuffering = true;
        _HttpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1)";
        _HttpWebRequest.Referer = "http://www.google.com/";
        _HttpWebRequest.Timeout = staticGlobalConst.timeoutValue;
        _HttpWebRequest.ReadWriteTimeout = staticGlobalConst.timeoutValue;
        System.Net.WebResponse _WebResponse = _HttpWebRequest.GetResponse();
        System.IO.Stream _WebStream = _WebResponse.GetResponseStream();

        // Convert Stream to Image
        _tmpImage = System.Drawing.Image.FromStream(_WebStream);

        _WebResponse.Close();
        _WebResponse.Close();
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        responseString += DateTime.Now.ToString() + " > " + ex.ToString();
        return null;
      }

      return _tmpImage;
    }

    /// <summary>
    /// Downloads a URL to path and waits for it; an exception before the download starts is logged
    /// rather than thrown.
    /// </summary>
    public static void saveToMyComputer(string Url, string path)
    {
      try
      {
        DownloadImageAsynch(Url, path);
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
    }


    /// <summary>
    /// Saves a URL entry to the computer. The download runs on a new thread that is joined at once,
    /// so this call blocks until it ends. The thread is stored on the entry while it runs. When the
    /// entry has been marked aborted, the try count grows and an exception is thrown. Otherwise
    /// extension, size, local path and success are filled in. Exceptions are logged and thrown
    /// again, and finally always clears the timer and thread references.
    /// </summary>
    public static void saveToMyComputer(pbmFiles pbmF, string path, Boolean photoOrVideo)
    {
      try
      {
        Thread thread = null;
        WebClient wc = null;
        thread = new Thread(
       () =>
       {
         DownloadImageAsynch(pbmF, path, photoOrVideo, thread, wc);
       });
        // The running thread is kept on the entry so that code watching the entry can reach it
        // during the transfer.
        pbmF.thrdUploading = thread;
        thread.Start();
        thread.Join(); 
        
        if (pbmF.wasAbored)
        {
          pbmF.uploadTryCount++;
          throw new Exception("aborted download to computer, because of inactivity " + pbmF.imageName);
        }
       
        // Extension and size are taken only when the file exists; the entry is still marked as
        // passed either way.
        if (System.IO.File.Exists(path))
        {
          FileInfo fi = new FileInfo(path);
          pbmF.fileExtension = fi.Extension.ToUpper();
          pbmF.sizeOfFile = fi.Length;
        }

        pbmF.fullPathIfUrl = path;
        pbmF.responseString += DateTime.Now.ToString() + " saved to location " + path;
        pbmF.uploadStatusPassOrFail = true;
        pbmF.uploadTryCount++;
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        throw ex;
      }
      finally
      {
        pbmF.removerTimerInstanceToPbmFile();
        pbmF.thrdUploading = null;
         pbmF.tmrMonitorUpload = null;
      }
    }
    //END MigreateCheck sums send

    public static void calculateChecksum(pbmFiles pbmF)
    {
      // Sets pbmF.checksum. For photos the bytes come from the local file, or for URL entries from
      // the downloaded copy at fullPathIfUrl when it exists. Videos are never read, so their key
      // is built from the path. When ReadAllBytes fails, the exception is logged and checksum is
      // left as it was.
      try
      {
        byte[] img = null;
        if (pbmF.photoOrVideo)
        {
          if (pbmF.fileOrUrl == true)
          {
            img = System.IO.File.ReadAllBytes(pbmF.fullPath);
          }
          else
          {
            if ((pbmF.fullPathIfUrl != null) && (File.Exists(pbmF.fullPathIfUrl)))
              img = System.IO.File.ReadAllBytes(pbmF.fullPathIfUrl);
          }
          pbmF.checksum = calculateDuplicateChecksum(pbmF, img);
        }
        else
        {
          pbmF.checksum = calculateDuplicateChecksum(pbmF, img);
        }
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
    }

    /// <summary>
    /// MD5 of a whole file as hex; any error, such as a missing or locked file, gives an empty
    /// string.
    /// </summary>
    public static string calculateChecksum(string filePath)
    {
      try
      {
        byte[] img = null;
        img = System.IO.File.ReadAllBytes(filePath);
        return calculateMD5Hash(img);

      }
      catch (Exception ex)
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Asks the server whether this upload was already made by looking up pic_pbmTUploadedChecksum,
    /// first by checksum and then, if not found, by checksum5params. Either hit gives true. Dedupe
    /// entries always get false. Any failure, including an empty answer from pbmWebServiceNew that
    /// cannot be parsed as JSON, is logged and gives false, so the upload goes ahead.
    /// </summary>
    public static Boolean checkIfAlreadyUploaded(pbmFiles pbmF)
    {
      try
      {
        if (pbmF.isDedupe)
          return false;
        byte[] img = null;
        if (pbmF.photoOrVideo)
        {
          if (pbmF.fileOrUrl == true)
          {
            img = System.IO.File.ReadAllBytes(pbmF.fullPath);
          }
          else
          {
            if ((pbmF.fullPathIfUrl != null) && (File.Exists(pbmF.fullPathIfUrl)))
              img = System.IO.File.ReadAllBytes(pbmF.fullPathIfUrl);
          }

        }
        else
        {
        }

        // Local files get both keys computed from their bytes here. URL entries keep the checksum
        // they already have and use it as their second key too, so for them both lookups search
        // the same value.
        if (pbmF.fileOrUrl)
        {
          pbmF.checksum = calculateDuplicateChecksum(pbmF, img);
          pbmF.checksum5params = calculateDuplicateChecksumWith5Params(pbmF, img);
        }
        else
        {
          pbmF.checksum5params = pbmF.checksum;
        }

        Dictionary<string, string> jason1 = new Dictionary<string, string>();
        jason1.Add("pbmUploadedChecksum", pbmF.checksum);
        string jasonString = Newtonsoft.Json.JsonConvert.SerializeObject(jason1, Newtonsoft.Json.Formatting.Indented);
        Dictionary<string, string> dicuserdetails = new Dictionary<string, string>();
        dicuserdetails.Add("pbmUploadedChecksumId", string.Empty);
        string userdetailsparam = Newtonsoft.Json.JsonConvert.SerializeObject(dicuserdetails, Newtonsoft.Json.Formatting.Indented);
        // Looks for rows whose pbmUploadedChecksum equals the key and asks only for
        // pbmUploadedChecksumId; a non-empty data array means the upload exists.
        string response = pbmWebServiceNew.httpResponseFun("select", "0", "pic_pbmTUploadedChecksum", jasonString, userdetailsparam);
        Newtonsoft.Json.Linq.JObject obj = Newtonsoft.Json.Linq.JObject.Parse(response);
        if (obj["status"].ToString().ToUpper() == "SUCCESS")
        {

          if (obj["data"].Count() > 0)
          {
            return true;
          }
          else
          {
            jason1 = new Dictionary<string, string>();
            jason1.Add("pbmUploadedChecksum", pbmF.checksum5params);
            jasonString = Newtonsoft.Json.JsonConvert.SerializeObject(jason1, Newtonsoft.Json.Formatting.Indented);
            dicuserdetails = new Dictionary<string, string>();
            dicuserdetails.Add("pbmUploadedChecksumId", string.Empty);
            userdetailsparam = Newtonsoft.Json.JsonConvert.SerializeObject(dicuserdetails, Newtonsoft.Json.Formatting.Indented);
            response = pbmWebServiceNew.httpResponseFun("select", "0", "pic_pbmTUploadedChecksum", jasonString, userdetailsparam);
            obj = Newtonsoft.Json.Linq.JObject.Parse(response);
            if (obj["status"].ToString().ToUpper() == "SUCCESS")
            {
              if (obj["data"].Count() > 0)
              {
                return true;
              }
              else
              {
                return false;
              }
            }
          }
        }
        return false;
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
      return false;
    }//ok

    /// <summary>
    /// The longer duplicate key, which adds the upper-case destination type. A photo with bytes
    /// gives loginId_destinationId_folder_TYPE_md5, for example 42_u7_Trip_FLICKR_ and 32 hex
    /// digits. A photo URL without bytes ends with its URL instead, and a video ends with its
    /// upper-cased path and has no type part. Any error gives an empty string.
    /// </summary>
    public static string calculateDuplicateChecksumWith5Params(pbmFiles pbmF, byte[] img)
    {
      try
      {
        if (pbmF.photoOrVideo)
        {
          if ((pbmF.fileOrUrl == true) || (img != null))
          {
            return
                    staticGlobalConst.pbmUserObj.pbmLoginId
              +
              "_"
              + utilityFn.getDefaultUserId(pbmF) + "_" + pbmF.uploadInFolder + "_" + pbmF.uploadTo.ToUpper() + "_" + calculateMD5Hash(img);
          }
          else
          {
            return
              staticGlobalConst.pbmUserObj.pbmLoginId
              +
              "_"
              + utilityFn.getDefaultUserId(pbmF) + "_" + pbmF.uploadInFolder + "_" + pbmF.uploadTo.ToUpper() + "_" + pbmF.fullPath;
          }
        }
        else
        {
          return
            staticGlobalConst.pbmUserObj.pbmLoginId
            +
            "_"
            + utilityFn.getDefaultUserId(pbmF) + "_" + pbmF.uploadInFolder + "_" + pbmF.fullPath.ToUpper();
        }
      }
      catch (Exception ex)
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// The main duplicate key, saved to the server after a successful upload. A photo with bytes
    /// gives loginId_destinationId_folder_md5, without the destination type. A photo URL without
    /// bytes gives loginId_destinationId_folder_TYPE_URL, and a video gives
    /// loginId_destinationId_folder_TYPE and the upper-cased path.
    /// </summary>
    public static string calculateDuplicateChecksum(pbmFiles pbmF, byte[] img)
    {
      try
      {
        if (pbmF.photoOrVideo)
        {
          if ((pbmF.fileOrUrl == true) || (img != null))
          {
            return
           staticGlobalConst.pbmUserObj.pbmLoginId
            +
              "_"
             + utilityFn.getDefaultUserId(pbmF) + "_" + pbmF.uploadInFolder + "_" + calculateMD5Hash(img);
          }
          else
          {
            return
              staticGlobalConst.pbmUserObj.pbmLoginId
              +
              "_"
              + utilityFn.getDefaultUserId(pbmF) + "_" + pbmF.uploadInFolder + "_" + pbmF.uploadTo.ToUpper() + "_" + pbmF.fullPath;
          }
        }
        else
        {
          return
            staticGlobalConst.pbmUserObj.pbmLoginId
            +
              "_"
            + utilityFn.getDefaultUserId(pbmF) + "_" + pbmF.uploadInFolder + "_" + pbmF.uploadTo.ToUpper() + "_" + pbmF.fullPath.ToUpper();
        }
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return string.Empty;
      }
    }//ok

    /// <summary>
    /// Rounds written / length × 100 to a whole number, so 512 of 2048 gives 25. A length of zero
    /// gives infinity or NaN, which Convert.ToInt32 rejects with an exception; that lands in the
    /// catch and gives 0.
    /// </summary>
    public static int calculatePercentage(long dataWritten, long fileLength)
    {
      try
      {
        double temp;
        temp = (((double)dataWritten / ((double)fileLength * 1.0)) * 100.0);
        return Convert.ToInt32(temp);
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
      return 0;
    }//ok

    /// <summary>
    /// With throttling on, returns how long to wait so the transfer keeps to 80% of the set speed;
    /// a transfer that is already slow enough gives 0. The speed is taken as KB per second unless
    /// the unit is MBPS. For example, 512 KB/s gives 524288 × 0.8 = 419430.4 bytes per second;
    /// 1048576 bytes then should take 2500 ms, and after 1000 ms the result is 1500.
    /// </summary>
    public static double calculateSleepDuration(DateTime dtStart, long dataTransferred)
    {

      try
      {
        if (staticGlobalConst.pbmUserObj.throttleSpeed)
        {
          double dataTransferredInKbps;
          if (staticGlobalConst.pbmUserObj.uploadSpeedKbMb.ToUpper().ToString().Trim() == "MBPS")
          {
            dataTransferredInKbps = (1024 * staticGlobalConst.pbmUserObj.uploadSpeed * 1024);
          }
          else
          {
            dataTransferredInKbps = (1024 * staticGlobalConst.pbmUserObj.uploadSpeed);
          }

          dataTransferredInKbps = dataTransferredInKbps * 0.80;
          double timeItShoultTakeInMls = ((1.0 / dataTransferredInKbps) * dataTransferred * 1000);
          double actualTimeTaken = DateTime.Now.Subtract(dtStart).TotalMilliseconds;
          double sleepInMilliseconds = timeItShoultTakeInMls - actualTimeTaken;
          Console.WriteLine(System.DateTime.Now.ToString() + " THROTTLING >>>> dtStart[" + dtStart.ToString() + "] dataTransferred[" + dataTransferred + "] timeItShoultTakeInMls[" + timeItShoultTakeInMls + "] actualTimeTaken[" + actualTimeTaken + "]  sleepInMilliseconds[" + sleepInMilliseconds + "]");
          if (sleepInMilliseconds > 0)
          {
            Console.WriteLine(System.DateTime.Now.ToString() + " goint to sleep for " + sleepInMilliseconds);
            return sleepInMilliseconds;
          }
          else
          {
            Console.WriteLine(System.DateTime.Now.ToString() + " NOT SLEEPING");
            return 0;
          }
        }
        else
        {
          return 0;
        }
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return 0;
      }
    }//ok

    /// <summary>
    /// Bytes per second since dtStart, stored as the current photo or video speed and returned as
    /// text. For example, 2097152 bytes in 4 seconds is 524288 B/s, which prints as "512.000 KBps".
    /// </summary>
    public static string calculateKbps(DateTime dtStart, long dataWritten, Boolean photoOrVideo)//eg 2013-01-02 18:53:28.595
    {
      try
      {
        TimeSpan ts = DateTime.Now.Subtract(dtStart);
        double bps = (double)dataWritten / ts.TotalSeconds;
        if (photoOrVideo)
        {
          staticGlobalConst.photoUploadSpeedInBps = bps;
        }
        else
        {
          staticGlobalConst.videoUploadSpeedInBps = bps;
        }
        return formatByteSize(bps) + "ps";
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return string.Empty;
      }
    }//ok

    /// <summary>
    /// Divides by 1024 while a whole unit remains and picks the matching suffix. For example 1536
    /// bytes: 1536 / 1024 = 1.5 with suffix index 1 gives "1.500 KB", and 3 × 1024 × 1024 gives
    /// "3.000 MB".
    /// </summary>
    public static string formatByteSize(double bytes)
    {
      try
      {
        string[] Suffix = { "B", "KB", "MB", "GB", "TB" };
        int i;
        double dblSByte = 0;
        for (i = 0; (int)(bytes / 1024) > 0; i++, bytes /= 1024)
          dblSByte = bytes / 1024;

        return String.Format("{0:0.000} {1}", dblSByte, Suffix[i]);
      }
      catch (Exception ex)
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Same scaling as formatByteSize with one decimal place, so 1536 bytes gives "1.5 KB".
    /// </summary>
    public static string formatByteSize1dec(double bytes)
    {
      try
      {
        string[] Suffix = { "B", "KB", "MB", "GB", "TB" };
        int i;
        double dblSByte = 0;
        for (i = 0; (int)(bytes / 1024) > 0; i++, bytes /= 1024)
          dblSByte = bytes / 1024;

        return String.Format("{0:0.0} {1}", dblSByte, Suffix[i]);
      }
      catch (Exception ex)
      {
        return string.Empty;
      }
    }

    public static string getExifDataForVideo(pbmFiles pbmF)
    {
      string exifData = string.Empty;
      return exifData;
    }

    /// <summary>
    /// Builds a text of name:value lines from every EXIF tag the reader finds, then adds width,
    /// height, resolution, size and file name read from the image itself, and stores the resolution
    /// on the entry. A reading error in the first part replaces the text with the exception
    /// message; an error in the second part appends the exception text. Either way a string is
    /// returned.
    /// </summary>
    public static string getExifDataDetailed(pbmFiles pbmF)
    {
      ExifLib.ExifReader reader = null;
      string sPath = pbmF.fullPath;
      string sParams = "";

      try
      {
        reader = new ExifLib.ExifReader(sPath);

        //get the file dimensions
        if (!File.Exists(sPath)) return string.Empty;

        //now read the Exif attributes
        foreach (ExifLib.ExifTags tag in System.Enum.GetValues(typeof(ExifLib.ExifTags)))
        {
          // MakerNote and UserComment are left out of the text; every other tag the library
          // defines is tried in turn.
          if (System.Enum.GetName(typeof(ExifLib.ExifTags), tag).ToUpper() == "MAKERNOTE")
            continue;
          if (System.Enum.GetName(typeof(ExifLib.ExifTags), tag).ToUpper() == "USERCOMMENT")
            continue;
          object val;

          //if it exists, add it to the list
          if (reader.GetTagValue<object>(tag, out val))
          {
            string sTemp;

            // Array values are joined with commas and the last comma is cut, so three values give
            // "a,b,c".
            if (val is System.Array)
            {
              sTemp = "";
              foreach (object o in (System.Array)val)
              {
                sTemp = sTemp + o + ",";
              }
              sTemp = sTemp.Substring(0, sTemp.Length - 1);
            }
            else
              sTemp = val.ToString();

            sParams = sParams +
              string.Format("{0}:{1}\r\n", System.Enum.GetName(typeof(ExifLib.ExifTags), tag), sTemp);
          }

        }

      }
      catch (Exception e)
      {
        //image is unreadable, or does not exist, or something
        sParams = e.Message;
      }
      finally
      {
        if (reader != null)
          reader.Dispose();
      }


      try
      {
        using (System.IO.FileStream fs = new System.IO.FileStream(sPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        {
          // The image is opened without validating its data (the last two arguments are false),
          // which keeps this call cheap for large photos.
          using (System.Drawing.Image img = System.Drawing.Image.FromStream(fs, false, false))
          {
            float d1 = img.PhysicalDimension.Width;
            float d2 = img.PhysicalDimension.Height;
            float d3 = img.HorizontalResolution;
            float d4 = img.VerticalResolution;
            sParams = sParams + "\r\nManual tags\r\n";
            sParams = sParams + string.Format("{0}:{1}\r\n", "Width:", d1.ToString());
            sParams = sParams + string.Format("{0}:{1}\r\n", "Height:", d2.ToString());
            sParams = sParams + string.Format("{0}:{1}\r\n", "HResolution:", d3.ToString());
            sParams = sParams + string.Format("{0}:{1}\r\n", "Vresolution:", d4.ToString());
            sParams = sParams + string.Format("{0}:{1}\r\n", "ImageSize:", formatByteSize(fs.Length));
            sParams = sParams + string.Format("{0}:{1}\r\n", "Name:", fs.Name);
            // Cuts the "\r\n" after the last line.
            sParams = sParams.Substring(0, sParams.Length - 2);
            // Stored as horizontal x vertical resolution, so a 72 dpi image gives "72x72".
            pbmF.photoResolution = d3.ToString() + "x" + d4.ToString();
          }
        }

        return sParams;
      }
      catch (Exception ex)
      {
        sParams = sParams + ex.ToString();
        return sParams;
      }


    }

    /// <summary>
    /// Records the outcome of one transfer. On a pass not already on the server it bumps the
    /// month's quota and the user's totals and reloads the quotas. It sends the checksum to the
    /// server only on a pass, and a full log record in every case. Locally it writes an lUpload
    /// row, promotes repeated failures to lUploadFailed and clears that table on success. Any
    /// exception is logged and stops the remaining steps.
    /// </summary>
    public static void saveChecksumInfoLocalAndRemote(pbmFiles pbmF)
    {
      try
      {
        // Uploads found on the server by checkIfAlreadyUploaded carry that text in responseString
        // and are not counted against the quota again.
        if (pbmF.uploadStatusPassOrFail && !pbmF.responseString.Contains("checksum exist on server, already uploaded"))
        {
          Dictionary<string, string> dic = new Dictionary<string, string>();
          dic.Add("loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail);
          string jasonstrparam = Newtonsoft.Json.JsonConvert.SerializeObject(dic, Newtonsoft.Json.Formatting.Indented);
          Dictionary<string, string> dic1 = new Dictionary<string, string>();
          // Exactly one counter is chosen: a new local photo, a new local video, a migration or a
          // dedupe. URL entries that are neither migration nor dedupe bump none, and an entry that
          // is both migration and dedupe bumps both.
          if (!pbmF.isMigrate && !pbmF.isDedupe && pbmF.fileOrUrl&&pbmF.photoOrVideo)
          {
            dic1.Add("photoUsed", string.Empty);
          }
          if (!pbmF.isMigrate && !pbmF.isDedupe && pbmF.fileOrUrl && !pbmF.photoOrVideo)
          {
            dic1.Add("videoUsed", string.Empty);
          }
          if (pbmF.isMigrate)
          {
            dic1.Add("migrateUsed", string.Empty);
          }
          if (pbmF.isDedupe)
          {
            dic1.Add("dedupeUsed", string.Empty);
          }
          string jasonstrdata = Newtonsoft.Json.JsonConvert.SerializeObject(dic1, Newtonsoft.Json.Formatting.Indented);
          // updateincrement on the month's quota table, keyed by login email; the empty value
          // names the counter to increase.
          string response1 = pbmWebServiceNew.httpResponseFun("updateincrement", "0", "pbmQuotaAllotedThisMonth", jasonstrparam, jasonstrdata);
          Newtonsoft.Json.Linq.JObject obj1 = Newtonsoft.Json.Linq.JObject.Parse(response1);
          dic = new Dictionary<string, string>();
          dic.Add("loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail);
          jasonstrparam = Newtonsoft.Json.JsonConvert.SerializeObject(dic, Newtonsoft.Json.Formatting.Indented);
          dic1 = new Dictionary<string, string>();
          if (!pbmF.isMigrate && !pbmF.isDedupe && pbmF.fileOrUrl && pbmF.photoOrVideo)
          {
            dic1.Add("picUploadCount", string.Empty);
          }
          if (!pbmF.isMigrate && !pbmF.isDedupe && pbmF.fileOrUrl && !pbmF.photoOrVideo)
          {
            dic1.Add("vidUploadCount", string.Empty);
          }

          if (pbmF.isMigrate)
          {
            dic1.Add("migrateCount", string.Empty);
          }
          if (pbmF.isDedupe)
          {
            dic1.Add("dedupeCount", string.Empty);
          }
          jasonstrdata = Newtonsoft.Json.JsonConvert.SerializeObject(dic1, Newtonsoft.Json.Formatting.Indented);
          // Same increment on the user's lifetime totals in pic_pbmTUser, with the matching column
          // names.
          response1 = pbmWebServiceNew.httpResponseFun("updateincrement", "0", "pic_pbmTUser", jasonstrparam, jasonstrdata);
          obj1 = Newtonsoft.Json.Linq.JObject.Parse(response1);

          // Reloaded from the server so the quota shown and checked reflects this upload.
          staticGlobalConst.pbmUserObj.loadQuotaInfo();
        }

        Dictionary<string, string> dicRes = new Dictionary<string, string>();
        // Entries that never got a checksum, such as ones that failed before it was computed, get
        // one here so the log and local rows have a key.
        if (string.IsNullOrEmpty(pbmF.checksum))
        {
          calculateChecksum(pbmF);
        }
        dicRes.Add("pbmUploadedChecksum", pbmF.checksum);
        dicRes.Add("pbmUploadedFromUserId", staticGlobalConst.pbmUserObj.pbmLoginId.ToString());
        dicRes.Add("deviceType", staticGlobalConst.deviceType);
        dicRes.Add("pbmGuid", pbmF.guid);

        dicRes.Add("uploadStatusPassOrFail", pbmF.uploadStatusPassOrFail ? "1" : "0");
        string jasonString = Newtonsoft.Json.JsonConvert.SerializeObject(dicRes, Newtonsoft.Json.Formatting.Indented);
        Dictionary<string, string> dicuserdetails = new Dictionary<string, string>();
        string useridpassword = Newtonsoft.Json.JsonConvert.SerializeObject(dicuserdetails, Newtonsoft.Json.Formatting.Indented);
        string response = string.Empty;
        // Only successful uploads are written to pic_pbmTUploadedChecksum, which is what
        // checkIfAlreadyUploaded searches later.
        if (pbmF.uploadStatusPassOrFail)
        {
          response = pbmWebServiceNew.httpResponseFun("insert", "0", "pic_pbmTUploadedChecksum", useridpassword, jasonString);
        }

        string exifData = string.Empty;

        // EXIF text is read only for photos; videos get an empty string.
        if (pbmF.photoOrVideo)
        {
          exifData = getExifDataDetailed(pbmF); //this is taking lot of time
        }
        else
        {
          exifData = getExifDataForVideo(pbmF);
        }
        //saved log
        dicRes = new Dictionary<string, string>();
        dicRes.Add("loginId", staticGlobalConst.pbmUserObj.pbmLoginId.ToString());
        dicRes.Add("loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail);
        dicRes.Add("pbmUploadedChecksum", pbmF.checksum);
        dicRes.Add("pbmGuid", pbmF.guid);
        dicRes.Add("uploadedToAccount", pbmF.uploadTo);
        if (pbmF.responseString == null)
          pbmF.responseString = string.Empty;
        dicRes.Add("responseString", pbmF.responseString);
        dicRes.Add("uploadStatusPassOrFail", pbmF.uploadStatusPassOrFail ? "1" : "0");
        dicRes.Add("photoVideo", pbmF.photoOrVideo ? "1" : "0");
        dicRes.Add("isMigrate", pbmF.isMigrate ? "1" : "0");
        dicRes.Add("isDedupe", pbmF.isDedupe ? "1" : "0");
        dicRes.Add("exifInfo", exifData);
        dicRes.Add("fileSize", pbmF.sizeOfFile.ToString());
        dicRes.Add("photoResolution", pbmF.photoResolution);
        dicRes.Add("videoLength", pbmF.videoLength);

        dicRes.Add("uploadedInFolder", pbmF.uploadInFolderWithoutCaps);
        dicRes.Add("uploadStartTime", pbmF.uploadStartTime);
        dicRes.Add("uploadEndTime", pbmF.uploadEndTime);
        dicRes.Add("uploadDuration", pbmF.uploadDuration);
        dicRes.Add("uploadTryCount", pbmF.uploadTryCount.ToString());
        dicRes.Add("fileExtension", pbmF.fileExtension);
        dicRes.Add("fullPath", pbmF.fullPath);
        dicRes.Add("pbmVersion", staticGlobalConst.deviceType);
        dicRes.Add("pbmPlatform", staticGlobalConst.deviceTypeSource);
        dicRes.Add("allowDuplicate", staticGlobalConst.pbmUserObj.allowDuplicate.ToString());
        dicRes.Add("backupAgain", staticGlobalConst.pbmUserObj.backupAgain.ToString());
        dicRes.Add("retryFailedUpload", staticGlobalConst.pbmUserObj.retryFailedUpload.ToString());
        dicRes.Add("uploadWhenIdle", staticGlobalConst.pbmUserObj.uploadOnIdle.ToString());
        dicRes.Add("limitUploadSpeed", staticGlobalConst.pbmUserObj.throttleSpeed.ToString() + " > " + staticGlobalConst.pbmUserObj.uploadSpeed.ToString() + " " + staticGlobalConst.pbmUserObj.uploadSpeedKbMb);


        jasonString = Newtonsoft.Json.JsonConvert.SerializeObject(dicRes, Newtonsoft.Json.Formatting.Indented);
        dicuserdetails = new Dictionary<string, string>();
        useridpassword = Newtonsoft.Json.JsonConvert.SerializeObject(dicuserdetails, Newtonsoft.Json.Formatting.Indented);
        // The log record goes to pbmPhotoInfo, which pbmWebServiceNew posts to the secure host.
        response = pbmWebServiceNew.httpResponseFun("insert", "0", "pbmPhotoInfo", useridpassword, jasonString);

        string uploadedTo = pbmF.uploadTo;
        // The local row holds the source path for local files and the downloaded copy's path for
        // URL entries, with apostrophes doubled for the SQL literal.
        string fullPath = pbmF.fileOrUrl ? pbmF.fullPath : pbmF.fullPathIfUrl;
        if (fullPath == null)
        {
          fullPath = string.Empty;
        }
        else
        {
          fullPath = fullPath.Replace("'", "''");
        }

        string isDeup = pbmF.isDedupe ? "1" : "0";
        string isMig = pbmF.isMigrate ? "1" : "0";
        string photoOrVideoSt = pbmF.photoOrVideo ? "1" : "0";
        string fileOrUrlSt = pbmF.fileOrUrl ? "1" : "0";
        string uploadedInFolderSt = pbmF.uploadInFolderWithoutCaps.Replace("'", "''");
        string pbmUserIdSt = staticGlobalConst.pbmUserObj.pbmLoginId.ToString();
        string sizeOfFileSt = pbmF.sizeOfFile.ToString();
        string responseStringSt = pbmF.responseString;
        responseStringSt = responseStringSt.Replace("'", "''");
        string uploadStatusPassOrFailSt = pbmF.uploadStatusPassOrFail ? "1" : "0";

        string checksumSt = pbmF.checksum;
        checksumSt = checksumSt.Replace("'", "''");
        string uniqueStringSt = pbmF.us_forUploadCheck_loginId_fileNameUrl_destId_folderName.Replace("'", "''");
        string fileExtensionSt = (pbmF.fileExtension ?? string.Empty).Replace("'", "''");
        string smallChecksum = pbmF.us_forStatusMsg_loginId_fileName.Replace("'", "''");



        {
          // Every attempt, passed or failed, gets a row in lUpload with the strings quote-escaped
          // for the literal.
          string insquery = "insert into lUpload (uploadedTo, fullPath, photoOrVideo, fileOrUrl, uploadedInFolder, pbmUserId , sizeOfFile, responseString, uploadStatusPassOrFail, checksum, uniqueString, fileExtension, smallChecksum, uploadStartTime, uploadEndTime, uploadDuration, isDedupe, isMigrate) VALUES ('" + uploadedTo + "','" + fullPath + "','" + photoOrVideoSt + "','" + fileOrUrlSt + "','" + uploadedInFolderSt + "','" + pbmUserIdSt + "','" + sizeOfFileSt + "','" + responseStringSt + "','" + uploadStatusPassOrFailSt + "','" + checksumSt + "','" + uniqueStringSt + "','" + fileExtensionSt + "','" + smallChecksum + "','" + pbmF.uploadStartTime + "','" + pbmF.uploadEndTime + "','" + pbmF.uploadDuration + "','" + isDeup + "','" + isMig + "')";

          int t1 = pbmSqliteHelper.insertDeleteUpdateQuery(insquery);
          // The key is also added to the in-memory set that addFileAfterRetryFailedUploadCheck
          // reads. The stored form has its apostrophes doubled and matches the key of the entry
          // when the name has none; for such an entry the next queue build leaves the file out
          // unless backupAgain is on.
          staticGlobalConst.hs_lUpload.Add(uniqueStringSt);

          if (!pbmF.uploadStatusPassOrFail)
          {
            string countquery = "Select count(*) from lUpload WHERE uniqueString = '" + uniqueStringSt + "' AND uploadStatusPassOrFail = '0'";
            t1 = Convert.ToInt16(pbmSqliteHelper.scalarQuery(countquery));

            // A photo needs 9 failed rows with this key in lUpload, a video 3, before it moves to
            // lUploadFailed and hs_lFailedUpload. For example, the 9th failed photo attempt gives
            // a count of 9 and is promoted, after which it is retried only when retryFailedUpload
            // is on.
            int fullfilCondition = pbmF.photoOrVideo ? 9 : 3;
            if (t1 >= fullfilCondition)
            {
              insquery = "insert into lUploadFailed (uploadedTo, fullPath, photoOrVideo, fileOrUrl, uploadedInFolder, pbmUserId , sizeOfFile, responseString, uploadStatusPassOrFail, checksum, uniqueString, fileExtension, smallChecksum, uploadStartTime, uploadEndTime, uploadDuration) VALUES ('" + uploadedTo + "','" + fullPath + "','" + photoOrVideoSt + "','" + fileOrUrlSt + "','" + uploadedInFolderSt + "','" + pbmUserIdSt + "','" + sizeOfFileSt + "','" + responseStringSt + "','" + uploadStatusPassOrFailSt + "','" + checksumSt + "','" + uniqueStringSt + "','" + fileExtensionSt + "','" + smallChecksum + "','" + pbmF.uploadStartTime + "','" + pbmF.uploadEndTime + "','" + pbmF.uploadDuration + "')";
              t1 = pbmSqliteHelper.insertDeleteUpdateQuery(insquery);
              staticGlobalConst.hs_lFailedUpload.Add(uniqueStringSt);
            }
          }
          else
          {
            // A successful upload removes the key's failed rows from lUploadFailed; the in-memory
            // failed set is not changed here.
            insquery = "delete from lUploadFailed where uniqueString = '" + pbmF.us_forUploadCheck_loginId_fileNameUrl_destId_folderName.Replace("'", "''") + "' AND uploadStatusPassOrFail ='0'";
            t1 = pbmSqliteHelper.insertDeleteUpdateQuery(insquery);
          }
        }
        return;
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
      finally
      {
      }
    }



    /// <summary>
    /// Shows the window of the given controller on behalf of sender; errors are logged.
    /// </summary>
    public static void setLocationOfFormMac(NSWindowController user, NSObject sender)
    {
      try
      {
        user.ShowWindow(sender);
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
    }

    /// <summary>
    /// Logo image by account type in any case; an unknown type gives null, and a null type throws
    /// inside and also gives null.
    /// </summary>
    public static NSImage getAccountIcon(string accountType)
    {
      try
      {
        switch (accountType.ToUpper())
        {
          case "FLICKR":
            return NSImage.ImageNamed("logoFlicker.png");
          case "PICASA":
            return NSImage.ImageNamed("picasa_icon.png");
          case "SMUGMUG":
            return NSImage.ImageNamed("smugmug_icon.png");
          case "SKYDRIVE":
            return NSImage.ImageNamed("logoSkydrive.png");
          case "DROPBOX":
            return NSImage.ImageNamed("logoDropbox.png");
          case "BOX":
            return NSImage.ImageNamed("logBox.png");
          case "GOOGLEDRIVE":
            return NSImage.ImageNamed("logoGoogleDrive.png");
          case "FACEBOOK":
            return NSImage.ImageNamed("logoFacebook.jpg");
          case "FOURSQUARE":
            return NSImage.ImageNamed("logoFoursquare.jpg");
          case "INSTAGRAM":
            return NSImage.ImageNamed("logoInstagram.jpg");
          case "PHOTOBUCKET":
            return NSImage.ImageNamed("logoPhotobucket.png");
          default:
            break;
        }
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return null;
      }
      return null;
    }

    /// <summary>
    /// Grey status image by account type in any case, null for an unknown or null type.
    /// </summary>
    public static NSImage getAccountStatIconGrey(string accountType)
    {
      try
      {
        switch (accountType.ToUpper())
        {
          case "FLICKR":
            return NSImage.ImageNamed("flicker_grey.png");
          case "PICASA":
            return NSImage.ImageNamed("picasa_grey.png");
          case "SMUGMUG":
            return NSImage.ImageNamed("smugmug_grey.png");
          case "SKYDRIVE":
            return NSImage.ImageNamed("skydrive_grey.png");
          case "DROPBOX":
            return NSImage.ImageNamed("dropbox_grey.png");
          case "BOX":
            return NSImage.ImageNamed("box_grey.png");
          case "GOOGLEDRIVE":
            return NSImage.ImageNamed("google_drive_grey.png");
          case "FACEBOOK":
            return NSImage.ImageNamed("facebook_grey.png");
          case "FOURSQUARE":
            return NSImage.ImageNamed("foursquare_grey.png");
          case "INSTAGRAM":
            return NSImage.ImageNamed("instagram_grey.png");
          case "PHOTOBUCKET":
            return NSImage.ImageNamed("photobucket_grey.png");
          default:
            break;
        }
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return null;
      }
      return null;
    }

    /// <summary>
    /// Status image by account type in any case, null for an unknown or null type.
    /// </summary>
    public static NSImage getAccountStatIcon(string accountType)
    {
      try
      {
        switch (accountType.ToUpper())
        {
          case "FLICKR":
            return NSImage.ImageNamed("statFlicker.png");
          case "PICASA":
            return NSImage.ImageNamed("statPicasa.png");
          case "SMUGMUG":
            return NSImage.ImageNamed("statSmugmug.png");
          case "SKYDRIVE":
            return NSImage.ImageNamed("statSkydrive.png");
          case "DROPBOX":
            return NSImage.ImageNamed("statDropbox.png");
          case "BOX":
            return NSImage.ImageNamed("statBox.png");
          case "GOOGLEDRIVE":
            return NSImage.ImageNamed("statGoogleDrive.png");
          case "FACEBOOK":
            return NSImage.ImageNamed("statFacebook.png");
          case "FOURSQUARE":
            return NSImage.ImageNamed("statFoursquare.png");
          case "INSTAGRAM":
            return NSImage.ImageNamed("statInstagram.png");
          case "PHOTOBUCKET":
            return NSImage.ImageNamed("statPhotobucket.png");
          default:
            break;
        }
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return null;
      }
      return null;
    }

    /// <summary>
    /// Display name for an upper-case account type; a lower-case or unknown type gives null.
    /// </summary>
    public static string getAccountTypeNotCapital(TokenCl tc)
    {
      try
      {
        switch (tc.accountType)
        {
          case "FLICKR":
            return "Flickr";
          case "PICASA":
            return "Picasa";
          case "SMUGMUG":
            return "Smugmug";
          case "SKYDRIVE":
            return "Skydrive";
          case "DROPBOX":
            return "Dropbox";
          case "BOX":
            return "Box";
          case "GOOGLEDRIVE":
            return "Google Drive";
          case "FACEBOOK":
            return "Facebook";
          case "FOURSQUARE":
            return "Foursquare";
          case "INSTAGRAM":
            return "Instagram";
          case "PHOTOBUCKET":
            return "Photobucket";
          default:
            break;
        }
      }
      catch (Exception ex)
      {
        errorLogging(ex);
        return null;
      }
      return null;
    }

    /// <summary>
    /// True when any queued file goes to accountTypeL, compared with exact case.
    /// </summary>
    public static Boolean validationRequired(List<pbmFiles> pbmFls, string accountTypeL)
    {
      foreach (pbmFiles p in pbmFls)
      {
        if (p.uploadTo == accountTypeL)
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Decides whether a source account needs its token for migration. An Instagram token is needed
    /// as soon as any migration source has any destination switched on. Any other token is needed
    /// when a migration source is that account, compared in upper case, and has a destination.
    /// </summary>
    public static Boolean validationRequiredPhotoUrl(bool photoOrvideo, TokenCl tc)
    {

      List<pbmPath> pbmPaths = new List<pbmPath>();
      pbmPaths = staticGlobalConst.pbmUserObj.lipathMigrate;
      foreach (pbmPath p in pbmPaths)
      {
        if (tc.accountType.ToUpper().Contains("INSTAGRAM"))
        {
          if (p.uploadInBox || p.uploadInDropbox || p.uploadInFacebook
            || p.uploadInFlickr || p.uploadInGoogleDrive || p.uploadInMyComputer
            || p.uploadInPhotobucket || p.uploadInPicasa || p.uploadInSkydrive || p.uploadInSmugmug)
          {
            return true;
          }
        }
        if (p.fullPath.ToUpper() == tc.accountType.ToUpper())
        {
          if (p.uploadInBox || p.uploadInDropbox || p.uploadInFacebook
            || p.uploadInFlickr || p.uploadInGoogleDrive || p.uploadInMyComputer
            || p.uploadInPhotobucket || p.uploadInPicasa || p.uploadInSkydrive || p.uploadInSmugmug)
          {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// True when any queued file goes to the token's account type, compared with exact case.
    /// </summary>
    public static Boolean validationRequired(List<pbmFiles> pbmFls, TokenCl tc)
    {
      foreach (pbmFiles p in pbmFls)
      {
        if (p.uploadTo == tc.accountType)
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Counts the dedupe options switched on for Flickr, Picasa, SmugMug and Facebook, from "0" to
    /// "4".
    /// </summary>
    public static string getDedupeStatusAccountsAdded()
    {
      int dedupeAccCount = 0;

      if (staticGlobalConst.pbmUserObj.flickrDedupe)
        dedupeAccCount++;
      if (staticGlobalConst.pbmUserObj.picasaDedupe)
        dedupeAccCount++;
      if (staticGlobalConst.pbmUserObj.smugmugDedupe)
        dedupeAccCount++;
      if (staticGlobalConst.pbmUserObj.facebookDedupe)
        dedupeAccCount++;

      return dedupeAccCount.ToString();
    }
    //ok

    public static string getMigrationStatusAccountsAdded()
    {
      // Counts the migration sources that have at least one destination switched on and returns
      // the count as text.
      List<pbmPath> pbmPaths = new List<pbmPath>();
      pbmPaths = staticGlobalConst.pbmUserObj.lipathMigrate;
      int iAccounts = 0;
      foreach (pbmPath p in pbmPaths)
      {
        if (p.uploadInBox || p.uploadInDropbox || p.uploadInFacebook
          || p.uploadInFlickr || p.uploadInGoogleDrive || p.uploadInMyComputer
          || p.uploadInPhotobucket || p.uploadInPicasa || p.uploadInSkydrive || p.uploadInSmugmug)
        {
          iAccounts++;
        }
      }
      return iAccounts.ToString();
    }


    /// <summary>
    /// True when any migration source sends to the token's account. Foursquare and Instagram are
    /// never destinations here, and queued files are not checked.
    /// </summary>
    public static Boolean validationRequiredMigrate(TokenCl tc, List<pbmFiles> pbmFls)
    {
      List<pbmPath> pbmPaths = new List<pbmPath>();
      pbmPaths = staticGlobalConst.pbmUserObj.lipathMigrate;
      foreach (pbmPath p in pbmPaths)
      {
        switch (tc.accountType)
        {
          case "FLICKR":
            if (p.uploadInFlickr)
            {
              return true;
            }
            break;
          case "PICASA":
            if (p.uploadInPicasa)
            {
              return true;
            }
            break;
          case "SMUGMUG":
            if (p.uploadInSmugmug)
            {
              return true;
            }
            break;
          case "SKYDRIVE":
            if (p.uploadInSkydrive)
            {
              return true;
            }
            break;
          case "DROPBOX":
            if (p.uploadInDropbox)
            {
              return true;
            }
            break;
          case "BOX":
            if (p.uploadInBox)
            {
              return true;
            }
            break;
          case "GOOGLEDRIVE":
            if (p.uploadInGoogleDrive)
            {
              return true;
            }
            break;
          case "FACEBOOK":
            if (p.uploadInFacebook)
            {
              return true;
            }
            break;
          case "FOURSQUARE":
            break;
          case "INSTAGRAM":
            break;
          case "PHOTOBUCKET":
            if (p.uploadInPhotobucket)
            {
              return true;
            }
            break;
          default:
            break;
        }//swtich
      }
      return false;
    }

    /// <summary>
    /// A token is needed when a saved source of the media type is that account (fullPath equal to
    /// the type), or sends to it, or when a queued file goes to it.
    /// </summary>
    public static Boolean validationRequired(Boolean photoOrvideo, TokenCl tc, List<pbmFiles> pbmFls)
    {
      List<pbmPath> pbmPaths = new List<pbmPath>();
      if (photoOrvideo)
        pbmPaths = staticGlobalConst.pbmUserObj.lipathPhoto;
      else
        pbmPaths = staticGlobalConst.pbmUserObj.lipathVideo;
      foreach (pbmPath p in pbmPaths)
      {
        if (p.fullPath.ToUpper() == tc.accountType)
        {
          return true;
        }
        switch (tc.accountType)
        {
          case "FLICKR":
            if (p.uploadInFlickr)
            {
              return true;
            }
            break;
          case "PICASA":
            if (p.uploadInPicasa)
            {
              return true;
            }
            break;
          case "SMUGMUG":
            if (p.uploadInSmugmug)
            {
              return true;
            }
            break;
          case "SKYDRIVE":
            if (p.uploadInSkydrive)
            {
              return true;
            }
            break;
          case "DROPBOX":
            if (p.uploadInDropbox)
            {
              return true;
            }
            break;
          case "BOX":
            if (p.uploadInBox)
            {
              return true;
            }
            break;
          case "GOOGLEDRIVE":
            if (p.uploadInGoogleDrive)
            {
              return true;
            }
            break;
          case "FACEBOOK":
            if (p.uploadInFacebook)
            {
              return true;
            }
            break;
          case "FOURSQUARE":
            break;
          case "INSTAGRAM":
            break;
          case "PHOTOBUCKET":
            if (p.uploadInPhotobucket)
            {
              return true;
            }
            break;
          default:
            break;
        }//swtich
      }
      foreach (pbmFiles p in pbmFls)
      {
        if (p.uploadTo == tc.accountType)
        {
          return true;
        }
      }
      return false;
    }





    /// <summary>
    /// Sends a tag for an email to the server on a background worker so the caller does not wait on
    /// the network; an empty email means the signed-in user's.
    /// </summary>
    public static void sendDataToNurture(string email, string tag)
    {
      try
      {
        BackgroundWorker bgwNurturePush = new BackgroundWorker();
        bgwNurturePush.DoWork += new DoWorkEventHandler(bgwNurturePush_DoWork);
        object[] obj = new object[2];
        obj[0] = email;
        obj[1] = tag;
        // then pass your parameters to the argument of RunWorkerAsync method. 
        bgwNurturePush.RunWorkerAsync(obj);
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
    }

    /// <summary>
    /// Posts the op nurturepush with the email as condition and the tag as data; every error on
    /// this thread is swallowed.
    /// </summary>
    static void bgwNurturePush_DoWork(object sender, DoWorkEventArgs e)
    {
      try
      {
        object[] obj = (object[])e.Argument;
        string l1 = obj[0].ToString();
        string l2 = obj[1].ToString();
        Dictionary<string, string> dic = new Dictionary<string, string>();
        if (l1 == string.Empty)
          dic.Add("loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail);
        else
          dic.Add("loginEmail", l1);
        string jasonstrparam = Newtonsoft.Json.JsonConvert.SerializeObject(dic, Newtonsoft.Json.Formatting.Indented);
        Dictionary<string, string> dic1 = new Dictionary<string, string>();
        dic1.Add("Tag", l2);
        string jasonstrdata = Newtonsoft.Json.JsonConvert.SerializeObject(dic1, Newtonsoft.Json.Formatting.Indented);
        string response11 = pbmWebServiceNew.httpResponseFun("nurturepush", "0", string.Empty, jasonstrparam, jasonstrdata);
      }
      catch (Exception ex)
      {
      }
    }


    /// <summary>
    /// Shows the view controller in a popover at the right edge of sender. The empty rectangle
    /// makes the popover use the whole bounds of sender, and the semitransient behaviour closes it
    /// when the user clicks outside.
    /// </summary>
    public static void setLocationOfFormMacStats(NSViewController user, NSView sender)
    {
      try
      {

        NSPopover popover = new NSPopover();
        popover.ContentViewController = user;
        popover.Behavior = NSPopoverBehavior.Semitransient;
        popover.Show(RectangleF.Empty, sender, NSRectEdge.MaxXEdge);
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
    }

    /// <summary>
    /// Prepares the token's request settings first, then opens the statistics popover of its
    /// service; Foursquare, Instagram and unknown types open nothing.
    /// </summary>
    public static void openStatsPageMac(TokenCl tc, NSView sender)
    {
      try
      {
        belsaRen.pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(tc);
        switch (tc.accountType)
        {
          case AccountType.FLICKR:
            setLocationOfFormMacStats(new StatsFlickrController(tc), sender);
            break;
          case AccountType.PICASA:
            setLocationOfFormMacStats(new cswStatsPicassaController(tc), sender);
            break;
          case AccountType.SMUGMUG:
            setLocationOfFormMacStats(new cswStatSmugmugController(tc), sender);
            break;
          case AccountType.SKYDRIVE:
            setLocationOfFormMacStats(new cswStatsSkydriveController(tc), sender);
            break;
          case AccountType.DROPBOX:
            setLocationOfFormMacStats(new cswStatsDropboxController(tc), sender);
            break;
          case AccountType.BOX:
            setLocationOfFormMacStats(new cswStatsBoxController(tc), sender);
            break;
          case AccountType.GOOGLEDRIVE:
            setLocationOfFormMacStats(new cswStatsGoogleDriveController(tc), sender);
            break;
          case AccountType.FACEBOOK:
            setLocationOfFormMacStats(new cswStatsFacebookController(tc), sender);
            break;
          case AccountType.FOURSQUARE:
            break;
          case AccountType.INSTAGRAM:
            break;
          case AccountType.PHOTOBUCKET:
            setLocationOfFormMacStats(new cswStatsPhotobucketController(tc), sender);
            break;
          default:

            break;
        }
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
    }

    /// <summary>
    /// Win32 LASTINPUTINFO: GetLastInputInfo fails unless cbSize is set to the struct's size (8
    /// bytes), so both callers set it before the call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct LASTINPUTINFO
    {
      public uint cbSize;
      public uint dwTime;
    }
    [DllImport("User32.dll")]
    static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

    [DllImport("Kernel32.dll")]
    static extern uint GetLastError();

    /// <summary>
    /// Milliseconds since the last keyboard or mouse input. Both tick values are unsigned 32-bit,
    /// so the subtraction stays right across the wrap of the counter; for example, a current tick
    /// of 5000 and a last input at 2000 give 3000.
    /// </summary>
    public static uint GetIdleTime()
    {
      LASTINPUTINFO lastInPut = new LASTINPUTINFO();
      lastInPut.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(lastInPut);
      GetLastInputInfo(ref lastInPut);

      return ((uint)Environment.TickCount - lastInPut.dwTime);
    }

    /// <summary>
    /// Environment.TickCount widened to long; after about 24.9 days of uptime it turns negative.
    /// </summary>
    public static long GetTickCount()
    {
      return Environment.TickCount;
    }

    /// <summary>
    /// Tick count of the last input; a failed call throws with the Win32 error code as the message.
    /// </summary>
    public static long GetLastInputTime()
    {
      LASTINPUTINFO lastInPut = new LASTINPUTINFO();
      lastInPut.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(lastInPut);
      if (!GetLastInputInfo(ref lastInPut))
      {
        throw new Exception(GetLastError().ToString());
      }
      return lastInPut.dwTime;
    }

    /// <summary>
    /// Downloads an online image, saves it under a GUID-prefixed name in the save folder, hashes
    /// the copy and deletes it again. The result is folderId joined with "_" to the MD5, or an
    /// empty string when the download fails or any step throws.
    /// </summary>
    public static string duplicatePhotoOnlineCheck(string fullPath, string folderId)
    {
      string imageCheksum = string.Empty;
      try
      {
        string fileName = fullPath.Substring(fullPath.LastIndexOf("/") + 1, fullPath.Length - (fullPath.LastIndexOf("/") + 1));
        string responseString = string.Empty;
        System.Drawing.Image image = DownloadImage(fullPath, ref responseString);

        // The GUID in front of the file name keeps the temporary copy from replacing a file of the
        // same name in the save folder.
        string path = staticGlobalConst.myComputerSavePath + @"\" + System.Guid.NewGuid() + fileName;

        if (image != null)
        {
          if (File.Exists(path))
          {
            File.Delete(path);
          }
          image.Save(path);

          imageCheksum = folderId + "_" + calculateChecksum(path);
          if (File.Exists(path))
          {
            File.Delete(path);
          }

        }
      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
      return imageCheksum;
    }




    /// <summary>
    /// Same download-and-hash steps, keyed by folder name, for the Flickr duplicate count. A key
    /// already in liFlickrDup counts as a duplicate; a new key is added to the list. Either way
    /// setDup gets a status line.
    /// </summary>
    public static void duplicatePhotoOnlineCheck(string fullPath, Action<string> setDup, string folderName)
    {

      try
      {
        string fileName = fullPath.Substring(fullPath.LastIndexOf("/") + 1, fullPath.Length - (fullPath.LastIndexOf("/") + 1));
        string responseString = string.Empty;
        System.Drawing.Image image = DownloadImage(fullPath, ref responseString);

        string path = staticGlobalConst.myComputerSavePath + @"\" + System.Guid.NewGuid() + fileName;

        if (image != null)
        {
          if (File.Exists(path))
          {
            File.Delete(path);
          }
          image.Save(path);

          string imageCheksum = folderName + "_" + calculateChecksum(path);
          // The total reported is the unique keys plus the duplicates. For example, three distinct
          // images followed by a repeat give "1 duplicate images found out of 4 images."
          if (staticGlobalConst.liFlickrDup.Contains(imageCheksum))
          {
            staticGlobalConst.flickrDupCount++;
            setDup.Invoke(staticGlobalConst.flickrDupCount.ToString() + @" duplicate images found out of " + (staticGlobalConst.liFlickrDup.Count + staticGlobalConst.flickrDupCount).ToString() + " images.");
          }
          else
          {
            staticGlobalConst.liFlickrDup.Add(imageCheksum);
            setDup.Invoke(staticGlobalConst.flickrDupCount.ToString() + @" duplicate images found out of " + (staticGlobalConst.liFlickrDup.Count + staticGlobalConst.flickrDupCount).ToString() + " images.");
          }
        }

      }
      catch (Exception ex)
      {
        errorLogging(ex);
      }
    }



  }



}
