/*
 * Fetches an install survey address from a remote JSON API and, if the reply holds an absolute
 * http or https URL, opens it with the system's default handler. Main serializes a where-filter
 * and a select-list to JSON and passes them to httpResponseFun. That method POSTs them as a
 * form-encoded body to pbmEndpoint and returns the raw reply text, or an empty string on any
 * exception. Main parses the reply, reads data[0].pbmSurveyUrl into the shared static surveyUrl,
 * then checks it before launching.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Win32;
using System.Linq;
using System.IO;
using System.Security.Permissions;
using Newtonsoft.Json;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Net.NetworkInformation;
using Newtonsoft.Json.Linq;
using System;

namespace pbmInstallAction
{
    class Program

    {
        private static string userExistsUrl = "https://api.photovault.example/?fn=LoginExists&key=YOUR_API_KEY";
        private static string rrUrl = "https://api.photovault.example/?fn=authenticateUser&key=YOUR_API_KEY";
        private static string AddNewUserUrl = "https://api.photovault.example/?fn=AddNewUser&key=YOUR_API_KEY";
        private static string ResetPasswordUrl = "https://api.photovault.example/?fn=ResetPassword&key=YOUR_API_KEY";


        private static string pbmEndpoint = "https://api.photovault.example/json_api.php";

        private static string pbmEndpointPhotoInfo = "https://secure.photovault.example/json_api.php";

        private static string surveyUrl = "";

        /// <summary>
        /// Sent as the first form field as it stands; httpResponseFun appends every other field
        /// with a leading ampersand.
        /// </summary>
        private static string pbmKey = "key=YOUR_API_KEY";


        static void Main(string[] args)
        {
            var whereDic = new Dictionary<string, string>() 
            {
                { "surveyType", "install" }
            };

            string whereData = JsonConvert.SerializeObject(whereDic, Formatting.Indented);

            var selectDic = new Dictionary<string, string>()
            {
                { "pbmSurveyUrl", ""},
            };

            string selectData = JsonConvert.SerializeObject(selectDic, Formatting.Indented);

            // The arguments become the op, ml and tb form fields; the table name goes out exactly
            // as written here.
            string response = httpResponseFun("select", "0", "pbmSurveryUrl", whereData, selectData);

            // An empty string means the request threw, so parsing is skipped and surveyUrl stays
            // empty.
            if (!string.IsNullOrEmpty(response))
            {
                JObject res = JObject.Parse(response);

                if (res["status"].ToString().ToUpper() == "SUCCESS")
                {
                    // Guards against an empty data array, so that index 0 exists.
                    if (res["data"].Count() != 0)
                    {
                        surveyUrl = res["data"][0]["pbmSurveyUrl"].ToString();
                    }
                }
            }

            Uri surveyUri;
            // Only absolute http or https URIs reach Process.Start, so a returned file path or
            // other scheme is not launched.
            if (surveyUrl!="" && Uri.TryCreate(surveyUrl, UriKind.Absolute, out surveyUri)
                && (surveyUri.Scheme == Uri.UriSchemeHttp || surveyUri.Scheme == Uri.UriSchemeHttps))
                Process.Start(surveyUri.AbsoluteUri);
        }

       

        public static string httpResponseFun(string  op, string ml, string tb, string whereData, string selectData)
        {
            StreamReader objReader = null;

            Stream stream = null;
            WebResponse wResponse = null;

            // The select and where JSON are URL-encoded because indented serialization adds
            // quotes, braces and newlines; op, ml and tb are inserted unencoded.
            string pbmMainData = pbmKey + "&op=" + op + "&ml=" + ml + "&tb=" + tb + "&data=" + HttpUtility.UrlEncode(selectData) + "&wh=" + HttpUtility.UrlEncode(whereData);

            pbmMainData += "&pbmVersion=1.0.0.0_71";

            string logText = pbmEndpoint + ">&op=" + op + "&ml=" + ml + "&tb=" + tb + "&data=" + selectData + "&wh=" + whereData +  "&pbmVersion=1.0.0.0_71";

            string sResponse="";

            try
            {

                WebRequest wRequest = WebRequest.Create(pbmEndpoint);

                wRequest.Method = "POST";

                string data_varsString = pbmMainData;

                byte[] data_varsBytes = Encoding.UTF8.GetBytes(data_varsString);


                wRequest.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must be the UTF-8 byte count, not the string length, or the body
                // the server reads would not match what was written.
                wRequest.ContentLength = data_varsBytes.Length;

                stream = wRequest.GetRequestStream();
                stream.Write(data_varsBytes, 0, data_varsBytes.Length);
                stream.Close();


                wResponse = wRequest.GetResponse();

                stream = wResponse.GetResponseStream();

                objReader = new StreamReader(stream);

                sResponse = objReader.ReadToEnd();

                return sResponse;
               
            }
            catch (Exception e)
            {
                // Any failure, including a non-success HTTP status that WebRequest raises as a
                // WebException, yields an empty string instead of an exception.
                return "";
            }

            finally
            {
                // The finally block also runs after the return in try, closing the reader, stream
                // and response; the null checks cover failures before each one was created.
                if (objReader != null)
                    objReader.Close();

                if (stream != null)
                    stream.Close();

                if (wResponse != null)
                    wResponse.Close();
            }
        }
        

    }
}
