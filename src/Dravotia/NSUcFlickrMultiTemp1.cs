/*
 * View that, when its link is clicked, may move an account to the default position on a background
 * thread. It then asks the main window controller to reload the account tab and refresh its status
 * messages. myMethod must be called first to supply the token and the main controller, because
 * linkClicked and the worker both dereference them.
 */
using System;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using OAuthProtocol;
using System.Windows;
using System.ComponentModel;


namespace DravoTia
{
    [Register ("NSUcFlickrMultiTemp1")]
    public class NSUcFlickrMultiTemp1 : NSView
    {
        #region Constructors

        public NSUcFlickrMultiTemp1 (IntPtr handle) : base (handle)
        {
            Initialize ();
        }
		
        // Called when created directly from a XIB file
        [Export ("initWithCoder:")]
        public NSUcFlickrMultiTemp1 (NSCoder coder) : base (coder)
        {
            Initialize ();
        }
        #endregion
		private TokenCl tcWC;
		private MainWindowController pbmMainWC;
		
        // Shared initialization code
        void Initialize()
        {            
        }
		
		public void myMethod(TokenCl tcL, MainWindowController pbmMainL)
		{
			tcWC = tcL;
			pbmMainWC = pbmMainL;			
		}
		
		
		public void linkClicked()
		{
			bool pause = false;
			
			try
			{
				// Nothing is done for an account that is already the default.
				if (tcWC.defaultAccount == true)
					return;
				
				
				// While either upload worker is busy, the change is refused with a modal alert.
				if (pbmMainWC.bgwUploadPhoto.IsBusy || pbmMainWC.bgwUploadVideo.IsBusy)
				{
					NSAlert alert = NSAlert.WithMessage ("Photo or Video Upload is under progress. You can't Activate or Delete any account while upload is in Progress.","OK",String.Empty,String.Empty,String.Empty);
					alert.RunModal();
					return;						
				}
				
				int returnValue; 
				NSAlert alertPause = new NSAlert();
	            alertPause.AddButton("OK");
	            alertPause.AddButton("Cancel");            
	            alertPause.MessageText = "Do you want to Pause Photo Upload ?";
	            returnValue = (int)alertPause.RunModal();
				// RunModal returns 1000 for the first added button and 1001 for the second, so OK
				// gives 0 and Cancel gives 1. Any other value leaves pause false.
				int button = returnValue - 1000;
				
				if (button == 0)
				{
					Console.WriteLine ("YES");
					pause = true;
				}
				else if (button == 1)
				{
					Console.WriteLine ("No");
					pause = false;
				}
				
			
			   if (pause)
				{
				   // A new worker is created on each confirmed click and is not kept, so repeated
				   // clicks can start several runs.
				   BackgroundWorker bgwMakeDefault = new BackgroundWorker();
				   bgwMakeDefault.DoWork += new DoWorkEventHandler (bgwMakeDefault_DoWork);
				   bgwMakeDefault.RunWorkerAsync();
				}
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}	
		}
		
		
		private void bgwMakeDefault_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// The token is passed by ref, so moveActToDefault may replace it. The reload below
				// uses whatever accountType the token holds afterwards.
				staticGlobalConst.pbmUserObj.moveActToDefault(ref tcWC);
				
				// If the tab loader is already busy, RunWorkerAsync throws; the catch logs it and
				// the status refreshes below are skipped.
				pbmMainWC.bgwLoadAccountTab.RunWorkerAsync(tcWC.accountType);
				
				pbmMainWC.getPhotoStatusMessage(true, true);
				pbmMainWC.getPhotoStatusMessage(true, false);
				pbmMainWC.getMigrateStatusMessage(true);
				pbmMainWC.getDedupeStatusMessage(true);				
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}	
		}
		
        private void ReleaseDesignerOutlets()
        {
        }
    }
}
