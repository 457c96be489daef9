using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Deployment.WindowsInstaller;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Windows Installer entry points (in the shape of msi.dll's) and the helpers the installer
    /// builds on them, carried out through the Windows Installer managed API.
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
            INSTALLLOGMODE_PROPERTYDUMP = 1 << 10,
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

        private static readonly Dictionary<IntPtr, Record> records = new Dictionary<IntPtr, Record>();
        private static int nextRecordHandle = 1;
        private static MsiExternalUIRecordHandler externalHandler;
        private static IntPtr externalContext;

        public static INSTALLSTATE MsiQueryProductState(string product)
        {
            return new ProductInstallation(product).IsInstalled ? INSTALLSTATE.INSTALLSTATE_DEFAULT : INSTALLSTATE.INSTALLSTATE_UNKNOWN;
        }

        public static uint MsiEnableLog(INSTALLLOGMODE logMode, string logFile, INSTALLLOGATTRIBUTES logAttributes)
        {
            Microsoft.Deployment.WindowsInstaller.Installer.EnableLog((InstallLogModes)logMode, logFile,
                (logAttributes & INSTALLLOGATTRIBUTES.INSTALLLOGATTRIBUTES_APPEND) != 0,
                (logAttributes & INSTALLLOGATTRIBUTES.INSTALLLOGATTRIBUTES_FLUSHEACHLINE) != 0);
            return ERROR_SUCCESS;
        }

        public static int MsiSetInternalUI(int uiLevel, ref IntPtr window)
        {
            return (int)Microsoft.Deployment.WindowsInstaller.Installer.SetInternalUI((InstallUIOptions)uiLevel);
        }

        /// <summary>
        /// Routes the installer's messages to handler. Each message record is lent to the handler
        /// under a record handle that the MsiRecord*/MsiFormatRecord calls read during the call.
        /// </summary>
        public static int MsiSetExternalUIRecord(MsiExternalUIRecordHandler handler, INSTALLLOGMODE messageFilter, IntPtr context, out MsiExternalUIRecordHandler previousHandler)
        {
            previousHandler = externalHandler;
            externalHandler = handler;
            externalContext = context;
            Microsoft.Deployment.WindowsInstaller.Installer.SetExternalUI(handler == null ? null : new ExternalUIRecordHandler(ForwardMessage), (InstallLogModes)messageFilter);
            return ERROR_SUCCESS;
        }

        private static MessageResult ForwardMessage(InstallMessage messageType, Record messageRecord, MessageButtons buttons, MessageIcon icon, MessageDefaultButton defaultButton)
        {
            IntPtr handle;
            lock (records)
            {
                handle = new IntPtr(nextRecordHandle++);
                records[handle] = messageRecord;
            }
            try
            {
                uint info = (uint)messageType | (uint)buttons | (uint)icon | (uint)defaultButton;
                return (MessageResult)(int)externalHandler(externalContext, info, handle);
            }
            finally
            {
                lock (records) records.Remove(handle);
            }
        }

        private static Record GetRecord(IntPtr record)
        {
            lock (records) return records[record];
        }

        /// <summary>Installs (or, with REMOVE=ALL, removes) a package; returns the installer's exit code.</summary>
        public static int MsiInstallProduct(string packagePath, string commandLine)
        {
            try
            {
                Microsoft.Deployment.WindowsInstaller.Installer.InstallProduct(packagePath, commandLine);
                return ERROR_SUCCESS;
            }
            catch (InstallerException ex)
            {
                return ex.ErrorCode;
            }
        }

        public static int MsiFormatRecord(IntPtr install, IntPtr record, StringBuilder result, ref int resultSize)
        {
            string text = GetRecord(record).ToString();
            result.Append(text);
            resultSize = text.Length;
            return ERROR_SUCCESS;
        }

        public static int MsiRecordGetFieldCount(IntPtr record)
        {
            return GetRecord(record).FieldCount;
        }

        public static bool MsiRecordIsNull(IntPtr record, UInt32 field)
        {
            return GetRecord(record).IsNull((int)field);
        }

        public static int MsiRecordDataSize(IntPtr record, int field)
        {
            return GetRecord(record).GetString(field).Length;
        }

        public static int MsiRecordGetString(IntPtr record, int field, StringBuilder value, ref int valueSize)
        {
            string text = GetRecord(record).GetString(field);
            value.Append(text);
            valueSize = text.Length;
            return ERROR_SUCCESS;
        }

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
            foreach (ProductInstallation product in ProductInstallation.GetRelatedProducts(upgradeCode))
            {
                productCodes.Add(product.ProductCode);
            }
            return productCodes.Count > 0;
        }

        public static string GetProductInfo(string productCode, string property)
        {
            ProductInstallation product = new ProductInstallation(productCode);
            if (!product.IsInstalled) return string.Empty;
            switch (property)
            {
                case ProductInfo.InstalledProductName: return product.ProductName ?? string.Empty;
                case ProductInfo.VersionString: return product.ProductVersion == null ? string.Empty : product.ProductVersion.ToString();
                default: return product[property] ?? string.Empty;
            }
        }

        /// <summary>
        /// Reads a Property-table value from an installer package without installing it.
        /// </summary>
        public static string GetMsiProperty(string msiFile, string property)
        {
            using (Database package = new Database(msiFile, DatabaseOpenMode.ReadOnly))
            {
                object value = package.ExecuteScalar("SELECT `Value` FROM `Property` WHERE `Property` = '{0}'", property);
                return value == null ? string.Empty : value.ToString();
            }
        }

        public static string GetMsiexecPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "msiexec.exe");
        }
    }
}
