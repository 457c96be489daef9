using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;
using PCM_Utils;
using System.Globalization;
using System.Diagnostics;
using System.Threading;
using System.Printing;
using PCM_Common_Type;

namespace PCUtil
{
    /// <summary>
    /// Helpers for job types, the UI language, XML-safe strings, the application version and links.
    /// </summary>
    public class ProcessUtil
    {
        private const string LangResourceAssemblyName = "PrintClientSrv";

        public enum PDLTypeEnum
        {
            UNKNOWN = 0,
            PCL5 = 1,
            PCL6 = 2,
            PS = 3,
            ART_EX = 4
        }

        public enum JobTypes
        {
            UNKNOWN = 0,
            NORMAL = 1,
            SECURE = 2,
            DELAYED = 4,
            SAMPLESET = 8,
            /// <summary>
            /// Unlike the other members this is not a single bit, and GetJobTypeEnum has no case
            /// for it.
            /// </summary>
            SAVED = 22
        }

        /// <summary>
        /// Any number outside 1 to 4 maps to UNKNOWN.
        /// </summary>
        public static ProcessUtil.PDLTypeEnum GetPdlType(int pdlType)
        {
            ProcessUtil.PDLTypeEnum retVal = ProcessUtil.PDLTypeEnum.UNKNOWN;
            switch (pdlType)
            {
                case 1:
                    retVal = ProcessUtil.PDLTypeEnum.PCL5;
                    break;
                case 2:
                    retVal = ProcessUtil.PDLTypeEnum.PCL6;
                    break;
                case 3:
                    retVal = ProcessUtil.PDLTypeEnum.PS;
                    break;
                case 4:
                    retVal = ProcessUtil.PDLTypeEnum.ART_EX;
                    break;
                default:
                    retVal = ProcessUtil.PDLTypeEnum.UNKNOWN;
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Returns the localized label text, not the enum name. SAVED, combined flags and unknown
        /// values all show as the "others" label.
        /// </summary>
        public static string GetJobTypeEnum(Int32 jobType)
        {
            string localzedJobTypeStr = string.Empty;

            switch (jobType)
            {
                case (int)ProcessUtil.JobTypes.NORMAL:
                    localzedJobTypeStr = "LBL_SDE_NORMAL_PRINT";
                    break;
                case (int)ProcessUtil.JobTypes.SECURE:
                    localzedJobTypeStr = "LBL_SDE_SECURE_PRINT";
                    break;
                case (int)ProcessUtil.JobTypes.DELAYED:
                    localzedJobTypeStr = "LBL_SDE_DELAYED_PRINT";
                    break;
                case (int)ProcessUtil.JobTypes.SAMPLESET:
                    localzedJobTypeStr = "LBL_SDE_DRAFT_PRINT_SAMPLE";
                    break;
                default:
                    localzedJobTypeStr = "LBL_SDE_OTHERS";
                    break;
            }

            return StrResource.GetLabel(localzedJobTypeStr);
        }
        public static string GetCurrentProcessPath()
        {
            string processPath = string.Empty;

            // Get the current process.            
            using (Process currentProcess = Process.GetCurrentProcess())
            {
                // MainModule can throw if the process modules cannot be read, and nothing here
                // catches it.
                using (ProcessModule processModule = currentProcess.MainModule)
                {
                    processPath = Path.GetDirectoryName(processModule.FileName);
                }
            }

            return processPath;
        }
        /// <summary>
        /// Method to get the version of the executing assembly
        /// </summary>
        /// <returns></returns>
        public static ApplicationVersion GetClientApplicationVersion()
        {
            // Fallback used when the assembly version cannot be read.
            ApplicationVersion appVersion = null;
            try
            {
                Version ver = Assembly.GetExecutingAssembly().GetName().Version;

                // Each part is cast to UInt16, so a part of -1 (an unset build or revision) or
                // above 65535 wraps around with no error.
                appVersion = new ApplicationVersion((UInt16)ver.Major, (UInt16)ver.Minor, (UInt16)ver.Build, (UInt16)ver.Revision);
            }
            catch (Exception e)
            {
                appVersion = new ApplicationVersion(6, 3, 3, 164);
                EventLogger.getInstance().WriteEntry("Exception thrown in GetClientApplicationVersion(): " + e, EventLogger.LogLevelEnum.ERROR,
                                                        EventLogger.XPAEventLogEventId.PCM_GET_APPLICATION_VERSION_ERROR);
            }

            return appVersion;
        }
        public static bool IsFMAuditInstalled()
        {
            // BaseDirectory normally ends in a separator, so the file name is appended directly.
            return File.Exists(AppDomain.CurrentDomain.BaseDirectory.ToString() + "xrxldmcom.dll");
        }
        public static bool IsValidXmlString(string xmlData)
        {
            bool isValidXmlString = true;
            try
            {
                foreach (char character in xmlData)
                {
                    // Any control character, tab and newline included, makes the string invalid.
                    // So do U+FFFE and U+FFFF. A null xmlData is caught below and returns false.
                    if (character < 32 || character > 65533)
                    {
                        isValidXmlString = false;
                        EventLogger.getInstance().WriteEntry("IsValidXmlString() Invalid XML Data: " + xmlData, EventLogger.LogLevelEnum.INFORMATION, EventLogger.XPAEventLogEventId.VALIDATE_XML_DATA);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                isValidXmlString = false;
                EventLogger.getInstance().WriteEntry("Exception in IsValidXmlString for: " + xmlData + " " + ex.ToString(), EventLogger.LogLevelEnum.INFORMATION, EventLogger.XPAEventLogEventId.VALIDATE_XML_DATA_ERROR);
            }
            return isValidXmlString;
        }

        /// <summary>
        /// Returns a copy with each rejected character replaced by "?". For "a\tb" the result is
        /// "a?b". A null input is logged and gives an empty string.
        /// </summary>
        public static string GetValidXmlString(string xmlData)
        {
            bool validXmlString = true;
            StringBuilder validXmlText = new StringBuilder();
            try
            {
                foreach (char character in xmlData)
                {
                    if (character < 32
                        || character > 65533)
                    {
                        validXmlString = false;
                        validXmlText.Append("?");
                    }
                    else
                    {
                        validXmlText.Append(character);
                    }
                }
                // Logs once per string, not once per bad character.
                if (!validXmlString)
                {
                    EventLogger.getInstance().WriteEntry("InvalidXmlString: " + xmlData, EventLogger.LogLevelEnum.INFORMATION, EventLogger.XPAEventLogEventId.FORM_VALID_XML_DATA);
                }
            }
            catch (Exception ex)
            {
                EventLogger.getInstance().WriteEntry("Exception in GetValidXmlString for: " + xmlData + " " + ex.ToString(), EventLogger.LogLevelEnum.INFORMATION, EventLogger.XPAEventLogEventId.FORM_VALID_XML_DATA_ERROR);
            }
            return validXmlText.ToString();
        }

        #region GetPreBoot API Supported Languages.

        /// <summary>
        /// Determines the TwoLetterISOLanguageName, TwoLetterISORegionName, and/or TwoLetterISOLanguageName_TwoLetterISORegionName using the available .Net CurrentCulture APIs.
        /// </summary>
        /// <param name="currCultureInfo">
        /// This current culture info. Usually should be passed the result of a call to System.Globalization.CultureInfo.CurrentCulture.
        /// </param>
        /// <returns>
        /// The 2 character ISO language name, 2 character ISO region name, and/or the 2 character ISO language name followed
        /// by an underscore and then the 2 character ISO region name.
        /// </returns>
        private static string GetCurrCultureLang(CultureInfo currCultureInfo)
        {
            string currCultureLang = String.Empty;

            // A nonzero registry flag overrides the OS culture with the language stored in the
            // registry.
            if (IsProductLanguageToBePickedFromRegistry())
            {
                currCultureLang = GetCurrentCultureLangFromRegistry();
            }
            else
            {
                currCultureLang = GetCurrentCultureLangFromOS(currCultureInfo);
            }

            // Any language not in the supported list, including an empty registry value, becomes
            // "en".
            ValidateCurrentCultureLanguage(ref currCultureLang, "en");

            return currCultureLang;
        }
        #endregion GetPreBoot API Supported Languages.

        #region GetCurrentCultureLanguage() Caching

        public static string GetCurrentCultureLanguage()
        {
            // Worked out once and cached for the life of the process. Later registry or culture
            // changes are not picked up.
            if (String.IsNullOrEmpty(currentCultureLanguage))
            {
                currentCultureLanguage = GetCurrCultureLang(CultureInfo.CurrentCulture);
            }

            return currentCultureLanguage;
        }

        public static void SetSupportedLanguages(List<string> langList)
        {
            // A non-empty list set here replaces the scan of the resource assembly. An empty list
            // leaves the scan active.
            SupportedLanguages = langList;
        }

        #endregion GetCurrentCultureLanguage() Caching


        /// <summary>
        /// Creates and returns a collection representing the list of supported languages based on the Labels assemblies
        /// available.  Expects Label resource assemblies with the naming convention "Label_XX.dll" where XX is one of the following:
        /// 
        /// en, fr, cs, de, hu, pl, ru, tr, it, pt, br, es, da, nl, sv, no
        /// zh_cn // Simplified Chinese
        /// ja // Japanese
        /// ko // Korean
        /// hx_tw // Chinese Hx (which is POP-APM term for Traditional Chinese.)
        /// </summary>
        /// <returns></returns>
        public static List<string> GetSupportedLanguages()
        {
            List<string> langList = new List<string>();

            // The cached list is returned as the same instance, so callers that change it change
            // the cache.
            if (SupportedLanguages.Count > 0)
            {
                langList = SupportedLanguages;
            }
            else
            {
                try
                {
                    // A null result from the loader leads to an exception here, which is logged,
                    // and the list comes back empty.
                    Assembly langResAssy = GetLangResourceAssembly();
                    string[] resNames = langResAssy.GetManifestResourceNames();

                    foreach (string currString in resNames)
                    {
                        if (currString.StartsWith(LangResourceAssemblyName + ".Label_"))
                        {
                            // Takes the two characters after "PrintClientSrv.Label_". For
                            // "PrintClientSrv.Label_fr.dll" this gives "fr".
                            string lang = currString.Substring((LangResourceAssemblyName + ".Label_").Length, 2);
                            if (String.Compare(lang, "zh", true) == 0)
                            {
                                // Chinese takes five characters so that "zh_cn" and "zh_tw" stay
                                // distinct.
                                lang = currString.Substring((LangResourceAssemblyName + ".Label_").Length, 5);
                            }
                            langList.Add(lang);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    EventLogger.getInstance().WriteEntry("Exception in GetSupportedLanguages().\n" + ex.ToString(), EventLogger.LogLevelEnum.ERROR,
                                                          EventLogger.XPAEventLogEventId.PCM_GET_APPLICATION_VERSION_ERROR);
                }
            }

            return langList;
        } //End - GetSupportedLanguages()

        /// <summary>
        /// Provides the language resource assembly object representing the PrintClientSrv.dll executable which will have the
        /// resource DLLs for each language embedded within it.
        /// </summary>
        /// <returns></returns> 
        public static Assembly GetLangResourceAssembly()
        {
            Assembly langResAssy = null;
            string exeUsedToLoadAssyPath = string.Empty;
            bool isAssyLoadSuccessful = false;

            //Try to load the language resource assembly from the same location as the executable.  
            //Sample strFileName: "C:\Program Files\MP60\PrintClientSrv.exe"            
            try
            {
                // When the base directory contains JBAValidationServer, the DLL is looked for in
                // its bin subfolder.
                if (AppDomain.CurrentDomain.BaseDirectory.ToString().Contains("JBAValidationServer"))
                {
                    exeUsedToLoadAssyPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + Path.DirectorySeparatorChar
                        + "bin" + Path.DirectorySeparatorChar + "PrintClientSrv.dll";
                }
                else
                {
                    // Adds a separator even though BaseDirectory usually ends with one. Windows
                    // accepts the doubled separator.
                    exeUsedToLoadAssyPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + Path.DirectorySeparatorChar + "PrintClientSrv.dll";
                }
                langResAssy = Assembly.LoadFrom(exeUsedToLoadAssyPath);
                isAssyLoadSuccessful = true;
            }
            catch (System.Exception ex)
            {
                EventLogger.getInstance().WriteEntry("Language resource assembly not found at executable location.  Attempted load of Language Resource Assembly from " + exeUsedToLoadAssyPath + ".\n" + ex.ToString(),
                                                        EventLogger.LogLevelEnum.INFORMATION, EventLogger.XPAEventLogEventId.PCM_GET_APPLICATION_VERSION_ERROR);
            }

            //Couldn't load the language resource assembly from the location of the executable.  Now try the same directory as the assembly being executed.
            //This is expected for the local shell or config and should work in most cases.
            if (!isAssyLoadSuccessful)
            {
                try
                {
                    Assembly exec = Assembly.GetExecutingAssembly();
                    exeUsedToLoadAssyPath = System.IO.Path.GetDirectoryName(exec.Location) + Path.DirectorySeparatorChar + "PrintClientSrv.dll";
                    langResAssy = Assembly.LoadFrom(exeUsedToLoadAssyPath);
                }
                catch (System.Exception ex)
                {
                    EventLogger.getInstance().WriteEntry("Language resource assembly not found at location of currently executing assembly.  Attempted load of Language Resource Assembly from " + exeUsedToLoadAssyPath + ".\n" + ex.ToString(),
                                                        EventLogger.LogLevelEnum.ERROR, EventLogger.XPAEventLogEventId.PCM_GET_APPLICATION_VERSION_ERROR);
                }
            }

            return langResAssy;
        }

        /// <summary>
        /// Validates the specified current culture language.  In cases where the language is not available the default language is used.
        /// </summary>
        /// <param name="currCultureLang"></param>
        /// <param name="defaultProdLang"></param>
        /// <returns></returns>
        private static void ValidateCurrentCultureLanguage(ref string currCultureLang, string defaultProdLang)
        {
            if (!GetSupportedLanguages().Contains(currCultureLang))
            {
                currCultureLang = defaultProdLang;
            }
        }

        /// <summary>
        /// Returns a boolean indicating whether the product language is to be picked from registry.
        /// Applicable only for Low IP based printers.
        /// </summary>
        /// <returns>Bool</returns>
        private static bool IsProductLanguageToBePickedFromRegistry()
        {
            int configRegKey = 0;
            JTARegistry.ReadDefaultIntValue(JTARegistry.ValueNames.USE_LANGUAGE_REGISTRY_NAME, 0,
                                                        out configRegKey);
            // Any nonzero value turns the registry-based language on.
            if (configRegKey != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the Language set in the registry.
        /// </summary>
        /// <returns>string</returns>
        private static string GetCurrentCultureLangFromRegistry()
        {
            string currentCultureLang = String.Empty;

            JTARegistry.ReadDefaultStringValue(JTARegistry.ValueNames.LANGUAGE_REGISTRY_NAME, String.Empty,
                                                        out currentCultureLang);

            return currentCultureLang;
        }
        
        /// <summary>
        /// Returns the Language set in the OS.
        /// </summary>
        /// <param name="currCultureInfo"></param>
        /// <returns>string</returns>
        private static string GetCurrentCultureLangFromOS(CultureInfo currCultureInfo)
        {
            string currCultureLang = currCultureInfo.TwoLetterISOLanguageName;

            if (String.Compare(currCultureLang, "zh", true) == 0)
            {
                // Traditional Chinese parents map to "zh_tw" and Simplified to "zh_cn". Any other
                // "zh" culture stays "zh", which fails validation and falls back to "en".
                if (currCultureInfo.Parent.Name == "zh-CHT" || currCultureInfo.Parent.Name == "zh-Hant")
                {
                    currCultureLang += "_tw";
                }
                else if (currCultureInfo.Parent.Name == "zh-CHS" || currCultureInfo.Parent.Name == "zh-Hans")
                {
                    currCultureLang += "_cn";
                }
            }
            return currCultureLang;
        }

        /// <summary>
        /// Method to determine if Obrefen Mobile Printer Driver is present in the spooler.
        /// </summary>
        /// <returns></returns>
        public static bool IsXMedPrinterInstalled()
        {
            bool isPresent = false;
            try
            {
                using (LocalPrintServer printServer = new LocalPrintServer())
                {
                    PrintQueueCollection printQueues = printServer.GetPrintQueues();

                    // Stops at the first queue whose driver name matches, ignoring case.
                    foreach (PrintQueue printQueue in printQueues)
                    {
                        if (String.Compare(printQueue.QueueDriver.Name, "Obrefen Mobile Express Driver", true) == 0)
                        {
                            isPresent = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
                //This Seemed to throw COM Exception on some OS
            }
            return isPresent;
        }

        public static void InvokeLink(string urlLinkText) 
        {
            using (Process proc = new Process())
            {
                // Hands the URL to the shell's URL handler through rundll32, so the user's default
                // browser opens it.
                proc.StartInfo.Arguments = "url.dll,FileProtocolHandler " + urlLinkText;
                proc.StartInfo.FileName = "rundll32";
                proc.StartInfo.UseShellExecute = false;
                proc.Start();
            }
        }

        public static List<string> GetRuleEngineRecommendationsWithoutLinks(List<string> recommendations)
        {
            List<string> recommendationsWithoutLinks = new List<string>();

            try
            {
                foreach (string currString in recommendations)
                {
                    string newString = currString;
                    string finalString = string.Empty;

                    if (newString.IndexOf("<link", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // Works through the string one closing tag at a time. Any text between the
                        // opening tag's ">" and "</link>" is dropped.
                        while ((newString.IndexOf("<link", StringComparison.OrdinalIgnoreCase) >= 0)
                                    && (newString.IndexOf("URL=", StringComparison.OrdinalIgnoreCase) > 0)
                                        && (newString.IndexOf("</link>", StringComparison.OrdinalIgnoreCase) > 0))
                        {
                            string subString = newString.Substring(0, newString.IndexOf("</link>", StringComparison.OrdinalIgnoreCase) + "</link>".Length);
                            newString = newString.Substring(newString.IndexOf("</link>", StringComparison.OrdinalIgnoreCase) + "</link>".Length);

                            string subString1 = subString.Substring(0, subString.IndexOf("<link", StringComparison.OrdinalIgnoreCase));
                            string subString2 = subString.Substring(subString.IndexOf("URL=", StringComparison.OrdinalIgnoreCase) + "URL=".Length);
                            // Keeps the text before the tag plus the URL up to the first ">" after
                            // "URL=".
                            finalString += subString1 + subString2.Substring(0, subString2.IndexOf(">", StringComparison.OrdinalIgnoreCase));
                        }
                        if (newString.Length > 0)
                        {
                            // Keeps whatever follows the last link, or the whole tail if it could
                            // not be parsed.
                            finalString += newString;
                        }

                        recommendationsWithoutLinks.Add(finalString);
                    }
                    else
                    {
                        recommendationsWithoutLinks.Add(currString);
                    }
                }
            }
            catch
            {
                //Recommendation Parsing Failure. In this case, just add the unparsed recommendations to the list
                recommendationsWithoutLinks.Clear();
                recommendationsWithoutLinks = new List<string>();
                recommendationsWithoutLinks.AddRange(recommendations);
            }

            return recommendationsWithoutLinks;
        }

        private static string currentCultureLanguage = string.Empty;

        private static List<string> SupportedLanguages = new List<string>();
    } // End - class ProcessUtil

    public class PrinterUtil
    {
        // STANDARD PORT NAME CONSTANT
        public const string STANDARD_TCP_IP_PORT_NAME = "Standard TCP/IP Port";


        [System.Runtime.InteropServices.DllImport("Win32LibDll.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern Int32 WIN32_GetMonitorPortIPAddress(String inMonitorType, String inPort, System.Text.StringBuilder outIPAddress);

        /// <summary>
        /// The native call fills a buffer of 1024 characters. Its return code is ignored, so a
        /// failed lookup gives an empty string.
        /// </summary>
        public static string GetPrinterIPAddressReg(string monitorType, string queue)
        {
            string ip = "";
            System.Text.StringBuilder getip = new System.Text.StringBuilder(1024);

            WIN32_GetMonitorPortIPAddress(monitorType, GetPortName(queue), getip);

            ip = getip.ToString();

            return ip;
        }
        public static string GetPrinterHostNameReg(string queue)
        {
            string hostname = "";
            string portname;

            portname = GetPortName(queue);

            // specific port name string for a printer 
            string keyStr = "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Print\\Monitors\\" + STANDARD_TCP_IP_PORT_NAME + "\\Ports\\" + portname;

            // Returns null when the port has no HostName value or the port key does not exist.
            hostname = (string)Microsoft.Win32.Registry.GetValue(keyStr, "HostName", null);

            return hostname;
        }

        public static string GetPortName(string queue)
        {
            string port = "";

            string keyStr = "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Print\\Printers\\" + queue;

            // GetValue returns null, not the default, when the printer key itself is missing.
            port = (string)Microsoft.Win32.Registry.GetValue(keyStr, "Port", "");

            return port;
        }

        public static string GetPrinterDriverName(string queue)
        {
            string driverName;
            string keyString;

            keyString = "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Print\\Printers\\" + queue;

            driverName = (string)Microsoft.Win32.Registry.GetValue(keyString, "Printer Driver", "");

            if (driverName == null)
                return string.Empty;
            else
                return driverName;
        }

        /// <summary>
        /// For "\\srv\q" this returns "srv", and for "srv\q" it also returns "srv". A name with no
        /// backslash, or with one only at the start, gives "".
        /// </summary>
        public static string GetServerField(string lclString)
        {
            string srchkey = "\\";
            string theValue = lclString;
            int index = 0;

            index = lclString.LastIndexOf(srchkey);

            if (index > 0)
            {
                theValue = lclString.Remove(index, lclString.Length - index);

                index = theValue.LastIndexOf(srchkey);

                if (index >= 0)
                {
                    theValue = theValue.Remove(0, index + 1);
                }
            }
            else
            {   // Server component is expected to come before the printer name 
                // i.e Server\PrinterName. If no server component exists an empty
                // string is returned as it is possibly a local queue name with no
                // server component.
                theValue = "";
            }

            return theValue;
        }

        public static string GetPrinterField(string lclString)
        {
            string srchkey = "\\";
            string theValue = lclString;
            int index = 0;

            index = lclString.LastIndexOf(srchkey);

            // check that search key exists on beginning of string
            if (index >= 0)
            {
                // Keeps the text after the last backslash. For "\\srv\q" this gives "q".
                theValue = lclString.Remove(0, index + 1);
            }

            return theValue;
        }

        public static bool IsQueueLocallyInstalled(string queue)
        {
            bool isInstalled = false;
            string lclServer;
            string lclPrinter;

            System.Drawing.Printing.PrinterSettings.StringCollection lclSCol = System.Drawing.Printing.PrinterSettings.InstalledPrinters;

            for (int x = 0; x < lclSCol.Count; x++)
            {
                lclServer = GetServerField(lclSCol[x]);
                lclPrinter = GetPrinterField(lclSCol[x]);

                // Only queues with no server part count, so a shared queue with the same name does
                // not match.
                if ((String.Compare(lclPrinter, queue, true) == 0) && (string.IsNullOrEmpty(lclServer)))
                {
                    isInstalled = true;
                }
            }

            return isInstalled;
        }

        /// <summary>
        /// Determines if the string representing a print server is IP address or IP v6 address.
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        public static bool IsIPAddress(string serverName)
        {
            System.Net.IPAddress ipAddr;
            return System.Net.IPAddress.TryParse(serverName, out ipAddr);
        }

        public static List<string> EnumeratePrintServersWithComputerNamePriority()
        {
            List<string> printservers = new List<string>();
            System.Drawing.Printing.PrinterSettings.StringCollection queues = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
            string lclServerName;

            // The local computer is always first in the list.
            printservers.Add(System.Net.Dns.GetHostName());

            foreach (string queue in queues)
            {
                lclServerName = PrinterUtil.GetServerField(queue).ToLower();

                if (!String.IsNullOrEmpty(lclServerName))
                {
                    // Servers given as http addresses are left out.
                    if (!lclServerName.StartsWith("http", true, System.Globalization.CultureInfo.CurrentCulture))
                    {
                        if (IsIPAddress(lclServerName))
                        {
                            //This is an IP Address. Enumerate the host name and IP both.
                            string computerNameNoDomain = string.Empty;
                            try
                            {
                                string computerName = (System.Net.Dns.GetHostEntry(lclServerName)).HostName;
                                computerNameNoDomain = computerName.Split(new char[] { '.' })[0];
                            }
                            catch (System.Net.Sockets.SocketException)
                            {
                                // Host name could not be resolved; only the IP is considered.
                            }

                            // The IP is added only if neither it nor the short host name is
                            // already in the list, so a server already known by name is not listed
                            // twice.
                            if ((!printservers.Contains(lclServerName)) && (!printservers.Contains(computerNameNoDomain)))
                            {
                                printservers.Add(lclServerName);
                            }
                        }
                        else
                        {
                            // Any IP entry that resolves to this name is removed, so the name
                            // takes priority over the raw IP.
                            System.Net.IPAddress[] ipAddr = new System.Net.IPAddress[0];
                            try
                            {
                                ipAddr = System.Net.Dns.GetHostAddresses(lclServerName);
                            }
                            catch (System.Net.Sockets.SocketException)
                            {
                                // Name could not be resolved; no IP entries are removed.
                            }

                            foreach (System.Net.IPAddress ip in ipAddr)
                            {
                                if (printservers.Contains(ip.ToString()))
                                {
                                    printservers.Remove(ip.ToString());
                                }
                            }

                            if (!printservers.Contains(lclServerName))
                            {
                                printservers.Add(lclServerName);
                            }
                        }
                    }
                }
            }

            return printservers;
        }

        public static List<string> EnumeratePrintServers()
        {
            List<string> printservers = new List<string>();
            System.Drawing.Printing.PrinterSettings.StringCollection queues = System.Drawing.Printing.PrinterSettings.InstalledPrinters;

            printservers.Add(System.Net.Dns.GetHostName());

            foreach (string queue in queues)
            {
                string lclServerName = PrinterUtil.GetServerField(queue).ToLower();

                if (!String.IsNullOrEmpty(lclServerName))
                {
                    if (!lclServerName.StartsWith("http", true, System.Globalization.CultureInfo.CurrentCulture))
                    {
                        // Names are lowercased before this check, so duplicates that differ only
                        // in case are dropped.
                        if (!printservers.Contains(lclServerName))
                        {
                            printservers.Add(lclServerName);
                        }
                    }
                }
            }

            return printservers;
        }

        public static bool IsObrefenMobileExpressPort(string portName)
        {
            return String.Compare(portName, "Obrefen Mobile Express Port", true) == 0;
        }
    }

    public class UIComponents
    {
        public const int DEFAULT_CUST_BACKCOLOR = 0xBACFEE;
        public const int DEFAULT_CUST_TEXTCOLOR = 0xD92231;
        public static readonly int HANDSHAKE_SUCCESS = 0;
        public static readonly int HANDSHAKE_FAILED = 1;
        public static int ConfigHandshakeSts = HANDSHAKE_SUCCESS;

        
        /// <summary>
        /// Indicates whether the UI should hide the document price.
        /// </summary>
        public static bool HidePrice
        {
            get
            {
                bool hidePrice = false;
                // Value 0 hides the price. A missing value defaults to 1, so the price is shown.
                JTARegistry.ReadDefaultIntValue(JTARegistry.ValueNames.SHOW_DOC_PRICE_REGISTRY_NAME, 1, out int displayMaxRecords);

                if (displayMaxRecords == 0)
                {
                    hidePrice = true;
                }

                return hidePrice;
            }
        }

        public static void GetCustomHeaderInfo(ref TitleBarOption custHdrEnabled, ref string custHdrText, ref int custHdrBackColor, ref int custHdrTextColor, ref string custHdrLogoPath)
        {
            // -1 is stored directly as a TitleBarOption when no value is set.
            JTARegistry.ReadDefaultIntValue(JTARegistry.ValueNames.CUST_HEADER_ENABLED, -1, out int regValue);
            custHdrEnabled = (TitleBarOption)regValue;

            JTARegistry.ReadDefaultStringValue(JTARegistry.ValueNames.CUST_HEADER_TEXT, "", out custHdrText);
            JTARegistry.ReadDefaultIntValue(JTARegistry.ValueNames.CUST_HEADER_BACK_COLOR, DEFAULT_CUST_BACKCOLOR, out custHdrBackColor);
            JTARegistry.ReadDefaultIntValue(JTARegistry.ValueNames.CUST_HEADER_TEXT_COLOR, DEFAULT_CUST_TEXTCOLOR, out custHdrTextColor);
            JTARegistry.ReadDefaultStringValue(JTARegistry.ValueNames.CUST_HEADER_LOGO_PATH, "", out custHdrLogoPath);
        }

        public static void SetCustomHeaderInfo(int custHdrEnabled, string custHdrText, int custHdrBackColor, int custHdrTextColor, string custHdrLogoPath)
        {
            //send the setting info to a registry
            JTARegistry.SetIntValue(JTARegistry.ValueNames.CUST_HEADER_ENABLED, custHdrEnabled);
            JTARegistry.SetStringValue(JTARegistry.ValueNames.CUST_HEADER_TEXT, custHdrText);
            JTARegistry.SetIntValue(JTARegistry.ValueNames.CUST_HEADER_BACK_COLOR, custHdrBackColor);
            JTARegistry.SetIntValue(JTARegistry.ValueNames.CUST_HEADER_TEXT_COLOR, custHdrTextColor);
            JTARegistry.SetStringValue(JTARegistry.ValueNames.CUST_HEADER_LOGO_PATH, custHdrLogoPath);
        }

        public static string XsmURL
        {
            get
            {
                string xsmUrl;
                JTARegistry.ReadDefaultStringValue(JTARegistry.ValueNames.XSM_URL_REGISTRY_NAME, "", out xsmUrl);

                return xsmUrl;
            }
        }
    }

    public class TrayMenu
    {
        public bool m_trayMenuServiceEnabled = false;
        public string m_trayMenuServiceName = "";
        public string m_trayMenuServiceURL = "";
        public int m_printQuotaMode = 0;
        public bool m_trayEnabled = true;

        public static void GetTrayInfo(ref bool trayEnabled, ref bool trayMenuServiceEnabled, ref string trayMenuServiceName, ref string trayMenuServiceURL, ref int printQuotaMode, ref bool showPrice)
        {
            JTARegistry.ReadDefaultIntValue(JTARegistry.ValueNames.TRAY_ENABLED, 1, out int regValue);
            // Enabled unless the value is exactly 0.
            trayEnabled = (regValue == 0) ? false : true;

            JTARegistry.ReadDefaultIntValue(JTARegistry.ValueNames.TRAY_MENU_SERVICE_ENABLED, 0, out regValue);
            trayMenuServiceEnabled = (regValue == 0) ? false : true;

            JTARegistry.ReadDefaultStringValue(JTARegistry.ValueNames.TRAY_MENU_SERVICE_NAME, "", out trayMenuServiceName);
            JTARegistry.ReadDefaultStringValue(JTARegistry.ValueNames.TRAY_MENU_SERVICE_URL, "", out trayMenuServiceURL);
            JTARegistry.ReadDefaultIntValue(JTARegistry.ValueNames.PRINT_QUOTA_MODE_REGISTRY_NAME, 0, out printQuotaMode);

            JTARegistry.ReadDefaultIntValue(JTARegistry.ValueNames.SHOW_DOC_PRICE_REGISTRY_NAME, 0, out regValue);
            // Price is shown only when the value is exactly 1, and the default here is 0.
            // HidePrice uses a default of 1, so the two can disagree when the value is missing.
            showPrice = (regValue == 1) ? true : false;
        }

        public static void SetTrayInfo(bool trayEnabled, bool trayMenuServiceEnabled, string trayMenuServiceName, string trayMenuServiceURL)
        {
            //send the setting info to a registry
            JTARegistry.SetIntValue(JTARegistry.ValueNames.TRAY_ENABLED, (trayEnabled) ? 1 : 0);
            JTARegistry.SetIntValue(JTARegistry.ValueNames.TRAY_MENU_SERVICE_ENABLED, (trayMenuServiceEnabled) ? 1 : 0);
            JTARegistry.SetStringValue(JTARegistry.ValueNames.TRAY_MENU_SERVICE_NAME, trayMenuServiceName);
            JTARegistry.SetStringValue(JTARegistry.ValueNames.TRAY_MENU_SERVICE_URL, trayMenuServiceURL);
        }
    }

    public class NamedEvents
    {
        public static EventWaitHandle OpenOrCreate(string name, bool initialState, EventResetMode mode)
        {
            EventWaitHandle retVal = null;
            try
            {
                // Opens the event if another process already created it. Otherwise a new one is
                // created with the given initial state and mode.
                retVal = EventWaitHandle.OpenExisting(name);
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                // Another process can create the event between the failed open and this line. The
                // constructor then opens that existing event, and initialState and mode are not
                // applied to it.
                retVal = new EventWaitHandle(initialState, mode, name);
            }

            return retVal;
        }
    }
} // End - namespace PCUtil
