using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace DravoTia
{
    /// <summary>
    /// Client of the product's server: the generic table API at json_api.php (op, ml, tb, data and wh
    /// posted as a form, the way pbmInstallAction posts them) and the ?fn= calls for sign-in,
    /// registration and password reset. Every failure gives an empty string.
    /// </summary>
    public static class pbmWebServiceNew
    {
        private static string rrUrl = "https://api.photovault.example/?fn=authenticateUser&key=YOUR_API_KEY";
        private static string AddNewUserUrl = "https://api.photovault.example/?fn=AddNewUser&key=YOUR_API_KEY";
        private static string ResetPasswordUrl = "https://api.photovault.example/?fn=ResetPassword&key=YOUR_API_KEY";

        private static string pbmEndpoint = "https://api.photovault.example/json_api.php";

        private static string pbmEndpointPhotoInfo = "https://secure.photovault.example/json_api.php";

        private static string pbmKey = "key=YOUR_API_KEY";

        /// <summary>
        /// Runs op (select, insert, update, delete, updateincrement) on the server table tb: whereData
        /// holds the conditions, selectData the columns to read or the values to write, both as JSON.
        /// The answer is the server's JSON {status, data}. Upload records (pbmPhotoInfo) go to the
        /// secure host.
        /// </summary>
        public static string httpResponseFun(string op, string ml, string tb, string whereData, string selectData)
        {
            string pbmMainData = pbmKey + "&op=" + op + "&ml=" + ml + "&tb=" + tb + "&data=" + HttpUtility.UrlEncode(selectData) + "&wh=" + HttpUtility.UrlEncode(whereData);

            pbmMainData += "&pbmVersion=" + System.Configuration.ConfigurationManager.AppSettings["pbmVersion"];

            try
            {
                WebRequest wRequest = WebRequest.Create(tb == "pbmPhotoInfo" ? pbmEndpointPhotoInfo : pbmEndpoint);
                wRequest.Method = "POST";
                byte[] data_varsBytes = Encoding.UTF8.GetBytes(pbmMainData);
                wRequest.ContentType = "application/x-www-form-urlencoded";
                wRequest.ContentLength = data_varsBytes.Length;
                using (Stream stream = wRequest.GetRequestStream())
                {
                    stream.Write(data_varsBytes, 0, data_varsBytes.Length);
                }
                return readResponse(wRequest);
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// The user's row of pic_pbmTUser as JSON {status, data}; no row when email or password is wrong.
        /// </summary>
        public static string authenticateUser(string loginEmail, string pwd)
        {
            return fnCall(rrUrl + "&loginemail=" + HttpUtility.UrlEncode(loginEmail) + "&psw=" + HttpUtility.UrlEncode(pwd));
        }

        public static string register(string loginEmail, string pwd, string platform)
        {
            return fnCall(AddNewUserUrl + "&loginemail=" + HttpUtility.UrlEncode(loginEmail) + "&psw=" + HttpUtility.UrlEncode(pwd) + "&pbmPlatform=" + HttpUtility.UrlEncode(platform));
        }

        /// <summary>
        /// "true" when the server sent the reset mail, "false" when it knows no such email.
        /// </summary>
        public static string ResetPassword(string loginEmail)
        {
            return fnCall(ResetPasswordUrl + "&loginemail=" + HttpUtility.UrlEncode(loginEmail)).Trim();
        }

        private static string fnCall(string url)
        {
            try
            {
                return readResponse(WebRequest.Create(url));
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                return string.Empty;
            }
        }

        private static string readResponse(WebRequest wRequest)
        {
            using (WebResponse wResponse = wRequest.GetResponse())
            using (StreamReader objReader = new StreamReader(wResponse.GetResponseStream()))
            {
                return objReader.ReadToEnd();
            }
        }
    }
}
