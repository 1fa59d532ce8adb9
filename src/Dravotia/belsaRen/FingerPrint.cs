using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace DravoTia.belsaRen
{
    /// <summary>
    /// An id of this machine for the activity records: the MD5 of its name, processor count and
    /// network adapter addresses, worked out once.
    /// </summary>
    public static class FingerPrint
    {
        private static string fingerPrint = string.Empty;

        public static string Value()
        {
            if (fingerPrint == string.Empty)
            {
                string macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()));
                using (MD5 md5 = MD5.Create())
                {
                    byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + Environment.ProcessorCount + macs));
                    fingerPrint = BitConverter.ToString(hash).Replace("-", string.Empty);
                }
            }
            return fingerPrint;
        }
    }
}
