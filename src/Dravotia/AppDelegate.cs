/*
 * Runs the application's startup as the NSApplication delegate: it builds a status-bar menu whose
 * items open windows, toggle upload pausing, check for updates or exit, and prepares a per-user
 * copy of the SQLite database. Update checks run on BackgroundWorker threads that fetch a remote
 * version string, compare it as an integer with the built-in version, and hop to the main thread
 * for every alert before downloading and opening an installer package. State is shared with other
 * code through staticGlobalConst: the database connection string, the pause menu item and the user
 * object's pauseUpload flag. FinishedLaunching must run before the menu handlers, since it wires
 * the workers and creates the menu items they use.
 */
using System;
using System.Drawing;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.ObjCRuntime;
using System.IO;
using Mono.Data.Sqlite;
using System.Net;
using System.ComponentModel;
using System.Management;


namespace DravoTia
{
    [Register("AppDelegate")]
    public partial class AppDelegate : NSApplicationDelegate
    {
        /// <summary>
        /// Created at launch with the menu and status item; ApplicationShouldHandleReopen reuses it
        /// to show the window again.
        /// </summary>
        MainWindowController mainWindowController;
        /// <summary>
        /// Set up in FinishedLaunching with progress reporting and cancellation enabled; it is
        /// public, so code outside this class can reach it.
        /// </summary>
        public BackgroundWorker bgwActivityMail;
        /// <summary>
        /// Menu item whose checked state mirrors whether uploads are paused; also published as
        /// staticGlobalConst.pauseG.
        /// </summary>
        private NSMenuItem pause;
        private NSMenuItem aboutus;
        private NSMenuItem checkupdate;
        private NSMenuItem debuginfo;
        private NSMenuItem exit;
        /// <summary>
        /// Two separate workers: one for the menu's manual check, which also reports when no update
        /// exists, and one started at launch.
        /// </summary>
        BackgroundWorker bgwCheckUpdate = new BackgroundWorker();
        BackgroundWorker bgwCheckUpdateAuto = new BackgroundWorker();
        public AppDelegate()
        {
        }

        public override void FinishedLaunching(NSObject notification)
        {

            // Handlers are attached before any RunWorkerAsync call below, so the launch-time check
            // already has its work method.
            bgwCheckUpdate.DoWork += new DoWorkEventHandler(bgwCheckUpdate_DoWork);
            bgwCheckUpdateAuto.DoWork += new DoWorkEventHandler(bgwCheckUpdateAuto_DoWork);
            bgwActivityMail = new BackgroundWorker();
            bgwActivityMail.WorkerReportsProgress = true;
            bgwActivityMail.WorkerSupportsCancellation = true;
            bgwActivityMail.DoWork += new DoWorkEventHandler(bgwActivityMail_DoWork);

            // Each item gets a 16x16 icon from the bundle and a handler; the order of the AddItem
            // calls below is the order shown in the menu.
            NSMenu menu = new NSMenu();

            aboutus = new NSMenuItem("About Us");
            aboutus.Image = NSImage.ImageNamed("pbmLogoSmall.png");
            aboutus.Image.Size = new SizeF(16, 16);
            aboutus.Activated += HandleActivated1;
            
            pause = new NSMenuItem("Pause");
            pause.Image = NSImage.ImageNamed("pause_icon.jpg");
            pause.Image.Size = new SizeF(16, 16);
            pause.Activated += HandleActivated;
            
            checkupdate = new NSMenuItem("Check Update");
            checkupdate.Image = NSImage.ImageNamed("update1.png");
            checkupdate.Image.Size = new SizeF(16, 16);
            checkupdate.Activated += HandleActivated2;

            debuginfo = new NSMenuItem("Send Debug Info");
            debuginfo.Image = NSImage.ImageNamed("email_icon.png");
            debuginfo.Image.Size = new SizeF(16, 16);
            debuginfo.Activated += HandleActivated3;
            exit = new NSMenuItem("Exit");
            exit.Image = NSImage.ImageNamed("icon_close1.png");
            exit.Image.Size = new SizeF(16, 16);
            exit.Activated += HandleActivated4;
            

            menu.AddItem(aboutus);
            menu.AddItem(pause);
            menu.AddItem(checkupdate);
            menu.AddItem(debuginfo);
            menu.AddItem(exit);

            // A status item 30 points wide in the system menu bar holds the menu; HighlightMode
            // highlights the icon while the menu is open.
            NSStatusItem pbmMenu = NSStatusBar.SystemStatusBar.CreateStatusItem(30);
            pbmMenu.Menu = menu;
            pbmMenu.Image = NSImage.ImageNamed("pbmLogoSmall.png");
            pbmMenu.HighlightMode = true;


            // The bundled database sits inside the app, so it is copied once into the user's
            // Documents folder and all inserts go to that copy; an existing copy is never
            // overwritten, which keeps its data across launches.
            string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            string filepath = System.IO.Path.Combine(myDocuments, "dravotiaDb.sqlite");
            string resultsFile = System.IO.Path.Combine(NSBundle.MainBundle.ResourcePath, "dravotiaDb.sqlite");
            string connectionStringSqlLite = "URI=file:" + filepath;
            staticGlobalConst.conForInsert.ConnectionString = connectionStringSqlLite;

            // ReadAllBytes throws if the bundle lacks the database, which stops launch before the
            // main window is created.
            byte[] fi1 = File.ReadAllBytes(resultsFile);
            if (!File.Exists(filepath))
            {
                File.WriteAllBytes(filepath, fi1);
            }

            // Starts the launch-time check without an argument; the IsBusy guard keeps
            // RunWorkerAsync from throwing if that worker is already running.
            if (!bgwCheckUpdateAuto.IsBusy)
            {
                bgwCheckUpdateAuto.RunWorkerAsync();
            }
            mainWindowController = new MainWindowController(menu, pbmMenu);
            mainWindowController.Window.MakeKeyAndOrderFront(this);
            // Other code reads the pause item through this static field.
            staticGlobalConst.pauseG = pause;
        }

        /// <summary>
        /// Exit item: ends the process immediately with code 0 through Environment.Exit rather than
        /// NSApplication.Terminate.
        /// </summary>
        void HandleActivated4(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// Send Debug Info item: each click builds a new DebugInfoController and shows its window.
        /// </summary>
        void HandleActivated3(object sender, EventArgs e)
        {
            DebugInfoController mClassWindow = new DebugInfoController();            
            mClassWindow.ShowWindow(this);
        }

        /// <summary>
        /// Check Update item: clicks are ignored while a manual check is still running, so at most
        /// one request is in flight.
        /// </summary>
        void HandleActivated2(object sender, EventArgs e)
        {
            if (!bgwCheckUpdate.IsBusy)
            {
                bgwCheckUpdate.RunWorkerAsync();
            }
        }

        /// <summary>
        /// About Us item: opens a fresh AboutUsController window on each click.
        /// </summary>
        void HandleActivated1(object sender, EventArgs e)
        {
            AboutUsController mClassWindow = new AboutUsController();
            mClassWindow.ShowWindow(this);
        }

        /// <summary>
        /// Pause item toggle. State On means uploads are paused and the title offers Resume; Off
        /// means running with the title Pause. The pauseUpload flag on the shared user object is
        /// what upload code sees.
        /// </summary>
        void HandleActivated(object sender, EventArgs e)
        {
            if (this.pause.State == NSCellStateValue.On)
            {
                this.pause.State = NSCellStateValue.Off;
                this.pause.Title = "Pause";
                staticGlobalConst.pbmUserObj.pauseUpload = false;
            }
            else
            {
                this.pause.State = NSCellStateValue.On;
                staticGlobalConst.pbmUserObj.pauseUpload = true;
                this.pause.Title = "Resume";
            }
        }

        /// <summary>
        /// Launch-time update check on a worker thread. Any network, parsing or conversion error is
        /// caught by the outer handler and only logged, so a failed check does not interrupt
        /// startup.
        /// </summary>
        private void bgwCheckUpdateAuto_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int r;
                bool res = false;
                string updateVersionAct;
                HttpWebRequest wr = (HttpWebRequest)HttpWebRequest.Create("http://www.vendor.example/setupfiles/macautoupdate/newPbm/Pbm_new_version.txt");
                HttpWebResponse res1 = (HttpWebResponse)wr.GetResponse();
                StreamReader reader = new StreamReader(res1.GetResponseStream());
                string updateVersion = reader.ReadToEnd();
                updateVersionAct = updateVersion;
                // Dots are stripped so the remote version can be compared as one integer, e.g.
                // "1.2.3" becomes "123".
                updateVersion = updateVersion.Replace(".", string.Empty);
                reader.Close();
                string v_version = "1.0.0.4";
                string actualVersion = v_version;
                // The local version becomes "1004", then "100404" once the suffix is appended, so
                // an update is offered only when the remote digits form an integer above 100404.
                // Convert.ToInt32 throws on non-digit text or values beyond Int32 range, which
                // lands in the outer catch.
                v_version = v_version.Replace(".", string.Empty);
                string underreview = "04";
                v_version += underreview;

                if (Convert.ToInt32(updateVersion) > Convert.ToInt32(v_version))
                {
                    // The alert must run on the main thread; InvokeOnMainThread waits for the
                    // delegate to finish, so res is set before it is tested below.
                    InvokeOnMainThread(delegate
                    {
                        NSAlert alert = new NSAlert();
                        alert.AddButton("YES");
                        alert.AddButton("NO");
                        alert.MessageText = "A new version of DravoTia (" + updateVersionAct + ") is available. It may take around 10 mins for update to get downloaded on your machine. After Installing, you will need to Exit and Start DravoTia again. Would you like to proceed with the update?";
                        r = alert.RunModal();
                        // RunModal returns 1000 for the first button added (YES) and 1001 for NO,
                        // so only YES sets res.
                        int completeCount = r - 1000;
                        if (completeCount == 0)
                        {
                            res = true;
                        }
                    });
                    if (res)
                    {
                        try
                        {
                            System.Net.WebClient webClient = new System.Net.WebClient();
                            // The package is saved under the temp folder, opened with the system's
                            // default handler for .pkg files, and the app then terminates on the
                            // main thread.
                            webClient.DownloadFile(new System.Uri("https://www.vendor.example/setupfiles/macautoupdate/newPbm/DravoTia.pkg"), System.IO.Path.GetTempPath() + "DravoTia.pkg");
                            NSWorkspace.SharedWorkspace.OpenFile(System.IO.Path.GetTempPath() + "DravoTia.pkg");
                            InvokeOnMainThread(delegate { NSApplication.SharedApplication.Terminate(this); });
                        }
                        catch (Exception ex)
                        {
                            // On a download or open failure the user sees an alert; the raw
                            // exception text is shown only when staticGlobalConst.exceptionFlag is
                            // set.
                            InvokeOnMainThread(delegate { NSAlert.WithMessage("Sorry, DravoTia could not be updated. Please contact us at support@vendor.example for help.", "OK", "", "", "").RunModal(); });
                            if (staticGlobalConst.exceptionFlag)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.ToString());
                            }
                        }

                    }
                }
                else
                {
                    // The launch-time worker is started without an argument, so this branch is
                    // reached when no update exists and shows nothing.
                    if (e.Argument == null)
                    {
                        InvokeOnMainThread(delegate
                        {
                            return;
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }
        /// <summary>
        /// Menu-triggered update check; same flow as the launch-time check, except that when no
        /// newer version exists it tells the user so.
        /// </summary>
        private void bgwCheckUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int r;
                bool res = false;
                string updateVersionAct;
                HttpWebRequest wr = (HttpWebRequest)HttpWebRequest.Create("http://www.vendor.example/setupfiles/macautoupdate/newPbm/Pbm_new_version.txt");
                HttpWebResponse res1 = (HttpWebResponse)wr.GetResponse();
                StreamReader reader = new StreamReader(res1.GetResponseStream());
                string updateVersion = reader.ReadToEnd();
                updateVersionAct = updateVersion;
                updateVersion = updateVersion.Replace(".", string.Empty);
                reader.Close();
                string v_version = "1.0.0.4";
                string actualVersion = v_version;
                v_version = v_version.Replace(".", string.Empty);
                string underreview = "04";
                v_version += underreview;

                if (Convert.ToInt32(updateVersion) > Convert.ToInt32(v_version))
                {
                    InvokeOnMainThread(delegate
                    {
                        NSAlert alert = new NSAlert();
                        alert.AddButton("YES");
                        alert.AddButton("NO");
                        alert.MessageText = "A new version of DravoTia (" + updateVersionAct + ") is available. It may take around 10 mins for update to get downloaded on your machine. After Installing, you will need to Exit and Start DravoTia again. Would you like to proceed with the update?";
                        r = alert.RunModal();
                        int completeCount = r - 1000;
                        if(completeCount == 0)
                        {
                            res = true;
                        }
                    });
                    if (res)
                    {
                        try
                        {
                            System.Net.WebClient webClient = new System.Net.WebClient();
                            webClient.DownloadFile(new System.Uri("https://www.vendor.example/setupfiles/macautoupdate/newPbm/DravoTia.pkg"), System.IO.Path.GetTempPath() + "DravoTia.pkg");
                            NSWorkspace.SharedWorkspace.OpenFile(System.IO.Path.GetTempPath() + "DravoTia.pkg");
                            InvokeOnMainThread(delegate { NSApplication.SharedApplication.Terminate(this); });
                        }
                        catch (Exception ex)
                        {
                            InvokeOnMainThread(delegate { NSAlert.WithMessage("Sorry, DravoTia could not be updated. Please contact us at support@vendor.example for help.", "OK", "", "", "").RunModal(); });
                            if (staticGlobalConst.exceptionFlag)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.ToString());
                            }
                        }

                    }
                }
                else
                {
                    // Started without an argument from the Check Update item, so e.Argument is
                    // null and the up-to-date alert is shown.
                    if (e.Argument == null)
                    {
                        InvokeOnMainThread(delegate
                        {
                            NSAlert.WithMessage("You are running latest version of DravoTia", "OK", "", "", "").RunModal();
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }
        
        /// <summary>
        /// Work method of bgwActivityMail; its body is empty, so running the worker completes at
        /// once.
        /// </summary>
        void bgwActivityMail_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        
        /// <summary>
        /// Called when the user reactivates the app, such as from the Dock; if no window is visible
        /// the main window is shown again. Returning true lets AppKit carry out its default reopen
        /// handling as well.
        /// </summary>
        public override bool ApplicationShouldHandleReopen(NSApplication sender, bool hasVisibleWindows)
        {
            if (!hasVisibleWindows)
                mainWindowController.ShowWindow(this);
            return true;
        }
    }
}
