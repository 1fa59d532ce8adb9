/*
 * Records one activity as a row in the remote "pbmActivityRecord" table, in two requests. The
 * constructor captures the login email, activity type, start status and start time, and builds a
 * record key from the login id plus a new GUID. insertStartActivity sends these fields as an
 * insert, and updateEndActivity later sends an update filtered by that same key, carrying the end
 * status, the pass/fail value and the end time. Both requests run on their own BackgroundWorker
 * and the public calls return at once. Constructor and update failures are swallowed silently,
 * while insert failures are logged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace DravoTia.belsaRen
{
    public class pbmSpecialActivity
    {
        /// <summary>
        /// pbmActivityRecordGuid is the only link between the insert and the later update. The
        /// timestamps come from DateTime.Now.ToString(), so their format follows the current
        /// culture.
        /// </summary>
        string pbmActivityRecordGuid, loginEmail, activityStartTs, activityEndTs, endStatus, startStatus, passOrFail, activityType;

        public pbmSpecialActivity(string activityTypeL, string startStatusL)
        {
            // Any exception here is swallowed, so fields not yet assigned stay null and are sent
            // as null by both requests.
            try
            {
                loginEmail = staticGlobalConst.pbmUserObj.pbmLoginEmail;
                activityType = activityTypeL;
                startStatus = startStatusL;
                activityStartTs = DateTime.Now.ToString();
                // The key has the form "loginId_guid", with a fresh GUID for each instance.
                pbmActivityRecordGuid = staticGlobalConst.pbmUserObj.pbmLoginId + "_" + Guid.NewGuid().ToString();
            }
            catch (Exception)
            {
            }
        }

        public void updateEndActivity(string endstatusL, string passOrFailL)
        {
            try
            {
                // Both values are stored before the worker starts because the worker reads them
                // from these fields, not from arguments.
                endStatus = endstatusL;
                passOrFail = passOrFailL;

                BackgroundWorker bgwActSpecialUpdate = new BackgroundWorker();

                bgwActSpecialUpdate.DoWork += new DoWorkEventHandler(bgwActSpecialUpdate_DoWork);

                // This worker is independent of the insert worker, so nothing here orders the
                // update request after the insert request.
                bgwActSpecialUpdate.RunWorkerAsync();
            }
            catch (Exception)
            {
            }
        }
        
        private void bgwActSpecialUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The update targets only the row whose pbmActivityRecordGuid equals this
                // instance's key.
                Dictionary<string, string> sWhereFilter = new Dictionary<string, string>();
                sWhereFilter.Add("pbmActivityRecordGuid", pbmActivityRecordGuid);

                string responseWhereFilter = JsonConvert.SerializeObject(sWhereFilter, Newtonsoft.Json.Formatting.Indented);


                Dictionary<string, string> sFieldsToUpdate = new Dictionary<string, string>();
                // The end time is taken when the worker runs, not when updateEndActivity was
                // called.
                sFieldsToUpdate.Add("activityEndTs", DateTime.Now.ToString());
                sFieldsToUpdate.Add("endStatus", endStatus);
                sFieldsToUpdate.Add("passOrFail", passOrFail);
                sFieldsToUpdate.Add("pbmPlatform", staticGlobalConst.deviceTypeSource);

                string responseFieldsToUpdate = JsonConvert.SerializeObject(sFieldsToUpdate, Newtonsoft.Json.Formatting.Indented); ;

                // The response string is not inspected, so a failed update goes unnoticed.
                string responseString = pbmWebServiceNew.httpResponseFun("update", "0", "pbmActivityRecord", responseWhereFilter, responseFieldsToUpdate);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts the insert on a background thread. Only an exception raised while starting the
        /// worker is logged here; request errors are logged by the worker itself.
        /// </summary>
        public void insertStartActivity()
        {
            try
            {
                BackgroundWorker bgwActSpecialInsert = new BackgroundWorker();

                bgwActSpecialInsert.DoWork += new DoWorkEventHandler(bgwActSpecialInsert_DoWork);

                bgwActSpecialInsert.RunWorkerAsync();
            }
            catch (Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }
        
        private void bgwActSpecialInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Dictionary<string, string> sFieldsToInsert = new Dictionary<string, string>();
                sFieldsToInsert.Add("loginEmail", loginEmail);
                sFieldsToInsert.Add("activityType", activityType);
                sFieldsToInsert.Add("activityStartTs", activityStartTs);
                sFieldsToInsert.Add("pbmActivityRecordGuid", pbmActivityRecordGuid);
                sFieldsToInsert.Add("startStatus", startStatus);
                // The pbmVersion column is filled from deviceType.
                sFieldsToInsert.Add("pbmVersion", staticGlobalConst.deviceType);                
                sFieldsToInsert.Add("pbmPlatform", staticGlobalConst.deviceTypeSource);

                string responseFieldsToInsert = JsonConvert.SerializeObject(sFieldsToInsert, Newtonsoft.Json.Formatting.Indented);

                // The insert sends an empty filter, which serializes as "{}".
                Dictionary<string, string> sWhereFilter = new Dictionary<string, string>();
                
                string responseWhereFilter = JsonConvert.SerializeObject(sWhereFilter, Newtonsoft.Json.Formatting.Indented);

                string responseString = pbmWebServiceNew.httpResponseFun("insert", "0", "pbmActivityRecord", responseWhereFilter, responseFieldsToInsert);

                // Parsing requires the reply to be a JSON object; a non-JSON reply throws and is
                // logged below.
                JObject responseJSON = JObject.Parse(responseString);

            }
            catch (Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }
    }
}
