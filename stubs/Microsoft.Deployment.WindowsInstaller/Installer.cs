// Stand-in for the Windows Installer managed API: installing products. Windows Installer cannot
// run here. A package is a text file of IDT tables (each starts with "==> Name.idt", as the
// WindowsInstaller COM stand-in writes them); installing one reads its Property table, reports
// the install to the external UI handler and the console, and records the product in the
// stand-in's product table (XML at DTF_STANDIN_PRODUCTS, else <temp>/msi-standin-products.xml).
// "REMOVE=ALL" on the command line removes it again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Deployment.WindowsInstaller
{
    public enum InstallMessage
    {
        FatalExit = 0x00000000, Error = 0x01000000, Warning = 0x02000000, User = 0x03000000, Info = 0x04000000,
        FilesInUse = 0x05000000, ResolveSource = 0x06000000, OutOfDiskSpace = 0x07000000, ActionStart = 0x08000000,
        ActionData = 0x09000000, Progress = 0x0A000000, CommonData = 0x0B000000, Initialize = 0x0C000000,
        Terminate = 0x0D000000, ShowDialog = 0x0E000000, RMFilesInUse = 0x19000000, InstallStart = 0x1A000000, InstallEnd = 0x1B000000
    }

    [Flags]
    public enum InstallLogModes
    {
        None = 0, FatalExit = 1 << 0, Error = 1 << 1, Warning = 1 << 2, User = 1 << 3, Info = 1 << 4, FilesInUse = 1 << 5,
        ResolveSource = 1 << 6, OutOfDiskSpace = 1 << 7, ActionStart = 1 << 8, ActionData = 1 << 9, Progress = 1 << 10,
        PropertyDump = 1 << 10, CommonData = 1 << 11, Initialize = 1 << 12, Verbose = 1 << 12, Terminate = 1 << 13,
        ShowDialog = 1 << 14, RMFilesInUse = 1 << 25
    }

    [Flags]
    public enum InstallUIOptions { NoChange = 0, Default = 1, Silent = 2, Basic = 3, Reduced = 4, Full = 5 }

    public enum MessageButtons { OK = 0, OKCancel = 1, AbortRetryIgnore = 2, YesNoCancel = 3, YesNo = 4, RetryCancel = 5 }
    public enum MessageIcon { None = 0, Error = 0x10, Question = 0x20, Warning = 0x30, Information = 0x40 }
    public enum MessageDefaultButton { Button1 = 0, Button2 = 0x100, Button3 = 0x200 }

    public delegate MessageResult ExternalUIRecordHandler(InstallMessage messageType, Record messageRecord, MessageButtons buttons, MessageIcon icon, MessageDefaultButton defaultButton);

    public class InstallerException : Exception
    {
        public InstallerException(string message, int errorCode) : base(message) { ErrorCode = errorCode; }
        public int ErrorCode { get; private set; }
    }

    public class InstallCanceledException : InstallerException
    {
        public InstallCanceledException() : base("The installation was canceled by the user.", 1602) { }
    }

    public static class Installer
    {
        private static ExternalUIRecordHandler uiHandler;
        private static InstallLogModes uiFilter;
        private static InstallUIOptions uiLevel = InstallUIOptions.Default;
        private static string logFile;

        internal static string ProductTablePath
        {
            get { return Environment.GetEnvironmentVariable("DTF_STANDIN_PRODUCTS") ?? Path.Combine(Path.GetTempPath(), "msi-standin-products.xml"); }
        }

        public static void EnableLog(InstallLogModes logModes, string logFile, bool append, bool flushEveryLine)
        {
            Installer.logFile = logFile;
            Console.WriteLine("[WindowsInstaller stand-in] EnableLog {0} -> {1}", logModes, logFile);
            if (!append && logFile != null && File.Exists(logFile)) File.Delete(logFile);
        }

        public static InstallUIOptions SetInternalUI(InstallUIOptions uiOptions)
        {
            InstallUIOptions previous = uiLevel;
            uiLevel = uiOptions;
            return previous;
        }

        public static ExternalUIRecordHandler SetExternalUI(ExternalUIRecordHandler uiHandler, InstallLogModes messageFilter)
        {
            ExternalUIRecordHandler previous = Installer.uiHandler;
            Installer.uiHandler = uiHandler;
            uiFilter = messageFilter;
            return previous;
        }

        private static MessageResult Send(InstallMessage type, Record record)
        {
            string text = record.ToString();
            WriteLog(type + ": " + text);
            InstallLogModes bit = (InstallLogModes)(1 << ((int)type >> 24));
            if (uiHandler != null && (uiFilter & bit) != 0)
                return uiHandler(type, record, MessageButtons.OK, MessageIcon.None, MessageDefaultButton.Button1);
            return MessageResult.None;
        }

        private static void WriteLog(string line)
        {
            Console.WriteLine("[WindowsInstaller stand-in] " + line);
            if (logFile != null) File.AppendAllText(logFile, "MSI (s) (00:00) [" + DateTime.Now.ToString("HH:mm:ss:fff") + "]: " + line + Environment.NewLine);
        }

        public static void InstallProduct(string packagePath, string commandLine)
        {
            Dictionary<string, string> properties;
            using (Database db = new Database(packagePath, DatabaseOpenMode.ReadOnly))
                properties = db.ReadTable("Property");
            foreach (Match m in Regex.Matches(commandLine ?? "", "(\\w+)=(\"[^\"]*\"|\\S*)"))
                properties[m.Groups[1].Value] = m.Groups[2].Value.Trim('"');

            string productCode = properties.ContainsKey("ProductCode") ? properties["ProductCode"] : null;
            if (productCode == null) throw new InstallerException("The package has no ProductCode: " + packagePath, 1620);

            Send(InstallMessage.ActionStart, new Record("InstallInitialize", "", "") { FormatString = "Action [1]" });
            if (Send(InstallMessage.Progress, new Record(0, 100, 0, 0)) == MessageResult.Cancel) throw new InstallCanceledException();

            XDocument table = LoadProducts();
            table.Root.Elements("product").Where(p => (string)p.Attribute("code") == productCode).Remove();
            bool remove = properties.ContainsKey("REMOVE") && properties["REMOVE"].Equals("ALL", StringComparison.OrdinalIgnoreCase);
            if (!remove)
            {
                table.Root.Add(new XElement("product",
                    properties.Select(p => new XAttribute(XmlConvert(p.Key), p.Value)).Concat(new[] { new XAttribute("code", productCode) })));
            }
            table.Save(ProductTablePath);

            Send(InstallMessage.ActionStart, new Record("InstallFinalize", "", "") { FormatString = "Action [1]" });
            WriteLog((remove ? "Removed " : "Installed ") + productCode + " (" + (properties.ContainsKey("ProductName") ? properties["ProductName"] : "") + ")");
        }

        private static string XmlConvert(string name) { return "p_" + name; }

        internal static XDocument LoadProducts()
        {
            return File.Exists(ProductTablePath) ? XDocument.Load(ProductTablePath) : new XDocument(new XElement("products"));
        }
    }

    public class ProductInstallation
    {
        private readonly XElement entry;

        public ProductInstallation(string productCode)
        {
            ProductCode = productCode;
            entry = Installer.LoadProducts().Root.Elements("product").FirstOrDefault(p => (string)p.Attribute("code") == productCode);
        }

        public string ProductCode { get; private set; }
        public bool IsInstalled { get { return entry != null; } }
        public string ProductName { get { return this["ProductName"]; } }

        public Version ProductVersion
        {
            get { string v = this["ProductVersion"]; return string.IsNullOrEmpty(v) ? null : new Version(v); }
        }

        public string this[string propertyName]
        {
            get
            {
                if (entry == null) return null;
                XAttribute a = entry.Attribute("p_" + propertyName);
                return a == null ? null : a.Value;
            }
        }

        public static IEnumerable<ProductInstallation> GetRelatedProducts(string upgradeCode)
        {
            return Installer.LoadProducts().Root.Elements("product")
                .Where(p => string.Equals((string)p.Attribute("p_UpgradeCode"), upgradeCode, StringComparison.OrdinalIgnoreCase))
                .Select(p => new ProductInstallation((string)p.Attribute("code")))
                .ToList();
        }
    }
}
