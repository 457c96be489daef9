using System;
using System.EnterpriseServices;
using System.Collections;
using System.Data;
using System.Text;
using System.Threading;
using Obrefen.CWW.CWWLib.Entities;
using Microsoft.Practices.Unity;
using Unity;

namespace Obrefen.CWW.CWWLib
{
    [Transaction( TransactionOption.NotSupported, Isolation=TransactionIsolationLevel.ReadCommitted )] 
    public partial class EmailAlerts : Base
    {
        protected IMail m_mail;
        public SortedList newStatus;

        [Obsolete("Don't use EmailAlerts(); use EmailAlerts( GlobalSettings GS ) instead")]
        public EmailAlerts()
            : base()
        {
        }

        /// <summary>
        /// Preferred constructor. The settings passed in supply the Dsn, GS and LangID used by
        /// every method below.
        /// </summary>
        public EmailAlerts(IGlobalSettings GS)
            : base(GS)
        {
        }

        /// <summary>
        /// Lazily resolves the mailer from the Unity container on first use and caches it for the
        /// life of this object. Its LangID is copied once at resolve time, so a later change to
        /// this.LangID does not reach the mailer.
        /// </summary>
        private IMail Mail 
        { 
            get 
            {
                if (m_mail == null)
                {
                    // A resolve failure is logged with the current stack and rethrown, so m_mail
                    // stays null and the next access tries to resolve again.
                    try
                    {
                        m_mail = UnityContainer.Resolve<IMail>();
                        m_mail.LangID = this.LangID;
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.StackTrace t = new System.Diagnostics.StackTrace(true);
                        CWWLib.ErrorLog.getInstance().logWarning(String.Format("Exception:={0}, stack:={1}", e.ToString(), t.ToString()));
                        throw e;
                    }
                }

                return this.m_mail;
            }
        }
        /// <summary>
        /// Always inserts a System entry, with item id 0 and the status as its status bits, and
        /// always returns true. Nothing is compared with an earlier status here.
        /// </summary>
        public bool notifyEmailsForSystem(SystemStatusIDType SystemStatus)
        {
            AlertThresholdDB atdb = new AlertThresholdDB(this.Dsn);
                            // The cast through UInt64 keeps the enum's full 64-bit pattern when it
                            // is stored as a long.
                            atdb.Insert(DateTime.Now, (int)AlertThresholdType.System, 0, (long)(UInt64) SystemStatus);
                            atdb = null;
            return true;
        }

        /// <summary>
        /// Records a device (Group) alert entry only for status bits that have just turned on,
        /// unless bUpdateAlerts forces an entry. Always returns true; failures surface only as
        /// exceptions.
        /// </summary>
        public bool notifyEmailsForDevice(int intPrinterID, long intOldPrinterStatus, long intNewPrinterStatus, bool bUpdateAlerts)
        {
            // Worked example: old 0110 (6) and new 0011 (3). XOR gives 0101 (5), and AND with new
            // gives 0001 (1). Only the bit that was off and is now on survives, and the bit that
            // turned off is dropped.
            long newStatus = (long)0;
            //Step 1:  Obtain eliminate all status bits that have been removed (logwise XOR)
            newStatus = (long)(intOldPrinterStatus ^ intNewPrinterStatus);

            //Step 2:  Eliminate all status bits that have been removed (logwise AND)
            newStatus &= intNewPrinterStatus;

            //Update the comments for any incidents in the help desk
            UpdateHelpDeskIncidents(AlertThresholdType.Group, intPrinterID, intNewPrinterStatus);

            // Bit 131072 (bit 17) is cleared from the newly set bits, so that bit turning on alone
            // never produces an entry. It can still be stored when bUpdateAlerts forces the insert
            // alongside other bits.
            if ((newStatus & 131072L) > 0)
                newStatus ^= 131072L;
            //Step 3:  Insert an entry into the alert threshold table if atleast one new problem has been found or bUpdateAlert is true
            if ((newStatus > 0) | bUpdateAlerts)
            {
                
                AlertThresholdDB atdb = new AlertThresholdDB(this.Dsn);
                atdb.Insert(DateTime.Now, (int)AlertThresholdType.Group, intPrinterID, newStatus);
                atdb = null;
            }

            return true;
        }

        /// <summary>
        /// Same newly-set-bit logic as notifyEmailsForDevice, for print queues (Server type) keyed
        /// by queue id. The printer id is not used, and there is neither a bit 131072 exclusion nor
        /// a forced update.
        /// </summary>
        public bool notifyEmailsForQueues(int intQueueID, int intPrinterID, long intNewQueueStatus, long intOldQueueStatus)
        {
            long newStatus = (long)0;
            //Step 1:  Obtain eliminate all status bits that have been removed (logwise XOR)
            newStatus = (long)(intOldQueueStatus ^ intNewQueueStatus);

            //Step 2:  Eliminate all status bits that have been removed (logwise AND)
            newStatus &= intNewQueueStatus;

            //Update the comments for any incidents in the help desk
            UpdateHelpDeskIncidents(AlertThresholdType.Server, intQueueID, intNewQueueStatus);

            //Step 3:  Insert an entry into the alert threshold table if atleast one new problem has been found
            if (newStatus > 0)
            {
                
                AlertThresholdDB atdb = new AlertThresholdDB(this.Dsn);
                atdb.Insert(DateTime.Now, (int)AlertThresholdType.Server, intQueueID, newStatus);
                atdb = null;
            }

            return true;
        }

        /// <summary>
        /// Same as notifyEmailsForQueues, but entries are typed Directory and still keyed by queue
        /// id.
        /// </summary>
        public bool notifyEmailsForActiveDirectory(int intQueueID, int intPrinterID, long intNewQueueStatus, long intOldQueueStatus)
        {
            long newStatus = (long)0;
            //Step 1:  Obtain eliminate all status bits that have been removed (logwise XOR)
            newStatus = (intOldQueueStatus ^ intNewQueueStatus);

            //Step 2:  Eliminate all status bits that have been removed (logwise AND)
            newStatus &= intNewQueueStatus;

            //Update the comments for any incidents in the help desk
            UpdateHelpDeskIncidents(AlertThresholdType.Directory, intQueueID, intNewQueueStatus);

            //Step 3:  Insert an entry into the alert threshold table if atleast one new problem has been found
            if (newStatus > 0)
            {
                
                AlertThresholdDB atdb = new AlertThresholdDB(this.Dsn);
                atdb.Insert(DateTime.Now, (int)AlertThresholdType.Directory, intQueueID, newStatus);
                atdb = null;
            }

            return true;
        }
        //Add entry to notify alert thresholds
        public void notifyEmailsForNewNotifyProfile(
            AlertThresholdType alertThresholdType, 
            int intNotifyProfileID,
            long lngNotifyProfileStatusMask,
            long lngNotifyProfileSuppliesStatusMask,
            int intGroupComputerDomainID)
        {
            // Group profiles are rejected outright. Only Server and Directory types gather items
            // below; any other type leaves the lists empty and returns at the length checks.
            if (alertThresholdType == AlertThresholdType.Group)
                throw new ApplicationException("Don't call notifyEmailsForNewNotifyProfile for Group profiles. Use AlertThresholdTrigger.notifyEmailsForNewGroupProfile.");
            
            // The three lists are built in step, one value per queue row, so they always hold the
            // same count when filled by the loops below.
            StringBuilder sbItemIDs = new StringBuilder();
            StringBuilder sbItemStatusIDs = new StringBuilder();
            StringBuilder sbItemStatusIDSupplies = new StringBuilder();
            
            //lets get list of queues or nics in the server or directory passed in
            if (alertThresholdType == AlertThresholdType.Server)
            {
                QueueDB qdb = new QueueDB(this.Dsn);
                using (IDataReader dr = qdb.getByServerID(intGroupComputerDomainID))
                {
                    while (dr.Read())
                    {
                        sbItemIDs.Append(getDBInt32(dr, "q_queueID").ToString());
                        sbItemIDs.Append(",");
                        sbItemStatusIDs.Append(getDBInt64(dr, "q_statusID").ToString());
                        sbItemStatusIDs.Append(",");
                        // Queues carry no supplies status, so this list is all zeros. The supplies
                        // mask therefore can never match, and only the status mask decides an
                        // insert.
                        sbItemStatusIDSupplies.Append("0");
                        sbItemStatusIDSupplies.Append(",");
                    }
                }
                qdb = null;
            }
            else if (alertThresholdType == AlertThresholdType.Directory)
            {
                QueueDB qdb = new QueueDB(this.Dsn);
                using (IDataReader dr = qdb.getByDirectoryID(intGroupComputerDomainID))
                {
                    while (dr.Read())
                    {
                        sbItemIDs.Append(getDBInt32(dr, "q_queueID").ToString());
                        sbItemIDs.Append(",");
                        sbItemStatusIDs.Append(getDBInt64(dr, "q_statusID").ToString());
                        sbItemStatusIDs.Append(",");
                        sbItemStatusIDSupplies.Append("0");
                        sbItemStatusIDSupplies.Append(",");
                    }
                }
                qdb = null;
            }

            //remove trailing commas
            if (sbItemIDs.Length > 0)
                sbItemIDs.Length = sbItemIDs.Length - 1;
            // Dropping the trailing comma first means an empty list returns here, when the server
            // or directory has no queues, and Split never runs on an empty string.
            if (sbItemIDs.Length == 0)
                return;

            if (sbItemStatusIDs.Length > 0)
                sbItemStatusIDs.Length = sbItemStatusIDs.Length - 1;
            if (sbItemStatusIDs.Length == 0)
                return;

            if (sbItemStatusIDSupplies.Length > 0)
                sbItemStatusIDSupplies.Length = sbItemStatusIDSupplies.Length - 1;
            if (sbItemStatusIDSupplies.Length == 0)
                return;

            string [] splitItemID = sbItemIDs.ToString().Split(',');
            string [] splitItemStatusID = sbItemStatusIDs.ToString().Split(',');
            string [] splitItemSuppliesStatusID = sbItemStatusIDSupplies.ToString().Split(',');

            //should not diraft from original group/device/computer domain id
            if (splitItemID.Length != splitItemStatusID.Length ||
                splitItemSuppliesStatusID.Length != splitItemID.Length)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning(
                    "Obrefen.CWWLib.EmailAlerts.notifyEmailsForNewNotifyProfile:\n" +
                    "Alert Threshold Type = " + alertThresholdType.ToString() + "\n" +
                    "Notify Profile ID = " + intNotifyProfileID.ToString() + "\n" +
                    "Group/Computer/Domain ID = " + intGroupComputerDomainID.ToString() + "\n" +
                    "Item ID Count = " + splitItemID.Length.ToString() + "\n" +
                    "Item Status ID Count = " + splitItemStatusID.Length.ToString() + "\n" + 
                    "Item Status ID Count = " + splitItemSuppliesStatusID.Length.ToString() + "\n" + 
                    "Exiting.");
            }
            else
            {
                AlertThresholdDB atdb = new AlertThresholdDB(this.Dsn);
                long statusAnded = (long)0;
                long suppliesAnded = (long)0;
                // One entry per queue whose current status shares at least one bit with the
                // profile mask. It is tagged with the profile id so it is tied to this new
                // profile. long.Parse and int.Parse round-trip the values written above.
                for (int i = 0; i < splitItemID.Length; i++)
                {
                    // Despite the name, this holds the raw stored status; the AND with the mask
                    // happens only in the test below.
                    statusAnded = long.Parse(splitItemStatusID[i]);
                    suppliesAnded = long.Parse(splitItemSuppliesStatusID[i]);

                    if ((statusAnded & lngNotifyProfileStatusMask) > 0 ||
                        (suppliesAnded & lngNotifyProfileSuppliesStatusMask) > 0)
                        atdb.InsertWithNotifyProfileID(
                            DateTime.Now, 
                            (int)alertThresholdType, 
                            int.Parse(splitItemID[i]), 
                            statusAnded,
                            suppliesAnded,
                            intNotifyProfileID);
                    
                }
                atdb = null;
            }
        }

        /// <summary>
        /// Updates all incidents in the help desk that are unresolved because of
        /// status codes for a particular group, queue or directory with notes
        /// based upon which status bits have been reset to 0
        /// </summary>
        /// <param name="alertThresholdType">The type of status object (AlertThresholdType.Group, AlertThresholdType.Server,
        /// or AlertThresholdType.Directory for device, queue, or directory respectively)</param>
        /// <param name="intItemID">The id of the status object being examined</param>
        /// <param name="lngNewPrinterStatusBits">The new statue bits</param>
        private void UpdateHelpDeskIncidents(AlertThresholdType alertThresholdType, int intItemID, long lngNewPrinterStatusBits)
        {
            AlertThresholdDB atdb = new AlertThresholdDB(this.Dsn);
            atdb.UpdateHelpDeskIncidentsToAddNote((int)alertThresholdType, intItemID, lngNewPrinterStatusBits, (long)0);
            atdb = null;
        }


        //Capture Fault & Toner log alerts

        public void fetchAndStoreAlertTable(int printerID)
        {
            Hashtable printers = new Hashtable();
            ArrayList device = new ArrayList();
            Obrefen.CWW.Discovery.DiscoveryInfo discInfo = new Obrefen.CWW.Discovery.DiscoveryInfo();
            // Obtained before the printer is looked up, so it is created even on the early-return
            // paths below.
            Obrefen.CWW.Discovery.CXrxDeviceInfo xrxDeviceInfo = Obrefen.CWW.CWWLib.Common.getDeviceInfo(this.GS);
            
            using (IDataReader dr = new DeviceDB(this.GS.Dsn).getDeviceByPrinterID(printerID))
            {
                if (dr.Read())
                {
                    PrinterType printerType = (PrinterType)getDBInt32(dr, "p_type");
                    if (printerType == PrinterType.Network)
                    {
                        discInfo.PrinterID = printerID;
                        discInfo.IPAddress = getDBString(dr, "p_ipAddress");
                        discInfo.IPXAddress = Common.getIPXAddressString(
                            getDBString(dr, "p_ipxNetwork"),
                            getDBString(dr, "p_ipxAddress"));
                        discInfo.MACAddr = getDBString(dr, "p_macAddress");
                        discInfo.SysObjID = getDBString(dr, "p_sysObjectID");
                    }
                    else
                        return; //can't do snmp on non-network printers
                }
                else
                    return;
            }

            // The discovery API takes a table of printer id to a list of info objects. It returns
            // its results in the same list, read back below at printers[printerID].
            device.Add(discInfo);
            printers.Add(printerID, device);

            DeviceAlertsDB deviceAlertsDB = new DeviceAlertsDB(this.GS.Dsn);
            // Current alerts are deleted before the device is queried. If the query throws or
            // yields nothing, the printer is left with no stored current alerts.
            deviceAlertsDB.deleteDeviceAlerts(printerID);

            Hashtable dhProperties = new Hashtable();
            long retrieveFlag = (long)0;
            // The retrieve flag is passed as given to GetDeviceInfo.
            retrieveFlag = 32L;

            xrxDeviceInfo.GetDeviceInfo(ref printers, retrieveFlag);
            // Cleanup runs right after the fetch, so it is skipped if GetDeviceInfo throws.
            xrxDeviceInfo.Cleanup();
            ArrayList snmpAggregateData = (ArrayList)printers[printerID];

            HistoricalAlertsDB historicalAlertsDB = new HistoricalAlertsDB(this.GS.Dsn);

            for (int i = 0; i < snmpAggregateData.Count; ++i)
            {
                string type = snmpAggregateData[i].GetType().Name;
                // Results are matched by class name, so other result types in the list are ignored
                // and a renamed class would stop matching.
                if (type == "PrinterAlertTable")
                {
                    Obrefen.CWW.Discovery.PrinterAlertTable pat = (Obrefen.CWW.Discovery.PrinterAlertTable)snmpAggregateData[i];
                    foreach (Obrefen.CWW.Discovery.PrinterAlertEntry pae in pat.PrinterAlerts)
                    {
                        // Alerts without a description are stored in neither table.
                        if ((pae.prtAlertDescription != null))
                        {
                            // A SQL error on the current-alert insert is logged at info level and
                            // does not stop the history insert or the remaining alerts. Other
                            // exception types propagate.
                            try
                            {
                                deviceAlertsDB.addDeviceAlerts(
                                    printerID,
                                    pae.prtAlertTimeTicks,
                                    pae.prtAlertIndex,
                                    pae.prtAlertSeverityLevel,
                                    pae.prtAlertCode,
                                    pae.prtAlertGroup,
                                    pae.prtAlertGroupIndex,
                                    pae.prtAlertLocation,
                                    pae.prtAlertTrainingLevel,
                                    pae.prtAlertDescription,
                                    pae.prtAlertDateTime,
                                    System.DateTime.Now);
                            }
                            catch (System.Data.SqlClient.SqlException ee)
                            {
                                ErrorLog.getInstance().logInfo(ee.Message);
                            }
                            // History gets 0 for the location rather than prtAlertLocation.
                            historicalAlertsDB.addPrinterAlertHistory(
                                printerID,
                                pae.prtAlertTimeTicks,
                                pae.prtAlertIndex,
                                pae.prtAlertSeverityLevel,
                                pae.prtAlertCode,
                                pae.prtAlertGroup,
                                pae.prtAlertGroupIndex,
                                0, 
                                pae.prtAlertTrainingLevel,
                                pae.prtAlertDescription,
                                pae.prtAlertDateTime,
                                System.DateTime.Now);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Only the two listed port types get localized text. Any other value falls back to the
        /// enum member name; a number that matches no member becomes its decimal digits.
        /// </summary>
        public string getPortType(int intPort, string LangID)
        {
            string strPortType = "";

            Obrefen.DotNetLib.Print.PortType portType = (Obrefen.DotNetLib.Print.PortType) intPort;

            switch (portType)
            {
                case Obrefen.DotNetLib.Print.PortType.eDHUnknown:
                    strPortType = LangObject.getString(LangID, "SDE_UNKNOWN");
                    break;
                case Obrefen.DotNetLib.Print.PortType.eDHOther1:
                    strPortType = LangObject.getString(LangID, "SDE_OTHER1");
                    break;
                default:
                    strPortType = portType.ToString();
                    break;
            }
            return strPortType;
        }

        #region Device/Server/Queue email
        /// <summary>
        /// Builds and sends one alert email for a printer, or for a queue or directory entry when
        /// intQueueID is set. Returns OK without sending when the printer row is not found.
        /// ConnectionLimitReached is never returned; it becomes Unspecified.
        /// </summary>
        public SendMailError exportDeviceToEmail(int intPrinterID, string LangID, string strEmailAddress, DataTable dtPrinterData, 
                int intQueueID, long intNewQueueStatus, int intGroupID, string strStatusToEmail, string strCustomSubject, string strCustomBody, 
                int intCustomNoteType, bool blnActiveDirectory, bool update)
        {
            string strMessageBody = "";
            string strGroupName = "";
            SendMailError retval = SendMailError.OK;
            string strDataHead = "";
            string strWarningHead = "";
            string strIncidentWarningMessage = "";

            DeviceDB deviceDB = new DeviceDB(this.GS.Dsn);
            QueueDB queueDB = new QueueDB(this.GS.Dsn);

            using (IDataReader printerdr = deviceDB.getDeviceByPrinterID(intPrinterID))
            {
                // The queue reader is closed in finally. The printer reader is disposed by the
                // using block, so both are released on every path.
                IDataReader dr = null;
                try
                {
                    // Category precedence: directory gives Computer, a positive queue id gives
                    // Devices, and queue id 0 is overwritten to Groups further down. A negative
                    // queue id outside directory mode keeps Queues and opens no reader.
                    LogEntryCategories eCategory = LogEntryCategories.Queues;

                    if (blnActiveDirectory)
                    {
                        dr = queueDB.getQueuesAndADByQueueID(intQueueID);
                        eCategory = LogEntryCategories.Computer;
                    }
                    else if (intQueueID > 0)
                    {
                        dr = queueDB.getQueuesAndServerByQueueID(intQueueID);
                        eCategory = LogEntryCategories.Devices;
                    }

                    strWarningHead = LangObject.getString(LangID, "SDE_PLEASE_DO_NOT") + "\r\n\r\n\r\n\r\n";
                    // The group name and originating-group line appear only for device alerts
                    // (queue id 0). Queue and directory emails leave strIncidentWarningMessage
                    // empty.
                    if (intQueueID == 0)
                    {
                        strGroupName = Common.getGroupName(LangObject, LangID, intGroupID, true, this.GS);

                        strIncidentWarningMessage = LangObject.getString(LangID, "SDE_ORIGINATING_GROUP_NAME") + ":  " + strGroupName + "\r\n\r\n\r\n\r\n";

                        eCategory = LogEntryCategories.Groups;
                    }

                    if (printerdr != null)
                    {
                        if (printerdr.Read())
                        {
                            // dataExists tells alertWildcards whether the queue or directory
                            // reader is on a row. It stays false when no reader was opened or the
                            // reader returned nothing.
                            bool dataExists = false;
                            if (dr != null)
                            {
                                if (dr.Read())
                                    dataExists = true;
                            }

                            
                            StringBuilder sb = new StringBuilder();

                            String prefix = "";
                            foreach (DataRow row in dtPrinterData.Rows)
                            {
                                // IsEmailOnly must be the text "True" or "False" in any casing, or
                                // Boolean.Parse throws. Rows flagged true get no ": " between name
                                // and value, so their FieldName carries its own layout.
                                if (!Boolean.Parse(row["IsEmailOnly"].ToString()))
                                {
                                    prefix = ": ";
                                }
                                else
                                {
                                    prefix = "";
                                }
                                sb.Append(row["FieldName"].ToString());
                                sb.Append(prefix);
                                // Embedded NUL characters are stripped from values before they go
                                // into the mail body.
                                sb.Append(row["Value"].ToString().Replace("\0", ""));
                            }
                            strDataHead = sb.ToString();

                            // A blank or whitespace-only custom body counts as absent. Wildcards
                            // are expanded against the current rows of both readers, which must
                            // already be positioned by the Reads above.
                            if (!String.IsNullOrEmpty(strCustomBody)
                                && strCustomBody.Trim().Length != 0)
                            {
                                strCustomBody = alertWildcards(strCustomBody, strStatusToEmail, intQueueID, dataExists,
                                    intPrinterID, blnActiveDirectory, printerdr, dr);
                                // A note type outside Front, Back and Replace leaves the body
                                // empty, and the mail is still sent.
                                switch ((EmailCustomNoteType)intCustomNoteType)
                                {
                                    case EmailCustomNoteType.Front:
                                        strMessageBody = strCustomBody + "\r\n\r\n\r\n\r\n" +
                                                         strWarningHead + strIncidentWarningMessage +
                                                         strDataHead;
                                        break;
                                    case EmailCustomNoteType.Back:
                                        strMessageBody = strWarningHead + strIncidentWarningMessage + strDataHead +
                                                         "\r\n\r\n\r\n\r\n" + strCustomBody + "\r\n\r\n\r\n\r\n";
                                        break;
                                    // Replace drops the do-not-reply header and all device data,
                                    // so only the expanded custom text is sent.
                                    case EmailCustomNoteType.Replace:
                                        strMessageBody = strCustomBody + "\r\n\r\n\r\n\r\n";
                                        break;
                                }
                            }
                            else //no custom body message passed in
                            {
                                strMessageBody = strWarningHead + strIncidentWarningMessage + strDataHead + "\r\n\r\n\r\n\r\n";
                            }

                            String strMailSubject = "";
                            
                            // A custom subject replaces the whole generated subject, including
                            // site, group and printer id. The update suffix below is still
                            // appended.
                            if (!String.IsNullOrEmpty(strCustomSubject)
                                && strCustomSubject.Trim().Length != 0)
                            {
                                strCustomSubject = alertWildcards(strCustomSubject, strStatusToEmail, intQueueID, dataExists,
                                    intPrinterID, blnActiveDirectory, printerdr, dr);
                                strMailSubject = strCustomSubject;
                            }
                            else
                            {
                                strMailSubject = "[" + strStatusToEmail + "] ";
                                strMailSubject += Common.getProductName(this.GS, this.GS.gs_smtpMsgEncoding);
                                strMailSubject += " ";
                                if (intQueueID == 0)
                                {
                                    strMailSubject += LangObject.getString(LangID, "SDE_PRINTER_EMAIL_ALERTS");
                                }
                                else
                                {
                                    if (!blnActiveDirectory)
                                        strMailSubject += LangObject.getString(LangID, "SDE_QUEUE_EMAIL_ALERTS");
                                    else
                                        strMailSubject += LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY_EMAIL");
                                }

                                // Check if site name has a value, if yes append it to email subject
                                if (Common.emptyIfNull(this.GS.gs_siteName).Length > 0)
                                {
                                    strMailSubject = strMailSubject + ": " + LangObject.getString(LangID, "SDE_SITE_NAME") + " " +
                                                     Common.emptyIfNull(this.GS.gs_siteName);
                                }

                                if (intQueueID == 0)
                                {
                                    if (Common.emptyIfNull(this.GS.gs_siteName).Trim().Length == 0)
                                        strMailSubject = strMailSubject + ": " + LangObject.getString(LangID, "SDE_GROUP") + " " + strGroupName;
                                    else
                                        strMailSubject = strMailSubject + ", " + LangObject.getString(LangID, "SDE_GROUP") + " " + strGroupName;
                                }
                                strMailSubject = strMailSubject + " (" + LangObject.getString(LangID, "SDE_PRINTER_ID") + ": " +
                                                 intPrinterID.ToString() + ")";
                            }

                            if (update)
                            {
                                strMailSubject = strMailSubject + " : " + LangObject.getString(LangID, "SDE_UPDATE");
                            }

                            retval = Mail.SendMail(strEmailAddress, strMailSubject, strMessageBody, null, false, eCategory, LogEntrySubCategories.Email, LogEntrySubSubCategories.None);
                            // One retry after 15 seconds when the mail server's connection limit
                            // is hit. The calling thread blocks for that time. A second limit hit
                            // is reported as Unspecified.
                            if (retval == SendMailError.ConnectionLimitReached)
                            {
                                //wait 15 seconds and try again
                                Thread.Sleep(15000);
                                retval = Mail.SendMail(strEmailAddress, strMailSubject, strMessageBody, null, false, eCategory, LogEntrySubCategories.Email, LogEntrySubSubCategories.None);
                            }

                            if (retval == SendMailError.ConnectionLimitReached)
                            {
                                retval = SendMailError.Unspecified;
                            }
                        }
                    }
                }
                finally
                {
                    if (dr != null)
                    {
                        if (!dr.IsClosed) dr.Close();
                    }
                }
            }
            return retval;

        }
        /// <summary>
        /// Profile-based variant of exportDeviceToEmail. The subject carries the profile name and,
        /// when a site name is set, the printer status, model, IP and serial. isEmailUpdate,
        /// intNewQueueStatus and intGroupID are not read.
        /// </summary>
        public SendMailError exportDeviceToEmailDsc(int intPrinterID, string LangID, string strEmailAddress, DataTable dtPrinterData,
                int intQueueID, long intNewQueueStatus, int intGroupID, string strStatusToEmail, string strCustomSubject, 
                string strCustomBody, int intCustomNoteType, bool blnActiveDirectory, 
			    int profileID, string profileNameParam, bool isEmailUpdate) 
        {
            string strMessageBody = "";
            SendMailError retval = SendMailError.OK;
            string strDataHead = "";
            string strWarningHead = "";
            string strIncidentWarningMessage = "";

            DeviceDB deviceDB = new DeviceDB(this.GS.Dsn);
            QueueDB queueDB = new QueueDB(this.GS.Dsn);
            string profileName = profileNameParam;
            // Profile ids 1 and 2 use fixed localized names; the passed name is used only for
            // other ids.
            if (profileID == 1)
                profileName = LangObject.getString(LangID, "SDE_PRINTER_CRITICAL_STATUS1"); //critical problems
            else if (profileID == 2)
                profileName = LangObject.getString(LangID, "SDE_PRINTER_CONSUMABLES_STATUS"); //consumables

            using (IDataReader printerdr = deviceDB.getDeviceByPrinterID(intPrinterID))
            {
                IDataReader dr = null;
                
                try
                {
                    // Defaults to Groups, so device alerts (queue id 0) need no later override
                    // here.
                    LogEntryCategories eCategory = LogEntryCategories.Groups;

                    if (blnActiveDirectory)
                    {
                        dr = queueDB.getQueuesAndADByQueueID(intQueueID);
                        eCategory = LogEntryCategories.Computer;
                    }
                    else if (intQueueID > 0)
                    {
                        dr = queueDB.getQueuesAndServerByQueueID(intQueueID);
                        eCategory = LogEntryCategories.Devices;
                    }

                    // The warning head always carries the update-previous-alert line, and there is
                    // no group line in this variant.
                    strWarningHead = LangObject.getString(LangID, "SDE_PLEASE_DO_NOT") + "\r\n";
                    strWarningHead = strWarningHead + LangObject.getString(LangID, "SDE_UPDATE_PREVIOUS_ALERT") + "\r\n";

                    if (printerdr != null)
                    {
                        if (printerdr.Read())
                        {
                            bool dataExists = false;
                            if (dr != null)
                            {
                                if (dr.Read())
                                    dataExists = true;
                            }


                            StringBuilder sb = new StringBuilder();

                            String prefix = "";
                            foreach (DataRow row in dtPrinterData.Rows)
                            {
                                if (!Boolean.Parse(row["IsEmailOnly"].ToString()))
                                {
                                    prefix = ": ";
                                }
                                else
                                {
                                    prefix = "";
                                }
                                sb.Append(row["FieldName"].ToString());
                                sb.Append(prefix);
                                sb.Append(row["Value"].ToString().Replace("\0", ""));
                            }
                            strDataHead = sb.ToString();

                            if (!String.IsNullOrEmpty(strCustomBody)
                                && strCustomBody.Trim().Length != 0)
                            {
                                strCustomBody = alertWildcards(strCustomBody, strStatusToEmail, intQueueID, dataExists,
                                    intPrinterID, blnActiveDirectory, printerdr, dr);
                                switch ((EmailCustomNoteType)intCustomNoteType)
                                {
                                    case EmailCustomNoteType.Front:
                                        strMessageBody = strCustomBody + "\r\n\r\n\r\n\r\n" +
                                                         strWarningHead + strIncidentWarningMessage +
                                                         strDataHead;
                                        break;
                                    case EmailCustomNoteType.Back:
                                        strMessageBody = strWarningHead + strIncidentWarningMessage + strDataHead +
                                                         "\r\n\r\n\r\n\r\n" + strCustomBody + "\r\n\r\n\r\n\r\n";
                                        break;
                                    case EmailCustomNoteType.Replace:
                                        strMessageBody = strCustomBody + "\r\n\r\n\r\n\r\n";
                                        break;
                                }
                            }
                            else //no custom body message passed in
                            {
                                strMessageBody = strWarningHead + strIncidentWarningMessage + strDataHead + "\r\n\r\n\r\n\r\n";
                            }

                            String strMailSubject = "";

                            if (!String.IsNullOrEmpty(strCustomSubject)
                                && strCustomSubject.Trim().Length != 0)
                            {
                                strCustomSubject = alertWildcards(strCustomSubject, strStatusToEmail, intQueueID, dataExists,
                                    intPrinterID, blnActiveDirectory, printerdr, dr);
                                strMailSubject = strCustomSubject;
                            }
                            else
                            {
                                // strMailSubject starts empty, so += just yields the product name.
                                strMailSubject += Common.getProductName(this.GS, this.GS.gs_smtpMsgEncoding);
                                strMailSubject = strMailSubject + " " + profileName + " ";
                                if (intQueueID == 0)
                                {
                                    strMailSubject += LangObject.getString(LangID, "SDE_ALERT");
                                }
                                else
                                {
                                    if (!blnActiveDirectory)
                                        strMailSubject += LangObject.getString(LangID, "SDE_QUEUE_EMAIL_ALERTS");
                                    else
                                        strMailSubject += LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY_EMAIL");
                                }

                                // Check if site name has a value, if yes append device details to email subject
                                if (Common.emptyIfNull(this.GS.gs_siteName).Length > 0)
                                {
                                    DeviceDB xDeviceDB = new DeviceDB(this.GS.Dsn);
                                    using (IDataReader xprinterdr = xDeviceDB.getDeviceByPrinterID(intPrinterID))
                                    {
                                        if ((xprinterdr != null) && (xprinterdr.Read()))
                                        {
                                            string strMailTempSubject = strMailSubject + ": [" + errorCode.genPrinterStatusForEmailSubject(
                                                (PrinterType)getDBInt32(xprinterdr, "p_type"), (PrinterStatusIDType)getDBInt64(xprinterdr, "p_statusID"),
                                                LangObject, LangID, this.GS, false) + "] ";
                                            strMailTempSubject += "[" + getDBStringEmpty(xprinterdr, "p_model") + "] ";
                                            strMailTempSubject += "[" + getDBStringEmpty(xprinterdr, "p_ipAddress") + "] ";
                                            strMailTempSubject += "[" + Common.convertEmptyToUnknown(
                                                this.LangObject, LangID, getDBStringEmpty(xprinterdr, "p_serialNumber")) + "] ";

                                            // When the detailed subject exceeds 255 characters it
                                            // is rebuilt with the status text requested with the
                                            // final flag true. The rebuilt subject is not measured
                                            // again.
                                            if (strMailTempSubject.Length > 255)
                                            {
                                                strMailSubject += ": [" + errorCode.genPrinterStatusForEmailSubject(
                                                     (PrinterType)getDBInt32(xprinterdr, "p_type"), (PrinterStatusIDType)getDBInt64(xprinterdr, "p_statusID"),
                                                     LangObject, LangID, this.GS, true) + "] ";
                                                strMailSubject += "[" + getDBStringEmpty(xprinterdr, "p_model") + "] ";
                                                strMailSubject += "[" + getDBStringEmpty(xprinterdr, "p_ipAddress") + "] ";
                                                strMailSubject += "[" + Common.convertEmptyToUnknown(
                                                     this.LangObject, LangID, getDBStringEmpty(xprinterdr, "p_serialNumber")) + "] ";
                                            }  
                                            else
                                                strMailSubject = strMailTempSubject;
                                        }
                                    }
                                }
                            }

                            retval = Mail.SendMail(strEmailAddress, strMailSubject, strMessageBody, null, false, eCategory, LogEntrySubCategories.Email, LogEntrySubSubCategories.None);
                            // Same single 15-second retry and Unspecified mapping as
                            // exportDeviceToEmail.
                            if (retval == SendMailError.ConnectionLimitReached)
                            {
                                //wait 15 seconds and try again
                                Thread.Sleep(15000);
                                retval = Mail.SendMail(strEmailAddress, strMailSubject, strMessageBody, null, false, eCategory, LogEntrySubCategories.Email, LogEntrySubSubCategories.None);
                            }

                            if (retval == SendMailError.ConnectionLimitReached)
                            {
                                retval = SendMailError.Unspecified;
                            }
                        }
                    }
                }
                finally
                {
                    if (dr != null)
                    {
                        if (!dr.IsClosed) dr.Close();
                    }
                }
            }
            return retval;

        }
        #endregion Device/Server/Queue email

        /// <summary>
        /// Sends a system status report. StatusToEmail is a comma-separated list, and each item
        /// becomes one "   - " bullet line. An empty string still yields one empty bullet.
        /// </summary>
        public SendMailError SendSystemStatus(string DestinationEmail, DateTime StatusDate, string LangID, string StatusToEmail)
        {
            SendMailError retVal = SendMailError.OK;

            StringBuilder sb = new StringBuilder(LangObject.getString(LangID, "SDE_PLEASE_DO_NOT"));
            sb.AppendLine();
            sb.AppendLine();

            this.GenerateEmailHeader(ref sb, LangID);

            // The localized format string takes the time as {0} and the date as {1}.
            sb.AppendFormat(LangObject.getString(LangID, "SDE_FOLLOWING_CRITICAL_SYSTEM"), StatusDate.ToShortTimeString(), StatusDate.ToShortDateString());
            sb.AppendLine();

            string[] tokens = StatusToEmail.Split(",".ToCharArray());

            for (int i = 0; i < tokens.Length; ++i)
            {
                sb.Append("   - ");
                sb.AppendLine(tokens[i]);
            }

            retVal = Mail.SendMail(DestinationEmail, GS.gs_productName + ": " + LangObject.getString(LangID, "SDE_APPLICATION_STATUS"), sb.ToString(), null, false, LogEntryCategories.System, LogEntrySubCategories.Status, LogEntrySubSubCategories.Addition);

            return retVal;
        }

        /// <summary>
        /// Wraps the given body with the do-not-reply header. This uses the object's LangID, since
        /// the method takes no language parameter; a failure to send is logged as an error (the
        /// mailer's default entry type).
        /// </summary>
        public SendMailError SendUsageStatusEmailNotification(string DestinationEmail, string subject, string body)
        {
            SendMailError retVal = SendMailError.OK;

            StringBuilder sb = new StringBuilder(LangObject.getString(LangID, "SDE_PLEASE_DO_NOT"));
            sb.AppendLine();
            sb.AppendLine();

            sb.AppendLine(body);
            sb.AppendLine();
            sb.AppendLine();

            retVal = Mail.SendMail(DestinationEmail, subject, sb.ToString(), null, false, LogEntryCategories.System, LogEntrySubCategories.Status, LogEntrySubSubCategories.Addition);

            return retVal;
        }

        /// <summary>
        /// Emails a fixed-width table of newly found printers. The header text uses
        /// gs_EmailAlertLangID while the column labels and subject use LangID.
        /// </summary>
        public SendMailError SendSystemStatusForNewPrinters(string DestinationEmail, DateTime StatusDate, string LangID, ArrayList newPrinters)
        {
            DeviceDB deviceDB = new DeviceDB(this.Dsn);


            SendMailError retVal = SendMailError.OK;

            StringBuilder sb = new StringBuilder(LangObject.getString(LangID, "SDE_PLEASE_DO_NOT"));
            sb.AppendLine();
            sb.AppendLine();

            this.GenerateEmailHeader(ref sb, LangID);

            sb.AppendFormat(LangObject.getString(GS.gs_EmailAlertLangID, "SDE_FOLLOWING_APPLICATION_STATUSES"), StatusDate.ToShortTimeString(), StatusDate.ToShortDateString());
            sb.AppendLine();

            sb.AppendFormat("- {0}", LangObject.getString(GS.gs_EmailAlertLangID, "SDE_NEW_PRINTERS_HAVE"));
            sb.AppendLine();
            sb.AppendLine();

            String ip = LangObject.getString(LangID, "SDE_IP_ADDRESS");
            // Column widths 14 and 20 match the dash rows below, so headings and values line up
            // before the tabs.
            ip = ip.PadRight(14);
            
            String serialNumber = LangObject.getString(LangID, "SDE_SERIAL_NUMBER");
            serialNumber = serialNumber.PadRight(20);

            String model = LangObject.getString(LangID, "SDE_MODEL");

            sb.AppendFormat("{0}\t{1}\t{2}", ip, serialNumber, model);

            sb.AppendLine();

            sb.AppendFormat("{0}\t{1}\t{2}", "--------------", "--------------------", "--------------------");

            sb.AppendLine();

            //Remove duplciates from new Printers collection
            for (int i = 0; i < newPrinters.Count - 1; ++i)
            {
                for (int j = i + 1; j < newPrinters.Count;)
                {
                    if (newPrinters[j].ToString() == newPrinters[i].ToString())
                    {
                        newPrinters.RemoveAt(j);
                    }
                    else
                    {
                        j = j + 1;
                    }
                }
            }

            // Every element must unbox to int, or the foreach throws an InvalidCastException.
            foreach (int printerID in newPrinters)
            {
                Hashtable printerInformation = deviceDB.getDeviceBasicInfoByPrinterID(printerID);

                // Printers with no stored info or an empty IP address are left out of the table.
                if (printerInformation.Count > 0)
                {
                    String printerIP = ObjectExtensions.ToStringNullSafe(printerInformation["p_ipAddress"]);
                    if (!String.IsNullOrEmpty(printerIP))
                    {
                        printerIP = printerIP.PadRight(14);

                        String printerSerialNumber = ObjectExtensions.ToStringNullSafe(printerInformation["p_serialNumber"]);
                        if (printerSerialNumber != null)
                        {
                            // Worked example: a 25-character serial becomes its first 16
                            // characters plus "..." (19 characters), then is padded to 20 to fit
                            // the column.
                            if (printerSerialNumber.Length > 20)
                                printerSerialNumber = printerSerialNumber.Substring(0, 16) + "...";
                            printerSerialNumber = printerSerialNumber.PadRight(20);
                        }
                        else printerSerialNumber = "";

                        sb.AppendFormat("{0}\t{1}\t{2}", printerIP, printerSerialNumber, ObjectExtensions.ToStringNullSafe(printerInformation["p_model"]));
                        sb.AppendLine();
                    }
                }
            }

            retVal = Mail.SendMail(DestinationEmail, GS.gs_productName + ": " + LangObject.getString(LangID, "SDE_APPLICATION_STATUS"), sb.ToString(), null, false, LogEntryCategories.System, LogEntrySubCategories.Addition, LogEntrySubSubCategories.None);

            return retVal;
        }

    }
}
