using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Windows Installer (msi.dll) entry points and the helpers the installer builds on them.
    /// </summary>
    public static class MSI
    {
        public const int ERROR_SUCCESS = 0;
        public const int ERROR_NO_MORE_ITEMS = 259;
        public const int ERROR_MORE_DATA = 234;

        public enum INSTALLSTATE
        {
            INSTALLSTATE_NOTUSED = -7,
            INSTALLSTATE_BADCONFIG = -6,
            INSTALLSTATE_INCOMPLETE = -5,
            INSTALLSTATE_SOURCEABSENT = -4,
            INSTALLSTATE_MOREDATA = -3,
            INSTALLSTATE_INVALIDARG = -2,
            INSTALLSTATE_UNKNOWN = -1,
            INSTALLSTATE_BROKEN = 0,
            INSTALLSTATE_ADVERTISED = 1,
            INSTALLSTATE_ABSENT = 2,
            INSTALLSTATE_LOCAL = 3,
            INSTALLSTATE_SOURCE = 4,
            INSTALLSTATE_DEFAULT = 5
        }

        [Flags]
        public enum INSTALLLOGMODE : uint
        {
            INSTALLLOGMODE_FATALEXIT = 1 << 0,
            INSTALLLOGMODE_ERROR = 1 << 1,
            INSTALLLOGMODE_WARNING = 1 << 2,
            INSTALLLOGMODE_USER = 1 << 3,
            INSTALLLOGMODE_INFO = 1 << 4,
            INSTALLLOGMODE_RESOLVESOURCE = 1 << 6,
            INSTALLLOGMODE_OUTOFDISKSPACE = 1 << 7,
            INSTALLLOGMODE_ACTIONSTART = 1 << 8,
            INSTALLLOGMODE_ACTIONDATA = 1 << 9,
            INSTALLLOGMODE_PROGRESS = 1 << 10,
            INSTALLLOGMODE_COMMONDATA = 1 << 11,
            INSTALLLOGMODE_INITIALIZE = 1 << 12,
            INSTALLLOGMODE_TERMINATE = 1 << 13,
            INSTALLLOGMODE_SHOWDIALOG = 1 << 14,
            INSTALLLOGMODE_FILESINUSE = 1 << 5,
            INSTALLLOGMODE_RMFILESINUSE = 1 << 25,
            INSTALLLOGMODE_PROPERTYDUMP = 1 << 10 | 1 << 15,
            INSTALLLOGMODE_VERBOSE = 1 << 12
        }

        [Flags]
        public enum INSTALLLOGATTRIBUTES : uint
        {
            INSTALLLOGATTRIBUTES_APPEND = 1 << 0,
            INSTALLLOGATTRIBUTES_FLUSHEACHLINE = 1 << 1
        }

        public enum INSTALLMESSAGE : uint
        {
            INSTALLMESSAGE_FATALEXIT = 0x00000000,
            INSTALLMESSAGE_ERROR = 0x01000000,
            INSTALLMESSAGE_WARNING = 0x02000000,
            INSTALLMESSAGE_USER = 0x03000000,
            INSTALLMESSAGE_INFO = 0x04000000,
            INSTALLMESSAGE_FILESINUSE = 0x05000000,
            INSTALLMESSAGE_RESOLVESOURCE = 0x06000000,
            INSTALLMESSAGE_OUTOFDISKSPACE = 0x07000000,
            INSTALLMESSAGE_ACTIONSTART = 0x08000000,
            INSTALLMESSAGE_ACTIONDATA = 0x09000000,
            INSTALLMESSAGE_PROGRESS = 0x0A000000,
            INSTALLMESSAGE_COMMONDATA = 0x0B000000,
            INSTALLMESSAGE_INITIALIZE = 0x0C000000,
            INSTALLMESSAGE_TERMINATE = 0x0D000000,
            INSTALLMESSAGE_SHOWDIALOG = 0x0E000000,
            INSTALLMESSAGE_RMFILESINUSE = 0x19000000
        }

        public enum UIHANDLERMBSTYLE : uint
        {
            MB_OK = 0x0,
            MB_OKCANCEL = 0x1,
            MB_ABORTRETRYIGNORE = 0x2,
            MB_YESNOCANCEL = 0x3,
            MB_YESNO = 0x4,
            MB_RETRYCANCEL = 0x5
        }

        public enum UIHANDLERMBICON : uint
        {
            MB_ICONERROR = 0x10,
            MB_ICONQUESTION = 0x20,
            MB_ICONWARNING = 0x30,
            MB_ICONINFORMATION = 0x40
        }

        public enum UIHANDLERMBDEFBUTTON : uint
        {
            MB_DEFBUTTON = 0x000,
            MB_DEFBUTTON2 = 0x100,
            MB_DEFBUTTON3 = 0x200
        }

        public enum UIHANDLERRETURNVALUE
        {
            RESPONSE_ERROR = -1,
            NO_ACTION = 0,
            RESPONSE_IDOK = 1,
            RESPONSE_IDCANCEL = 2,
            RESPONSE_IDABORT = 3,
            RESPONSE_IDRETRY = 4,
            RESPONSE_IDIGNORE = 5,
            RESPONSE_IDYES = 6,
            RESPONSE_IDNO = 7
        }

        /// <summary>
        /// Product properties for MsiGetProductInfo; the value is the property name it reads.
        /// </summary>
        public static class ProductInfo
        {
            public const string InstalledProductName = "InstalledProductName";
            public const string VersionString = "VersionString";
            public const string InstallLocation = "InstallLocation";
            public const string LocalPackage = "LocalPackage";
        }

        public delegate UIHANDLERRETURNVALUE MsiExternalUIRecordHandler(IntPtr context, UInt32 messageTypeInfo, IntPtr recordHandle);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        public static extern INSTALLSTATE MsiQueryProductState(string product);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        public static extern uint MsiEnableLog(INSTALLLOGMODE logMode, string logFile, INSTALLLOGATTRIBUTES logAttributes);

        [DllImport("msi.dll")]
        public static extern int MsiSetInternalUI(int uiLevel, ref IntPtr window);

        [DllImport("msi.dll")]
        public static extern int MsiSetExternalUIRecord(MsiExternalUIRecordHandler handler, INSTALLLOGMODE messageFilter, IntPtr context, out MsiExternalUIRecordHandler previousHandler);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        public static extern int MsiInstallProduct(string packagePath, string commandLine);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        public static extern int MsiFormatRecord(IntPtr install, IntPtr record, StringBuilder result, ref int resultSize);

        [DllImport("msi.dll")]
        public static extern int MsiRecordGetFieldCount(IntPtr record);

        [DllImport("msi.dll")]
        public static extern bool MsiRecordIsNull(IntPtr record, UInt32 field);

        [DllImport("msi.dll")]
        public static extern int MsiRecordDataSize(IntPtr record, int field);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        public static extern int MsiRecordGetString(IntPtr record, int field, StringBuilder value, ref int valueSize);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiEnumRelatedProducts(string upgradeCode, int reserved, int index, StringBuilder productCode);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiGetProductInfo(string product, string property, StringBuilder value, ref int valueSize);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiOpenPackageEx(string packagePath, uint options, out IntPtr product);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiGetProperty(IntPtr install, string name, StringBuilder value, ref int valueSize);

        [DllImport("msi.dll")]
        private static extern int MsiCloseHandle(IntPtr handle);

        public static bool IsProductInstalled(string upgradeCode)
        {
            List<string> products = new List<string>();
            return IsProductInstalled(upgradeCode, ref products);
        }

        /// <summary>
        /// True when any product related to the upgrade code is installed; their product codes
        /// are added to productCodes.
        /// </summary>
        public static bool IsProductInstalled(string upgradeCode, ref List<string> productCodes)
        {
            StringBuilder sb = new StringBuilder(39);
            for (int i = 0; MsiEnumRelatedProducts(upgradeCode, 0, i, sb) == ERROR_SUCCESS; i++)
            {
                productCodes.Add(sb.ToString());
            }
            return productCodes.Count > 0;
        }

        public static string GetProductInfo(string productCode, string property)
        {
            int size = 512;
            StringBuilder sb = new StringBuilder(size);
            int rc = MsiGetProductInfo(productCode, property, sb, ref size);
            if (rc == ERROR_MORE_DATA)
            {
                sb = new StringBuilder(++size);
                rc = MsiGetProductInfo(productCode, property, sb, ref size);
            }
            return rc == ERROR_SUCCESS ? sb.ToString() : string.Empty;
        }

        /// <summary>
        /// Reads a Property-table value from an installer package without installing it.
        /// </summary>
        public static string GetMsiProperty(string msiFile, string property)
        {
            IntPtr package;
            // 1 = MSIOPENPACKAGEFLAGS_IGNOREMACHINESTATE
            int rc = MsiOpenPackageEx(msiFile, 1, out package);
            if (rc != ERROR_SUCCESS) throw new IOException("Cannot open installer package " + msiFile + " (" + rc + ")");
            try
            {
                int size = 1024;
                StringBuilder sb = new StringBuilder(size);
                rc = MsiGetProperty(package, property, sb, ref size);
                return rc == ERROR_SUCCESS ? sb.ToString() : string.Empty;
            }
            finally
            {
                MsiCloseHandle(package);
            }
        }

        public static string GetMsiexecPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "msiexec.exe");
        }
    }
}
