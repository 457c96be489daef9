using System;
using System.Management;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class Win32Hardware:LoggingClass
    {
        /// <summary>
        /// Information about storage devices 
        /// </summary>
        public class LogicalDisk
        {
            /// <summary>
            /// Returns a list of comma seperated Drive Letters
            /// </summary>
            public static string GetDriveLetters(string ComputerNameOrIP)
            {
                logger.Output("[GetDriveLetters]");
                logger.Output("ComputerNameOrIP: "+ComputerNameOrIP);
                string ResultDriveLetters = string.Empty;
                try
                {
                    // For example "SRV01" gives \\SRV01\root\cimv2, and "." targets the local
                    // machine.
                    string ScopeString = string.Format(@"\\{0}\root\cimv2", ComputerNameOrIP);
                    logger.Output("Management scope: " + ScopeString);
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(ScopeString, "SELECT * FROM Win32_LogicalDisk");
                    foreach (ManagementObject share in searcher.Get())
                    {
                        // MediaType 12 is fixed hard disk media in Win32_LogicalDisk. The file
                        // system name is compared case-insensitively.
                        if (share["MediaType"] != null && Convert.ToInt32(share["MediaType"]) == 12 && share["FileSystem"] != null && share["FileSystem"].ToString().ToLower() == "ntfs")
                        {
                            logger.Output("Adding in drive letter: " + share["DeviceID"].ToString());
                            ResultDriveLetters += share["DeviceID"].ToString()+",";
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.OutputError("[GetDriveLetters]exception: " + ex.Message);
                }
                logger.Output("Drives: " + ResultDriveLetters);
                // The trailing comma is removed, giving for example "C:,D:". No match or a failed
                // query gives an empty string.
                return ResultDriveLetters.TrimEnd(new char[] { ',' });
            }
        }
    }
}
