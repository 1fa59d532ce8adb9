using System;
using System.Collections.Generic;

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

        public void updateProgressBar()
        {
            getPhotoStatusMessage(true, true);
        }
    }
}
