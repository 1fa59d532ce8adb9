/*
 * Downloads a new copy of the DravoTia executable into the 32-bit Program Files folder, shows its
 * progress in the console, then starts it. Main begins the asynchronous download and spins on the
 * shared volatile endApp flag. The completion handler runs on another thread, starts the program
 * and sets the flag, and that lets Main return.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Net;
using System.Diagnostics;
using System.IO;
 
namespace checkUpdate
{
    class Program
    {
        static volatile bool endApp = false;
        /// <summary>
        /// Picks ProgramFiles(x86) for a 64-bit process (pointer size 8) or for a 32-bit process on
        /// 64-bit Windows (PROCESSOR_ARCHITEW6432 set), and ProgramFiles otherwise.
        /// </summary>
        private static string ProgramFilesx86()
        {
            if (8 == IntPtr.Size || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }

            return Environment.GetEnvironmentVariable("ProgramFiles");
        }
         
 
        static void Main(string[] args)
        {
            try
            {
                Thread.Sleep(5000);
                DirectoryInfo dir = new DirectoryInfo(ProgramFilesx86());
                String appPATH = dir.FullName + @"\DravoTia\DravoTia.exe";
                var client = new WebClient();
                client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressCallback); 
                client.DownloadFileAsync(new Uri("https://downloads.example/setupfiles/autoupdate/Dravotia.exe"),appPATH);
                // Spins until the completion handler sets endApp.
                while (!endApp)
                { }
            }
            catch (Exception ex)
            {
               
            }
        }



        static void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(ProgramFilesx86());
                String appPATH = dir.FullName + @"\DravoTia\DravoTia.exe";
                System.Diagnostics.Process.Start(appPATH);
                endApp = true;
            }
            catch (Exception ex)
            {
                
            }
            finally
            {
                // Runs even when starting the program throws, so Main's loop still ends.
                endApp = true;
            }
        }

        private static void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                Console.Clear();
                // Only argument {3}, ProgressPercentage, appears in the output, so 42 prints "
                // DravoTia update...42 % complete...".
                Console.WriteLine(" DravoTia update...{3} % complete...", (string)e.UserState, e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage);
            }
            catch (Exception ex)
            {
                
            }
        }
    }
}
