using System;
using System.ComponentModel;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	/// <summary>
	/// The "Send Debug Info" window: the user's comment goes with a status report of this machine
	/// (pbmActivity.sendStatusToServer) to the status server.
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
				int loginId = staticGlobalConst.pbmUserObj == null ? 0 : staticGlobalConst.pbmUserObj.pbmLoginId;
				belsaRen.pbmActivity.sendStatusToServer ("Debug Info", e.Argument.ToString (), loginId, staticGlobalConst.totalPicsUploaded.Count);
			} catch (Exception ex) {
				utilityFn.errorLogging (ex);
			}
		}
	}
}
