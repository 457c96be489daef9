/*
 * Produces a stable per-machine identifier. GetMachineCode first reads a seed saved as JSON in a
 * hidden file under the roaming application data folder. Only when none is stored does it build
 * one from a disk volume serial number and a MAC address and save it. The seed is SHA-1 hashed, so
 * the code stays the same across calls while the file survives, even if disks or adapters change.
 */
using System;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Serialized as a JSON object whose only member is SerialNumber; the path fields are not data
    /// members.
    /// </summary>
    [DataContract]
    internal class SerialNumberFile
    {
        private const string FileName = @"ClientCode.info";
        private readonly string _filePath;
        private const string RootFolderName = @"Obrefen\XMPC\VirtualPrint";

        [DataMember]
        public string SerialNumber { get; set; }

        /// <summary>
        /// Builds the file path inside the RootFolderName folder under roaming application data,
        /// creating the folder first so that later writes do not fail on a missing directory.
        /// </summary>
        public SerialNumberFile()
        {
            // 1) get appdata folder
            string appDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // 2) create root folder if needed
            string rootFolderPath = Path.Combine(appDataFolderPath, RootFolderName);
            if (!Directory.Exists(rootFolderPath))
            {
                Directory.CreateDirectory(rootFolderPath);
            }

            _filePath = Path.Combine(rootFolderPath, FileName);
        }

        public string GetSerialNumber()
        {

            string serialNumber = null;
            try
            {
                // A missing file yields null, as does any read or parse error, which is logged;
                // the caller treats both as "no stored seed".
                if (File.Exists(_filePath))
                {
                    byte[] content = File.ReadAllBytes(_filePath);
                    using (MemoryStream ms = new MemoryStream(content))
                    {
                        DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(SerialNumberFile));

                        SerialNumberFile serialNumberFile = (SerialNumberFile)ser.ReadObject(ms);
                        serialNumber = serialNumberFile.SerialNumber;
                    }
                    // The hidden attribute is reapplied after every successful read.
                    SetFileHidden();
                }
            }
            catch (Exception ex)
            {
                ClientLogger.LogError($"GetSerialNumber: {ex}");
            }

            return serialNumber;
        }

        public void SetSerialNumber(string serialNumber)
        {

            try
            {
                // Write errors are logged, not thrown.
                using (FileStream fs = File.OpenWrite(_filePath))
                {
                    SerialNumberFile serialNumberFile = new SerialNumberFile { SerialNumber = serialNumber };
                    DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(SerialNumberFile));

                    ser.WriteObject(fs, serialNumberFile);
                    fs.Flush();
                    fs.Close();
                }

                SetFileHidden();
            }
            catch (Exception ex)
            {
                ClientLogger.LogError($"SetSerialNumber: {ex}");
            }
        }

        private void SetFileHidden()
        {
            // Adds Hidden to the existing attributes instead of replacing them.
            File.SetAttributes(_filePath, File.GetAttributes(_filePath) | FileAttributes.Hidden);
        }
    }

    internal class MachineCodeGenerator
    {
        /// <summary>
        /// Create Unique machine code using disk volume serial number and NIC MAC address.
        /// </summary>
        /// <returns>Machine code.</returns>
        public static string GetMachineCode()
        {
            SerialNumberFile serialContentFile = new SerialNumberFile();

            string seedValue = serialContentFile.GetSerialNumber();
            // An empty stored seed counts as missing, so a new one is built and saved.
            if (string.IsNullOrEmpty(seedValue))
            {
                seedValue = GetSeed();
                serialContentFile.SetSerialNumber(seedValue);
            }

            // Code page 1252 turns the seed into bytes before hashing, and the 20-byte SHA-1
            // digest becomes 40 uppercase hex characters.
            string machineCode = CreateHash(Encoding.GetEncoding(1252), seedValue);
            return machineCode;
        }

        private static string GetSeed()
        {
            string serialNumber = GetSerialNumber();
            string mac = GetMACAddress();

            // Plain concatenation with no separator: volume serial 1A2B3C4D and MAC 001122AABBCC
            // give the seed 1A2B3C4D001122AABBCC. Either part may be empty.
            return $"{serialNumber}{mac}";
        }

        private static string GetMACAddress()
        {
            string macInfo = string.Empty;
            // Takes the first interface, in the order the system lists them, that is up and is
            // Ethernet or Wi-Fi. PhysicalAddress.ToString gives its bytes as uppercase hex without
            // separators. The result is empty when no interface qualifies.
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus == OperationalStatus.Up && (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet || nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211))
                {
                    macInfo += nic.GetPhysicalAddress().ToString();
                    break;
                }
            }

            return macInfo;
        }

        private static string CreateHash(Encoding textEncoding, string seed)
        {
            SHA1CryptoServiceProvider shaM = new SHA1CryptoServiceProvider();

            byte[] hash = shaM.ComputeHash(textEncoding.GetBytes(seed));
            // BitConverter writes dash-separated pairs such as "AB-CD"; removing the dashes leaves
            // one continuous hex string.
            string hexdigest = BitConverter.ToString(hash).Replace("-", string.Empty);
            return hexdigest;
        }

        private static string GetSerialNumber()
        {
            // Walks drives, their partitions and each partition's logical disks through WMI
            // associations, and returns the VolumeSerialNumber of the first logical disk reached.
            // Returns an empty string when no logical disk is found.
            ManagementClass m_driveClass = new ManagementClass("Win32_DiskDrive");
            foreach (ManagementObject driveObject in m_driveClass.GetInstances())
            {
                foreach (ManagementObject partition in driveObject.GetRelated("Win32_DiskPartition"))
                {
                    foreach (ManagementObject disk in partition.GetRelated("Win32_LogicalDisk"))
                    {
                        return (string)disk["VolumeSerialNumber"];
                    }
                }
            }

            return string.Empty;
        }
    }
}
