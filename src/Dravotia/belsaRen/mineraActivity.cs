/*
 * Gathers a description of the running machine and operating system into shared static fields,
 * sends it with an activity name to a web-service table, and can separately send a status report
 * to an HTTP endpoint. loadActivityDetailsOnce fills the fields: first GetOSName, then
 * getOSDetails, which queries WMI and also sets architecture, external IP, version, instance id
 * and machine id, then it overwrites several of these again. insertActivity reads whatever the
 * fields hold when its background worker runs, so an activity sent before loading carries empty
 * values. The remaining helpers answer single OS questions on demand and keep no state.
 */
using System;
using System.Net;
using System.Text;
using System.ComponentModel;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using mineraWebServiceNew = DravoTia.pbmWebServiceNew;


namespace DravoTia.belsaRen
{
    public static class pbmActivity
    {
        /// <summary>
        /// Set only inside getOSDetails from FingerPrint.Value(); stays empty if WMI returns no
        /// rows or the query throws before reaching that line.
        /// </summary>
        public static string machineId = string.Empty;
        public static string osName = string.Empty;
        /// <summary>
        /// Collects label:value pairs from every getOSDetails pass with no separator between pairs;
        /// nothing here clears it, so a second load appends a second copy.
        /// </summary>
        public static StringBuilder miscDesc = new StringBuilder();
        public static string osArchitecture = string.Empty;
        public static string externalIP = string.Empty;
        public static string mineraInstanceId = string.Empty;
        /// <summary>
        /// Starts as staticGlobalConst.deviceType, the same value getDravoTiaVersion returns, so it
        /// is usable before loading.
        /// </summary>
        public static string mineraVersion = staticGlobalConst.deviceType;

        /// <summary>
        /// Values of the wProductType byte that GetVersionEx fills in; GetOSProductType compares
        /// against these.
        /// </summary>
        private const int VER_NT_WORKSTATION = 1;
        private const int VER_NT_DOMAIN_CONTROLLER = 2;
        private const int VER_NT_SERVER = 3;
        /// <summary>
        /// Bit flags tested against wSuiteMask; a flag counts as present when mask AND flag equals
        /// the flag, e.g. a mask of 514 contains VER_SUITE_PERSONAL (512) and VER_SUITE_ENTERPRISE
        /// (2).
        /// </summary>
        private const int VER_SUITE_SMALLBUSINESS = 1;
        private const int VER_SUITE_ENTERPRISE = 2;
        private const int VER_SUITE_TERMINAL = 16;
        private const int VER_SUITE_DATACENTER = 128;
        private const int VER_SUITE_SINGLEUSERTS = 256;
        private const int VER_SUITE_PERSONAL = 512;
        private const int VER_SUITE_BLADE = 1024;

        /// <summary>
        /// Activity Logging
        /// </summary>

        public static void loadActivityDetailsOnce()
        {
            try
            {
                // Order matters: getOSDetails runs after GetOSName so a WMI Caption replaces this
                // name, and the lines after it overwrite the architecture, IP, version and
                // instance id it set, leaving the GUID from this method as the final instance id.
                osName = GetOSName();
                getOSDetails();
                osArchitecture = getOSArchitecture().ToString();
                externalIP = GetExternalIp();
                mineraInstanceId = Guid.NewGuid().ToString();
                mineraVersion = getDravoTiaVersion();
            }
            catch (Exception exLog)
            {
                // A failure, e.g. GetOSName throwing, skips the remaining assignments; fields
                // already set keep their values.
                utilityFn.errorLogging(exLog);
            }
        }

        public static void insertActThread(string activity)
        {
        }


        /// <summary>
        /// Returns at once; the send happens on a BackgroundWorker thread. Each call creates its
        /// own worker, so several calls send independently and in no guaranteed order.
        /// </summary>
        public static void insertActivity(string activity)
        {
            try
            {
                var bgwAct = new BackgroundWorker();
                bgwAct.DoWork += (bgwAct_DoWork);
                bgwAct.RunWorkerAsync(activity);
            }
            catch (Exception exLog)
            {
                utilityFn.errorLogging(exLog);
            }
        }

        private static void bgwAct_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Only the activity name travels with the worker; every other value is read from
                // the static fields now, not when insertActivity was called.
                string activity = e.Argument.ToString();

                var myData8 = new System.Collections.Generic.Dictionary<string, string>();
                // With no logged-in user, both email and id are sent as empty strings rather than
                // left out.
                string loginEmailMinera = staticGlobalConst.pbmUserObj == null ? string.Empty : staticGlobalConst.pbmUserObj.pbmLoginEmail;
                string loginId = staticGlobalConst.pbmUserObj == null ? string.Empty : staticGlobalConst.pbmUserObj.pbmLoginId.ToString();

                myData8.Add("loginEmail", loginEmailMinera);
                myData8.Add("mineraVersion", mineraVersion);
                myData8.Add("activityType", activity);
                myData8.Add("mineraPlatform", staticGlobalConst.deviceTypeSource);
                myData8.Add("machineId", machineId);
                myData8.Add("osName", osName);
                myData8.Add("miscDetail", miscDesc.ToString());
                myData8.Add("osArchitecture", osArchitecture);
                myData8.Add("externalIp", externalIP);
                myData8.Add("mineraInstanceId", mineraInstanceId);
                myData8.Add("loggedUserId", loginId);

                string myForm8 = JsonConvert.SerializeObject(myData8, Formatting.Indented);

                // An empty dictionary serializes to {}, so the insert carries no conditions.
                var myCon8 = new System.Collections.Generic.Dictionary<string, string>();

                string conditions8 = JsonConvert.SerializeObject(myCon8, Formatting.Indented);
                // Passes the operation name "insert", the table name and the two JSON strings to
                // the web-service helper, which returns the reply text.
                string resViaWs8 = mineraWebServiceNew.httpResponseFun("insert", "0", "pic_mineraTActivity", conditions8, myForm8);

                // A reply that is not valid JSON throws here and is routed to errorLogging like
                // any other failure in the send.
                JObject josnRes8 = JObject.Parse(resViaWs8);
            }
            catch (Exception exLog)
            {
                utilityFn.errorLogging(exLog);
            }
        }

        //Get OS Info
        public static string getOSInfo()
        {
            // Builds a name such as "Windows XP Service Pack 2 32-bit": platform and version pick
            // the base name, then the service pack and bitness are appended.
            try
            {
                // Get OS information
                System.OperatingSystem osInfo = System.Environment.OSVersion;
                // Get version information about the os
                System.Version vInfo = osInfo.Version;

                // Variable to hold our return value
                string operatingSystem = "";

                // The 9x line is keyed by minor version: 0 gives 95, 10 gives 98 and 90 gives Me;
                // any other minor leaves the name empty.
                if (osInfo.Platform == PlatformID.Win32Windows)
                {
                    // This is a pre-NT version of Windows
                    switch (vInfo.Minor)
                    {
                        case 0:
                            operatingSystem = "95";
                            break;
                        case 10:
                            if (vInfo.Revision.ToString() == "2222A")
                                operatingSystem = "98SE";
                            else
                                operatingSystem = "98";
                            break;
                        case 90:
                            operatingSystem = "Me";
                            break;
                        default:
                            break;
                    }
                }
                else if (osInfo.Platform == PlatformID.Win32NT)
                {
                    // For NT, major 5 minor 0 gives 2000 and any other minor XP; major 6 minor 0
                    // gives Vista and any other minor 7; majors outside 3 to 6 leave the name
                    // empty.
                    switch (vInfo.Major)
                    {
                        case 3:
                            operatingSystem = "NT 3.51";
                            break;
                        case 4:
                            operatingSystem = "NT 4.0";
                            break;
                        case 5:
                            if (vInfo.Minor == 0)
                                operatingSystem = "2000";
                            else
                                operatingSystem = "XP";
                            break;
                        case 6:
                            if (vInfo.Minor == 0)
                                operatingSystem = "Vista";
                            else
                                operatingSystem = "7";
                            break;
                        default:
                            break;
                    }
                }

                if (operatingSystem != "")
                {

                    // Make sure we actually got something in our OS check
                    // We don't want to just return " Service Pack 2" or " 32-bit"
                    // That information is useless without the OS version.
                    operatingSystem = "Windows " + operatingSystem;

                    // See if there's a service pack installed.
                    if (osInfo.ServicePack != "")
                    {
                        operatingSystem = operatingSystem + " " + osInfo.ServicePack;
                    }

                    // Get the OS architecture

                    operatingSystem = operatingSystem + " " + getOSArchitecture().ToString() + "-bit";

                }
                // Return the information we've gathered
                return operatingSystem;
            }

            catch (Exception ex)
            {
                // Bury any exceptions
            }
            // Something went wrong, return empty string
            return "";
        }

        //Get OS Architecture
        private static int getOSArchitecture()
        {
            // PROCESSOR_ARCHITECTURE describes the current process; a missing value or one
            // starting with x86 in any case counts as 32, and anything else, e.g. AMD64, as 64.
            string pa = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            return ((string.IsNullOrEmpty(pa) || string.Compare(pa, 0, "x86", 0, 3, true) == 0) ? 32 : 64);
        }

        //Get application version
        public static string getDravoTiaVersion()
        {
            try
            {
                return staticGlobalConst.deviceType;
            }
            catch (Exception ex)
            {
                // Bury any exceptions
            }
            // Something went wrong, return empty string
            return "";
        }


        #region "Get OS Complete Details"
         /// <summary>
         /// Managed mirror of the Win32 OSVERSIONINFOEX layout; field order and sizes must match
         /// for GetVersionEx to fill it, and szCSDVersion is marshalled as a fixed 128-character
         /// buffer.
         /// </summary>
         struct OSVERSIONINFOEX
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public short wServicePackMajor;
            public short wServicePackMinor;
            public short wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        

        /// <summary>
        /// Returns false on failure, which both callers turn into an empty string.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        static extern bool GetVersionEx(ref OSVERSIONINFOEX osVersionInfo);

        

        
        public static string GetOSProductType()
        {
            OSVERSIONINFOEX osVersionInfo = new OSVERSIONINFOEX();
            System.OperatingSystem os = System.Environment.OSVersion;
            // GetVersionEx reads this size to tell which structure it was given, so it has to be
            // set before the call.
            osVersionInfo.dwOSVersionInfoSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(OSVERSIONINFOEX));
            if (!GetVersionEx(ref osVersionInfo))
                return string.Empty;

            // Determine product type
            if (os.Version.Major == 4)  // Windows NT 4 
            {
                // NT 4 only distinguishes workstation from server; a domain controller gives an
                // empty string.
                if (osVersionInfo.wProductType == VER_NT_WORKSTATION)
                    return " Workstation";
                else if (osVersionInfo.wProductType == VER_NT_SERVER)
                    return " Server";
                else
                    return string.Empty;
            }
            else if (os.Version.Major == 5)   // XP/2000/2003
            {
                // Workstation on major 5: the personal suite bit separates Home Edition from
                // Professional.
                if (osVersionInfo.wProductType == VER_NT_WORKSTATION)
                {
                    if ((osVersionInfo.wSuiteMask & VER_SUITE_PERSONAL) == VER_SUITE_PERSONAL)
                        return " Home Edition";
                    else
                        return " Professional";
                }
                else if (osVersionInfo.wProductType == VER_NT_SERVER)
                {
                    // Only server minor 0 is mapped; a server with another minor falls through to
                    // the empty return at the end.
                    if (os.Version.Minor == 0)
                    {
                        if ((osVersionInfo.wSuiteMask & VER_SUITE_DATACENTER) == VER_SUITE_DATACENTER)
                            return " Datacenter Server";
                        else if ((osVersionInfo.wSuiteMask & VER_SUITE_ENTERPRISE) == VER_SUITE_ENTERPRISE)
                            return " Advanced Server";
                        else
                            return " Server";
                    }
                }
                else
                {
                    // Other product types, such as domain controller, are named by suite mask,
                    // checked in the order Datacenter, Enterprise, Blade, so a mask holding both
                    // 128 and 2 reports Datacenter Edition.
                    if ((osVersionInfo.wSuiteMask & VER_SUITE_DATACENTER) == VER_SUITE_DATACENTER)
                        return " Datacenter Edition";
                    else if ((osVersionInfo.wSuiteMask & VER_SUITE_ENTERPRISE) == VER_SUITE_ENTERPRISE)
                        return " Enterprise Edition";
                    else if ((osVersionInfo.wSuiteMask & VER_SUITE_BLADE) == VER_SUITE_BLADE)
                        return " Web Edition";
                    else
                        return " Standard Edition";
                }
            }
            // Majors other than 4 and 5 give an empty string.
            return string.Empty;
        }
        //Get OS Service Pack
        public static string GetOSServicePack()
        {
            OSVERSIONINFOEX osVersionInfo = new OSVERSIONINFOEX();
      
            osVersionInfo.dwOSVersionInfoSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(OSVERSIONINFOEX));
            if (!GetVersionEx(ref osVersionInfo))
                return string.Empty;
            // The leading space lets the result be appended straight after a name; an empty
            // service-pack field still yields a single space.
            return " " + osVersionInfo.szCSDVersion;

        }
        //Get OS Name
        public static string GetOSName()
        {
            // Reads the version text from NSProcessInfo and prefixes it with "Mac ";
            // loadActivityDetailsOnce keeps this only when getOSDetails finds no WMI row.
            MonoMac.Foundation.NSProcessInfo processInfo = new MonoMac.Foundation.NSProcessInfo();
            return "Mac " + processInfo.OperatingSystemVersionString;
        }

        /// <summary>
        /// Read-only views over Environment.OSVersion; this one gives the dotted
        /// major.minor.build.revision form, the others one part each.
        /// </summary>
        public static string OSVersion
        {
            get
            {
                return System.Environment.OSVersion.Version.ToString();
            }
        }

        public static int OSMajorVersion
        {
            get
            {
                return System.Environment.OSVersion.Version.Major;
            }
        }

        public static int OSMinorVersion
        {
            get
            {
                return System.Environment.OSVersion.Version.Minor;
            }
        }

        public static int OSBuildVersion
        {
            get
            {
                return System.Environment.OSVersion.Version.Build;
            }
        }
        public static int OSRevisionVersion
        {
            get
            {
                return System.Environment.OSVersion.Version.Revision;
            }
        }
        //Get OS details
        public static void getOSDetails()
        {
            try
            {
                // Each returned object appends its fields to miscDesc and resets the shared
                // fields; a failure part way through one object is swallowed and leaves the pairs
                // appended so far.
                System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM  Win32_OperatingSystem");
                foreach (System.Management.ManagementObject managementObject in mos.Get())
                {
                    try
                    {
                        miscDesc.Append("BuildNumber:" + Convert.ToString(managementObject.GetPropertyValue("BuildNumber")));
                        miscDesc.Append("Caption:" + Convert.ToString(managementObject.GetPropertyValue("Caption")));
                        // The WMI Caption replaces the name GetOSName set.
                        osName = Convert.ToString(managementObject.GetPropertyValue("Caption"));
                        miscDesc.Append("CountryCode:" + Convert.ToString(managementObject.GetPropertyValue("CountryCode")));
                        miscDesc.Append("Description:" + Convert.ToString(managementObject.GetPropertyValue("Description")));
                        miscDesc.Append("Manufacturer:" + Convert.ToString(managementObject.GetPropertyValue("Manufacturer")));
                        miscDesc.Append("Name:" + Convert.ToString(managementObject.GetPropertyValue("Name")));
                        miscDesc.Append("NumberOfUsers:" + Convert.ToString(managementObject.GetPropertyValue("NumberOfUsers")));
                        miscDesc.Append("Organization:" + Convert.ToString(managementObject.GetPropertyValue("Organization")));
                        miscDesc.Append("SerialNumber:" + Convert.ToString(managementObject.GetPropertyValue("SerialNumber")));
                        miscDesc.Append("RegisteredUser:" + Convert.ToString(managementObject.GetPropertyValue("RegisteredUser")));
                        miscDesc.Append("Version:" + Convert.ToString(managementObject.GetPropertyValue("Version")));
                        miscDesc.Append("WindowsDirectory:" + Convert.ToString(managementObject.GetPropertyValue("WindowsDirectory")));

                        // These repeat work that loadActivityDetailsOnce redoes afterwards,
                        // overwriting all but machineId, which is set only here.
                        osArchitecture = Convert.ToString(getOSArchitecture());
                        externalIP = GetExternalIp();
                        mineraVersion = getDravoTiaVersion();
                        mineraInstanceId = Guid.NewGuid().ToString();
                        machineId = FingerPrint.Value();
                    }
                    catch { };

                }
            }
            catch { };
        }
        #endregion


        //get External IP
        public static string GetExternalIp()
        {
            // The service replies with a small HTML page that holds the address after a fixed
            // label, which the parsing below relies on.
            string whatIsMyIp = "http://checkip.dyndns.org:8245/";
            WebClient wc = new WebClient();
            UTF8Encoding utf8 = new UTF8Encoding();
            string requestHtml = string.Empty;
            try
            {
                // A WebException leaves requestHtml empty, so a network failure returns an empty
                // string; other exceptions reach the caller.
                requestHtml = utf8.GetString(wc.DownloadData(whatIsMyIp));
                // Takes the text after the label up to the next markup; a reply without the label
                // gives an empty string.
                int ipStart = requestHtml.IndexOf("Current IP Address: ");
                requestHtml = ipStart < 0 ? string.Empty : requestHtml.Substring(ipStart + "Current IP Address: ".Length).Split('<')[0].Trim();
            }
            catch (WebException wex)
            {                
            }
            return requestHtml; 
        }

        // The country of the machine's regional settings.
        public static string GetCountry()
        {
            // Follows the current culture setting, so it can differ from where the external IP is
            // located.
            return System.Globalization.RegionInfo.CurrentRegion.EnglishName;
        }

        /// <summary>
        /// Reports the instance id, local and external addresses, host name, time zone, message,
        /// comment and upload count as query-string parameters; any failure, including DNS or
        /// network errors, is swallowed.
        /// </summary>
        public static void sendStatusToServer(string statusMessage, string commentP, int currentInstanceId, int completedCount)
        {
            try
            {
                string strIp = GetExternalIp();
                string timeZone = string.Empty;
                string strIpAddress = string.Empty;
                string strHostName = string.Empty;
                string strStatusMessage = string.Empty;

                // For example, a UTC+05:30 offset with standard name X gives "05:30:00_X".
                timeZone = System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).ToString() + "_" + System.TimeZone.CurrentTimeZone.StandardName.ToString();
                strStatusMessage = statusMessage;
                strHostName = System.Net.Dns.GetHostName();
                System.Net.IPHostEntry _IPHostEntry = System.Net.Dns.GetHostByName(strHostName);
                System.Net.IPAddress[] _IPAddress = _IPHostEntry.AddressList;

                // Only the first resolved local address is used; with none, the value starts with
                // the underscore followed by the external address.
                if (_IPAddress.Length > 0) strIpAddress = _IPAddress[0].ToString();
                strIpAddress = strIpAddress + "_" + GetExternalIp();
                string strURL = string.Empty;


                strURL = "http://www.status.example/statusreport/?instanceId=" + currentInstanceId.ToString() + "&ipAddress=" + strIpAddress.ToString()
                        + "&domain=" + strHostName + "&statusMessage=" + strStatusMessage + "&userTimezone=" + timeZone + "&totalUpload=" + completedCount.ToString() + "&code=9211&comment=" + commentP;

                System.Net.WebRequest hwr = System.Net.WebRequest.Create(strURL);
                // The request is sent only to deliver the report; the response is closed unread,
                // and any error is ignored.
                hwr.GetResponse().Close();

            }
            catch (Exception ex)
            {
            }
        }

    }
}
