/**
 * Contains data pertinent to the PrinterCloneBatch. More specifically it holds information
 * relative to a specific PrinterCloneBatch. The list of printers to clone, the clone file
 * to use, etc.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.IO;
using System.Collections;
using System.Threading;
using System.Threading.Tasks; // Task
using Obrefen.CWW.CWWLib.PrinterClone;
using Obrefen.Scheduler;
using MimeZo.SecurityProvider;
using System.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ThreadPool = System.Threading.ThreadPool;

namespace Obrefen.CWW.CWWLib.PrinterClone
{
    /**
     * This class runs a PrinterClone task. It reads the task from the db, sends the clone
     * file to every printer of the task and keeps track of the task status.
     */
    public class PrinterCloneTask : PrinterCloneBase
    {
        // We keep an internal member variable of an PrinterCloneBatchDataAccess because we
        // are potentially going to call it many times durring the life cycle of the program
        private PrinterCloneCollection m_cloneCollection;
        private PrinterCloneTaskDataAccess m_pctda = null;
        private int m_taskId = -1;
        private string m_userName = null;
        private SecureString m_codeword = null;
        private bool m_useDeviceAdmin = true;
        /**
         * This is the default constructor for a PrinterClone batch.
         */
        public PrinterCloneTask()
        {
            // do nothing so far
        }

        /**
         * This is the taskId constructor. This reads all relevent information from the
         * selected taskId.
         */
        public PrinterCloneTask(int taskId, bool makeChildren)
        {
            // Set the task id
            m_taskId = taskId;
            m_pctda = new PrinterCloneTaskDataAccess(taskId);
            if (makeChildren)
            {
                m_userName = m_pctda.getUserName();
                m_codeword = m_pctda.getPassword();
                m_useDeviceAdmin = m_pctda.getUseDeviceAdmin();
            }
        }
        /// <summary>
        /// Convert task status code to string
        /// </summary>
        /// <param name="intStatus">Status code</param>
        /// <param name="LangObject">LanguageDictionary object</param>
        /// <param name="LangID">dictionary index</param>
        /// <returns>Status string</returns>
        public static String TaskStatusToString(int intStatus, Obrefen.CWW.CWWLib.LanguageDictionary LangObject, String LangID)
        {
            String status = String.Empty;

            //Convert status
            switch ((PrinterCloneEnums.TaskStatus)intStatus)
            {
                case PrinterCloneEnums.TaskStatus.Pending:
                    status = LangObject.getStringByEnumName(LangID, "SDE_PENDING");
                    break;
                case PrinterCloneEnums.TaskStatus.Running:
                    status = LangObject.getStringByEnumName(LangID, "SDE_RUNNING");
                    break;
                case PrinterCloneEnums.TaskStatus.Completed:
                    status = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED");
                    break;
                case PrinterCloneEnums.TaskStatus.Stopped:
                    status = LangObject.getStringByEnumName(LangID, "SDE_STOPPED1");
                    break;
                case PrinterCloneEnums.TaskStatus.Error:
                    status = LangObject.getStringByEnumName(LangID, "SDE_ERROR");
                    break;
            }
            return status;
        }

        public static async System.Threading.Tasks.Task<string> SendSubmitCloneFile(PrinterClone pc, string username, string codeword, string domain, string description, string fileName, string filePath)
        {
            try
            {
                // ALM2099550 cloning to Differing TLSv.1.2 Cipher Suites missing 
                // The device's own certificate is accepted for this client alone, not for every connection of the process.
                using (HttpClient client = new HttpClient(new WebRequestHandler { ServerCertificateValidationCallback = (object_s, certificate, chain, error) => true }))
                {
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

                    string url = String.Format("https://{0}/", pc.IPAddress);

                    client.BaseAddress = new Uri(url);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.TryAddWithoutValidation("Accept", "application/json, charset=utf8");
                    client.DefaultRequestHeaders.ExpectContinue = false;

                    // Create the Base64 authorization parameter
                    var byteString = System.Text.Encoding.ASCII.GetBytes(string.Format("{0}:{1}", username, codeword));
                    string authParam = System.Convert.ToBase64String(byteString);
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", authParam);

                    using (var content = new MultipartFormDataContent("--------------------acebdf13572468")) // _Boundary
                    {
                        // Add the description string content to the content
                        var scDescription = new StringContent(description);
                        scDescription.Headers.Clear();
                        content.Add(scDescription, "\"desc\"");

                        // Add the domain string content to the content
                        var scDomain = new StringContent(domain);
                        scDomain.Headers.Clear();
                        content.Add(scDomain, "\"domain\"");

                        // add the file stream contents
                        var fileNameFullyQualified = string.Format("{0}\\{1}", filePath, fileName); // Name of file being sent
                        string responseJSONString = string.Empty;
                        using (var fs = new FileStream(fileNameFullyQualified, FileMode.Open, FileAccess.Read))
                        {
                            var sc = new StreamContent(fs);
                            sc.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("form-data")
                                                                { Name = "\"CLONE_FILENAME\"", FileName = "\"" + fileName + "\""};
                            sc.Headers.Add("Content-Type", "application/octet-stream");
                            content.Add(sc);

                            int timeoutMilliseconds = 60000; // 60,000 ms == 1 minute
                            client.Timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                            HttpResponseMessage response = new HttpResponseMessage();
                            bool requestTimedout = false;
                            try
                            {
                                response = client.PostAsync("support/submitCloneFile.php", content).Result;
                            }
                            catch(AggregateException ae)
                            {
                                string aeListStr = string.Empty;
                                if (ae.InnerException.GetType() == typeof(System.Threading.Tasks.TaskCanceledException))
                                {
                                    requestTimedout = true;
                                }
                                else
                                {
                                    fs.Close();
                                    aeListStr = ae.Message + ": ";
                                    int aeIndex = 0;
                                    foreach (Exception e in ae.Flatten().InnerExceptions)
                                    {
                                        aeListStr += "[" + aeIndex + "]: " + e.ToString();
                                        aeIndex++;
                                    }
                                    aeListStr += "Check: LUI,Security,Encryption,FIPS 140-2,Enablement=Disable?";
                                    return "AggregateException (" + aeIndex.ToString() + "): " + aeListStr;
                                }
                            }
                            finally
                            {
                                fs.Dispose();
                            }
                            if (!requestTimedout)
                            {
                                // Get the response
                                string responseBody = await response.Content.ReadAsStringAsync();

                                // Check that responseBody string is not empty before trying to convert it to Json object otherwise exception occurs
                                if (!String.IsNullOrEmpty(responseBody))
                                {
                                    JObject responseJson = (JObject)JsonConvert.DeserializeObject(responseBody);
                                    responseJSONString = responseJson["status"].Value<string>();
                                }
                                else
                                {
                                    responseJSONString = "responseBody string is empty";
                                }
                            }
                            else
                            {
                                responseJSONString = "Device web service call timed out";
                            }
                        }
                        return responseJSONString;
                    }
                }
            }
            catch (ArgumentException argex)
            {
                return "Exception in SendSubmitCloneFile(): " + argex.ToString();
            }
            catch (FormatException formatex)
            {
                return "Exception in SendSubmitCloneFile(): " + formatex.ToString();
            }
            catch (NotSupportedException notsupportex)
            {
                return "Exception in SendSubmitCloneFile(): " + notsupportex.ToString();
            }
            catch (FileNotFoundException filenotfoundex)
            {
                return "Exception in SendSubmitCloneFile(): " + filenotfoundex.ToString();
            }
            catch (IOException ioex)
            {
                return "Exception in SendSubmitCloneFile(): " + ioex.ToString();
            }
            catch (SecurityException secex)
            {
                return "Exception in SendSubmitCloneFile(): " + secex.ToString();
            }
            catch (UnauthorizedAccessException unauthaccessex)
            {
                return "Exception in SendSubmitCloneFile(): " + unauthaccessex.ToString();
            }
            catch (OverflowException ofex)
            {
                return "Exception in SendSubmitCloneFile(): " + ofex.ToString();
            }
            catch (JsonReaderException jre)
            {
                return "Exception in SendSubmitCloneFile(): " + jre.ToString();
            }
            catch (System.Net.WebException we)
            {
                string tlsError = "";
                if ((we.InnerException != null && we.InnerException.ToString().Contains("Authentication failed because the remote party has closed the transport stream")) ||
                    (we.Message != null && we.Message.Contains("Could not establish trust relationship for the SSL/TLS secure channel.")))
                {
                    // ALM2099550 the client and server don't support a common ssl protocol version or cipher suite
                    tlsError = "the client and server don't support a common ssl protocol version or cipher suite";
                }
                return "Exception in SendSubmitCloneFile(): " + we.ToString() + " " + tlsError;
            }
        }

        /// <summary>
        /// This method Sends a Get Request to the specified device to get the version of the
        /// clone webservice
        /// </summary>
        /// 
        /// <param name="pc">device to query</param>
        public static async void SendGetVersion(PrinterClone pc)
        {
            using (HttpClient client = new HttpClient())
            {
                // ALM2099550
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

                client.BaseAddress = new Uri(String.Format("http://{0}/", pc.IPAddress));
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.TryAddWithoutValidation("Accept", "application/json, charset=utf8");

                int timeoutMilliseconds = 60000; // 60,000 ms == 1 minute
                client.Timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                HttpResponseMessage response = new HttpResponseMessage();
                bool requestTimedout = false;
                try
                {
                    response = client.GetAsync("support/cloneWebService.php?method=getVersion").Result; // Blocking call!
                }
                catch(AggregateException ae)
                {
                    if (ae.InnerException.GetType() == typeof(System.Threading.Tasks.TaskCanceledException))
                    {
                        requestTimedout = true;
                    }
                    else
                    {
                        ErrorLog.getInstance().logWarning("SendGetVersion() : " + ae.Flatten().ToString());
                        return;
                    }
                }

                if (!requestTimedout)
                {
                    if (response.IsSuccessStatusCode == true)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                    }
                }
            }
        }

        /// <summary>
        /// This method validates the given username/domain against Active Directory and returns
        /// the full domain name string for that domain (eg. "this.domain.local.com") if found 
        /// </summary>
        /// 
        /// <param name="usernameNetwork">user's network specification</param>
        /// <param name="userCodeword">user's domain password</param>
        public static void GetUserActiveDirectoryInfo(string usernameNetwork, SecureString userCodeword, out string userDomainFull, out string username)
        {
            username = "";
            userDomainFull = "";
            string[] temparr = usernameNetwork.Split('\\');
            if (temparr.Length > 1)
            {
                string socketAddress = temparr[0];
                username = temparr[1];

                try
                {
                    using (var context = new System.DirectoryServices.AccountManagement.PrincipalContext(
                                    System.DirectoryServices.AccountManagement.ContextType.Domain,
                                    socketAddress, username, MimeZo.SecurityProvider.SecurityCommon.ConvertToUnsecureString(userCodeword)))
                    {
                        var user = System.DirectoryServices.AccountManagement.UserPrincipal.FindByIdentity(context, username);
                        if (user != null)
                        {
                            string distinguishedName = user.DistinguishedName.ToLower();
                            string[] splitDomain = distinguishedName.Split(',');

                            // build up the full domain starting with the complete port... e.g. domain.local.com
                            foreach (string elem in splitDomain)
                            {
                                if (elem.StartsWith("dc="))
                                {
                                    userDomainFull += elem.Substring(3) + ".";  // inner-loop cat domain.local.com
                                }
                            }
                            if (userDomainFull.EndsWith("."))
                            {
                                userDomainFull = userDomainFull.Substring(0, userDomainFull.Length - 1);    // outer-clip trailing dot
                            }
                        }
                    }
                }
                catch (System.DirectoryServices.Protocols.LdapException ldapEx)
                {
                    ErrorLog.getInstance().logWarning("GetUserActiveDirectoryInfo() : Not able to find Active Directory domain for specified username : LdapException - " + ldapEx.Message);
                }
                catch (System.DirectoryServices.AccountManagement.PrincipalServerDownException psdEx)
                {
                    ErrorLog.getInstance().logWarning("GetUserActiveDirectoryInfo() : Not able to find Active Directory domain for specified username : PrincipalServerDownException - " + psdEx.Message);
                    // this to handle the "Unable to find the specified server" case that causes a "referral loop" on the call to userPrincipal.FindByIdentity().
                    // PrinicpalServerDownException: This exception is thrown when the server is down or the caller does not have permission to access it
                }
                catch (System.ArgumentException argEx)
                {
                    ErrorLog.getInstance().logWarning("GetUserActiveDirectoryInfo() : Not able to find Active Directory domain for specified username : PrincipalServerDownException - " + argEx.Message);
                }
                if (string.IsNullOrEmpty(userDomainFull))
                {
                    userDomainFull = socketAddress;   // Fallback to the given domain
                }
            }
            else if (temparr.Length > 0)
            {
                username = temparr[0];
            }
        }


        /** ----------------------------------OTHER------------------------------------------- **/

        /// <summary>
        /// This method starts the cloning process
        /// </summary>
        public void start()
        {
            Collection = GetPrinterCloneCollection(m_taskId, this);
            PrinterCloneTaskDB pctDB = new PrinterCloneTaskDB(Dsn);
            int fileId = pctDB.getFileIdByTaskId(m_taskId);
            string createdByUser = pctDB.getUserName(m_taskId);

            //get the codeword from the printerAdmin table
            PrinterAdminDB pcpDB = new PrinterAdminDB(Dsn);

            // Gather requirments
            PrinterCloneFileDB pcfDB = new PrinterCloneFileDB(Dsn);
            string description = pcfDB.getDescriptionById(fileId);
            string fileName = pcfDB.getFileNameById(fileId);
            string filePath = pcfDB.getPathById(fileId);

            // Extract desired domain and username from m_userName/network
            string userDomainFull = "";
            string userName = "";
            if (!m_useDeviceAdmin)
            {
                GetUserActiveDirectoryInfo(m_userName, m_codeword, out userDomainFull, out userName);
            }

            int threadCount = 0;
            int maxThreads = PrinterCloneBase.GS.gs_PrinterCloneMaxThreads;
            int threadId = 0;

            // Reapply the file to the remaining devices
            foreach (PrinterClone printerClone in Collection)
            {
                if (m_useDeviceAdmin)
                {
                    userName = pcpDB.getUserName(printerClone.IPAddress);
                    if (userName == "")
                    {
                        userName = GlobalSettings.getInstance().gs_DefaultDeviceUserName;
                        if (userName.ToLower() == "admin") userName = userName.ToLower();
                    }

                    m_codeword = MimeZo.SecurityProvider.SecurityCommon.ConvertToSecureString(Crypt.decryptString(pcpDB.getCodeWord(printerClone.IPAddress)));
                    if (m_codeword != null
                        && MimeZo.SecurityProvider.SecurityCommon.ConvertToUnsecureString(m_codeword) == "")
                    {
                        m_codeword = MimeZo.SecurityProvider.SecurityCommon.ConvertToSecureString(GlobalSettings.getInstance().gs_DefaultDevicePassword);
                    }
                }

                // Don't have more than gs_PrinterCloneMaxThreads running at a time
                if (threadId >= maxThreads)
                {
                    // wait until we see gs_PrinterCloneMaxThreads done before going on to the next batch
                    bool finishedAllThreads = false;
                    while (!finishedAllThreads)
                    {
                        System.Threading.Thread.Sleep(10000);

                        int countOfItemsRunning = 0;
                        foreach (PrinterClone pc in Collection)
                        {
                            if (pc.OperationStatus == PrinterCloneEnums.PrinterCloneStatus.Sending) countOfItemsRunning++;
                        }
                        if (countOfItemsRunning == 0) finishedAllThreads = true;
                    }
                    threadId = 0;
                }
                // inject member-level variables...
                printerClone.Username = userName;
                printerClone.Codeword = (m_codeword != null ? MimeZo.SecurityProvider.SecurityCommon.ConvertToUnsecureString(m_codeword) : "1111");
                printerClone.Domain = userDomainFull;
                printerClone.Description = description;
                printerClone.FileName = fileName;
                printerClone.FilePath = filePath;
                printerClone.CreatedBy = createdByUser;
                printerClone.PreStatus = PrinterCloneEnums.PrinterClonePreStatus.Ready;
                printerClone.OperationStatus = PrinterCloneEnums.PrinterCloneStatus.Sending;
                printerClone.SendStatus = PrinterCloneEnums.PrinterCloneSendStatus.Sending;

                // Create a class instance for each thread to avoid memory sharing conflicts
                ClonePrinterThread ct = new ClonePrinterThread(printerClone);
                ThreadPool.QueueUserWorkItem(new WaitCallback(ct.ThreadPoolCallback), threadId);

                threadId++;
                threadCount++;
                m_pctda.PercentDone = (int)((threadCount * 100.0) / Collection.Count);
            }
            pctDB.setTaskCodeWord(m_taskId, "");
        }


        private PrinterCloneCollection GetPrinterCloneCollection(int taskId, PrinterCloneTask aTask)
        {
            List<int> ids = GetPrinterIdsByTaskId(taskId);
            PrinterCloneCollection newCollection = new PrinterCloneCollection();
            PrinterClone pc;
            for (int i = 0; i < ids.Count; i++)
            {
                int statusId = PrinterCloneFactoryDataAccess.getPrinterCloneStatusId(ids[i], taskId);
                pc = new PrinterClone(statusId, ids[i]);
                pc.Parent = aTask;
                newCollection.Add(pc);
            }
            return newCollection;
        }

        /// <summary>
        /// This method gets all the printerIds (devices) associated with a given 
        /// taskId as a list of integers
        /// </summary>
        /// 
        /// <param name="taskId">the task id</param>
        private List<int> GetPrinterIdsByTaskId(int taskId)
        {
            PrinterCloneStatusDB pcsDB = new PrinterCloneStatusDB(GS.Dsn);
            return pcsDB.getPrinterIdsByTaskId(taskId);
        }

        /// <summary>
        /// This method decrypts and returns a text version of the encrypted password that
        /// is stored in the Printer Clone db
        /// </summary>
        public static string getDecrypted(string encryption)
        {
            return Crypt.decryptString(encryption);
        }

        /*
         * get the properties that follow here
         */
        public DateTime StartTime
        {
            set { m_pctda.StartTime = value; }
            get { return m_pctda.StartTime; }
        }

        public PrinterCloneCollection Collection
        {
            set { m_cloneCollection = value; }
            get
            {
                if (m_cloneCollection == null)
                {
                    m_cloneCollection = GetPrinterCloneCollection(m_taskId, this);
                }
                return m_cloneCollection;
            }
        }

        ///////////////////////////////////////////////////////////////////////////
        // PrinterCloneTask.Status 
        ///////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// This allows us to get and set the Status for this current PrinterClone Batch
        /// </summary>
        public PrinterCloneEnums.TaskStatus Status
        {
            set
            {
                if (value == PrinterCloneEnums.TaskStatus.Completed && !allPrinterClonesSucceeded())
                    value = PrinterCloneEnums.TaskStatus.Error;
                m_pctda.setTaskStatus(value);
                if (value == PrinterCloneEnums.TaskStatus.Pending)
                {
                    m_pctda.resetStatus();
                }
            }
            get { return m_pctda.getTaskStatus(); }
        }

        /** ------------------------------------END------------------------------------------------- **/
        /** ---------------------------------------------------------------------------------------- **/
        /** ------------------------------------HELPER METHODS-------------------------------------- **/
        /** ---------------------------------------------------------------------------------------- **/
        /*
         * All the helper methods follow here
         */

        /**
        * Check to see if all printer clones succeeded
        */
        public bool allPrinterClonesSucceeded()
        {
            bool retValue = true;
            PrinterCloneCollection coll = Collection;
            IEnumerator list = coll.GetEnumerator();
            while (list.MoveNext())
            {
                PrinterClone pc = (PrinterClone)list.Current;
                if (pc.OperationStatus != PrinterCloneEnums.PrinterCloneStatus.Passed)
                {
                    retValue = false;
                    break;
                }
            }
            return retValue;
        }
    }

    /**
     * -------------------------------------END------------------------------------- 
     */





    /**
     * This is the Task data access class and allows easy manipulation of the underlying DB.
     */
    public class PrinterCloneTaskDataAccess : PrinterCloneBase
    {
        private int m_taskId = -1;
        private PrinterCloneTaskDB m_pctDB = null;
        private PrinterCloneFileDB m_pcfDB = null;

        /// <summary>
        /// This constructor takes in a taskId. Using this taskId it determines
        /// what dataBase it has to connect to and does so.
        /// </summary>
        /// <param name="taskId"></param>
        public PrinterCloneTaskDataAccess(int taskId)
        {
            m_taskId = taskId;
            m_pcfDB = new PrinterCloneFileDB(PrinterCloneBase.GS.Dsn);
            m_pctDB = new PrinterCloneTaskDB(PrinterCloneBase.GS.Dsn);
        }


        /// <summary>
        /// This returns the proper name of this particular PrinterCloneTaskBatch.
        /// </summary>
        public string TaskName
        {
            get
            {
                return m_pctDB.getTaskNameById(m_taskId);
            }
        }

        /// This fulfills the UI need of having the fileName and the fileSource.
        public string getPathPlusFileName()
        {
            int fileId = m_pctDB.getFileIdByTaskId(m_taskId);
            string path = m_pcfDB.getPathById(fileId);
            string pathPlusFileName = "";

            try
            {
                // The SecurityCommon.ValidatePath(path, pathValues) should be different between ADFF and DSC platforms

                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                {
                    if (!SecurityCommon.ValidatePath(
                            path,
                            SecurityCommon.PathValidatorDirectories.ProgramDataFolderMask
                                | SecurityCommon.PathValidatorDirectories.GhostUserSetting))
                        throw (new Exception("getPathPlusFileName: Invalid path " + path));
                }
                else
                {
                    if (!SecurityCommon.ValidatePath(
                            path,
                             SecurityCommon.PathValidatorDirectories.CWWFolderMask
                                | SecurityCommon.PathValidatorDirectories.DocBoxFolderMask))
                        throw (new Exception("getPathPlusFileName: Invalid path " + path));
                }

                if (System.IO.Directory.Exists(path))
                {
                    pathPlusFileName = path + System.IO.Path.DirectorySeparatorChar + m_pcfDB.getFileNameById(fileId);
                }
                else // No slash case.
                {
                    pathPlusFileName = path + "_" + m_pcfDB.getFileNameById(fileId);
                }
            }
            catch (Exception e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            return pathPlusFileName;
        }

        public PrinterCloneEnums.TaskStatus Status
        {
            get { return (PrinterCloneEnums.TaskStatus)m_pctDB.getStatus(m_taskId); }
            set { m_pctDB.setStatus((int)value, m_taskId); }
        }

        public int PercentDone
        {
            get { return m_pctDB.getPercentDone(m_taskId); }
            set { m_pctDB.setPercentDone(m_taskId, value); }
        }

        public DateTime EndTime
        {
            get { return m_pctDB.GetEndTime(m_taskId); }
            set { m_pctDB.setEndTime(value, m_taskId); }
        }

        public DateTime StartTime
        {
            get { return m_pctDB.getStartTime(m_taskId); }
            set { m_pctDB.setStartTime(value, m_taskId); }
        }

        public void setProgressNumbers (int passed, int failed, int warning)
        {
            m_pctDB.setProgressNumbers(passed, failed, warning, m_taskId);
        }

        public PrinterCloneEnums.TaskStatus getTaskStatus()
        {
            return (PrinterCloneEnums.TaskStatus)m_pctDB.getStatus(m_taskId);
        }

        public void setTaskStatus(PrinterCloneEnums.TaskStatus enumer)
        {
            m_pctDB.setStatus((int)enumer, m_taskId);
        }

        public string getUserName()
        {
            return m_pctDB.getUserName(m_taskId);
        }

        public bool getUseDeviceAdmin()
        {
            return m_pctDB.getUseDeviceAdmin(m_taskId);
        }

        // public method to access codeword
        public SecureString getPassword()
        {
            // decrypt the codeword on the return
            return MimeZo.SecurityProvider.SecurityCommon.ConvertToSecureString(Crypt.decryptString(m_pctDB.getPassword(m_taskId)));  // reconstitute the SecureString from the decrypted string...
        }

        public DateTime GetScheduledTime()
        {
            return m_pctDB.GetScheduledTime(m_taskId);
        }

        public string GetCreatedByUser()
        {
            return m_pctDB.GetCreatedByUser(m_taskId);
        }

        public void resetStatus()
        {
            m_pctDB.resetStatus(m_taskId);
        }
    }

    /*
     * -----------------------------------------End------------------------------------------
     */

}
