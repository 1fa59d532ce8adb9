/*
 * Starts the WinForms app as a single instance. If another process with the same name is running,
 * it restores and focuses that process's main window, shows a warning and returns. Otherwise it
 * copies the template database on first launch, builds the main form from the command-line
 * arguments, records its window handle as a string and runs the message loop. Any exception raised
 * during startup goes to the crash logger and a message box.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;


namespace ObreNex
{
    static class Program
    {
          [DllImport("user32.dll")]
        static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        private const int SW_RESTORE = 9;

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
            // UI-thread exceptions are raised through Application.ThreadException instead of
            // ending the process.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            Application.EnableVisualStyles();

            string strProcessName = Process.GetCurrentProcess().ProcessName;

            Process[] ps = Process.GetProcessesByName(strProcessName);

            DravotiaMainUi form1;

            if (ps.Length > 1)
            {
                Process me = Process.GetCurrentProcess();

                int meId = 0;

                // The list includes this process, so the other index is taken: with [this, other],
                // meId becomes 1.
                if (ps[0].Id == me.Id)
                {
                    meId = 1;
                }

                IntPtr hWnd = ps[meId].MainWindowHandle;

                // SW_RESTORE only un-minimizes, so it is sent only when the window is iconic.
                if (IsIconic(hWnd))
                {
                    ShowWindowAsync(hWnd, SW_RESTORE);
                }

                MessageBox.Show("DravoTia is already running! ", "DravoTia already running", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                me.GetType();
                SetForegroundWindow(hWnd);

                return;
            }

            // This must run before any window is created, so it follows the instance check.
            Application.SetCompatibleTextRenderingDefault(false);

                // As the Mac program at launch: the first start copies the template database
                // (Resources/dravotiaDb.sqlite beside the program) to the home folder.
                string dbFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "dravotiaDb.sqlite");
                if (!System.IO.File.Exists(dbFile))
                    System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "dravotiaDb.sqlite"), dbFile);
                 form1 = new DravotiaMainUi(args);
                // Reading Handle creates the window's handle before Application.Run shows it.
                form1.pbmHandle = form1.Handle.ToString();
                Application.Run(form1);
                }
            catch (Exception e)
            {
                utilityFn.pushCrashExeptionDataToLogentires(e.ToString());
                MessageBox.Show(e.ToString());
            }
        }
    }


}
