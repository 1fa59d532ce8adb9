using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace DravoTia
{
  // The helpers that only the Windows program (ObreNex, DravotiaMainUi) calls.
  public static partial class utilityFn
  {
    // Every handler of the Windows form reports its exceptions here: written to the log that NLog
    // is configured with (App.config), with the message the caller built.
    public static void pushExeptionDataToLogentires(string message, Exception ex)
    {
      staticGlobalConst.log.Error(ex, message);
    }

    // An exception that ended the program (Program.Main).
    public static void pushCrashExeptionDataToLogentires(string message)
    {
      staticGlobalConst.log.Fatal(message);
    }

    // Whether the backup schedule of Settings (table lBackupSchedule) lets an upload, migration or
    // dedupe start now: always when the user has no schedule or it is off; else only on a checked
    // weekday and, when the time window is on, inside it (includeExcludeTime set) or outside it.
    public static bool uploadPossibleAtThisTime()
    {
      DataSet ds = pbmSqliteHelper.readerQuery("select * from lBackupSchedule where loginEmail = @email and scheduleEnabled = 1",
        new SqliteParameter("@email", staticGlobalConst.pbmUserObj.pbmLoginEmail));
      if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
        return true;
      DataRow row = ds.Tables[0].Rows[0];
      string[] dayColumns = { "sunBackup", "monBackup", "tueBackup", "wedBackup", "thursBackup", "friBackup", "satBackup" };
      if (!Convert.ToBoolean(row[dayColumns[(int)DateTime.Now.DayOfWeek]]))
        return false;
      if (!Convert.ToBoolean(row["ScheduleEnabledTime"]))
        return true;
      TimeSpan now = DateTime.Now.TimeOfDay;
      bool inWindow = now >= Convert.ToDateTime(row["startTime"]).TimeOfDay && now <= Convert.ToDateTime(row["endTime"]).TimeOfDay;
      return inWindow == Convert.ToBoolean(row["includeExcludeTime"]);
    }

    // A failed upload attempt of pbmF: counts it in the user's row of pic_pbmTUser on the product's
    // server (column counterName) and logs the file.
    public static void saveChecksumInfoRemoteForFailedAttempts(string counterName, pbmFiles pbmF)
    {
      try
      {
        string where = Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, string> { { "loginEmail", staticGlobalConst.pbmUserObj.pbmLoginEmail } });
        string data = Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, string> { { counterName, string.Empty } });
        pbmWebServiceNew.httpResponseFun("updateincrement", "0", "pic_pbmTUser", where, data);
        staticGlobalConst.log.Error("upload attempt failed > " + pbmF.fullPath + " > " + pbmF.uploadTo);
      }
      catch (Exception ex)
      {
        pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString(), ex);
      }
    }

    // Shows a small form as a drop-down under the control that opened it, kept inside area.
    public static void setLocationOfForm(Form form, Control opener, Control area)
    {
      Point below = opener.PointToScreen(new Point(0, opener.Height));
      Rectangle bounds = area.RectangleToScreen(area.ClientRectangle);
      form.StartPosition = FormStartPosition.Manual;
      form.Location = new Point(Math.Max(bounds.Left, Math.Min(below.X, bounds.Right - form.Width)), below.Y);
      form.Show(opener.FindForm());
    }

    // Adds a dedupe source (a local folder, or an online account when accountFolder) to lDedupe.
    public static void addNewLpathDedupe(int pbmUserId, string name, bool accountFolder)
    {
      pbmSqliteHelper.insertDeleteUpdateQuery("insert into lDedupe (lName, lAccountFolder, lpbmUserId) values (@name, @accountFolder, @userId)",
        new SqliteParameter("@name", name), new SqliteParameter("@accountFolder", accountFolder ? 1 : 0), new SqliteParameter("@userId", pbmUserId));
    }

    // The video types of the file-type dialog (common_forms/fileType).
    public static Boolean isExtensionVideo(String ext)
    {
      switch (ext.ToUpper())
      {
        case ".AVI": case ".MP4": case ".M4V": case ".MPEG": case ".MPG": case ".MTS": case ".M2TS": case ".M2T": case ".QT": case ".MKV": case ".3GP": case ".MOV":
          return true;
      }
      return false;
    }

    // Reads the signed-in user's quotas (photos used of the month's allowance ...) from the server again.
    public static void updatePhotoQuotaInfoOnce()
    {
      if (staticGlobalConst.pbmUserObj != null)
        staticGlobalConst.pbmUserObj.loadQuotaInfo();
    }

    // A duplicate of a local dedupe folder is kept in that folder's "DravoTia DUPLICATES" folder (which the folder's
    // dedupe, reading only its top level, leaves out), as the services keep theirs in an album of that name.
    public static bool copyFileToParentDirectory(string filePath)
    {
      try
      {
        string target = Path.Combine(Path.GetDirectoryName(filePath), staticGlobalConst.dedeupeIgnoreThisAlbumName);
        Directory.CreateDirectory(target);
        File.Copy(filePath, Path.Combine(target, Path.GetFileName(filePath)), true);
        return true;
      }
      catch (Exception ex)
      {
        pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString(), ex);
        return false;
      }
    }

    public static void deleteFile(string filePath)
    {
      File.Delete(filePath);
    }

    public static FileInfo[] getFilesFromDirectory(string directoryPath)
    {
      DirectoryInfo dirInfo = new DirectoryInfo(directoryPath);
      return dirInfo.Exists ? dirInfo.GetFiles("*", SearchOption.TopDirectoryOnly) : new FileInfo[0];
    }
  }
}
