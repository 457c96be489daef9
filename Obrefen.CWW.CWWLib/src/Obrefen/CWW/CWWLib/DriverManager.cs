/*
 * Fetches a remote printer driver list (text lines naming driver cab URLs), downloads and unpacks
 * each new cab with an external extractor, and records the per-OS .inf paths it finds as pending
 * network-driver rows that an administrator can later accept or delete. updatePrinterDriver starts
 * updateNetworkDrivers on a new thread, and that thread runs getNetworkDriverConfigInfo, then
 * parseDrivers, then downloadFile, decompress, getDriverInfOSInfo and finally DriverInfoDB for
 * each driver. Busy state and progress counters are static fields read and written only under
 * lock(typeof(DriverManager)), so every instance and every polling caller sees the same run.
 * AcceptDrivers copies accepted rows into driver info, install profiles and the sysObjectID model
 * map, and upgrade30to35 refills sysObjectIDs on existing rows from the same list.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Net;
using System.Runtime;
using System.Threading;
using MimeZo.SecurityProvider;
using Obrefen.DotNetLib.Print;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Extends Base, which supplies GS. Every database object here is built from GS.Dsn, and every
    /// web request takes its proxy from Proxy(GS).
    /// </summary>
    public class DriverManager : Base
    {
        /// <summary>
        /// Static, so setting OPBNIDriverRepoWebLink on any instance changes the list address for
        /// all of them. getNetworkDriverConfigInfo and canConnectOPB both request this address.
        /// </summary>
        private static string sOPBNIDriverRepoWebLink = "http://drivers.printvendor.example/Color_Printers/autoinstall/netinstall/NIModels.cfg";
        /// <summary>
        /// Folder that receives one subfolder per model and holds the fallback NIModels.cfg. Set it
        /// through DownloadDirectory or updatePrinterDriver before any download or fallback read.
        /// </summary>
        private string sNetworkDriverPath;
        /// <summary>
        /// Executable that decompress runs. It must pass SecurityCommon.ValidateFiles as a cab
        /// extractor, or decompress returns false.
        /// </summary>
        private string sCabFileExtractorPath;
        /// <summary>
        /// parseDrivers keeps a line only if it contains both this text and
        /// sDriverCabKeywordPostFix. The URL is taken from the first occurrence of this text
        /// onward.
        /// </summary>
        private string sDriverCabKeywordPrefix = "http:";
        private string sDriverCabKeywordPostFix = ".cab";

        /// <summary>
        /// Values held in iDownloadStatus: READY when idle, GOING while updateNetworkDrivers runs.
        /// </summary>
        private static readonly int DOWNLOAD_READY = 0;

        private static readonly int DOWNLOAD_GOING = 1;
        /// <summary>
        /// iDownloadStatus, intCountCurrent and intCountTotal are static and are touched only
        /// inside lock(typeof(DriverManager)). This lets pollers on other threads read the
        /// background run's state.
        /// </summary>
        private static int iDownloadStatus = DOWNLOAD_READY;
        /// <summary>
        /// Result of the most recent canConnectOPB call, shared across instances.
        /// </summary>
        private static bool canConnectToOPB = false;
        private static int intCountCurrent = 0;
        /// <summary>
        /// Starts at 100, so before the first run progress reads 0 of 100. updateNetworkDrivers
        /// replaces it with the number of parsed drivers.
        /// </summary>
        private static int intCountTotal = 100;
        private string sProxyAddress = "";

        /// <summary>
        /// Marked obsolete because the members here build database and proxy objects from GS, which
        /// the GS-taking constructor supplies.
        /// </summary>
        [Obsolete("Don't use DriverManager(); use DriverManager( GlobalSettings GS ) instead")]
        public DriverManager() : base()
        {
        }

        /// <summary>
        /// GS provides the Dsn for every database class and the settings Proxy uses to pick a web
        /// proxy. updateNetworkDrivers also writes download dates and the final status into it.
        /// </summary>
        public DriverManager(GlobalSettings GS) : base(GS)
        {
        }

        public string OPBNIDriverRepoWebLink
        {
            get
            {
                return sOPBNIDriverRepoWebLink;
            }

            set
            {
                sOPBNIDriverRepoWebLink = value;
            }
        }

        public string ProxyAddress
        {
            get
            {
                return sProxyAddress;
            }

            set
            {
                sProxyAddress = value;
            }
        }

        /// <summary>
        /// Instance property over the static iDownloadStatus, so setting it through any instance
        /// changes isBusy for all. It takes the same lock as the background thread.
        /// </summary>
        public int Status
        {
            get
            {
                lock (typeof(DriverManager))
                {
                    return iDownloadStatus;
                }
            }

            set
            {
                lock (typeof(DriverManager))
                {
                    iDownloadStatus = value;
                }
            }
        }

        /// <summary>
        /// Number of drivers in the current list. It is set once per run, after parsing and before
        /// the download loop.
        /// </summary>
        public static int TotalDrivers
        {
            get
            {
                lock (typeof(DriverManager))
                {
                    return intCountTotal;
                }
            }
        }

        /// <summary>
        /// Zero-based index of the last processed entry. The finally block of updateNetworkDrivers
        /// raises it to TotalDrivers, so equal values mark a finished run; mid-run, 3 and 10 read
        /// as 3 of 10.
        /// </summary>
        public static int CurrentDriver
        {
            get
            {
                lock (typeof(DriverManager))
                {
                    return intCountCurrent;
                }
            }
        }

        /// <summary>
        /// Same field that updatePrinterDriver overwrites. getDriverInfo reads NIModels.cfg from
        /// this folder.
        /// </summary>
        public string DownloadDirectory
        {
            get
            {
                return sNetworkDriverPath;
            }

            set
            {
                sNetworkDriverPath = value;
            }
        }

        public string CabFileExtractorPath
        {
            get
            {
                return sCabFileExtractorPath;
            }

            set
            {
                sCabFileExtractorPath = value;
            }
        }

        /// <summary>
        /// Refreshes the sysObjectIDs on existing driver rows from the current list, falling back
        /// to the local NIModels.cfg when the web fetch fails. It then removes rows that still have
        /// no sysObjectID. Returns true only if every step ran without one of the caught
        /// exceptions.
        /// </summary>
        public bool upgrade30to35()
        {
            try
            {
                ADDStatus addStatus;
                // Five parallel lists filled by parseDrivers; index i in each describes the same
                // driver.
                ArrayList alstSysObjectIDs = new ArrayList();
                ArrayList alstURLs = new ArrayList();
                ArrayList alstDriverNames = new ArrayList();
                ArrayList alstModelNames = new ArrayList();
                ArrayList alstManufacturers = new ArrayList();

                // Passing true lets a failed web fetch fall back to the local copy of the list.
                addStatus = getNetworkDriverConfigInfo(alstSysObjectIDs, alstURLs, alstDriverNames, alstModelNames, alstManufacturers, true);
                if (addStatus != ADDStatus.Successful)
                {
                    return false;
                }

                DriverInfoDB db = new DriverInfoDB(GS.Dsn);
                // Each URL's row gets the comma-joined sysObjectIDs parseDrivers collected for
                // that driver, e.g. "ID1,ID2" when two lines named the same driver.
                for (int i = 0; i < alstURLs.Count; i++)
                {
                    db.updateSysObjectIDsByURL((string)alstURLs[i], (string)alstSysObjectIDs[i]);
                }

                // Runs after the update loop, so rows matched by a list URL already hold IDs
                // before rows with null IDs are removed.
                db.deleteRowsWithNullSysObjectIDs();
                db = null;
            }
            catch (ArgumentNullException e)
            {
                // Any listed exception aborts with false. Rows already updated stay updated, and
                // deletion is skipped if the failure came first. Exception types not listed reach
                // the caller.
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (ArgumentOutOfRangeException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (ArgumentException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (IndexOutOfRangeException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (ObjectDisposedException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (FormatException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (NotImplementedException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (NotSupportedException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (InvalidCastException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (OverflowException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (System.Configuration.ConfigurationErrorsException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (IOException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }
            catch (InvalidOperationException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::upgrade30to35: Exception: {e}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Downloads the list text from sOPBNIDriverRepoWebLink and parses it into the five
        /// caller-supplied lists, which carry the result. On any caught exception it writes a debug
        /// trace and calls getDriverInfo. That method reads the local NIModels.cfg only when
        /// boolFallbackToFile is true.
        /// </summary>
        private ADDStatus getNetworkDriverConfigInfo(ArrayList arrlstSysObjectIDs, ArrayList arrlstURL, ArrayList arrlstDriverName, ArrayList arrlstModelName, ArrayList arrlstManufacturer, bool boolFallbackToFile)
        {
            HttpWebRequest request = null;
            WebResponse response = null;
            StreamReader stream = null;

            ADDStatus addStatus = ADDStatus.Successful;

            String strDriverInfo;

            try
            {
                Uri uri = new Uri(sOPBNIDriverRepoWebLink);
                // ORs TLS 1.1, 1.2 and 1.3 into the process-wide ServicePointManager setting.
                // Existing flags stay set, and later requests anywhere in the process also allow
                // these versions.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                request = (HttpWebRequest)WebRequest.Create(uri);
                // Fixed browser-style user agent, the same one used in downloadFile and
                // canConnectOPB.
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";
                // Proxy chosen per URL from the GS settings.
                request.Proxy = new Proxy(GS).GetWebProxy(uri.ToString());
                response = request.GetResponse();

                stream = new StreamReader(response.GetResponseStream());
                // The whole response body is read into one string before parsing, so parseDrivers
                // always sees complete lines.
                strDriverInfo = SecurityCommon.GetFileContent_welvania(stream);
                // If parsing throws partway, entries already added remain in the lists when the
                // fallback runs.
                parseDrivers(strDriverInfo, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (ArgumentNullException e)
            {
                // Every listed failure takes the same path: a debug trace, then the fallback.
                // Exceptions thrown inside parseDrivers land here as well.
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (ArgumentOutOfRangeException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (ArgumentException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (IndexOutOfRangeException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (InvalidCastException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (ObjectDisposedException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (UriFormatException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (FormatException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (OverflowException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (NotSupportedException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (System.Security.SecurityException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (ProtocolViolationException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
                // Protocol and web failures are also written to ErrorLog, after the fallback has
                // run.
                ErrorLog.getInstance().logError(e);
            }
            catch (WebException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
                ErrorLog.getInstance().logError(e);
            }
            catch (InvalidOperationException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (NotImplementedException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            catch (IOException e)
            {
                System.Diagnostics.Debug.WriteLine($"DriverManager::getNetworkDriverConfigInfo: Exception: {e}");
                getDriverInfo(boolFallbackToFile, addStatus, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
            }
            finally
            {
                // Closes the response and the reader whether the fetch succeeded or fell back.
                if (response != null) response.Close();
                if (stream != null) stream.Close();
            }

            return addStatus;
        }

        /// <summary>
        /// Fallback for a failed list fetch. When boolFallbackToFile is false, no file is read and
        /// the lists stay as the failed fetch left them. Otherwise NIModels.cfg in
        /// sNetworkDriverPath is parsed into the same lists; every listed failure is caught and
        /// traced here, so the caller continues with whatever the lists hold.
        /// </summary>
        private void getDriverInfo(bool boolFallbackToFile, ADDStatus addStatus, ArrayList arrlstSysObjectIDs, ArrayList arrlstURL, ArrayList arrlstDriverName, ArrayList arrlstModelName, ArrayList arrlstManufacturer)
        {
            if (!boolFallbackToFile)
            {
                addStatus = ADDStatus.ErrorDriverList;
            }
            else
            {
                StreamReader stream = null;
                string strDriverInfo;

                try
                {
                    // If sNetworkDriverPath is null, Path.Combine throws ArgumentNullException,
                    // which is handled below. A missing file gives FileNotFoundException, also
                    // handled.
                    stream = File.OpenText(Path.Combine(sNetworkDriverPath, "NIModels.cfg"));
                    strDriverInfo = SecurityCommon.GetFileContent_welvania(stream);
                    parseDrivers(strDriverInfo, arrlstSysObjectIDs, arrlstURL, arrlstDriverName, arrlstModelName, arrlstManufacturer);
                    stream.Close();
                }
                catch (UnauthorizedAccessException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (IndexOutOfRangeException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (InvalidCastException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (ArgumentNullException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (ArgumentException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (ObjectDisposedException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (PathTooLongException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (DirectoryNotFoundException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (FileNotFoundException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (System.Security.SecurityException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (NotSupportedException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (InvalidOperationException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                catch (IOException e)
                {
                    addStatus = ADDStatus.ErrorDriverList;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::getDriverInfo: Exception: {e}");
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }
        }

        private void parseDrivers(String strDriverInfo,
                ArrayList arrlstSysObjectIDs, ArrayList arrlstURL, ArrayList arrlstDriverName,
                ArrayList arrlstModelName, ArrayList arrlstManufacturer)
        {
            // Splitting on '\n' alone leaves '\r' at the end of CRLF lines. Trim on the last used
            // field removes it when a line has exactly four fields.
            String[] arrStrparsedInfo = strDriverInfo.Split('\n');

            for (int i = 0; i < arrStrparsedInfo.Length; i++)
            {
                if (arrStrparsedInfo[i].IndexOf(sDriverCabKeywordPrefix) == -1
                    || arrStrparsedInfo[i].IndexOf(sDriverCabKeywordPostFix) == -1)
                {
                    // The current line of data does not contain the Driver Cab File
                    // URL Keyword(s), proceed to the next line.
                    continue;
                }

                // Only the first space-separated token is kept, so the sysObjectID must come first
                // and contain no spaces.
                string[] arrStrmodelPrefix = arrStrparsedInfo[i].Split(' ');

                string sysObjectIDs = arrStrmodelPrefix[0];

                string[] arrStrdriverInfo = arrStrparsedInfo[i].Split(',');
                if (arrStrdriverInfo.Length > 1)
                {
                    // Field 0 is cut from "http:" onward, which drops the sysObjectID and the
                    // space before it. The URL runs up to the first comma.
                    String strURL = arrStrdriverInfo[0].Substring(arrStrdriverInfo[0].IndexOf(sDriverCabKeywordPrefix));
                    // Fields 2 and 3 are read directly, so a used line with fewer than four comma
                    // fields throws IndexOutOfRangeException, which the callers catch.
                    String strDriverName = arrStrdriverInfo[2].Trim();
                    String strManufacturer = arrStrdriverInfo[3].Trim();
                    // Model name is the manufacturer plus the second field, e.g. "Acme" + "M1"
                    // gives "Acme M1".
                    String strModelName = strManufacturer + " " + arrStrdriverInfo[1].Trim();

                    // Driver name is the de-duplication key. A repeated driver only adds its
                    // sysObjectID to the existing entry and its own URL and model are dropped, so
                    // all five lists stay the same length and index-aligned.
                    if (arrlstDriverName.Contains(strDriverName))
                    {
                        int index = arrlstDriverName.IndexOf(strDriverName);
                        // After "ID1 …DrvA…" and then "ID2 …DrvA…", the entry reads "ID1,ID2".
                        // addOrUpdateInstallProfileAndDriverInfo later splits it on commas.
                        arrlstSysObjectIDs[index] = arrlstSysObjectIDs[index] + "," + sysObjectIDs;
                    }
                    else
                    {
                        arrlstSysObjectIDs.Add(sysObjectIDs);
                        arrlstURL.Add(strURL);
                        arrlstDriverName.Add(strDriverName);
                        arrlstModelName.Add(strModelName);
                        arrlstManufacturer.Add(strManufacturer);
                    }
                }
            }
        }

        private string downloadFile(string downloadDir, string URL)
        {
            HttpWebRequest request = null;
            WebResponse response = null;
            Stream stream = null;
            string downloadPath = Path.Combine(downloadDir, URL.Substring(URL.LastIndexOf("/") + 1));
            // Validation runs before the file is opened, so a rejected path throws without
            // creating anything.
            if (!SecurityCommon.ValidatePath(downloadPath,
                                       SecurityCommon.PathValidatorDirectories.NativeFile
                                       | SecurityCommon.PathValidatorDirectories.PerfLogPath))
                throw new Exception("downloadFile: Attempt to access invalid path:" + downloadPath);

            // Opened before the request is made, so the local file exists even when the download
            // then fails.
            FileStream objStream = new FileStream(downloadPath, FileMode.OpenOrCreate, FileAccess.Write);

            try
            {
                Uri uri = new Uri(URL);
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                request = (HttpWebRequest)WebRequest.Create(uri);
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";
                request.Proxy = new Proxy(GS).GetWebProxy(uri.ToString());
                response = request.GetResponse();

                stream = response.GetResponseStream();
                // The response is copied in chunks of up to 1,000,000 bytes, and a Read that
                // returns 0 ends the copy.
                byte[] buffer = new byte[1000000];
                int read;

                while (true)
                {
                    read = stream.Read(buffer, 0, 1000000);
                    if (read == 0)
                    {
                        break;
                    }
                    objStream.Write(buffer, 0, read);
                    // Flushing after each chunk pushes the bytes to the file as they arrive.
                    objStream.Flush();
                }
            }
            catch (System.NotSupportedException e)
            {
                // These failures turn the result into null, which updateNetworkDrivers reports as
                // ErrorDownload. Other exception types propagate to the caller after finally runs.
                downloadPath = null;
                System.Diagnostics.Debug.WriteLine($"DriverManager::downloadFile: Exception: {e}");
            }
            catch (ArgumentException e)
            {
                downloadPath = null;
                System.Diagnostics.Debug.WriteLine($"DriverManager::downloadFile: Exception: {e}");
            }
            catch (System.Security.SecurityException e)
            {
                downloadPath = null;
                System.Diagnostics.Debug.WriteLine($"DriverManager::downloadFile: Exception: {e}");
            }
            catch (WebException e)
            {
                downloadPath = null;
                System.Diagnostics.Debug.WriteLine($"DriverManager::downloadFile: Exception: {e}");
                ErrorLog.getInstance().logError(e);
            }
            finally
            {
                // On every path the local file is closed first, then the network stream, then the
                // response.
                objStream.Close();
                if (stream != null) stream.Close();
                if (response != null) response.Close();
            }
            return downloadPath;
        }

        /// <summary>
        /// Unpacks cabFileName into folder path by running the extractor hidden and waiting for it
        /// to exit. It returns true and deletes the cab when Shell returns 0. It returns false on a
        /// nonzero return, an empty path, or a logged IOException or ArgumentException; the
        /// DirectoryNotFoundException and FileNotFoundException thrown for rejected paths derive
        /// from IOException, so they also end as false.
        /// </summary>
        private bool decompress(string path, string cabFileName)
        {
            try
            {
                int lastSlash = path.LastIndexOf('\\') + 1;
                int strLength = path.Length;
                if (strLength < 1)
                {
                    return false;
                }

                if (!SecurityCommon.ValidatePath(path,
                                           SecurityCommon.PathValidatorDirectories.NativeFile
                                           | SecurityCommon.PathValidatorDirectories.PerfLogPath))
                {
                        throw new DirectoryNotFoundException(string.Format("decompress: Attempt to access invalid path: {0}", sNetworkDriverPath));
                }

                if (!SecurityCommon.ValidatePath(cabFileName,
                                           SecurityCommon.PathValidatorDirectories.NativeFile
                                           | SecurityCommon.PathValidatorDirectories.PerfLogPath))
                {
                    throw new FileNotFoundException(string.Format("decompress: Attempt to access invalid path: {0}", cabFileName));
                }

                // The extractor itself must pass the cab-extractor check before it is run.
                if (!SecurityCommon.ValidateFiles(sCabFileExtractorPath, SecurityCommon.ProcessValidatorFor.CabExtractor))
                {
                    throw new IOException(string.Format("decompress: Invalid path or file: {0}", sCabFileExtractorPath));
                }

                // Each path is wrapped in double quotes so embedded spaces survive, giving
                // "extractor" "cab" -f:*.* "folder".
                string cmd = "\"" + sCabFileExtractorPath + "\" " + "\"" + cabFileName + "\"" + ' ' + "-f:*.*" + ' ' + "\"" + path + "\" ";

                // Wait is true with timeout -1, so this call blocks the download thread until the
                // extractor exits.
                int retCode = Interaction.Shell(cmd, AppWinStyle.Hide, true, -1);
                if (retCode != 0) return false;
                // When cabFileName is rooted, as updateNetworkDrivers passes it, Path.Combine
                // returns it unchanged, so this deletes the downloaded cab after a successful
                // extract.
                File.Delete(Path.Combine(path, cabFileName));
                return true;
            }
            catch (IOException e)
            {
                ErrorLog.getInstance().logError("Auto Driver Download: " + e);
                return false;
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logError("Auto Driver Download: " + e);
                return false;
            }
        }

        /// <summary>
        /// Maps each OS type to the first .inf file in the win2k, winnt and win9x subfolders of an
        /// extracted driver folder. A missing subfolder, or one with no .inf, adds no entry, so the
        /// table can be empty; "first" is whichever file GetFiles lists first.
        /// </summary>
        private Hashtable getDriverInfOSInfo(string path)
        {
            string directory_win2k = "win2k";
            string directory_winnt = "winnt";
            string directory_win9x = "win9x";
            Hashtable htPathOSPair = new Hashtable();
            FileInfo[] fiInfFile = null;

            // An invalid path throws a plain Exception, which bypasses the
            // InvalidOperationException handler in updateNetworkDrivers. That method's finally
            // block still resets the progress state.
            if (!SecurityCommon.ValidatePath(path,
                                       SecurityCommon.PathValidatorDirectories.NativeFile
                                       | SecurityCommon.PathValidatorDirectories.PerfLogPath))
                throw new Exception("updateNetworkDrivers: Attempt to access invalid path:" + path);

            string fullPath_win2k = Path.Combine(path, directory_win2k);
            DirectoryInfo diInfo = new DirectoryInfo(fullPath_win2k);
            if (diInfo.Exists)
            {
                fiInfFile = diInfo.GetFiles("*.inf");
                if (fiInfFile.Length > 0)
                    htPathOSPair.Add(OSType.WIN2K, fiInfFile[0].FullName);
            }

            string fullPath_winnt = Path.Combine(path, directory_winnt);
            diInfo = new DirectoryInfo(fullPath_winnt);
            if (diInfo.Exists)
            {
                fiInfFile = diInfo.GetFiles("*.inf");
                if (fiInfFile.Length > 0)
                    htPathOSPair.Add(OSType.WINNT, fiInfFile[0].FullName);
            }

            string fullPath_win9x = Path.Combine(path, directory_win9x);
            diInfo = new DirectoryInfo(fullPath_win9x);
            if (diInfo.Exists)
            {
                fiInfFile = diInfo.GetFiles("*.inf");
                if (fiInfFile != null && fiInfFile.Length > 0 && fiInfFile[0] != null && fiInfFile[0].FullName != null)
                {
                    htPathOSPair.Add(OSType.WIN9X, fiInfFile[0].FullName);
                }
            }

            return htPathOSPair;
        }

        /// <summary>
        /// Display text for an OSType; values not listed here yield "Unknown".
        /// </summary>
        public static string getOSTypeAsSTring(OSType type)
        {
            if (type == OSType.WINXP)
                return "Windows XP";
            if (type == OSType.WIN2K)
                return "Windows 2000/XP/2003/Vista/2008";
            if (type == OSType.WINNT)
                return "Windows NT";
            if (type == OSType.WIN9X)
                return "Windows 9x";
            return "Unknown";
        }

        /// <summary>
        /// Body of the background download thread. It marks the run busy, fetches the list without
        /// file fallback, and for each driver not yet recorded downloads and unpacks its cab once
        /// per URL, then adds one pending row per OS found. A failed decompress stops the loop,
        /// while a failed download only sets ErrorDownload and moves on. The finally block always
        /// marks the run finished and stores the end date and status in GS.
        /// </summary>
        private void updateNetworkDrivers()
        {
            bool boolSuccessfulDecompress = true;
            ADDStatus addStatus = ADDStatus.Successful;
            // Marks the run busy before any work, so isBusy is already true while the list
            // downloads.
            lock (typeof(DriverManager))
            {
                iDownloadStatus = DOWNLOAD_GOING;
            }
            this.GS.gs_autoDLStartDate = DateTime.Now;
            try
            {
                string filePath = null;

                ArrayList alstSysObjectIDs = new ArrayList();
                ArrayList alstURL = new ArrayList();
                ArrayList alstDriverName = new ArrayList();
                ArrayList alstModelName = new ArrayList();
                ArrayList alstManufacturer = new ArrayList();

                // Passing false means no local fallback in this path.
                addStatus = getNetworkDriverConfigInfo(alstSysObjectIDs, alstURL, alstDriverName, alstModelName, alstManufacturer, false);

                if (addStatus == ADDStatus.Successful)
                {
                    Hashtable htDirectoryCabURL = new Hashtable();

                    String strDriverlocalpath, strDriverURL,
                    strManufacturer, strModelName, strSysObjectID;
                    Hashtable htosInfo;
                    // htDirectoryCabURL maps a cab URL to the folder it was unpacked into. Drivers
                    // that share one cab reuse that folder instead of downloading it again.
                    DriverInfoDB driverInfoDB = new DriverInfoDB(GS.Dsn);

                    // Start date is set again once the list has arrived, replacing the value
                    // written above.
                    this.GS.gs_autoDLStartDate = DateTime.Now;
                    lock (typeof(DriverManager))
                    {
                        intCountTotal = alstModelName.Count;
                    }
                    lock (typeof(DriverManager))
                    {
                        intCountCurrent = 0;
                    }
                    // The loop ends early once boolSuccessfulDecompress becomes false.
                    for (int index = 0; index < alstModelName.Count && boolSuccessfulDecompress; index++)
                    {
                        strDriverlocalpath = (string)alstDriverName[index];
                        // Drivers already recorded by name are skipped, so a rerun fetches only
                        // new ones. Progress is not advanced for skipped entries.
                        if (driverInfoDB.networkDriverInfoExists(strDriverlocalpath))
                        {
                            continue;
                        }

                        strSysObjectID = (string)alstSysObjectIDs[index];
                        strDriverURL = (string)alstURL[index];
                        strManufacturer = (string)alstManufacturer[index];
                        strModelName = (string)alstModelName[index];
                        // Folder name is the model name made file-system safe by
                        // Common.fixSpecialChars_FSsafe.
                        string normlizedModelName = Common.fixSpecialChars_FSsafe(strModelName);
                        htosInfo = null;
                        if (htDirectoryCabURL.ContainsKey(strDriverURL))
                        {
                            // Reuses the earlier extraction; filePath keeps its value from the
                            // most recent download.
                            string driverfolder = (string)htDirectoryCabURL[strDriverURL];
                            htosInfo = getDriverInfOSInfo(driverfolder);
                        }
                        else
                        {
                            string directoryLocalPath = Path.Combine(sNetworkDriverPath, normlizedModelName);
                            if (!SecurityCommon.ValidatePath(directoryLocalPath,
                                       SecurityCommon.PathValidatorDirectories.NativeFile
                                       | SecurityCommon.PathValidatorDirectories.PerfLogPath))
                                throw new InvalidOperationException("updateNetworkDrivers: Attempt to access invalid path:" + directoryLocalPath);

                            if (!Directory.Exists(directoryLocalPath))
                            {
                                Directory.CreateDirectory(directoryLocalPath);
                            }
                            // Runs synchronously on this background thread.
                            filePath = downloadFile(directoryLocalPath, strDriverURL);  // -- this could take quite some time
                            if (filePath != null)
                            {
                                if (!SecurityCommon.ValidatePath(filePath,
                                           SecurityCommon.PathValidatorDirectories.NativeFile
                                           | SecurityCommon.PathValidatorDirectories.PerfLogPath))
                                    throw new InvalidOperationException("updateNetworkDrivers: Attempt to access invalid path:" + filePath);

                                boolSuccessfulDecompress = decompress(directoryLocalPath, filePath);
                                if (boolSuccessfulDecompress)
                                {
                                    htosInfo = getDriverInfOSInfo(directoryLocalPath);
                                    // The URL is cached only after a successful extract, so a
                                    // failed cab is never reused.
                                    htDirectoryCabURL.Add(strDriverURL, directoryLocalPath);
                                }
                                else
                                {
                                    addStatus = ADDStatus.ErrorDecompress;
                                }
                            }
                            else
                            {
                                addStatus = ADDStatus.ErrorDownload;
                            }
                        }

                        // Rows are written only when both checks pass; each branch that can reach
                        // here with both true has set htosInfo.
                        if (boolSuccessfulDecompress && filePath != null)
                        {
                            IEnumerator enumerator = htosInfo.Keys.GetEnumerator();
                            while (enumerator.MoveNext())
                            {
                                OSType os = (OSType)enumerator.Current;
                                // The count check keeps one row per model, driver name and OS, so
                                // a rerun adds no duplicates.
                                if (driverInfoDB.getCountByModelAndDriverAndOSType(strModelName, strDriverlocalpath, (int)os) <= 0)
                                {
                                    // The row stores the .inf path found for that OS along with
                                    // the URL and sysObjectIDs. It stays pending until
                                    // AcceptDrivers marks it accepted.
                                    driverInfoDB.addNetworkDriverInfo(strModelName, (int)os, strManufacturer, (string)htosInfo[enumerator.Current], strDriverlocalpath, strDriverURL, strSysObjectID);
                                }
                            }
                        }

                        lock (typeof(DriverManager))
                        {
                            // Progress index is zero-based; the finally block raises it to the
                            // total.
                            intCountCurrent = index;
                        }
                    }
                }
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logError("Auto Driver Download failed with exception.", e);
                // Keeps a more specific status, such as ErrorDownload, instead of overwriting it
                // with Error.
                if (addStatus == ADDStatus.Successful)
                {
                    addStatus = ADDStatus.Error;
                }
            }
            finally
            {
                lock (typeof(DriverManager))
                {
                    // Current equals total and status is READY on every exit, so pollers see
                    // completion even after a failure.
                    intCountCurrent = intCountTotal;
                    iDownloadStatus = DOWNLOAD_READY;
                }

                try
                {
                    this.GS.gs_autoDLEndDate = DateTime.Now;
                    // The status is stored as the integer value of the ADDStatus.
                    this.GS.gs_autoDLStatus = (int)addStatus;
                }
                catch (InvalidCastException e)
                {
                    // If storing the end date or the status throws one of these, the status is set
                    // to 0 instead.
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
                catch (ArgumentNullException e)
                {
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
                catch (ArgumentOutOfRangeException e)
                {
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
                catch (ArgumentException e)
                {
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
                catch (MethodAccessException e)
                {
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
                catch (NotSupportedException e)
                {
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
                catch (FormatException e)
                {
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
                catch (OverflowException e)
                {
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
                catch (IndexOutOfRangeException e)
                {
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
                catch (InvalidOperationException e)
                {
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
                catch (FileNotFoundException e)
                {
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
                catch (DirectoryNotFoundException e)
                {
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
                catch (IOException e)
                {
                    this.GS.gs_autoDLStatus = 0;
                    System.Diagnostics.Debug.WriteLine($"DriverManager::updateNetworkDrivers: Exception: {e}");
                }
            }
        }

        /// <summary>
        /// Creates a new thread on every call; nothing in this class joins or tracks it.
        /// </summary>
        private Thread getDriverDownloadExecutor()
        {
            return new Thread(updateNetworkDrivers);
        }

        /// <summary>
        /// True from the moment updateNetworkDrivers marks itself busy until its finally block
        /// runs.
        /// </summary>
        public static bool isBusy()
        {
            lock (typeof(DriverManager))
            {
                return iDownloadStatus == DOWNLOAD_GOING;
            }
        }

        /// <summary>
        /// Stores the folder and extractor paths on this instance, then starts updateNetworkDrivers
        /// on a new thread and returns at once. Callers follow progress through isBusy,
        /// CurrentDriver and TotalDrivers.
        /// </summary>
        public void updatePrinterDriver(string downloadPath, string cabExtractor)
        {
            sNetworkDriverPath = downloadPath;
            sCabFileExtractorPath = cabExtractor;

            Thread thDownload = getDriverDownloadExecutor();
            thDownload.Start();
        }

        /// <summary>
        /// Promotes one pending network-driver row into the live tables. If a driver-info row
        /// already exists for this driver and OS it is updated, and for WIN2K the WINXP row is
        /// updated too or added if missing. Otherwise an install profile is added plus driver-info
        /// rows per OS, with the .inf on the matching OS and "none" on the others. Each sysObjectID
        /// is then mapped to the driver, and the pending row is marked accepted.
        /// </summary>
        private void addOrUpdateInstallProfileAndDriverInfo(int intDriverID, string strSysObjectIDs, string strModel, string strManufacturer, string strDriver, string strInf, int intOSType)
        {
            DriverInfoDB driverInfoDB = new DriverInfoDB(GS.Dsn);
            bool hasDriverRec;
            // Insert into the list of available drivers if the list doesn't have it
            using (IDataReader drivers = driverInfoDB.getDriverInfoByModelAndOsType(strDriver, intOSType))
            {
                // The reader is closed at the end of this using block, before the insert branch
                // runs; its result is kept in hasDriverRec.
                hasDriverRec = (drivers != null && drivers.Read());
                if (hasDriverRec)
                {
                    driverInfoDB.updateDriverInfo(strDriver, intOSType, "inf", strManufacturer, "", strInf, strDriver);

                    // A WIN2K update is copied to the WINXP row, which is added if it does not
                    // exist.
                    if (intOSType == (int)OSType.WIN2K)
                    {
                        using (IDataReader winxpDriver = driverInfoDB.getDriverInfoByModelAndOsType(strDriver, (int)OSType.WINXP))
                        {
                            if (winxpDriver.Read())
                            {
                                driverInfoDB.updateDriverInfo(strDriver, (int)OSType.WINXP, "inf", strManufacturer, "", strInf, strDriver);
                            }
                            else
                            {
                                driverInfoDB.addDriverInfo(strDriver, (int)OSType.WINXP, "inf", strManufacturer, "", strInf, strDriver);
                            }
                        }
                    }
                }
            }
            if (!hasDriverRec)
            {
                // The new profile uses port name "lp" and remote port "9100"; the other arguments
                // are fixed values.
                string port = "lp";
                string rport = "9100";
                InstallProfilesDB instProfilesDB = new InstallProfilesDB(GS.Dsn);
                instProfilesDB.addInstallProfiles(strDriver, rport, port, "ip", true, "sysDescr_IP", "", false);
                // For WIN2K or WINXP, both the XP and 2000 rows get the .inf, and the NT and 9x
                // rows get "none".
                if (intOSType == (int)OSType.WIN2K || intOSType == (int)OSType.WINXP)
                {
                    driverInfoDB.addDriverInfo(strDriver, (int)OSType.WINXP, "inf", strManufacturer, "", strInf, strDriver);
                    driverInfoDB.addDriverInfo(strDriver, (int)OSType.WIN2K, "inf", strManufacturer, "", strInf, strDriver);
                    driverInfoDB.addDriverInfo(strDriver, (int)OSType.WINNT, "none", strManufacturer, "", "", "");
                    driverInfoDB.addDriverInfo(strDriver, (int)OSType.WIN9X, "none", strManufacturer, "", "", "");
                }
                else if (intOSType == (int)OSType.WINNT)
                {
                    // For an NT or 9x driver, no WINXP row is added.
                    driverInfoDB.addDriverInfo(strDriver, (int)OSType.WIN2K, "none", strManufacturer, "", "", "");
                    driverInfoDB.addDriverInfo(strDriver, (int)OSType.WINNT, "inf", strManufacturer, "", strInf, strDriver);
                    driverInfoDB.addDriverInfo(strDriver, (int)OSType.WIN9X, "none", strManufacturer, "", "", "");
                }
                else if (intOSType == (int)OSType.WIN9X)
                {
                    driverInfoDB.addDriverInfo(strDriver, (int)OSType.WIN2K, "none", strManufacturer, "", "", "");
                    driverInfoDB.addDriverInfo(strDriver, (int)OSType.WINNT, "none", strManufacturer, "", "", "");
                    driverInfoDB.addDriverInfo(strDriver, (int)OSType.WIN9X, "inf", strManufacturer, "", strInf, strDriver);
                }
                instProfilesDB = null;
            }
            ModelMapDB modelMapDB = new ModelMapDB(GS.Dsn);
            // sysObjectIDs arrive comma-joined, as parseDrivers built them. Each one is mapped to
            // this driver, replacing any earlier mapping for that ID.
            string[] arrStrSysObjectIDs = strSysObjectIDs.Split(',');
            for (int i = 0; i < arrStrSysObjectIDs.Length; i++)
            {
                if (modelMapDB.existsBySysObjectID(arrStrSysObjectIDs[i]))
                {
                    modelMapDB.updateBySysObjectID(arrStrSysObjectIDs[i], strDriver);
                }
                else
                {
                    modelMapDB.insert(arrStrSysObjectIDs[i], strDriver);
                }
            }
            modelMapDB = null;
            // Marked accepted last, after the profile, driver info and model map have been
            // written.
            driverInfoDB.setNetworkDriverInfoAccept(intDriverID, true);

            driverInfoDB = null;
        }

        /// <summary>
        /// Accepts pending network drivers by their ID strings. Each ID goes through int.Parse, so
        /// a non-numeric ID throws FormatException and stops the loop, leaving earlier IDs
        /// accepted. IDs with no matching row are skipped.
        /// </summary>
        public void AcceptDrivers(String[] driverIDs)
        {
            int intDriverID;
            DriverInfoDB driverInfoDB = new DriverInfoDB(GS.Dsn);
            for (int i = 0; i < driverIDs.Length; i++)
            {
                intDriverID = int.Parse(driverIDs[i]);
                using (IDataReader drivers = driverInfoDB.getNetworkDriverByID(intDriverID))
                {
                    if (drivers != null && drivers.Read())
                    {
                        String strManufacturer = getDBString(drivers, "ndi_manufacturer");
                        String strInfDriver = getDBString(drivers, "ndi_infDriver");
                        // ndi_inf becomes the strInf argument, and ndi_infDriver becomes the
                        // driver name passed as strDriver.
                        String strCabDriver = getDBString(drivers, "ndi_inf");
                        String strSysObjectIDs = getDBString(drivers, "ndi_sysObjectIDs");
                        String strModel = getDBString(drivers, "ndi_model");
                        int intOSType = getDBInt32(drivers, "ndi_osType");
                        addOrUpdateInstallProfileAndDriverInfo(intDriverID, strSysObjectIDs, strModel, strManufacturer, strInfDriver, strCabDriver, intOSType);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes pending network-driver rows by ID. As in AcceptDrivers, a non-numeric ID throws
        /// and leaves earlier deletions in place.
        /// </summary>
        public void DeleteDrivers(string[] driverIDs)
        {
            DriverInfoDB driverInfoDB = new DriverInfoDB(GS.Dsn);
            for (int i = 0; i < driverIDs.Length; i++)
            {
                int intDriverID = int.Parse(driverIDs[i]);
                driverInfoDB.DeleteNetworkDriver(intDriverID);
            }
        }

        /// <summary>
        /// Probes the list URL with the same request setup as getNetworkDriverConfigInfo and
        /// returns whether a response came back. The result is also stored in the shared
        /// canConnectToOPB. Listed failures return false, WebException is also logged, and other
        /// exceptions reach the caller.
        /// </summary>
        public bool canConnectOPB()
        {
            HttpWebRequest request = null;
            WebResponse response = null;

            try
            {
                Uri uri = new Uri(sOPBNIDriverRepoWebLink);
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                request = (HttpWebRequest)WebRequest.Create(uri);
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";
                request.Proxy = new Proxy(GS).GetWebProxy(uri.ToString());
                response = request.GetResponse();
                // The response is closed at once; its body is never read.
                response.Close();
                canConnectToOPB = true;
            }
            catch (ArgumentNullException)
            {
                canConnectToOPB = false;
            }
            catch (ArgumentException)
            {
                canConnectToOPB = false;
            }
            catch (InvalidCastException)
            {
                canConnectToOPB = false;
            }
            catch (UriFormatException)
            {
                canConnectToOPB = false;
            }
            catch (FormatException)
            {
                canConnectToOPB = false;
            }
            catch (OverflowException)
            {
                canConnectToOPB = false;
            }
            catch (NotSupportedException)
            {
                canConnectToOPB = false;
            }
            catch (System.Security.SecurityException)
            {
                canConnectToOPB = false;
            }
            catch (ProtocolViolationException)
            {
                canConnectToOPB = false;
            }
            catch (WebException e)
            {
                canConnectToOPB = false;
                ErrorLog.getInstance().logError(e);
            }
            catch (InvalidOperationException)
            {
                canConnectToOPB = false;
            }
            return canConnectToOPB;
        }

        /// <summary>
        /// Turns an ADDStatus into localized text from LangObject for LangID, wrapped by
        /// Common.genErrorText with an icon. Download and decompress errors get a warning icon, the
        /// other errors an error icon, and success an okay icon.
        /// </summary>
        public static string getADDStatus(ADDStatus addStatus, LanguageDictionary LangObject, string LangID)
        {
            // Default text, kept when no case below matches.
            string strStatus = LangObject.getString(LangID, "SDE_NOT_AVAILABLE1");

            switch (addStatus)
            {
                case ADDStatus.Successful:
                    strStatus = Common.genErrorText(LangObject.getString(LangID, "SDE_SUCCEEDED"), IconType.Okay);
                    break;

                case ADDStatus.Error:
                    strStatus = Common.genErrorText(LangObject.getString(LangID, "SDE_GENERAL_ERROR_OCCURED"), IconType.Error);
                    break;

                case ADDStatus.ErrorComm:
                    strStatus = Common.genErrorText(LangObject.getString(LangID, "SDE_COULD_NOT_COMMUNICATE1"), IconType.Error);
                    break;

                case ADDStatus.ErrorDriverList:
                    strStatus = Common.genErrorText(LangObject.getString(LangID, "SDE_ERROR_PROCESSING_LIST"), IconType.Error);
                    break;

                case ADDStatus.ErrorDownload:
                    strStatus = Common.genErrorText(LangObject.getString(LangID, "SDE_ERROR_DOWNLOADING_ONE"), IconType.Warning);
                    break;

                case ADDStatus.ErrorDecompress:
                    strStatus = Common.genErrorText(LangObject.getString(LangID, "SDE_ERROR_DECOMPRESSING_ONE"), IconType.Warning);
                    break;
            }

            return strStatus;
        }
    } // end class DriverManager
}
