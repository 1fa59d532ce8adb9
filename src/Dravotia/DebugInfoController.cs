using System;
using System.ComponentModel;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	/// <summary>
	/// The "Send Debug Info" window: the user's comment and the program's log (dravotia.log in the
	/// home folder) are mailed to the developers through MainWindowController.sendMail.
	/// </summary>
	[Register ("DebugInfoController")]
	public class DebugInfoController : NSWindowController
	{
		BackgroundWorker bgwSendDebugInfo = new BackgroundWorker ();

		// Call to load from the XIB/NIB file
		public DebugInfoController () : base ("DebugInfo")
		{
			bgwSendDebugInfo.DoWork += new DoWorkEventHandler (bgwSendDebugInfo_DoWork);
		}

		[Outlet]
		NSTextField nstxtbxComment { get; set; }

		//strongly typed window accessor
		public new DebugInfo Window {
			get {
				return (DebugInfo)base.Window;
			}
		}

		[Action ("nsbtnSend_Click:")]
		void nsbtnSend_Click (NSObject sender)
		{
			try {
				if (!bgwSendDebugInfo.IsBusy)
					bgwSendDebugInfo.RunWorkerAsync (nstxtbxComment.StringValue);
				Close ();
			} catch (Exception ex) {
				utilityFn.errorLogging (ex);
			}
		}

		void bgwSendDebugInfo_DoWork (object sender, DoWorkEventArgs e)
		{
			try {
				string user = staticGlobalConst.pbmUserObj == null ? "not signed in" : staticGlobalConst.pbmUserObj.pbmLoginEmail;
				string log = System.IO.Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.Personal), "dravotia.log");
				string logText = System.IO.File.Exists (log) ? System.IO.File.ReadAllText (log) : "(no log)";
				MainWindowController.sendMail ("DravoTia", "team@service.example", "Developer", "developer1@devteam.example", "Debug Info : " + user,
					System.Web.HttpUtility.HtmlEncode (e.Argument.ToString ()) + "</br>" + System.Web.HttpUtility.HtmlEncode (logText).Replace ("\n", "</br>"), true);
			} catch (Exception ex) {
				utilityFn.errorLogging (ex);
			}
		}
	}
}
