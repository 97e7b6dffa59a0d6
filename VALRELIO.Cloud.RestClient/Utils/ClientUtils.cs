/*
 * Derives a machine fingerprint from hardware values read through WMI, and a short host
 * description. GetComputerId joins the processor id, IDE disk model and baseboard serial with
 * newlines and returns the Base64 form of their HMAC-SHA1 under a fixed key, so the same hardware
 * values always give the same 28-character string. Each hardware getter goes through
 * GetHardwareValue, logs the raw value through Logger, and falls back to 'Unknown' when a value
 * cannot be read.
 */
using System;
using System.Linq;
using System.Text;
using System.Management;
using System.Security.Cryptography;

namespace VALRELIO.Cloud.RestClient.Utils
{
    public class ClientUtils
    {
        /// <summary>
        /// Fixed HMAC key; changing it changes every computer id that the client sends.
        /// </summary>
        private static string _key = "PLACEHOLDER_COMPUTER_ID_HMAC_KEY";
        
        public static string GetComputerId()
        {
            StringBuilder sb = new StringBuilder();
            // For example, if no IDE disk is found the middle line is 'Unknown', so such machines
            // differ only by processor id and board serial.
            sb.Append(GetCpuID()).Append("\n")
                .Append(GetDiskID()).Append("\n")
                .Append(GetMainBoardSerialNumber());

            string val = sb.ToString();

            string computerId = "";
            using (KeyedHashAlgorithm algorithm = KeyedHashAlgorithm.Create("HmacSHA1"))
            {
                algorithm.Key = Encoding.UTF8.GetBytes(_key);
                computerId = Convert.ToBase64String(algorithm.ComputeHash(Encoding.UTF8.GetBytes(val)));
            }
            return computerId;
        }

        public static string GetCpuID()
        {
            string cpuId = GetHardwareValue("Win32_Processor", "ProcessorId");
            Logger.Instance.WriteInfo("cpuId->" + cpuId);
            return cpuId;
        }

        /// <summary>
        /// Get the MAC Address of the PC
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddress()
        {
            // Takes the MAC address of the first adapter reporting IPEnabled, in WMI enumeration
            // order. Any WMI failure, or no such adapter, yields 'Unknown'.
            string macAdress = "";
            try
            {
                using (ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration"))
                using (ManagementObjectCollection results = query.Get())
                {
                    foreach (ManagementObject mo in results)
                    {
                        if ((bool)mo["IPEnabled"])
                        {
                            macAdress = mo["MacAddress"].ToString();
                            break;
                        }
                    }
                }
            }
            catch
            { }

            if (string.IsNullOrEmpty(macAdress))
            {
                macAdress = "Unknown";
            }
            Logger.Instance.WriteInfo("mac->" + macAdress);
            return macAdress;
        }

        /// <summary>
        /// Runs SELECT * on the given WMI class and keeps the property from the last matching
        /// object, so with several disks or processors the last one enumerated wins. When
        /// filterName is given, objects whose filter property differs from filterVlaue, ignoring
        /// case, are skipped. Any exception, including one from a null property value, ends the
        /// scan; the value from an earlier match is kept, otherwise the result is 'Unknown'.
        /// </summary>
        private static string GetHardwareValue(string path, string propertyName, string filterName = null, string filterVlaue = null)
        {
            string val = null;
            try
            {
                using (ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM " + path))
                using (ManagementObjectCollection results = query.Get())
                {
                    foreach (ManagementObject mo in results)
                    {
                        if (!string.IsNullOrEmpty(filterName) && !filterVlaue.Equals(mo[filterName].ToString(), StringComparison.CurrentCultureIgnoreCase))
                        {
                            continue;
                        }

                        val = mo[propertyName].ToString();
                    }
                }
            }
            catch
            { }

            if (string.IsNullOrEmpty(val))
            {
                val = "Unknown";
            }
            return val;
        }

        public static string GetMainBoardSerialNumber()
        {
            string baseBoradId = GetHardwareValue("WIN32_BaseBoard", "SerialNumber");
            Logger.Instance.WriteInfo("boardId->" + baseBoradId);
            return baseBoradId; 
        }

        /// <summary>
        /// Get the IDE Hard Disk Model
        /// </summary>
        /// <returns></returns>
        public static string GetDiskID()
        {
            // Drives that report another InterfaceType are ignored, and if none report IDE the
            // result is 'Unknown'.
            string diskId = GetHardwareValue("Win32_DiskDrive", "Model", "InterfaceType", "IDE");
            Logger.Instance.WriteInfo("diskId->" + diskId);
            return diskId;
        }

        public static string GetComputerDescription()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                //查本机机器名  
                string strName = System.Net.Dns.GetHostName();
                //由机器名得到本机IP地址  
                System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostByName(strName);
                String ipAddress = ipEntry.AddressList[0].ToString();
                sb.Append("-[" + ipAddress + "]");
            }
            catch
            { }
            return sb.ToString();
        }
    }
}
