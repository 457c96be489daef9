using System;
using System.IO;
using System.Management;
using System.DirectoryServices.ActiveDirectory;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Facts about this machine the installer checks before installing: OS kind, memory,
    /// domain, and the install drive.
    /// </summary>
    public static class MachineInfo
    {
        public static bool Is64Bit()
        {
            return Environment.Is64BitOperatingSystem;
        }

        /// <summary>ProductType 1 is a workstation; 2 (domain controller) and 3 are servers.</summary>
        public static bool OSIsAServer()
        {
            return GetProductType() > 1;
        }

        public static bool IsDomainController()
        {
            return GetProductType() == 2;
        }

        private static int GetProductType()
        {
            try
            {
                using (ManagementObjectSearcher s = new ManagementObjectSearcher("SELECT ProductType FROM Win32_OperatingSystem"))
                    foreach (ManagementObject o in s.Get())
                        return Convert.ToInt32(o["ProductType"]);
            }
            catch (Exception) { }
            return 1;
        }

        /// <summary>Installed physical memory in KB.</summary>
        public static long GetRAM()
        {
            try
            {
                using (ManagementObjectSearcher s = new ManagementObjectSearcher("SELECT TotalVisibleMemorySize FROM Win32_OperatingSystem"))
                    foreach (ManagementObject o in s.Get())
                        return Convert.ToInt64(o["TotalVisibleMemorySize"]);
            }
            catch (Exception) { }
            return 0;
        }

        /// <summary>The domain this machine is joined to, or an empty string.</summary>
        public static string GetJoinedDomain()
        {
            try { return System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain().Name; }
            catch (Exception) { return string.Empty; }
        }

        /// <summary>True when the path is the root of a drive, e.g. "C:\".</summary>
        public static bool IsRootDriveSelected(string path)
        {
            string full = Path.GetFullPath(path);
            return string.Equals(full.TrimEnd(Path.DirectorySeparatorChar), Path.GetPathRoot(full).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsDriveNTFS(string path)
        {
            return string.Equals(new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path))).DriveFormat, "NTFS", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Only fixed local drives may hold the installation.</summary>
        public static bool IsCorrectDriveType(string path)
        {
            return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path))).DriveType == DriveType.Fixed;
        }

        /// <summary>Free bytes on the drive holding the path.</summary>
        public static ulong GetFreeSpace(string path)
        {
            return (ulong)new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path))).AvailableFreeSpace;
        }
    }
}
