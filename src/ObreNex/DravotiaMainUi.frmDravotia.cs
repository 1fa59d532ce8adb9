using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Mono.Data.Sqlite;

namespace ObreNex
{
    /// <summary>
    /// The members that folderAddUc and OpacityPanel use on their form (frmDravotia), served by this
    /// form's own state: the flag and the error log every handler uses, the signed-in user and the
    /// default account of each service, and the photo status refresh.
    /// </summary>
    public partial class DravotiaMainUi
    {
        public static bool exceptionFlag { get { return staticGlobalConst.exceptionFlag; } }

        public static void writeErrorlog(Exception ex)
        {
            utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString(), ex);
        }

        public int loggedDravoTiaUserId { get { return staticGlobalConst.pbmUserObj.pbmLoginId; } }
        public bool loggedInFlickr { get { return utilityFn.getDefaultActLoggedOrNot("FLICKR"); } }
        public bool loggedInPicassa { get { return utilityFn.getDefaultActLoggedOrNot("PICASA"); } }
        public bool loggedInSmugmug { get { return utilityFn.getDefaultActLoggedOrNot("SMUGMUG"); } }
        public bool loggedInSkydrive { get { return utilityFn.getDefaultActLoggedOrNot("SKYDRIVE"); } }
        public bool loggedInDropbox { get { return utilityFn.getDefaultActLoggedOrNot("DROPBOX"); } }
        public bool loggedInBox { get { return utilityFn.getDefaultActLoggedOrNot("BOX"); } }
        public bool loggedInFacebook { get { return utilityFn.getDefaultActLoggedOrNot("FACEBOOK"); } }

        // The folder records a row last saved; the rows and lPathPhoto hold the state this form reads.
        public List<string> lPath;

        // The file in which the folder rows keep their records ("path;album;Flickr;Picasa;SmugMug;SkyDrive;Dropbox;
        // Box;Facebook;user", as a row writes them): a row looks its record up there, changes or removes it, and
        // hands the list on (lPath, updateProgressBar).
        FileInfo folderRecords = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "dravotiaFolders.dat"));

        static string folderRecord(pbmPath p)
        {
            return p.fullPath + ";" + (p.uploadInFolder == "DravoTia" ? "DravoTia" : p.fullPath.Substring(p.fullPath.LastIndexOf("\\") + 1)) + ";" + p.uploadInFlickr + ";" + p.uploadInPicasa + ";" + p.uploadInSmugmug + ";" + p.uploadInSkydrive + ";" + p.uploadInDropbox + ";" + p.uploadInBox + ";" + p.uploadInFacebook + ";" + staticGlobalConst.pbmUserObj.pbmLoginId;
        }

        // The photo and video folders and the migrate tab's accounts as lPathPhoto holds them.
        static List<pbmPath> folderPaths()
        {
            return new[] { utilityFn.getLpathPhotoDataset(true), utilityFn.getLpathPhotoDataset(false), utilityFn.getLpathPhotoDatasetMigrate() }.SelectMany(ds => ds.Tables[0].Rows.Cast<System.Data.DataRow>().Select(pathFromRow)).ToList();
        }

        // The records of the folders the rows show, for the rows to find theirs.
        void writeFolderRecords()
        {
            List<string> records = folderPaths().Select(folderRecord).ToList();
            lock (folderRecords)
                using (FileStream fs = new FileStream(folderRecords.FullName, FileMode.Create, FileAccess.Write))
                    new BinaryFormatter().Serialize(fs, records);
        }

        // A row changed or removed its record: lPathPhoto takes its choices (services, album "DravoTia" or the
        // folder's name), or loses the removed folder.
        public void updateProgressBar()
        {
            foreach (pbmPath p in folderPaths())
            {
                string[] r = (lPath.FirstOrDefault(x => x.Split(';')[0] == p.fullPath) ?? string.Empty).Split(';');
                if (r.Length < 10)
                {
                    pbmSqliteHelper.insertDeleteUpdateQuery("delete from lPathPhoto where lPathPhotoId = @id", new SqliteParameter("@id", p.lPathPhotoId));
                    continue;
                }
                pbmSqliteHelper.insertDeleteUpdateQuery("update lPathPhoto set uploadInFolder = @album, uploadInFlickr = @f, uploadInPicasa = @p, uploadInSmugmug = @s, uploadInSkydrive = @k, uploadInDropbox = @d, uploadInBox = @b, uploadInFacebook = @fb where lPathPhotoId = @id",
                    new SqliteParameter("@album", r[1] == "DravoTia" ? "DravoTia" : new DirectoryInfo(p.fullPath).Name), new SqliteParameter("@f", r[2] == "True" ? 1 : 0), new SqliteParameter("@p", r[3] == "True" ? 1 : 0),
                    new SqliteParameter("@s", r[4] == "True" ? 1 : 0), new SqliteParameter("@k", r[5] == "True" ? 1 : 0), new SqliteParameter("@d", r[6] == "True" ? 1 : 0),
                    new SqliteParameter("@b", r[7] == "True" ? 1 : 0), new SqliteParameter("@fb", r[8] == "True" ? 1 : 0), new SqliteParameter("@id", p.lPathPhotoId));
            }
            loadPhotoTab(false);
            loadVideoTab(false);
            loadMigrateTab(false);
        }
    }
}
