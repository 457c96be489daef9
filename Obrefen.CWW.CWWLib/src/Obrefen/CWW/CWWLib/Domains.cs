using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.CWWDB;
using Obrefen.DotNetLib.Print;
using Obrefen.CWW.XrxDiscoveryConst;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Manages directory (Active Directory) records and the print queues published in them.
    /// </summary>
    [Transaction(TransactionOption.Required, Isolation = TransactionIsolationLevel.ReadCommitted)]
    public class Domains : Base
    {
        private Queue m_queue;
        private int m_directoryID = 0;
        private static ArrayList arrListStatusRunning = new ArrayList();
        private UserCredentialsDB m_UserCred = null;
        public UserCredentialsInfo userInfo = null;

        [Obsolete("Don't use Domains(); use Domains( GlobalSettings GS ) instead")]
        public Domains()
            : base(null)
        {
            Init();
        }

        public Domains(IGlobalSettings GS)
            : base(GS)
        {
            Init();
        }

        private void Init()
        {
            m_UserCred = new UserCredentialsDB(GS.Dsn);
            m_queue = new Queue(GS);
        }

        public int DirectoryID
        {
            get { return (m_directoryID); }
            set { m_directoryID = value; }
        }

        /// <summary>
        /// Add an active Directory record to the Database.
        /// </summary>
        /// <param name="strAdName" > active Directory Name to be added. </param>
        /// <param name="strFQDN" > Out -- the fully qualified domain name returned by adsi. </param>
        /// <param name="strWindowsName"> Out -- the name of the domain to be used when adding the active Directory record to the DB </param>
        /// <returns>0 == OK; !0 == error code. </returns>
        [AutoComplete]
        public int addDirectory(string strAdName, out string strFQDN, out string strWindowsName, out string error)
        {
            error = "";
            const String strFn = "\nDomains.cs: addDirectory(): ";

            strWindowsName = "";
            strFQDN = "";
            Boolean boolUsesSystemUser = false;
            string strUser = null;
            string strPass = null;

            if (this.userInfo != null)
            {
                if (this.userInfo.AuthType == AuthTypesEnum.CurrentUser)
                    boolUsesSystemUser = true;
                else
                    boolUsesSystemUser = false;
                if (this.userInfo.UserDomain != null && this.userInfo.UserDomain != string.Empty)
                    strUser = this.userInfo.UserDomain + "\\" + this.userInfo.UserName;
                strPass = this.userInfo.UserPasswd;
            }

            MimeZo.Services.API.Client.DotNetServiced.ADContactStatus eRet =
                (MimeZo.Services.API.Client.DotNetServiced.ADContactStatus)
                    MimeZo.Services.API.Client.DotNetServiced.CWWActiveDirectoryClient.Cww42CanContactActiveDirectory(strAdName,
                    boolUsesSystemUser, strPass, strUser, out strFQDN, out strWindowsName, out error);
            if ((eRet != MimeZo.Services.API.Client.DotNetServiced.ADContactStatus.Success)
                || strFQDN.Length == 0
                || strWindowsName.Length == 0
               )
            {
                int error2 = 4100;

                if (eRet == MimeZo.Services.API.Client.DotNetServiced.ADContactStatus.CanNotFindActiveDirectoryPartner)
                    error2 = 4104;
                else if (eRet == MimeZo.Services.API.Client.DotNetServiced.ADContactStatus.InvalidArgument)
                    error2 = 4102;

                return error2;
            }

            DomainsDB objDomains = new DomainsDB(GS.Dsn);
            // Change the name as returned by DS to the windows name it the record exists
            //
            if (objDomains.getManagedDirectoryIDByName(strWindowsName) > 0)
            {
                if (strFQDN != strWindowsName)
                {
                    strWindowsName = strFQDN;
                }
                if (objDomains.getManagedDirectoryIDByName(strWindowsName) > 0)
                {
                    return 4105;
                }
            }

            IDiscovery objDisc = null;
            // The flag is the inverse of the setting, so despite its name it is true when
            // discovery is enabled. Every discovery call in this class is guarded by it.
            Boolean boolDiscDisabled = !GS.DirectoryDisableDiscovery;
            if (boolDiscDisabled)
            {
                objDisc = Obrefen.CWW.CWWLib.Common.getDiscovery();
                if (objDisc == null)
                {
                    ErrorLog.getInstance().logError(strFn + "objDisc was null.");
                    return 4103;
                }
            }

            int intDirectoryID = 0;

            try
            {
                ComputersDB objComps = new ComputersDB(GS.Dsn);
                TShoot objTShoot = new TShoot(GS);
                QueueDB objQueueDB = new QueueDB(GS.Dsn);
                //
                // write AD to the database
                //
                intDirectoryID = objDomains.getRecordIDByName(strWindowsName);
                if (intDirectoryID == -1)
                {
                    intDirectoryID = objDomains.addDirectory(strWindowsName, strFQDN);
                }
                else
                {
                    objDomains.updateToManagedADStatus(intDirectoryID, strFQDN);
                }
                // addDirectory and the lookup signal failure with a value of 0 or less. Nothing
                // has been written yet for the queues, so returning here needs no cleanup.
                if (intDirectoryID <= 0)
                {
                    return 4101;
                }

                if (this.userInfo != null)
                    m_UserCred.SetUserCredentials(this.userInfo, intDirectoryID, 0);
                //
                // this is the main reconcile code for AD
                //
                ArrayList objQueueUNCNames;

                // If the queue list cannot be read, the directory record that was just written or
                // updated is removed again before the error is returned.
                if (!MimeZo.Services.API.Client.DotNetServiced.CWWActiveDirectoryClient.Cww42GetQueueUNCNames(strFQDN, boolUsesSystemUser, strPass, strUser, out objQueueUNCNames))
                {
                    //
                    // delete the domain since this is really not a domain
                    //
                    deleteDomainsRecord(intDirectoryID, enumDomainDiscoveryMethods.ManagedAD);
                    return 4102;
                }
                Int32 i32ServerEnd = 0;
                String strServerName = "";
                String strServerUNC = "";
                String strShareName = "";
                String strServerNameUNC = "";
                //
                // each entry is a queue UNC name of the format "\\\\server\\queue":
                // split the server and queue and write them to the database
                //

                Int32 i32ComputerID;
                Int32 i32QueueID;
                //
                // delete the current records for this directoryID
                //
                objDomains.ADEDeleteByDirectoryID(intDirectoryID);

                Hashtable hshServers = new Hashtable();

                for (Int32 i = 0; i < objQueueUNCNames.Count; i++)
                {
                    strServerNameUNC = objQueueUNCNames[i].ToString();
                    // UNC entries have the form "\\server\queue"; the search for the next
                    // backslash starts at index 3 so that the two leading backslashes and at least
                    // one server character are skipped. For "\\ps1.corp.local\hp4" the server end
                    // is 15, the server part is "ps1.corp.local" and the share is "hp4". An entry
                    // with no backslash after the server makes IndexOf return -1, and the
                    // Substring call then throws ArgumentOutOfRangeException, which is caught
                    // below as an ArgumentException.
                    i32ServerEnd = strServerNameUNC.IndexOf("\\", 3);
                    strServerUNC = strServerNameUNC.Substring(2, i32ServerEnd - 2);
                    strShareName = strServerNameUNC.Substring(i32ServerEnd + 1);
                    // Only the host label before the first dot is kept as the computer name, so
                    // "ps1.corp.local" is stored as "ps1" while the full DNS form stays in
                    // strServerUNC.
                    i32ServerEnd = strServerUNC.IndexOf(".");

                    if (i32ServerEnd >= 0)
                    {
                        strServerName = strServerUNC.Substring(0, strServerUNC.IndexOf("."));
                    }
                    else
                    {
                        strServerName = strServerUNC;
                    }

                    // The cache keys on the short name, so every queue on the same server reuses
                    // one computer lookup and one discovery request.
                    if (hshServers.Contains(strServerName))
                    {
                        i32ComputerID = (int)hshServers[strServerName];
                    }
                    else
                    {
                        i32ComputerID = objComps.getComputerIDByName(strServerName);
                        // For computers, 0 from the lookup means not found. For directory records,
                        // getRecordIDByName uses -1 for that instead, so the two sentinels must
                        // not be swapped.
                        if (i32ComputerID == 0)
                        {
                            i32ComputerID = objComps.addComputerDiscoveredByAD(intDirectoryID, strServerName, strServerUNC);
                        }
                        else
                        {
                            objComps.updateToManagedADStatus(i32ComputerID, strServerUNC, intDirectoryID);
                        }

                        if (boolDiscDisabled)
                        {
                            if (objDisc != null)
                                objDisc.AddComputerAsync(false, strServerName, strFQDN);
                        }
                        hshServers.Add(strServerName, i32ComputerID);
                    }

                    //
                    // insert or update queue
                    //
                    i32QueueID = objQueueDB.getQueueIDByServerIDAndQueueName(i32ComputerID, strShareName);
                    // New queues start as Unknown with the matching status string. The real status
                    // is filled in later by the status collection.
                    int strstatusID = objTShoot.getQueueStatusStringID(System.Convert.ToInt64(QueueStatusType.UnKnown));
                    if (i32QueueID == 0)
                    {
                        i32QueueID = m_queue.AddQueue(i32ComputerID, Convert.ToInt32(ReservedPrinterIDType.PendingDiscovery), strShareName, "", true, true,
                            (int)QueueStatusType.UnKnown, strstatusID, null, null, null, "", 0, null, null, null, System.DateTime.Now, System.DateTime.Now, false);
                        // If a queue insert fails, the whole directory record is deleted. This
                        // cascades to the entries that were already inserted in this loop.
                        if (i32QueueID <= 0)
                        {
                            deleteDomainsRecord(intDirectoryID, enumDomainDiscoveryMethods.ManagedAD);
                            return 4103;
                        }
                    }
                    else
                    {
                        objQueueDB.updatePublishedByQueueID(i32QueueID, true);
                    }

                    //
                    // Insert record into table activedirectoryentries
                    //
                    objDomains.ADEInsert(intDirectoryID, strServerName, strShareName);
                }
            }
            catch (InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError("Domains.addDirectory failed.", ex);
                if (intDirectoryID > 0)
                {
                    deleteDomainsRecord(intDirectoryID, enumDomainDiscoveryMethods.ManagedAD);
                }
                return 4100;
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError("Domains.addDirectory failed.", ex);
                if (intDirectoryID > 0)
                {
                    deleteDomainsRecord(intDirectoryID, enumDomainDiscoveryMethods.ManagedAD);
                }
                return 4100;
            }

            // DiscoverNow is only reached on success. Every early return above skips it.
            if (boolDiscDisabled)
            {
                if (objDisc != null)
                    objDisc.DiscoverNow(E_DiscoveryType.EDT_DomainsAdded, "Basic");
                if (Verbose)
                {
                    ErrorLog.getInstance().logInfo(strFn + "objDisc.DiscoverNow() was called for AD: " + strWindowsName);
                }
            }
            return 0;
        }

        /*
	        Deletes a Domains record by DomainsID.  This will cascade to 
            the ActiveDirectoryEntries table and, if full enumeration mode, 
	        delete Computer records and the associated data. 
        */
        public void deleteDomainsRecord(int i32DomainsID, enumDomainDiscoveryMethods enumDomainDiscoveryMode)
        {
            const String strFn = "\nDomains.cs: deleteDomainsRecord: ";
            DomainsDB objDomains = new DomainsDB(GS.Dsn);

            int error = objDomains.deleteDomainSmart(i32DomainsID, (int)enumDomainDiscoveryMode);
            if (error != 0)
            {
                ErrorLog.getInstance().logWarning(strFn + "DomainID: " + i32DomainsID.ToString() + " Mode: " + enumDomainDiscoveryMode.ToString() + " ErrorCode: " + error.ToString());
            }
        }

        /// <summary>
        /// Returns whether status collection is running for this directory.
        /// </summary>
        public bool queueStatusRunning()
        {
            bool blRunning = false;
            // The running list holds directory IDs as strings, so the lookup must use the same
            // ToString form that updateDirectoryQueuesViaThread adds.
            if (arrListStatusRunning.IndexOf(DirectoryID.ToString()) >= 0)
            {
                blRunning = true;
            }
            m_UserCred = new UserCredentialsDB(GS.Dsn);
            userInfo = m_UserCred.GetUserCredentials(DirectoryID, 0);

            // With stored user credentials the scheduler owns the run, so its state is
            // authoritative and the in-process list is ignored. A directory without a credentials
            // row uses the in-process list.
            if (userInfo != null && userInfo.AuthType == AuthTypesEnum.User)
            {//using user profile and entered password do not let status re-run until scheduler runs it
                SchedStatusDirectory scheStatDir = new SchedStatusDirectory(GS, DirectoryID);
                return scheStatDir.IsRunning();
            }
            else
                return blRunning;

        }


        public void updateDirectoryQueuesViaThread()
        {
            int i, j;
            updateDirectoryDevices(m_directoryID, false, out i, out j);
        }

        [AutoComplete]
        public bool updateDirectoryDevices(int intDirectoryID,
            bool blUseSystemDefinedPollingSettings,
            out Int32 numAttempted, out Int32 numAnswered)
        {
            numAttempted = 0;
            numAnswered = 0;
            bool boolSucceeded = true;

            const String strFn = "\nDomains.cs: updateDirectoryDevices(): ";
            IDiscovery objDisc = null;
            Boolean boolDiscDisabled = !GS.DirectoryDisableDiscovery;
            if (boolDiscDisabled)
            {
                objDisc = Obrefen.CWW.CWWLib.Common.getDiscovery();
                if (objDisc == null)
                {
                    ErrorLog.getInstance().logError(strFn + "objDisc was null.");
                    return false;
                }
            }

            if (Verbose)
            {
                ErrorLog.getInstance().logInfo(strFn + "START");
            }

            String strDirectoryID = intDirectoryID.ToString();
            // The lock is a static list shared by every instance in the process. The finally block
            // below removes the entry on every exit from the try, including an early return from
            // the try or an exception, so a failed run cannot leave the directory marked as
            // running.
            arrListStatusRunning.Add(strDirectoryID);		// STATUS LOCK

            //
            // set up admin if domain info
            //
            bool boolSystemUser = false;
            String strUser = "";
            String strPass = "";

            try
            {
                try
                {
                    String strADOutageEmailServers = "";

                    Int64 i64StatusIDOld;
                    Int64 i64StatusIDNew;
                    Int32 i32StatusStringNew;
                    Int32 i32PrinterRecordID;

                    EmailAlerts objEmailAlerts = new EmailAlerts(GS);
                    TShoot objTShoot = new TShoot(GS);
                    ComputersDB objComps = new ComputersDB(GS.Dsn);
                    Computers objComputers = new Computers(GS);

                    string strADWindowsName = "";
                    string strADFQDN = "";
                    DomainsDB objADE = new DomainsDB(GS.Dsn);
                    using (IDataReader dr = objADE.getDirectoryByDirectoryID(intDirectoryID))
                    {
                        if (dr != null)
                        {
                            if (dr.Read())
                            {
                                strADWindowsName = getDBStringEmpty(dr, "do_WindowsName");
                                strADFQDN = getDBStringEmpty(dr, "do_FQDN");
                            }
                        }
                    }

                    UserCredentialsDB objUserCred = new UserCredentialsDB(GS.Dsn);
                    UserCredentialsInfo userInfo = objUserCred.GetUserCredentials(intDirectoryID, 0);
                    if (userInfo != null)
                    {
                        if (userInfo.AuthType == Obrefen.CWW.Discovery.CWWDB.AuthTypesEnum.CurrentUser)
                            boolSystemUser = true;
                        else
                            boolSystemUser = false;
                        if (userInfo.UserDomain != null && userInfo.UserDomain != string.Empty)
                            strUser = userInfo.UserDomain + "\\" + userInfo.UserName;
                        strPass = userInfo.UserPasswd;
                    }

                    // Queues are grouped by the server's full DNS name, so each server gets one
                    // connection attempt, one computer lookup and one cancel call, whatever its
                    // queue count.
                    Hashtable hshServerQueues = new Hashtable(); // server DNS name -> queue UNC names on that server

                    ArrayList objStrQueueUNCNames;
                    if (MimeZo.Services.API.Client.DotNetServiced.CWWActiveDirectoryClient.Cww42GetQueueUNCNames(strADFQDN, boolSystemUser, strPass, strUser, out objStrQueueUNCNames))
                    {
                        PrintServer objPrintServer = new PrintServer();
                        QueueDB objQueueDB = new QueueDB(GS.Dsn);
                        DeviceDB objDevice = new DeviceDB(GS.Dsn);
                        PrintQueueLogonAs objServerQueue = new PrintQueueLogonAs();
                        PrintErrorType lstPrtError = PrintErrorType.NONE;
                        PrintErrorType connectError = PrintErrorType.NONE;

                        //add the ad devices
                        //
                        objADE.ADEDeleteByDirectoryID(intDirectoryID);
                        Hashtable objStatusLookUp = new Hashtable();

                        // group the queues by server
                        //
                        for (int i = 0; i < objStrQueueUNCNames.Count; i++)
                        {
                            String strQueueUNC = objStrQueueUNCNames[i].ToString();
                            int i32UNCServerEnd = strQueueUNC.IndexOf("\\", 3);
                            String strServerDNS = strQueueUNC.Substring(2, i32UNCServerEnd - 2);
                            if (!hshServerQueues.ContainsKey(strServerDNS))
                            {
                                ArrayList listQueues = new ArrayList();
                                listQueues.Add(strQueueUNC);
                                hshServerQueues.Add(strServerDNS, listQueues);
                            }
                            else
                            {
                                ((ArrayList)hshServerQueues[strServerDNS]).Add(strQueueUNC);
                            }
                        }

                        foreach (DictionaryEntry entry in hshServerQueues)
                        {
                            string strDNSName = (string)entry.Key;
                            ArrayList listServerQueues = (ArrayList)entry.Value;
                            // Get only the 1st part of the Fully Qualified Domain Name.
                            //
                            int i32ServerEnd = strDNSName.IndexOf(".");
                            string strADComputer = null;
                            if (i32ServerEnd >= 0)
                            {
                                strADComputer = strDNSName.Substring(0, strDNSName.IndexOf("."));
                            }
                            else
                            {
                                strADComputer = strDNSName;
                            }

                            try
                            {
                                //test ip; if ip then skip validation by computername since they may be duplicates and this gives us issues locating the real queue
                                //
                                bool boolIsIPAddress = false;
                                // An IP-form server name is passed to the connection call through
                                // this flag. Names made of IP octets may be duplicates, so looking
                                // the queue up by computer name can find the wrong one.
                                if (Common.IsValidIPAddressOctets(strADComputer))
                                    boolIsIPAddress = true;
                                else
                                    boolIsIPAddress = false;

                                int i32ADComputerID = objComps.getComputerIDByDNSName(strDNSName);
                                if (i32ADComputerID == 0)
                                {
                                    i32ADComputerID = objComps.addComputerDiscoveredByAD(intDirectoryID, strADComputer, strDNSName);
                                }
                                else
                                {
                                    objComps.updateToManagedADStatus(i32ADComputerID, strDNSName, intDirectoryID);
                                }

                                if (boolDiscDisabled)
                                {
                                    if (objDisc != null)
                                        objDisc.AddComputerAsync(false, strADComputer, strADFQDN);
                                }

                                // This code checks to see if we have optional user credentials
                                //
                                if (userInfo != null && userInfo.AuthType == AuthTypesEnum.User)
                                {
                                    connectError = objServerQueue.EstablishConnectionWithRemoteMachine(
                                        strADComputer, boolIsIPAddress, userInfo.UserDomain, userInfo.UserName, userInfo.UserPasswd);
                                }

                                foreach (string AFqueueUNC in listServerQueues)
                                {
                                    // connectError is declared outside the server loop and only
                                    // reassigned for User auth. Otherwise it keeps its initial
                                    // NONE.
                                    if (connectError == PrintErrorType.NONE)
                                    {
                                        if (userInfo != null && userInfo.AuthType == AuthTypesEnum.User)
                                            lstPrtError = objServerQueue.InitializeFromUNC_Managed(AFqueueUNC);
                                        else
                                        {
                                            Boolean boolAdministratorsIfUncAccessDenied = false;
                                            if (GS.gs_ProductType == (int)ProductType.XDM)
                                                boolAdministratorsIfUncAccessDenied = true;
                                            try
                                            {
                                                lstPrtError = objServerQueue.InitializeFromUNC(null, AFqueueUNC, boolAdministratorsIfUncAccessDenied, true);
                                            }
                                            catch (InvalidOperationException ex)
                                            {
                                                ErrorLog.getInstance().logError("printQueue.InitializeFromUNC:\n" + ex.ToString());
                                                lstPrtError = PrintErrorType.E_DEFAULT_ERROR;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        lstPrtError = connectError;
                                    }
                                    Boolean boolAccessDeniedFetchingData = false;
                                    Boolean boolQueueNotFoundFetchingData = false;
                                    Boolean boolFetchError = false;

                                    if (lstPrtError != PrintErrorType.NONE)
                                    {
                                        if (lstPrtError == PrintErrorType.AccessDenied)
                                        {
                                            boolAccessDeniedFetchingData = true;
                                        }
                                        else if (lstPrtError == PrintErrorType.QueueDoesNotExist)
                                        {
                                            boolQueueNotFoundFetchingData = true;
                                        }
                                        else
                                        {
                                            boolFetchError = true;
                                        }
                                    }
                                    if (Verbose)
                                    {
                                        ErrorLog.getInstance().logInfo(
                                            strFn + String.Format(
                                        "\n{0} boolAccessDenied={1} boolQueueNotFound={2} boolGetQueueError={3}",
                                        AFqueueUNC, (boolAccessDeniedFetchingData ? "1" : "0"),
                                                (boolQueueNotFoundFetchingData ? "1" : "0"),
                                                (boolFetchError ? "1" : "0"))
                                            );
                                    }
                                    //
                                    // split the things
                                    //
                                    int i32ServerEnd2 = AFqueueUNC.IndexOf("\\", 3);
                                    string strQueueName = AFqueueUNC.Substring(i32ServerEnd2 + 1);
                                    int i32ADQueueID = objQueueDB.getQueueIDByServerIDAndQueueName(i32ADComputerID, strQueueName);

                                    String strShareName;
                                    Boolean blShared;
                                    Boolean blPublished;
                                    String strLocation;
                                    String strComment;
                                    String strDriver;
                                    String strPortName;
                                    int intPortType;
                                    String strNetworkAddress;
                                    String strIPAddress;
                                    String strPortMonitorName;
                                    //
                                    // take what we get given 
                                    //
                                    if (!boolAccessDeniedFetchingData && !boolQueueNotFoundFetchingData && !boolFetchError)
                                    {

                                        i64StatusIDNew = Convert.ToInt64(objServerQueue.Status);
                                        i32StatusStringNew = objTShoot.getQueueStatusStringID(i64StatusIDNew);

                                        i32PrinterRecordID = Obrefen.CWW.CWWLib.Common.GetQueuePrinterIDFromQueueInfo(GS,
                                            strADComputer,
                                            objServerQueue.IPAddress, objServerQueue.NetworkAddress,
                                            objServerQueue.PortType, objServerQueue.PortName, objServerQueue.PortMonitorName,
                                            objServerQueue.DriverName,
                                            objServerQueue.Error);

                                        strShareName = objServerQueue.ShareName;
                                        blShared = objServerQueue.Shared;
                                        blPublished = true;
                                        strLocation = objServerQueue.Location;
                                        strComment = objServerQueue.Comment;
                                        strDriver = objServerQueue.DriverName;
                                        strPortName = objServerQueue.PortName;
                                        intPortType = (int)objServerQueue.PortType;
                                        strNetworkAddress = objServerQueue.NetworkAddress;
                                        strIPAddress = objServerQueue.IPAddress;
                                        strPortMonitorName = objServerQueue.PortMonitorName;
                                    }
                                    else
                                    {
                                        if (boolAccessDeniedFetchingData)
                                        {
                                            i64StatusIDNew = Convert.ToInt64(QueueStatusType.AccessDenied);
                                        }
                                        else if (boolQueueNotFoundFetchingData)
                                        {
                                            i64StatusIDNew = Convert.ToInt64(QueueStatusType.NoLongerExists);
                                        }
                                        else
                                        {
                                            i64StatusIDNew = Convert.ToInt64(QueueStatusType.UnKnown);
                                        }
                                        i32StatusStringNew = objTShoot.getQueueStatusStringID(i64StatusIDNew);

                                        // When data could not be fetched, an existing queue keeps
                                        // its printer ID because only its published flag is
                                        // updated below. A new queue is created with the
                                        // pending-discovery placeholder printer.
                                        i32PrinterRecordID = 0;
                                        if (i32ADQueueID == 0)
                                        {
                                            i32PrinterRecordID = Convert.ToInt32(ReservedPrinterIDType.PendingDiscovery);
                                        }

                                        strShareName = "";
                                        blPublished = true;
                                        blShared = true;
                                        strLocation = null;
                                        strComment = null;
                                        strDriver = null;
                                        strPortName = "";
                                        intPortType = 0;
                                        strNetworkAddress = null;
                                        strIPAddress = null;
                                        strPortMonitorName = null;
                                    }

                                    if (i32ADQueueID == 0)
                                    {
                                        i32ADQueueID = m_queue.AddQueue(i32ADComputerID,
                                            i32PrinterRecordID, strQueueName, strShareName,
                                            blShared, blPublished, i64StatusIDNew, i32StatusStringNew,
                                            strLocation, strComment, strDriver, strPortName, intPortType, strNetworkAddress, strIPAddress, strPortMonitorName,
                                            System.DateTime.Now, System.DateTime.Now,
                                            false);
                                    }
                                    else
                                    {
                                        if (!boolAccessDeniedFetchingData && !boolQueueNotFoundFetchingData && !boolFetchError)
                                        {
                                            m_queue.UpdateQueueInfo(i32ADQueueID, strQueueName, strShareName,
                                                blShared, blPublished, strLocation, strComment, strDriver, strPortName, intPortType, strNetworkAddress, strIPAddress, strPortMonitorName);
                                            objQueueDB.updatePrinterID(i32ADQueueID, i32PrinterRecordID);
                                        }
                                        else
                                        {
                                            objQueueDB.updatePublishedByQueueID(i32ADQueueID, blPublished);
                                        }
                                    }

                                    // The old status defaults to the new one, so a queue whose row
                                    // cannot be read looks unchanged. Rows are read before the
                                    // status update so that the old and new values can be compared
                                    // for alerts.
                                    i64StatusIDOld = i64StatusIDNew;
                                    using (IDataReader drQueue = objQueueDB.getByQueueID(i32ADQueueID))
                                    {
                                        if (drQueue.Read())
                                        {
                                            i64StatusIDOld = Convert.ToInt32(drQueue["q_statusID"]);
                                        }
                                    }

                                    // Failed fetches go through the no-communication update path
                                    // rather than the normal status update.
                                    if (!boolAccessDeniedFetchingData && !boolQueueNotFoundFetchingData && !boolFetchError)
                                    {
                                        objQueueDB.updateStatusByQueueID(i32ADQueueID, i64StatusIDNew, i32StatusStringNew);
                                    }
                                    else
                                    {
                                        objQueueDB.updateStatusNoCommByQueueID(i32ADQueueID, i64StatusIDNew, i32StatusStringNew);
                                    }

                                    // only one outage email per server
                                    //
                                    if (!((boolAccessDeniedFetchingData || boolFetchError) && strADOutageEmailServers.IndexOf("serverName=" + strADComputer + ",") >= 0))
                                    {
                                        // No alert is sent when the previous status was
                                        // power-save, service call, access denied or unknown. This
                                        // also keeps a brand-new queue, which starts as Unknown in
                                        // addDirectory, from alerting on its first poll.
                                        if (
                                            (i64StatusIDOld != Convert.ToInt64(QueueStatusType.PowerSave)) &&
                                            (i64StatusIDOld != Convert.ToInt64(QueueStatusType.TechDispReq)) &&
                                            (i64StatusIDOld != Convert.ToInt64(QueueStatusType.AccessDenied)) &&
                                            (i64StatusIDOld != Convert.ToInt64(QueueStatusType.UnKnown))
                                           )
                                        {
                                            objEmailAlerts.notifyEmailsForActiveDirectory(i32ADQueueID, i32PrinterRecordID, i64StatusIDNew, i64StatusIDOld);
                                            if (objQueueDB.isServerQueue(i32ADQueueID))
                                                objEmailAlerts.notifyEmailsForQueues(i32ADQueueID, i32PrinterRecordID, i64StatusIDNew, i64StatusIDOld);
                                        }
                                        if (boolAccessDeniedFetchingData || boolFetchError)
                                        {
                                            strADOutageEmailServers = strADOutageEmailServers + "serverName=" + strADComputer + ",";
                                        }
                                    }

                                    // stash this stuff into the addirectoryentries table
                                    if (objStatusLookUp[AFqueueUNC.ToLower()] == null)
                                    {
                                        objStatusLookUp.Add(AFqueueUNC.ToLower(), AFqueueUNC.ToLower());
                                    }
                                    objADE.ADEInsert(intDirectoryID, strADComputer, strQueueName);
                                }
                            }
                            catch (FormatException ex)
                            {
                                ErrorLog.getInstance().logWarning(ex.ToString());
                            }
                            catch (InvalidCastException ex)
                            {
                                ErrorLog.getInstance().logWarning(ex.ToString());
                            }
                            catch (OverflowException ex)
                            {
                                ErrorLog.getInstance().logWarning(ex.ToString());
                            }
                            catch (ArgumentException ex)
                            {
                                ErrorLog.getInstance().logWarning(ex.ToString());
                            }
                            // The server connection is always cancelled, including after a caught
                            // exception. This keeps credentials from staying open for the next
                            // server.
                            objServerQueue.CancelPrintServerConnection(strADComputer);
                        }
                        //
                        // remove the queues that are no longer in directory service
                        //
                        ArrayList listDevsDeleted = new ArrayList();

                        using (IDataReader drPrinter = objQueueDB.getDeviceQueuesByDirectoryID(intDirectoryID))
                        {
                            while (drPrinter.Read())
                            {
                                Int32 i32CompID = getDBInt32(drPrinter, "c_ComputersID");
                                String strCompName = getDBStringEmpty(drPrinter, "c_Name").ToLower();
                                String strDNSName = getDBStringEmpty(drPrinter, "c_DNSName").ToLower();
                                String strADQ = getDBStringEmpty(drPrinter, "q_queueName").ToLower();

                                Boolean boolM = getDBBit(drPrinter, "c_Managed");
                                Int32 i32QueID = getDBInt32(drPrinter, "q_queueID");
                                Boolean boolDeleteQueueInsteadOfUnpubish =
                                    Common.getDBBit(drPrinter, "q_addedByJTA");

                                // A queue is kept only if its UNC, formed from the short name or
                                // from the DNS name, was seen in this pass. This must match the
                                // lowercased key format built above.
                                if (objStatusLookUp[@"\\" + strCompName + @"\" + strADQ] == null && objStatusLookUp[@"\\" + strDNSName + @"\" + strADQ] == null)
                                {
                                    if (!listDevsDeleted.Contains(i32CompID))
                                    {
                                        listDevsDeleted.Add(i32CompID);
                                    }
                                    // Queues on managed computers are only unpublished. On
                                    // unmanaged computers they are deleted unless the q_addedByJTA
                                    // flag is set, in which case they are unpublished instead.
                                    if (boolM)
                                    {
                                        objQueueDB.unpublishQueueByQueueID(i32QueID);
                                        if (Verbose)
                                        {
                                            ErrorLog.getInstance().logInfo(strFn + "Unpublishing queue (" + i32QueID.ToString() + ") for Computer " + strCompName);
                                        }
                                    }
                                    else
                                    {
                                        if (!boolDeleteQueueInsteadOfUnpubish)
                                        {
                                            objQueueDB.deleteQueueByQueueID(i32QueID);
                                            if (Verbose)
                                            {
                                                ErrorLog.getInstance().logInfo(strFn + "Deleting queue (" + i32QueID.ToString() + ") for Computer " + strCompName);
                                            }
                                        }
                                        else
                                        {
                                            objQueueDB.unpublishQueueByQueueID(i32QueID);
                                            if (Verbose)
                                            {
                                                ErrorLog.getInstance().logInfo(strFn + "Unpublishing queue (" + i32QueID.ToString() + ") for Computer " + strCompName);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        for (int i = 0; i < listDevsDeleted.Count; i++)
                        {
                            Int32 i32ComputerID = (Int32)listDevsDeleted[i];
                            objComps.ADUpdateComputer(i32ComputerID);
                        }
                        // Update queues


                        Queue objQ = new Queue(GS);
                        // We only want to map queues via AD and not SNMP, so we 
                        // will map all the queues to the printers that have AD intelligence
                        objQ.mapQueuesToPrinters(false, -1, E_DiscoveryType.AsyncComputerDisc);

                        // Get the polling settings
                        Int64 i64PollingSettings = 0;
                        if (blUseSystemDefinedPollingSettings)
                        {
                            i64PollingSettings = GS.gs_pollingSettings;
                        }
                        else
                        {
                            i64PollingSettings = objADE.getADPollingSettingsByID(intDirectoryID);
                        }
                        // DNS and SNMP-ping checks are always OR-ed into the polling settings,
                        // whatever the configured value.
                        i64PollingSettings |= Convert.ToInt64(SchedStat.StatusDns);        // enable GetHostByName()
                        i64PollingSettings |= Convert.ToInt64(SchedStat.StatusSnmpPing);   // enable SNMP Ping pre-check for :120 second SNMP timeouts

                        SchedStatus objSS = new SchedStatus(GS);
                        using (IDataReader drW = objDevice.getPrintersByDirectoryID(intDirectoryID))
                        {
                            if (drW != null)
                            {
                                if (!objSS.collectStatusEx(drW, i64PollingSettings, out numAttempted, out numAnswered)) boolSucceeded = false;
                            }
                        }
                        objDevice = null;
                        objSS = null;

                        Device objDev = new Device(GS);
                        using (IDataReader drNS = objQueueDB.getNoAnswerByDirectoryID(intDirectoryID))
                        {
                            if (drNS != null)
                            {
                                objDev.doPendingDiscDevices(drNS, true, E_DiscoveryType.AsyncComputerDisc);
                            }
                        }
                        objQueueDB = null;
                        objDev = null;
                    }
                    else
                    {
                        if (Verbose)
                        {
                            ErrorLog.getInstance().logWarning(strFn + "getQueueUNCNames() failed");
                        }
                        //
                        // The directory did not answer: set its queues to unknown and send one outage email
                        //
                        Boolean boolAD_DownAlert = false;
                        QueueDB objQueueDB = new QueueDB(GS.Dsn);

                        // The directory could not be listed, so every known queue is set to
                        // Unknown. Only the first queue triggers an alert, which gives a single
                        // outage email per directory.
                        using (IDataReader drADRecs = objQueueDB.getDeviceQueuesByDirectoryID(intDirectoryID))
                        {
                            while (drADRecs.Read())
                            {
                                String strCompName = getDBStringEmpty(drADRecs, "c_Name");
                                Int32 i32CompID = getDBInt32(drADRecs, "c_ComputersID");
                                if (boolDiscDisabled)
                                {
                                    if (objDisc != null)
                                        objDisc.AddComputerAsync(false, strCompName, strADFQDN);
                                }
                                i64StatusIDOld = Convert.ToInt32(drADRecs["q_statusID"]);
                                i64StatusIDNew = Convert.ToInt64(QueueStatusType.UnKnown);
                                i32StatusStringNew = objTShoot.getQueueStatusStringID(i64StatusIDNew);
                                Int32 i32QueID = getDBInt32(drADRecs, "q_queueID");
                                i32PrinterRecordID = getDBInt32(drADRecs, "q_printerID");
                                objQueueDB.updateStatusNoCommByQueueID(i32QueID, i64StatusIDNew, i32StatusStringNew);
                                if (!boolAD_DownAlert)
                                {
                                    boolAD_DownAlert = true;
                                    objEmailAlerts.notifyEmailsForActiveDirectory(i32QueID, i32PrinterRecordID, i64StatusIDNew, i64StatusIDOld);
                                    if (objQueueDB.isServerQueue(i32QueID))
                                    {
                                        objEmailAlerts.notifyEmailsForQueues(i32QueID, i32PrinterRecordID, i64StatusIDNew, i64StatusIDOld);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (FormatException ex)
                {
                    ErrorLog.getInstance().logWarning(strFn + ex.ToString());
                    boolSucceeded = false;
                }
            }
            finally
            {
                arrListStatusRunning.Remove(strDirectoryID); // Clear the status lock for this directory
            }

            // Discovery is triggered after the lock is released, whether or not the queue listing
            // succeeded.
            if (boolDiscDisabled)
            {
                if (objDisc != null)
                    objDisc.DiscoverNow(E_DiscoveryType.EDT_DomainsAdded, "Basic");
            }

            if (Verbose)
            {
                ErrorLog.getInstance().logInfo(strFn + "END");
            }
            return (boolSucceeded);
        }


        /// <summary>
        /// Returns the count of domains flagged as managed. A domain is inserted when its name
        /// lookup returns -1 and updated otherwise. Domains that are not managed are skipped and
        /// are never removed here.
        /// </summary>
        public int ReconcileDomainsTables()
        {

            //
            // only the domains flagged as managed are written to the Domains table
            //
            Obrefen.CWW.Discovery.ComputerDiscovery.CompDomainsCollection cDomainsStuff;
            int iNameMe = 0;
            int retER = 0;
            int i32DomID;
            String strDomainName, strFQDNSDomName;
            Boolean boolIsADSIEnabled;

            // set up database for domains
            //
            IDiscovery objDisc = Obrefen.CWW.CWWLib.Common.getDiscovery();
            bool boolManagedComputers = false;
            objDisc.GetCompDiscProperties(out cDomainsStuff, out boolManagedComputers);

            DomainsDB dbDomains = new DomainsDB(GS.Dsn);


            //
            //  see if we got anything back
            //
            iNameMe = 0;
            while (iNameMe < cDomainsStuff.Count)
            {
                if (Obrefen.CWW.Discovery.ComputerDiscovery.CompDomain.TRISTATE.TriState_True == cDomainsStuff[iNameMe].ManagedDomain)
                {
                    retER++;
                    // names yanked out of the object
                    //
                    strDomainName = cDomainsStuff[iNameMe].DomainName;
                    strFQDNSDomName = cDomainsStuff[iNameMe].FQDNSDomName;
                    // A null FQDN is stored as an empty string.
                    if (strFQDNSDomName == null)
                    {
                        strFQDNSDomName = "";
                    }

                    if (Obrefen.CWW.Discovery.ComputerDiscovery.CompDomain.TRISTATE.TriState_True == cDomainsStuff[iNameMe].ActiveDirectoryEnabled)
                    {
                        boolIsADSIEnabled = true;
                    }
                    else
                    {
                        boolIsADSIEnabled = false;
                    }

                    i32DomID = dbDomains.getRecordIDByName(strDomainName);
                    if (i32DomID == -1)
                    {
                        dbDomains.addManagedDomain(strDomainName, strFQDNSDomName, boolIsADSIEnabled);
                    }
                    else
                    {
                        // this updates the domain to managed status
                        //
                        dbDomains.updateToManagedDomainStatus(i32DomID, strFQDNSDomName, boolIsADSIEnabled);
                    }
                }

                iNameMe++;
            }
            return (retER);
        }

/// <summary>
/// Only User authentication takes the path in this method. It does not check whether discovery is
/// enabled and does not list queues into the database; instead it schedules a status run, which
/// does that work. Every other auth type falls back to addDirectory and turns its error code into a
/// message. The userInfo argument must not be null.
/// </summary>
public void AddDirectory(string strAdName, UserCredentialsInfo userInfo, out string strFQDN, out string strWindowsName, out string error, out int errorCode)
{
    error = "";
    errorCode = 0;
    Boolean boolUsesSystemUser = false;
    string strUser = "";
    string strPass = "";

            this.userInfo = userInfo;

            if (this.userInfo.AuthType == AuthTypesEnum.User)
            {
                boolUsesSystemUser = false;
                strUser = this.userInfo.UserDomain + "\\" + this.userInfo.UserName;
                strPass = this.userInfo.UserPasswd;

                MimeZo.Services.API.Client.DotNetServiced.ADContactStatus eRet
                    = (MimeZo.Services.API.Client.DotNetServiced.ADContactStatus)
                    MimeZo.Services.API.Client.DotNetServiced.CWWActiveDirectoryClient.Cww42CanContactActiveDirectory(strAdName,
                    boolUsesSystemUser, strPass, strUser, out strFQDN, out strWindowsName, out error);

                if ((eRet != MimeZo.Services.API.Client.DotNetServiced.ADContactStatus.Success)
                    || strFQDN.Length == 0
                    || strWindowsName.Length == 0
                   )
                {
                    errorCode = 4100;

                    if (eRet == MimeZo.Services.API.Client.DotNetServiced.ADContactStatus.CanNotFindActiveDirectoryPartner)
                        errorCode = 4104;
                    else if (eRet == MimeZo.Services.API.Client.DotNetServiced.ADContactStatus.InvalidArgument)
                        errorCode = 4102;
                    return;

                }

                ArrayList objQueueUNCNames;

                if (!MimeZo.Services.API.Client.DotNetServiced.CWWActiveDirectoryClient.Cww42GetQueueUNCNames(strFQDN, boolUsesSystemUser, strPass, strUser, out objQueueUNCNames))
                {
                    errorCode = 4102;
                    return;
                }

                DomainsDB objDomains = new DomainsDB(GS.Dsn);
                int intDirectoryID = objDomains.getRecordIDByName(strWindowsName);
                // The sentinel test here is less than 1, while addDirectory tests for -1.
                if (intDirectoryID < 1)
                {
                    intDirectoryID = objDomains.addDirectory(strWindowsName, strFQDN);
                }
                else
                {
                    if (strFQDN != strWindowsName)
                    {
                        strWindowsName = strFQDN;
                    }
                    if (objDomains.getManagedDirectoryIDByName(strWindowsName) > 0)
                    {
                        errorCode = 4105;
                        return;
                    }

                    objDomains.updateToManagedADStatus(intDirectoryID, strWindowsName);
                }

                UserCredentialsDB m_UserCred = new UserCredentialsDB(GS.Dsn);
                m_UserCred.SetUserCredentials(userInfo, intDirectoryID, 0);

                // Schedule the status collection for this directory
                SchedStatusDirectory schedStatus = new SchedStatusDirectory(GS, intDirectoryID);
                // Schedule and polling defaults are written only the first time. Later adds keep
                // any edited settings and just trigger one run.
                if (!schedStatus.Exists)
                {
                    schedStatus.Param = intDirectoryID.ToString();
                    schedStatus.UserCredentialID = (int)userInfo.PrimaryKey;
                    schedStatus.UserName = userInfo.UserName;
                    schedStatus.UserDomain = userInfo.UserDomain;
                    schedStatus.UserPassword = strPass;
                    schedStatus.ClassName = "SchedStatusDirectory";
                    schedStatus.IncludeInSummary = true;
                    // 60 is read as minutes by this scheduler. TypeAfterRun counts the interval
                    // from the end of the previous run.
                    schedStatus.Interval = 60;				// one hour default
                    schedStatus.IntervalType = Obrefen.Scheduler.IntervalEnum.TypeAfterRun;
                    schedStatus.Save();

                    // default polling settings for the directory
                    RecordUpdater ru = new RecordUpdater(intDirectoryID, "Domains", GS.Dsn, "do_DomainsID");
                    DataRow row = ru.Row;
                    row["do_ADPollingSelection"] = 3;
                    row["do_ADPollingSettings"] = 60;
                    ru.Update();
                }

                // kick off a status collection
                schedStatus.RunOnce();
            }
            else
            {
                errorCode = addDirectory(strAdName, out strFQDN, out strWindowsName, out error);
                if (errorCode != 0)
                {
                    error = getString(Common.getStringEnumFromErrorCode(errorCode, "SDE_UNKNOWN_ERROR_ADDING"));
                }
            }
}
    }
}
