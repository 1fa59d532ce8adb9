/*
 * Turns exceptions from background work into user-facing reactions. An expired quota is recorded
 * as an activity and shown in the network error form. A WebException starts HEAD probes: first a
 * public site, to tell lost connectivity from a server problem, then the program's own server;
 * either failure opens the error form and sets all four pause flags. Other exception types are
 * ignored, and faults during handling are logged rather than rethrown.
 */
using System;
using System.Windows.Forms;
using System.Net;

namespace DravoTia.belsaRen
{
  public static class pbmExceptionHandler
  {
    public static void handleGeneralException(Exception ex)
    {
      try
      {
        // This is an exact type comparison, so a subclass of either exception matches neither
        // branch.
        if (ex.GetType() == typeof(pbmQuotaExpiredException))
        {
          pbmActivity.insertActivity("QUOTA EXPIRED EXCEPTION > " + ex.Message);
          staticGlobalConst.openNetErrorForm(ex.Message, false);
        }
        else
        if(ex.GetType() == typeof(WebException))
        {
          // If both probes succeed, nothing is shown or paused.
          if (IsWebsiteUp("http://www.google.com"))
          {
            string url = "http://www.photobackup.example/api/?fn=authenticateUser&key=YOUR_API_KEY&loginemail=user@example.com&psw=YOUR_PASSWORD";
            if (!IsWebsiteUp(url)) {
              staticGlobalConst.openNetErrorForm("Trouble communicating with the server. Please wait.", true);
              staticGlobalConst.pbmUserObj.pauseDedupe = true;
              staticGlobalConst.pbmUserObj.pauseMigrate = true;
              staticGlobalConst.pbmUserObj.pausePhoto = true;
              staticGlobalConst.pbmUserObj.pauseVideo = true;
            }
          }
          else
          {
            staticGlobalConst.openNetErrorForm("There is no Internet connectivity. Please check your Internet connection.", true);
            staticGlobalConst.pbmUserObj.pauseDedupe = true;
            staticGlobalConst.pbmUserObj.pauseMigrate = true;
            staticGlobalConst.pbmUserObj.pausePhoto = true;
            staticGlobalConst.pbmUserObj.pauseVideo = true;
          }
        }
      }
      catch (Exception ex1)
      {
        utilityFn.errorLogging(ex1);
      }
    }

    public static bool IsWebsiteUp(string url)
    {
      HttpWebResponse response = null;
      try
      {
        Uri uri = new Uri(url);
        WebRequest wr = WebRequest.Create(uri);
        wr.Method = "HEAD";
        response = (HttpWebResponse)wr.GetResponse();
        // Only status 200 counts as up; any exception returns false, including the WebException
        // that GetResponse throws for error statuses.
        bool isUp = (int)response.StatusCode == 200;
        response.Close();
        return isUp;
      }
      catch (Exception)
      {
        return false;
      }
    }
  }
}
