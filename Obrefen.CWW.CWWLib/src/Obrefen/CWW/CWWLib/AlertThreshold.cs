using System;
using System.Data;
using System.Diagnostics;
using System.EnterpriseServices;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Remoting;
using System.Threading;
using CaldaNex.Utilities;
using CaldaNex.ConstantsLib;
using CaldaNex.Process;
using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Process.DeviceManager;
using Obrefen.CWW.Discovery;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib
{

    [Transaction(TransactionOption.Required, Isolation = TransactionIsolationLevel.ReadCommitted)]
    public class AlertThreshold : Base
    {
        private static bool m_notifyXSMRunning = false;
        private static object lockObject = new object();
        private DateTime m_startTime;
        private GroupMembership m_groupMembership;
        private AlertThresholdDB m_alertThresholdDB;
        private Device m_device;
        private DeviceDB m_deviceDB;
        private Queue m_queue;
        private QueueDB m_queueDB;
        private GroupDB m_groupDB;
        private Group m_group;
        private EmailAlerts m_emailAlerts;
        private SchedStatus m_schedStatus;
        private DeviceAlertsDB m_deviceAlertsDB;

        private int m_intNetworkTimeoutUse = -1;
        private int m_intNetworkRetriesUse = -1;
        private int m_intNetworkTimeoutDefault = -1;
        private int m_intNetworkRetriesDefault = -1;
        private SendMailError m_sendMailError = SendMailError.OK;

        private const int MIN_THREADPOOL_THREADS = 60;

        private bool m_haveEmailSettingsDetermined = false;
        private bool m_haveEmailSettings;
        private bool m_helpDeskHaveSettingsDetermined = false;
        private bool m_helpDeskHaveSettings;

        private bool m_boolSMTPCommAlreadyChecked = false;
        private bool m_boolSMTPServerCommFailed = false;

        [Obsolete("Don't use AlertThreshold(); use SchedStatus( GlobalSettings GS ) instead")]
        public AlertThreshold()
        {
            Initialize();
        }

        public AlertThreshold(IGlobalSettings GS)
            : base(GS)
        {
            Initialize();
        }

        private void Initialize()
        {
            m_groupMembership = new GroupMembership(GS);

            GetSystemDefaultTimeOutRetry();

            m_alertThresholdDB = new AlertThresholdDB(Dsn);
            m_device = new Device(GS);
            m_deviceDB = new DeviceDB(Dsn);
            m_queue = new Queue(GS);
            m_queueDB = new QueueDB(Dsn);

            m_groupDB = new GroupDB(Dsn);
            m_group = new Group(GS);
            m_emailAlerts = new EmailAlerts(GS);
            m_schedStatus = new SchedStatus(GS);

            m_schedStatus.SkipCommNameDetection = false;
            m_schedStatus.SaveDynamicDeviceData = true;

            m_deviceAlertsDB = new DeviceAlertsDB(GS.Dsn);

            int min_threads, min_iothreads;
            System.Threading.ThreadPool.GetMinThreads(out min_threads, out min_iothreads);
            // Raises the process-wide minimum worker thread count to 60 so polling bursts get
            // threads without the pool's slow ramp-up. The I/O minimum is passed back unchanged.
            // Every AlertThreshold that is constructed repeats this, including the one built on
            // the export thread.
            System.Threading.ThreadPool.SetMinThreads(MIN_THREADPOOL_THREADS, min_iothreads);
        }

        public GroupMembership GroupMembership
        {
            get
            {
                return m_groupMembership;
            }
            set
            {
                m_groupMembership = value;
            }
        }

        public DateTime StartTime
        {
            get
            {
                return m_startTime;
            }
            set
            {
                m_startTime = value;
            }
        }

        public SchedStatus SchedStatus
        {
            get
            {
                return m_schedStatus;
            }
            set
            {
                m_schedStatus = value;
            }
        }

        public void wakeUp()
        {
            int days = Common.getAlertThresholdDaysToKeep();
            DateTime now = DateTime.Now;
            // Purges thresholds older than the configured retention window. For example, with 30
            // days kept and now at noon on the 31st, anything before noon on the 1st is deleted.
            m_alertThresholdDB.DeleteByDate(now.Subtract(new TimeSpan(days, 0, 0, 0)));

            //Delete alert thresholds for all items for which crossings that no longer exist
            m_alertThresholdDB.DeleteInvalid(now);

            if (isBlackout())
            {
                return;
            }

            // All later phases measure their hour-based timeouts from this moment, so the phases
            // together share one time budget rather than each getting its own.
            m_startTime = DateTime.Now;

            // With e-mail alerts disabled, nothing below runs. That includes help-desk updates,
            // the export thread and the server and directory passes.
            if (GS.gs_emailAlertsEnabled == false)
                return;

            //First handle the case where the help desk incident has been updated

            ProcessHelpDeskIncidentUpdates(GS.gs_alertThresholdThreadTimeoutXHDUpdate);
            // Expired alerts are deleted before new crossings are processed, so a cleared alert is
            // not picked up again in the same cycle.
            DeleteAlertsBasedOnSuppliesAndStatusBitsAndTrailingEdgeThreshold();

            ProcessAlertsOverThreshold(AlertThresholdType.Group, GS.gs_alertThresholdThreadTimeoutGroup);

            // Only one export thread is started at a time. The flag is set true inside
            // NotifyAlertToXSMNow and reset in its finally block.
            if (!NotifyXSMRunning)
            {
                Thread xsmAppthread = new Thread(new ThreadStart(NotifyAlertToXSMNowThread));
                xsmAppthread.Start();
            }

            // Server and Directory thresholds are processed only when the platform family is
            // nonzero. Otherwise only Group thresholds are handled.
            if ((int)AppCapabilities.PlatformFamily != 0)
            {
                ProcessAlertsOverThreshold(AlertThresholdType.Server, GS.gs_alertThresholdThreadTimeoutServer);
                ProcessAlertsOverThreshold(AlertThresholdType.Directory, GS.gs_alertThresholdThreadTimeoutAD);
            }
        }

        //Gets the timeout and retry count settings from the global settings
        private void GetSystemDefaultTimeOutRetry()
        {
            try
            {
                IDiscovery disc = Common.getDiscovery();
                if (disc != null)
                {
                    disc.GetSystemDefaultTimeOutRetry(out m_intNetworkTimeoutDefault, out m_intNetworkRetriesDefault);
                }
                disc = null;
            }
            catch (ArgumentNullException ane)
            { ErrorLog.getInstance().logInfo(ane.Message); }
            catch (ArgumentException ae)
            { ErrorLog.getInstance().logInfo(ae.Message); }
            catch (InvalidOperationException ioe)
            { ErrorLog.getInstance().logInfo(ioe.Message); }
            catch (NotSupportedException nse)
            { ErrorLog.getInstance().logInfo(nse.Message); }
            catch (FormatException fe)
            { ErrorLog.getInstance().logInfo(fe.Message); }
            catch (OverflowException oe)
            { ErrorLog.getInstance().logInfo(oe.Message); }
            catch (System.Security.SecurityException se)
            { ErrorLog.getInstance().logInfo(se.Message); }
            catch (RemotingException re)
            { ErrorLog.getInstance().logInfo(re.Message); }
            catch (System.MemberAccessException mae)
            { ErrorLog.getInstance().logInfo(mae.Message); }
            catch (SqlException sqle)
            { ErrorLog.getInstance().logInfo(sqle.Message); }
        }

        private struct ProfileInfo
        {
            public int profileID;

            public string profileColumns;

            public AlertThresholdItems items;

            public long ops;
        }

        public void ProcessAlertsOverThreshold(AlertThresholdType alertThresholdType, int timeout)
        {
            ArrayList arGroupIDs = new ArrayList();
            bool alertProcessingCompleted = true;
            bool bProcessedPopups = false;
            // On the DSC family, processing goes ahead only while the XDA state is Active or
            // CommunicationFailed. Any other state returns without touching the items.
            if (AppCapabilities.PlatformFamily == FamilyType.DSC)
            {
                UsageStatusSettings USS = UsageStatusSettings.getInstance();
                if (USS.XDAState != XDAStates.Active
                    && !(USS.XDAState == XDAStates.CommunicationFailed))
                    return;
            }
            // Each pass handles one batch. The loop continues while GetAlertItemsToProcess reports
            // more, until the elapsed hours since m_startTime reach the timeout, or until an SMTP
            // failure is recorded. For example, with a timeout of 2, no new batch starts once 2
            // hours have passed since wakeUp began.
            while (alertProcessingCompleted && 
                ((DateTime.Now - m_startTime).TotalHours < timeout) && 
                (SMTPServerCommFailed == false) )
            {
                try
                {
                    AlertThresholdItems alertItems = new AlertThresholdItems(GS);
                    alertProcessingCompleted = alertItems.GetAlertItemsToProcess(alertThresholdType);
                    // An empty batch ends the whole method, not just this pass.
                    if (alertItems.Count == 0)
                        return;

                    // Zero-bit thresholds that never produced an incident are dropped before
                    // validation and polling, so no devices are polled for them.
                    DeleteZeroStatusAndSuppiesBitsAlertThresholdItemsWithNoIncident(alertItems);

                    RemoveInvalidAlertThresholdItems(alertItems, alertThresholdType, arGroupIDs);
                    if (alertItems.Count == 0)
                        return;

                    // A failed status poll abandons the whole run. The remaining batches are left
                    // for the next wakeUp.
                    if (!StatusPollAlertItems(alertItems, alertThresholdType))
                        return;

                    DetermineTriggeredAlertItems(alertItems, alertThresholdType);
                    if (alertItems.Count == 0)
                        return;

                    Hashtable deviceData;
                    // Must follow DetermineTriggeredAlertItems. Both read and write the same
                    // m_schedStatus.Hashtable, and the poll results from StatusPollAlertItems are
                    // still in it here.
                    FetchDeviceTablesForExport(alertItems, alertThresholdType, out deviceData);

                    // Clears the membership cache so group changes made between batches are seen
                    // by the next RemoveInvalidAlertThresholdItems.
                    m_groupMembership.Clear();

                    for (int i = 0; i < alertItems.Count; i++)
                    {
                        AlertThresholdItem alertItem = alertItems[i];
                        bool emailUpdateNowRequired = true;
                        bool helpDeskUpdateNowRequired = true;

                        // Items without a real printer ID are removed. The i-- after each removal
                        // keeps the index on the item that shifted into this slot.
                        if (alertItem.PrinterID <= 0)
                        {
                            alertItems.Delete(alertItem);
                            i--;
                            continue;
                        }

                        if (!GetPrinterData(alertItem, deviceData))
                        {
                            alertItems.Delete(alertItem);
                            i--;
                        }
                        else
                        {
                            // Internal-group items do not go through e-mail or popups. They are
                            // written to the export table for the remote management service, and
                            // the continue below skips everything else for them.
                            if (alertItem.GroupID == (int)AlertFilterGroupType.InternalGroup)
                            {
                                try
                                {
                                    ErrorLog.getInstance().logInfo(String.Format("PrinterID : {0}, StatusBits(OverThreshold) : {1}, SuppliesStatusBits(OverThreshold) : {2}", alertItem.PrinterID.ToString(), Convert.ToString(alertItem.StatusBits & alertItem.StatusMask), Convert.ToString(alertItem.SuppliesStatusBits & alertItem.SuppliesStatusMask)),Verbosity.Verbose, "AlertThreshold");
                                    // Only the bits that are both set and enabled by the profile
                                    // mask are exported. For example, status 0b1101 with mask
                                    // 0b0101 exports 0b0101.
                                    bool result = AddDeviceToAlertThresholdCrossedList(alertItem.ItemID,
                                                                 alertItem.AlertThresholdID,
                                                                 alertItem.ProfileID,
                                                                 alertItem.StatusBits & alertItem.StatusMask,
                                                                 alertItem.SuppliesStatusBits & alertItem.SuppliesStatusMask,
                                                                 null);
                                    // AddDeviceToAlertThresholdCrossedList always returns true, so
                                    // these flags are set whenever no exception was thrown.
                                    // Marking e-mail as processed keeps the item from being mailed
                                    // later.
                                    if (result)
                                    {
                                        alertItem.UpdateHelpDeskProcessing(true);
                                        alertItem.HelpDeskEnabled = true;
                                        alertItem.UpdateEmailProcessed(true);
                                    }
                                }
                                catch (SqlException sqlEx)
                                {
                                    string strErrMsg = sqlEx.ToString();
                                    ErrorLog.getInstance().logError("SqlException while adding entry into alert threshold incidentExport table. Details: " + strErrMsg);
                                }
                                catch (ArgumentNullException argNullEx)
                                {
                                    string strErrMsg = argNullEx.ToString();
                                    ErrorLog.getInstance().logError("ArgumentNullException while adding entry into alert threshold incidentExport table. Details: " + strErrMsg);
                                }
                                catch (ArgumentException argEx)
                                {
                                    string strErrMsg = argEx.ToString();
                                    ErrorLog.getInstance().logError("ArgumentException while adding entry into alert threshold incidentExport table. Details: " + strErrMsg);
                                }
                                catch (NotSupportedException notSuptEx)
                                {
                                    string strErrMsg = notSuptEx.ToString();
                                    ErrorLog.getInstance().logError("NotSupportedException while adding entry into alert threshold incidentExport table. Details: " + strErrMsg);
                                }
                                catch (System.Reflection.TargetInvocationException tie)
                                {
                                    string strErrMsg = tie.ToString();
                                    ErrorLog.getInstance().logError("TargetInvocationException while adding entry into alert threshold incidentExport table. Details: " + strErrMsg);
                                }
                                catch (MethodAccessException mae)
                                {
                                    string strErrMsg = mae.ToString();
                                    ErrorLog.getInstance().logError("MethodAccessException while adding entry into alert threshold incidentExport table. Details: " + strErrMsg);
                                }
                                catch (System.Runtime.InteropServices.InvalidComObjectException icoe)
                                {
                                    string strErrMsg = icoe.ToString();
                                    ErrorLog.getInstance().logError("InvalidComObjectException while adding entry into alert threshold incidentExport table. Details: " + strErrMsg);
                                }
                                catch (MissingMethodException mme)
                                {
                                    string strErrMsg = mme.ToString();
                                    ErrorLog.getInstance().logError("MissingMethodException while adding entry into alert threshold incidentExport table. Details: " + strErrMsg);
                                }
                                catch (System.Runtime.InteropServices.COMException comex)
                                {
                                    string strErrMsg = comex.ToString();
                                    ErrorLog.getInstance().logError("COMException while adding entry into alert threshold incidentExport table. Details: " + strErrMsg);
                                }
                                catch (TypeLoadException tle)
                                {
                                    string strErrMsg = tle.ToString();
                                    ErrorLog.getInstance().logError("TypeLoadException while adding entry into alert threshold incidentExport table. Details: " + strErrMsg);
                                }
                                // Runs whether or not the insert threw, so a failed export insert
                                // still skips the e-mail and popup steps for this item.
                                continue;
                            }
                            //XDA Popups
                            if (AppCapabilities.PlatformFamily == FamilyType.DSC)
                            {
                                // Disabled popups are still marked processed, so the item is not
                                // considered for popups again.
                                if (!alertItem.PopupsEnabled)
                                {
                                    alertItem.UpdatePopupProcessed(true);
                                }
                                else if (!alertItem.PopupsProcessed && alertItem.PopupsEnabled)
                                {
                                    // Popups are queued at most once per item, and the item is
                                    // marked processed even when no popup was queued because the
                                    // icon was neither error nor warning.
                                    bProcessedPopups |= QueuePrinterPopups(alertItem);
                                    alertItem.UpdatePopupProcessed(true);
                                }
                            }

                            //Email Notification
                            if (!alertItem.EmailEnabled)
                                alertItem.UpdateEmailProcessed(true);
                            else
                            {
                                // In the non-Pro edition, an item with no masked status or
                                // supplies bits is mailed only if the polled supplies table yields
                                // extended status bits inside NOTPROMASK. When nothing remains,
                                // the item is marked processed and no mail is sent.
                                if (!CWWPro && ((alertItem.StatusBits & alertItem.StatusMask) == 0)
                                    && ((alertItem.SuppliesStatusBits & alertItem.SuppliesStatusMask) == 0))
                                {
                                    // Stays 0 when the device has no polled supplies table or the
                                    // table has no entries. That leads to the item being marked
                                    // processed below.
                                    ulong extendedStatus = 0;
                                    if (m_schedStatus.Hashtable.Contains(alertItem.ItemID))
                                    {
                                        ArrayList al = (ArrayList)m_schedStatus.Hashtable[alertItem.ItemID];
                                        for (int i2 = 0; i2 < al.Count; i2++)
                                        {
                                            switch (al[i2].GetType().Name)
                                            {
                                                case "MarkerSuppliesTable":
                                                    MarkerSuppliesTable suppTable = (MarkerSuppliesTable)al[i2];
                                                    if (suppTable.MarkerEntries != null && suppTable.MarkerEntries.Count > 0)
                                                    {
                                                        bool noSupply;

                                                        extendedStatus = (ulong)ExtendedStatusMasks.getExtendedStatusMask(
                                                            alertItem.ItemID,
                                                            suppTable,
                                                            (PrinterStatusIDType)alertItem.StatusBits,
                                                            out noSupply);
                                                        extendedStatus &= (ulong)ExtendedStatusMasks.NOTPROMASK;
                                                    }
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    if (extendedStatus == 0)
                                        alertItem.UpdateEmailProcessed(true);
                                }

                                // Mail is sent only when valid SMTP settings exist. SendEmailAlert
                                // marks the item processed only on success.
                                if (!alertItem.EmailProcessed && HaveEmailSettings && alertItem.EmailEnabled)
                                    emailUpdateNowRequired = SendEmailAlert(alertItem);
                                else if (!HaveEmailSettings && alertItem.EmailEnabled)
                                {
                                    // Without e-mail settings, the item stays in the batch only if
                                    // help desk is configured and enabled for it.
                                    if (!HelpDeskHaveSettings(GS) || !alertItem.HelpDeskEnabled)
                                    {
                                        alertItems.Delete(alertItem);
                                        i--;
                                        continue;
                                    }
                                }
                            }

                            // Items with nothing left to do, meaning no e-mail, no help desk and
                            // no help-desk work in progress, are deleted.
                            if (!alertItem.EmailEnabled && !alertItem.HelpDeskEnabled && !alertItem.HelpDeskProcessing)
                            {
                                alertItems.Delete(alertItem);
                                i--;
                            }
                        }
                    }
                    // Clears the poll results so the next batch does not match items against stale
                    // device data. deviceData refers to this same table.
                    m_schedStatus.Hashtable.Clear();
                }
                catch (ThreadAbortException te)
                {
                    string strErrMsg = String.Format("Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): {0}. ThreadAbortException is: {1} \n and Stack Trace is: {2}", alertThresholdType, te.ToString(), te.StackTrace);
                    ErrorLog.getInstance().logError(strErrMsg);
                    // Each handler logs the failure and ends the batch loop. Items not yet handled
                    // wait for the next wakeUp.
                    break;
                }
                catch (System.Data.SqlClient.SqlException se)
                {
                    string strErrMsg = String.Format("Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): {0}. SqlException is: {1} \n and Stack Trace is: {2}", alertThresholdType, se.ToString(), se.StackTrace);
                    ErrorLog.getInstance().logError(strErrMsg);
                    break;
                }
                catch (ArgumentNullException ane)
                {
                    string strErrMsg = String.Format("Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): {0}. ArgumentNullException is: {1} \n and Stack Trace is: {2}", alertThresholdType, ane.ToString(), ane.StackTrace);
                    ErrorLog.getInstance().logError(strErrMsg);
                    break;
                }
                catch (ArgumentException ae)
                {
                    string strErrMsg = String.Format("Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): {0}. ArgumentException is: {1} \n and Stack Trace is: {2}", alertThresholdType, ae.ToString(), ae.StackTrace);
                    ErrorLog.getInstance().logError(strErrMsg);
                    break;
                }
                catch (NotSupportedException nse)
                {
                    string strErrMsg = String.Format("Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): {0}. NotSupportedException is: {1} \n and Stack Trace is: {2}", alertThresholdType, nse.ToString(), nse.StackTrace);
                    ErrorLog.getInstance().logError(strErrMsg);
                    break;
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    string strErrMsg = String.Format("Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): {0}. TargetInvocationException is: {1} \n and Stack Trace is: {2}", alertThresholdType, tie.ToString(), tie.StackTrace);
                    ErrorLog.getInstance().logError(strErrMsg);
                    break;
                }
                catch (MethodAccessException mae)
                {
                    string strErrMsg = String.Format("Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): {0}. MethodAccessException is: {1} \n and Stack Trace is: {2}", alertThresholdType, mae.ToString(), mae.StackTrace);
                    ErrorLog.getInstance().logError(strErrMsg);
                    break;
                }
                catch (System.Runtime.InteropServices.InvalidComObjectException icoe)
                {
                    string strErrMsg = String.Format("Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): {0}. InvalidComObjectException is: {1} \n and Stack Trace is: {2}", alertThresholdType, icoe.ToString(), icoe.StackTrace);
                    ErrorLog.getInstance().logError(strErrMsg);
                    break;
                }
                catch (MissingMethodException mme)
                {
                    string strErrMsg = String.Format("Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): {0}. MissingMethodException is: {1} \n and Stack Trace is: {2}", alertThresholdType, mme.ToString(), mme.StackTrace);
                    ErrorLog.getInstance().logError(strErrMsg);
                    break;
                }
                catch (System.Runtime.InteropServices.COMException comex)
                {
                    string strErrMsg = String.Format("Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): {0}. COMException is: {1} \n and Stack Trace is: {2}", alertThresholdType, comex.ToString(), comex.StackTrace);
                    ErrorLog.getInstance().logError(strErrMsg);
                    break;
                }
                catch (TypeLoadException tle)
                {
                    string strErrMsg = String.Format("Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): {0}. TypeLoadException is: {1} \n and Stack Trace is: {2}", alertThresholdType, tle.ToString(), tle.StackTrace);
                    ErrorLog.getInstance().logError(strErrMsg);
                    break;
                }
                catch (Exception ex) when ((ex is SqlException) ||
                                         (ex is ArgumentException) ||
                                         (ex is ArgumentNullException) ||
                                         (ex is InvalidOperationException) ||
                                         (ex is NullReferenceException) ||
                                         (ex is ArgumentOutOfRangeException) ||
                                         (ex is Exception))
                {
                    string strErrMsg = String.Format("Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): {0}. TypeLoadException is: {1} \n and Stack Trace is: {2}", alertThresholdType, ex.ToString(), ex.StackTrace);
                    ErrorLog.getInstance().logError(strErrMsg);
                    break;
                }
            }
        }

        public static bool NotifyXSMRunning
        {
            get
            {
                lock (lockObject)
                {
                    return m_notifyXSMRunning;
                }
            }
            set
            {
                lock (lockObject)
                {
                    m_notifyXSMRunning = value;
                }
            }
        }

        /// <summary>
        /// Thread entry point. The returned package list is discarded.
        /// </summary>
        public void NotifyAlertToXSMNowThread()
        {
            NotifyAlertToXSMNow();
        }

        public class AlertThresholdGroupNotifyProfileData
        {
            public long AlertThresholdID;
            public int ItemID;
            public long ChangedStatusBits;
            public long ChangedSuppliesStatusBits;
            public DateTime? TrailingEdgeStatusDate;
            public int NotifyProfileID;
            public int TrailingEdgeThresholdValue;
            public int TrailingEdgeThresholdUnits;
            public long? AlertThresholdIncidentID;
            public bool EmailUpdate;
            public bool EmailProcessed;
            public bool EmailEnabled;
            public string HelpDeskIncidentID;
        }

        public class AlertThresholdIncidents
        {
            public long AlertThresholdIncidentID;
            public long AlertThresholdID;
        }

        /// <summary>
        /// One row of the export table, held in step with the matching PrinterAlertType so the
        /// database can be updated after the send.
        /// </summary>
        public struct AlertThresholdExportItem
        {
            public long statusBits;
            public long statusmask;
            public long alertThresholdId;
            public long notifyProfileID;
            public int printID;
            public long suppliesStatusBits;
            public long suppliesStatusmask;
            public long incidentExportAlertID;
            public bool isAlertDeleted;
            public bool isAlertRemovedDoesNotMatchProfile;
        }

        public enum IconFlag : int
        {
            Unsupported = 0,
            Error = 1,
            Warning = 2,
            Info = 3,
            Question = 4,
            None = 5,
        }

        /// <summary>
        /// Sends pending export rows in batches, one package per pass, until a pass finds nothing
        /// to send. It returns the packages it sent, which includes packages whose send failed.
        /// </summary>
        public List<PrinterAlertsPkgType> NotifyAlertToXSMNow()
        {
            List<PrinterAlertsPkgType> sentAlertPackages = new List<PrinterAlertsPkgType>();
            try
            {
                // The finally block resets the flag, so a failure anywhere still lets wakeUp start
                // a new export thread.
                NotifyXSMRunning = true;
                // Uses a new instance so this thread does not share polling state with the caller.
                // The constructor runs Initialize again.
                AlertThreshold alertThreshold = new AlertThreshold(GS);
                AlertThresholdDB alertThresholdDB = new AlertThresholdDB(GS.Dsn);

                try
                {
                // Ends through the return when a batch produces no alerts or a send fails, or
                // through an exception caught below.
                while (true)
                {
                    PrinterAlertsPkgType alertPackage = new PrinterAlertsPkgType();
                    List<PrinterAlertType> lstAlert = new List<PrinterAlertType>();
                    ArrayList printIdsInPackage = new ArrayList();
                    ArrayList alertsInPackage = new ArrayList();
                    using (IDataReader exportReader = alertThreshold.alertThresholdIncidentExport_GetAlertsToExport())
                    {
                        // Every pass gets a fresh package ID and send time, including a pass that
                        // resends rows left unexported by a failed send.
                        alertPackage.id = System.Guid.NewGuid().ToString();
                        alertPackage.sendDate = System.DateTime.Now;

                        while (exportReader.Read())
                        {
                            // With status confirmation on, a live alert is sent only if the
                            // device's current status still shows a masked bit. If not, the row is
                            // marked ignored, purged, and left out of the package.
                            if (GS.gs_DRANotification_Status_Confirmation == true)
                            {
                                bool isAlertDeleted = Common.getDBBit(exportReader, "isAlertDeleted");
                                bool isAlertRemovedDoesNotMatchProfile = Common.getDBBit(exportReader, "isAlertRemovedDoesNotMatchProfile");

                                if (!(isAlertDeleted || isAlertRemovedDoesNotMatchProfile))
                                {
                                    long dbStatusBits = Common.getDBInt64(exportReader, "statusBits");
                                    long dbSuppliesStatusBits = Common.getDBInt64(exportReader, "suppliesStatusBits");
                                    // This constant has exactly two bits set: 0x100000000000 and
                                    // 0x10000.
                                    long zeroBitEnabledStatusBit = 0x100000010000;
                                    long zeroBitEnabledStatusBitMask = 0x100000010000;

                                    // -1 has all bits set. If the device has no status row, every
                                    // stored bit counts as present and the alert is kept.
                                    long dbStatusBitMask = -1;
                                    long dbSuppliesStatusBitMask = -1;
                                    DeviceDB deviceDB = new DeviceDB(Dsn);
                                    using (IDataReader statusReader = deviceDB.GetDeviceStatusAndSuppliesByPrinterID(Common.getDBInt32(exportReader, "deviceID")))
                                    {
                                        while (statusReader.Read())
                                        {
                                            dbStatusBitMask = Common.getDBInt64(statusReader, "p_statusID");
                                            dbSuppliesStatusBitMask = Common.getDBInt64(statusReader, "p2_suppliesStatusMask");
                                            // If either of the two bits is set, XOR flips both.
                                            // For example, 0x10000 ^ 0x100000010000 gives
                                            // 0x100000000000.
                                            if ((((dbStatusBits & 0x100000000000) > 0) ||
                                                 ((dbStatusBits & 0x10000) > 0)))
                                                dbStatusBits ^= zeroBitEnabledStatusBit;

                                            // Removes 0x20000 from the device mask, so that bit
                                            // alone can never keep an alert alive.
                                            if ((dbStatusBitMask & 0x20000) != 0)
                                            {
                                                dbStatusBitMask ^= 0x20000;
                                            }
                                        }
                                    }
                                    // XOR with the same constant flips both bits again before
                                    // masking. For example, a stored 0x100000000000 becomes
                                    // 0x10000 here. The alert is ignored only when both the status
                                    // and the supplies results are zero.
                                    if ((((dbStatusBits ^ zeroBitEnabledStatusBitMask) &
                                         dbStatusBitMask) == 0) &&
                                        ((dbSuppliesStatusBits & dbSuppliesStatusBitMask) == 0))
                                    {
                                        alertThreshold.alertThresholdIncidentExport_IgnoreExport(Common.getDBInt64(exportReader, "incidentExportAlertID"));
                                        alertThreshold.alertThresholdIncidentExport_DeleteIqnoreExportRecords();
                                        // Skips to the next row without adding anything to the
                                        // three parallel lists, so they stay aligned.
                                        continue;
                                    }
                                }
                            }
                            PrinterAlertType newAlert = new PrinterAlertType();
                            newAlert.alertProfileUuid = Common.getDBStringEmpty(exportReader, "gnp_alertFilterGuid");
                            newAlert.alertUuid = Common.getDBStringEmpty(exportReader, "incidentExportAlertGUID");
                            newAlert.isUpdate = Common.getDBBit(exportReader, "incidentUpdate");
 
                            AlertThresholdExportItem exportItem = new AlertThresholdExportItem();
                            exportItem.notifyProfileID = Common.getDBInt64(exportReader, "gnp_profileID");
                            exportItem.alertThresholdId = Common.getDBInt64(exportReader, "alertThresholdID");
                            exportItem.printID = Common.getDBInt32(exportReader, "deviceID");
                            exportItem.statusBits = Common.getDBInt64(exportReader, "statusBits");
                            exportItem.statusmask = Common.getDBInt64(exportReader, "gnp_statusMask");
                            exportItem.suppliesStatusmask = Common.getDBInt64(exportReader, "gnp_suppliesStatusMask");
                            exportItem.suppliesStatusBits = Common.getDBInt64(exportReader, "suppliesStatusBits");
                            exportItem.incidentExportAlertID = Common.getDBInt64(exportReader, "incidentExportAlertID");
                            exportItem.isAlertDeleted = Common.getDBBit(exportReader, "isAlertDeleted");
                            exportItem.isAlertRemovedDoesNotMatchProfile = Common.getDBBit(exportReader, "isAlertRemovedDoesNotMatchProfile");

                            newAlert.isTrailingThresholdMetSpecified = true;
                            // The trailing-threshold flag comes from the alert's deleted state in
                            // the database, not from the row just read.
                            newAlert.isTrailingThresholdMet = alertThresholdDB.GetIsAlertDeleted(exportItem.incidentExportAlertID);
                            newAlert.isAlertRemovedSpecified = true;
                            newAlert.isAlertRemoved = exportItem.isAlertRemovedDoesNotMatchProfile;
                            // A "removed" alert is reported as still active if any threshold
                            // stored for the same printer and profile still overlaps the profile
                            // masks. When the supplies mask is 0, only the status bits are
                            // compared.
                            if (newAlert.isAlertRemoved)
                            {
                                using (IDataReader alertThresholdBitsReader = alertThresholdDB.GetAlertThresholdBits(exportItem.printID,
                                                                                                                     exportItem.notifyProfileID))
                                {
                                    while (alertThresholdBitsReader.Read())
                                    {
                                        long alertThresholdStatusBits = Common.getDBInt64(alertThresholdBitsReader, "at_changedStatusBits");
                                        long alertThresholdSuppliesStatusBits = Common.getDBInt64(alertThresholdBitsReader, "at_changedSuppliesStatusBits");
                                        if (exportItem.suppliesStatusmask == 0)
                                        {
                                            if ((alertThresholdStatusBits & exportItem.statusmask) != 0)
                                            {
                                                newAlert.isAlertRemoved = false;
                                            }
                                        }
                                        else
                                        {
                                            if (((alertThresholdStatusBits & exportItem.statusmask) != 0) ||
                                                ((alertThresholdSuppliesStatusBits & exportItem.suppliesStatusmask) != 0))
                                            {
                                                newAlert.isAlertRemoved = false;
                                            }
                                        }
                                    }
                                }
                            }
                            ErrorLog.getInstance().logInfo(String.Format("PrinterID : {0}, IsAlertRemoved : {1}, IsAlertDeleted : {2}, IsTrailingThresholdMet : {3}",
                                                            exportItem.printID.ToString(),
                                                            newAlert.isAlertRemoved.ToString(),
                                                            exportItem.isAlertDeleted.ToString(),
                                                            newAlert.isTrailingThresholdMet.ToString()),Verbosity.Verbose, "AlertThreshold");
                            var tuple = alertThreshold.GetAlertAndProfileWithZeroStatusAndSuppliesBits(exportItem.alertThresholdId);

                            // A deleted alert on a profile with a positive trailing-edge value is
                            // marked exported and purged now. It is still added to the package
                            // below, so it is sent once more.
                            if (tuple.Count > 0 && tuple[0].TrailingEdgeThresholdValue > 0 && exportItem.isAlertDeleted)
                            {
                                alertThreshold.alertThresholdIncidentExport_MarkAsExported(exportItem.incidentExportAlertID);
                                alertThreshold.alertThresholdIncidentExport_DeleteExportedRecords();
                            }

                            // These three lists are appended together and read by the same index
                            // later. Any row skipped must be skipped in all three.
                            alertsInPackage.Add(exportItem);
                            printIdsInPackage.Add(exportItem.printID);
                            lstAlert.Add(newAlert);

                        }



                        // This is the normal exit of the export loop, reached when no row
                        // qualified for sending.
                        if (lstAlert.Count == 0)
                            return sentAlertPackages;
                        if (printIdsInPackage.Count > 0)
                        {
                            // Assigns results by position. This relies on the call returning one
                            // container per ID, in the same order as printIdsInPackage.
                            PrinterDataContainer[] printerDataContainers = DeviceFacade.GetAllPrinterDataForIds(printIdsInPackage, true);
                            for (int i1 = 0; i1 < lstAlert.Count; ++i1)
                            {
                                lstAlert[i1].printerData = printerDataContainers[i1];
                            }
                        }
                        if (lstAlert.Count > 0)
                        {
                            alertPackage.alert = new PrinterAlertType[lstAlert.Count];
                            lstAlert.CopyTo(alertPackage.alert);
                            String strData = CaldaNex.Utilities.XMLSerializerUtils.SerializeObject(alertPackage);
                            // One success flag covers the whole package. On failure, no row is
                            // marked exported, so the rows are read again on the next pass.
                            bool success = CommunicationManager.Instance().SendMessage("XDMDeviceAlerts", strData);
                            sentAlertPackages.Add(alertPackage);
                            Dictionary<long, List<string>> profileToPrintersDictionary = new Dictionary<long, List<string>>();
                            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
                            for (int index = 0; index < lstAlert.Count; ++index)
                            {
                                PrinterAlertType alert = lstAlert[index];
                                AlertThresholdExportItem exportAlert = (AlertThresholdExportItem)alertsInPackage[index];
                                if (success)
                                {

                                    if (m_traceLevel.TraceVerbose)
                                    {
                                        LogAlertThresholdXsmAlertInfo("AlertThreshold NotifyAlertToXSMNow successfully sent message to XSM", exportAlert, lstAlert[index].printerData);
                                    }
                                    // Only devices with a known IP address appear in the sync-log
                                    // summary. The database updates below still run for the rest.
                                    string ipAddress = deviceDB.GetDeviceIPAddressByPrinterID(exportAlert.printID);
                                    if (!String.IsNullOrEmpty(ipAddress))
                                    {
                                        if (profileToPrintersDictionary.ContainsKey(exportAlert.notifyProfileID))
                                            profileToPrintersDictionary[exportAlert.notifyProfileID].Add(ipAddress);
                                        else
                                        {
                                            List<string> lstIpAddresses = new List<string>();
                                            lstIpAddresses.Add(ipAddress);
                                            profileToPrintersDictionary.Add(exportAlert.notifyProfileID, lstIpAddresses);
                                        }
                                    }
                                    // Marked exported before the incident update. If the incident
                                    // update throws, it is logged as a warning and the row stays
                                    // exported.
                                    alertThreshold.alertThresholdIncidentExport_MarkAsExported(exportAlert.incidentExportAlertID);
                                    try
                                    {
                                        // An update adds a note only while the alert is not
                                        // deleted. A new alert inserts an incident keyed by the
                                        // alert UUID, with language "en".
                                        if (alert.isUpdate)
                                        {
                                            if (!exportAlert.isAlertDeleted)
                                            {
                                                alertThreshold.Incident_UpdateHelpDeskIncidentAddNote(exportAlert.alertThresholdId, exportAlert.statusBits & exportAlert.statusmask, exportAlert.suppliesStatusBits & exportAlert.suppliesStatusmask);
                                            }
                                        }
                                        else
                                        {
                                            alertThreshold.Incident_Insert(exportAlert.alertThresholdId, exportAlert.statusBits & exportAlert.statusmask, exportAlert.suppliesStatusBits & exportAlert.suppliesStatusmask, alert.alertUuid, "en");
                                        }
                                        alertThresholdDB.UpdateHelpDeskProcessed(exportAlert.alertThresholdId, true);
                                        alertThresholdDB.UpdateHelpDeskProcessing(exportAlert.alertThresholdId, false);
                                        if (AppCapabilities.PlatformFamily == FamilyType.DSC)
                                        {
                                            // On DSC, the profile's trigger date is refreshed for
                                            // each alert sent.
                                            alertThresholdDB.UpdateAlertTriggerDate(exportAlert.notifyProfileID);
                                        }
                                    }
                                    catch (SqlException e)
                                    {
                                        ErrorLog.getInstance().logWarning(e.ToString());
                                    }
                                    catch (ArgumentNullException e)
                                    {
                                        ErrorLog.getInstance().logWarning(e.ToString());
                                    }
                                    catch (ArgumentException e)
                                    {
                                        ErrorLog.getInstance().logWarning(e.ToString());
                                    }
                                    catch (NotSupportedException e)
                                    {
                                        ErrorLog.getInstance().logWarning(e.ToString());
                                    }
                                    catch (System.Reflection.TargetInvocationException e)
                                    {
                                        ErrorLog.getInstance().logWarning(e.ToString());
                                    }
                                    catch (MethodAccessException e)
                                    {
                                        ErrorLog.getInstance().logWarning(e.ToString());
                                    }
                                    catch (System.Runtime.InteropServices.InvalidComObjectException e)
                                    {
                                        ErrorLog.getInstance().logWarning(e.ToString());
                                    }
                                    catch (MissingMethodException e)
                                    {
                                        ErrorLog.getInstance().logWarning(e.ToString());
                                    }
                                    catch (System.Runtime.InteropServices.COMException e)
                                    {
                                        ErrorLog.getInstance().logWarning(e.ToString());
                                    }
                                    catch (TypeLoadException e)
                                    {
                                        ErrorLog.getInstance().logWarning(e.ToString());
                                    }
                                    catch (InvalidOperationException e)
                                    {
                                        ErrorLog.getInstance().logWarning(e.ToString());
                                    }
                                }
                            }
                            if (AppCapabilities.PlatformFamily == FamilyType.DSC)
                            {
                                SyncLog syncLog = new SyncLog(GS, LangID);
                                NotifyProfilesDB notifyProfileDB = new NotifyProfilesDB(GS.Dsn);

                                foreach (KeyValuePair<long, List<string>> pair in profileToPrintersDictionary)
                                {
                                    String alertMessage = "[";
                                    using (IDataReader reader = notifyProfileDB.GetNotifyProfileByProfileID(pair.Key.ToString()))
                                    {
                                        while (reader.Read())
                                        {
                                            alertMessage += getDBString(reader, "gnp_displayName");
                                            alertMessage += ":";
                                            break;
                                        }
                                    }
                                    for (int printerIndex = 0; printerIndex < pair.Value.Count; ++printerIndex)
                                    {
                                        if (printerIndex < pair.Value.Count - 1)
                                            alertMessage = alertMessage + pair.Value[printerIndex] + ",";
                                        else
                                            alertMessage = alertMessage + pair.Value[printerIndex] + "]";
                                    }
                                        
                                    // Every profile line gets the same severity, taken from the
                                    // single package send result.
                                    SyncLog._Severity severity = success == true ? SyncLog._Severity.Information :
                                                                                   SyncLog._Severity.Error;
                                    String logMessage = success == true ? "SDE_REMOTE_ALERTS_SENT" :
                                                                           "SDE_FAILED_SEND_REMOTE";
                                    syncLog.LogNow(severity, SyncLog._Category.RemoteAlert,logMessage, 
                                                   Environment.MachineName, Environment.UserName, 
                                                   new String[] { alertMessage } );

                                }
                            }

                            // Only exported rows are purged. After a failure they remain for the
                            // next pass.
                            if (success)
                                alertThreshold.alertThresholdIncidentExport_DeleteExportedRecords();
                            else
                            {
                                ErrorLog.getInstance().logError("data send to xsm failed");
                                return sentAlertPackages;
                            }
                        }


                    }

                }
                }
                catch (SqlException sqlEx)
                {
                    ErrorLog.getInstance().logError(sqlEx.ToString());
                }
                catch (ArgumentNullException argNullEx)
                {
                    ErrorLog.getInstance().logError(argNullEx.ToString());
                }
                catch (ArgumentException argEx)
                {
                    ErrorLog.getInstance().logError(argEx.ToString());
                }
                catch (NotSupportedException notSuptEx)
                {
                    ErrorLog.getInstance().logError(notSuptEx.ToString());
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    ErrorLog.getInstance().logError(tie.ToString());
                }
                catch (MethodAccessException mae)
                {
                    ErrorLog.getInstance().logError(mae.ToString());
                }
                catch (System.Runtime.InteropServices.InvalidComObjectException icoe)
                {
                    ErrorLog.getInstance().logError(icoe.ToString());
                }
                catch (MissingMethodException mme)
                {
                    ErrorLog.getInstance().logError(mme.ToString());
                }
                catch (System.Runtime.InteropServices.COMException comex)
                {
                    ErrorLog.getInstance().logError(comex.ToString());
                }
                catch (TypeLoadException tle)
                {
                    ErrorLog.getInstance().logError(tle.ToString());
                }
                catch (InvalidOperationException ioe)
                {
                    ErrorLog.getInstance().logWarning(ioe.ToString());
                }

            }
            finally
            {
                NotifyXSMRunning = false;
            }
            return sentAlertPackages;
        }

        /// <summary>
        /// Records a threshold crossing in the export table. A null or empty GUID means a new
        /// incident: a fresh GUID is generated and a new export row is inserted. Otherwise the
        /// existing incident's row is updated or inserted. Always returns true, and database errors
        /// are passed to the caller.
        /// </summary>
        public bool AddDeviceToAlertThresholdCrossedList(int printerID, long alertThresholdID, int groupProfileID, ulong statusBits, ulong suppliesStatusBits, String alertIncidentGUID)
        {
            bool alreadyInserted;
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB(Dsn);
            if (alertIncidentGUID == null || alertIncidentGUID == "")
            {
                alreadyInserted = false;
                alertIncidentGUID = System.Guid.NewGuid().ToString();

                long exportID = alertThresholdDB.alertThresholdIncidentExport_Insert(alertThresholdID,
                    groupProfileID, alertIncidentGUID, printerID, (long)statusBits, (long)suppliesStatusBits, alreadyInserted);
            }
            else
            {
                alreadyInserted = true;
                bool isAlertRemovedDoesNotMatchProfile = false;
                // Both bit sets being zero marks the row as no longer matching its profile, so the
                // remote side learns that the alert has cleared.
                if (statusBits == 0 && suppliesStatusBits == 0)
                {
                    //Eventhough there is zero status and ignore attributes are set
                    //the incidents that are in export table should be updated, when SDE recovers from
                    //the state when device was not collected
                    isAlertRemovedDoesNotMatchProfile = true;
                }
                ErrorLog.getInstance().logInfo(String.Format("PrinterID : {0}, StatusBits : {1}, SuppliesStatusBits : {2}, IsAlertRemovedDoesNotMatchProfile : {3}",
                                                        printerID.ToString(),statusBits.ToString(),
                                                        suppliesStatusBits.ToString(),isAlertRemovedDoesNotMatchProfile.ToString()),Verbosity.Verbose, "AlertThreshold");
                alertThresholdDB.UpdateOrInsertAlertThresholdIncidentExportRow(printerID, groupProfileID, alertThresholdID, (long)statusBits, (long)suppliesStatusBits,
                    alertIncidentGUID, alreadyInserted, isAlertRemovedDoesNotMatchProfile);
            }
            return true;
        }

        public void ProcessHelpDeskIncidentUpdates(int timeout)
        {
            AlertThresholdType alertThresholdType = AlertThresholdType.Group;
            string langID = "0";
            string previousHelpDeskNote = "en";
            int count = 0;

            // Loaded once before the loop. Deletions made inside the loop are not reflected in
            // this list.
            List<AlertThresholdGroupNotifyProfileData> lstAlertAndProfileWithZeroStatusAndSuppliesBits = GetAlertAndProfileWithZeroStatusAndSuppliesBits();
            using (IDataReader helpDeskReader = m_alertThresholdDB.Incident_GetHelpDeskIncidentsToAddNote())
            {
                // The timeout is checked per row, so a long list stops partway through, and the
                // rest are picked up on the next wakeUp.
                while (helpDeskReader.Read() && (DateTime.Now - m_startTime).TotalHours < timeout)
                {
                    long alertThresholdIncidentID = getDBInt64(helpDeskReader, "ati_alertThresholdIncidentID");
                    ulong statusBits = (ulong)getDBInt64(helpDeskReader, "ati_helpDeskIncidentStatusBits");
                    ulong newHelpDeskStatusBits = (ulong)getDBInt64(helpDeskReader, "ati_deviceNewStatusBits");
                    ulong suppliesStatusBits = (ulong)getDBInt64(helpDeskReader, "ati_helpDeskIncidentSuppliesStatusBits");
                    ulong newHelpDeskSuppliesStatusBits = (ulong)getDBInt64(helpDeskReader, "ati_deviceNewSuppliesStatusBits");

                    ErrorLog.getInstance().logInfo(String.Format("PrinterID : {0}, StatusBits(HelpDeskIncident) : {1}, SuppliesStatusBits(HelpDeskIncident) : {2}, AlertIncidentGUID : {3}",
                                            getDBInt32(helpDeskReader, "at_itemID").ToString(),
                                            statusBits.ToString(),
                                            suppliesStatusBits.ToString(),
                                            getDBString(helpDeskReader, "ati_helpDeskIncidentID")), Verbosity.Verbose, "AlertThreshold");
                    // Passing the existing help-desk incident ID takes the update path, so no new
                    // incident GUID is created.
                    AddDeviceToAlertThresholdCrossedList(
                            getDBInt32(helpDeskReader, "at_itemID"),
                            getDBInt64(helpDeskReader, "at_alertThresholdID"),
                            getDBInt32(helpDeskReader, "at_notifyProfileID"),
                            statusBits,
                            suppliesStatusBits,
                            getDBString(helpDeskReader, "ati_helpDeskIncidentID"));

                    // The note carries only bits that are in both the incident and the device's
                    // new state. For example, 0b1010 & 0b0110 = 0b0010.
                    m_alertThresholdDB.Incident_UpdateHelpDeskIncidentAddNote(
                        alertThresholdIncidentID,
                        (long)(statusBits & newHelpDeskStatusBits),
                        (long)(suppliesStatusBits & newHelpDeskSuppliesStatusBits));

                    foreach (AlertThresholdGroupNotifyProfileData alertDataEntry in lstAlertAndProfileWithZeroStatusAndSuppliesBits)
                    {
                        if (alertThresholdIncidentID == alertDataEntry.AlertThresholdIncidentID)
                        {
                            // The alert is eligible for deletion when the trailing value is -1,
                            // when no trailing date is stored, or when date plus value minutes is
                            // strictly in the past. For example, with a date of 10:00 and a value
                            // of 15, it becomes eligible after 10:15.
                            if (alertDataEntry.TrailingEdgeThresholdValue == -1 ||
                                !alertDataEntry.TrailingEdgeStatusDate.HasValue ||
                                alertDataEntry.TrailingEdgeStatusDate + TimeSpan.FromMinutes(alertDataEntry.TrailingEdgeThresholdValue) < DateTime.Now)
                            {
                                // A null incident ID compares false here, so only alerts with a
                                // real incident are deleted.
                                if ((alertDataEntry.AlertThresholdIncidentID > 0))
                                {
                                    m_alertThresholdDB.SetIsAlertDeletedAndDeleteAlertThreshold(alertDataEntry.AlertThresholdID);
                                }
                            }
                        }
                    }
                    count++;
                }
            }
        }

        public List<AlertThresholdGroupNotifyProfileData> GetAlertAndProfileWithZeroStatusAndSuppliesBits(long alertThresholdID = 0)
        {
            List<AlertThresholdGroupNotifyProfileData> lstAlertThresholdGroupNotifyProfileData = new List<AlertThresholdGroupNotifyProfileData>();
            using (IDataReader helpDeskReader = m_alertThresholdDB.GetAlertThresholdItemsBasedOnZeroSuppliesAndStatusBits(alertThresholdID))
            {
                FillAlertThresholdGroupNotifyProfileDataList(helpDeskReader, lstAlertThresholdGroupNotifyProfileData);
            }
            return lstAlertThresholdGroupNotifyProfileData;
        }

        /// <summary>
        /// Appends one entry per row until the reader ends. Nullable columns stay null rather than
        /// defaulting.
        /// </summary>
        public void FillAlertThresholdGroupNotifyProfileDataList(IDataReader reader,
                                                                 List<AlertThresholdGroupNotifyProfileData> alertThresholdGroupNotifyProfileDataList)
        {
            while (reader.Read())
            {
                AlertThresholdGroupNotifyProfileData alertThresholdGroupNotifyProfileData = new AlertThresholdGroupNotifyProfileData();
                alertThresholdGroupNotifyProfileData.AlertThresholdID = getDBInt64(reader, "at_alertThresholdID");
                alertThresholdGroupNotifyProfileData.TrailingEdgeStatusDate = getNullableDBDateTime(reader, "at_trailingEdgeStatusDate");
                alertThresholdGroupNotifyProfileData.ItemID = getDBInt32(reader, "at_itemID");
                alertThresholdGroupNotifyProfileData.ChangedStatusBits = getDBInt64(reader, "at_changedStatusBits");
                alertThresholdGroupNotifyProfileData.ChangedSuppliesStatusBits = getDBInt64(reader, "at_changedSuppliesStatusBits");
                alertThresholdGroupNotifyProfileData.NotifyProfileID = getDBInt32(reader, "at_notifyProfileID");
                alertThresholdGroupNotifyProfileData.TrailingEdgeThresholdValue = getDBInt32(reader, "gnp_trailingEdgeThresholdValue");
                alertThresholdGroupNotifyProfileData.TrailingEdgeThresholdUnits = getDBInt32(reader, "gnp_trailingEdgeThresholdUnits");
                alertThresholdGroupNotifyProfileData.AlertThresholdIncidentID = getNullableDBInt64(reader, "ati_alertThresholdIncidentID");
                
                alertThresholdGroupNotifyProfileData.EmailUpdate = getDBBit(reader, "at_emailUpdate");
                alertThresholdGroupNotifyProfileData.EmailEnabled = getDBBit(reader, "gnp_emailEnabled");
                alertThresholdGroupNotifyProfileData.EmailProcessed = getDBBit(reader, "at_emailProcessed");
                alertThresholdGroupNotifyProfileData.HelpDeskIncidentID = getDBString(reader, "ati_HelpDeskIncidentID");

                alertThresholdGroupNotifyProfileDataList.Add(alertThresholdGroupNotifyProfileData);
            }
        }

        /// <summary>
        /// Deletes alerts whose bits have cleared, once the trailing-edge wait has passed. The
        /// interval is used as minutes, whatever the stored units say.
        /// </summary>
        public void DeleteAlertsBasedOnSuppliesAndStatusBitsAndTrailingEdgeThreshold()
        {
            XDMAlertProfile xdmAlertProfile = new XDMAlertProfile();
            List<AlertThresholdGroupNotifyProfileData> lstAlertAndProfileWithZeroStatusAndSuppliesBits = GetAlertAndProfileWithZeroStatusAndSuppliesBits();

            foreach (AlertThresholdGroupNotifyProfileData alertData in lstAlertAndProfileWithZeroStatusAndSuppliesBits)
            {
                ThresholdType trailingThreshold = new ThresholdType();
                trailingThreshold.interval = alertData.TrailingEdgeThresholdValue;

                // Without e-mail, only alerts with an incident are handled. The clearance is
                // exported first, then the alert is flagged deleted and removed.
                if (!alertData.EmailEnabled)
                {
                    if (alertData.AlertThresholdIncidentID > 0)
                    {
                        // Here expiry uses <=, so an alert at exactly date plus interval already
                        // qualifies.
                        if ((-1 == trailingThreshold.interval ||
                            !alertData.TrailingEdgeStatusDate.HasValue ||
                            alertData.TrailingEdgeStatusDate.Value.AddMinutes(trailingThreshold.interval) <= DateTime.Now))
                        {
                            ErrorLog.getInstance().logInfo(String.Format("PrinterID : {0}, StatusBits(Changed) : {1}, SuppliesStatusBits(Changed) : {2}, AlertIncidentGUID : {3}",
                                                    alertData.ItemID.ToString(),
                                                    alertData.ChangedStatusBits.ToString(),
                                                    alertData.ChangedSuppliesStatusBits.ToString(),
                                                    alertData.HelpDeskIncidentID), Verbosity.Verbose, "AlertThreshold");
                            AddDeviceToAlertThresholdCrossedList(alertData.ItemID,
                                    alertData.AlertThresholdID, 
                                    alertData.NotifyProfileID, 
                                    (ulong)alertData.ChangedStatusBits, 
                                    (ulong)alertData.ChangedSuppliesStatusBits,
                                    alertData.HelpDeskIncidentID);
                            m_alertThresholdDB.SetIsAlertDeletedAndDeleteAlertThreshold(alertData.AlertThresholdID);
                        }
                    }
                }
                else
                {
                    bool deleteAlert = false;
                    // With e-mail on, deletion also waits until the mail and its update have both
                    // gone out. See IsOkToDeleteBasedOnEmailBits. A missing trailing date blocks
                    // deletion unless the interval is -1.
                    if (-1 == trailingThreshold.interval)
                    {
                        deleteAlert = IsOkToDeleteBasedOnEmailBits(alertData);
                    }
                    else
                        if (alertData.TrailingEdgeStatusDate.HasValue)
                    {
                        if (alertData.TrailingEdgeStatusDate.Value.AddMinutes(trailingThreshold.interval) <= DateTime.Now)
                        {
                            deleteAlert = IsOkToDeleteBasedOnEmailBits(alertData);
                        }
                    }
                    if (deleteAlert)
                    {
                        // The incident row is removed before the threshold row.
                        if (alertData.AlertThresholdIncidentID.HasValue && alertData.AlertThresholdIncidentID > 0)
                        {
                            m_alertThresholdDB.DeleteAlertThresholdIncidentByID(alertData.AlertThresholdIncidentID.Value);
                        }
                        m_alertThresholdDB.Delete(alertData.AlertThresholdID);
                    }
                }
            }
        }


        /// <summary>
        /// True when e-mail is off, or when the alert mail and its update mail are both marked
        /// done.
        /// </summary>
        public bool IsOkToDeleteBasedOnEmailBits(AlertThresholdGroupNotifyProfileData atgnp)
        {
            if (atgnp.EmailEnabled)
            {
                if (atgnp.EmailProcessed && atgnp.EmailUpdate)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Polls each item's device once for the tables its profile's columns need. Results land in
        /// m_schedStatus.Hashtable, which is handed back as deviceData.
        /// </summary>
        public void FetchDeviceTablesForExport(AlertThresholdItems alertItems, AlertThresholdType alertThresholdType,
            out Hashtable deviceData)
        {
            deviceData = new Hashtable();

            // Groups items by profile ID, so each profile's table set is fetched once for all of
            // its items.
            Hashtable distinctProfiles = new Hashtable();
            for (int i = 0; i < alertItems.Count; i++)
            {
                AlertThresholdItem alertItem = alertItems[i];
                if (!distinctProfiles.Contains(alertItem.ProfileID))
                {
                    ProfileInfo profileInfo;
                    profileInfo.profileID = alertItem.ProfileID;
                    profileInfo.profileColumns = alertItem.SelectedColumns;
                    profileInfo.ops = EmailAlerts.GetTableOpsToFetchForProfileColumns(profileInfo.profileColumns);
                    profileInfo.items = new AlertThresholdItems(GS);
                    profileInfo.items.Add(alertItem);
                    distinctProfiles.Add(profileInfo.profileID, profileInfo);
                }
                else
                {
                    ProfileInfo profileInfo = (ProfileInfo)distinctProfiles[alertItem.ProfileID];
                    // ProfileInfo is a struct, but items is a shared reference, so adding through
                    // this copy updates the stored entry.
                    if (!profileInfo.items.Contains(alertItem))
                        profileInfo.items.Add(alertItem);
                }
            }

            // Profiles needing no tables are dropped, and their items are never polled here.
            RemoveProfilesWithNoOperations(ref distinctProfiles);

            if (distinctProfiles.Count > 1)
            {
                ConsolidateProfileOperations(ref distinctProfiles);
            }
            foreach (DictionaryEntry entry in distinctProfiles)
            {
                ProfileInfo profileInfo = (ProfileInfo)entry.Value;
                if (profileInfo.ops > 0 &&
                    profileInfo.items.Count > 0)
                {
                    // Each call takes up to 500 items off the list, so this drains it. For
                    // example, 1200 items are fetched as 500, 500 and 200.
                    while (profileInfo.items.Count > 0)
                    {
                        GetDeviceTablesChunk(profileInfo.items, profileInfo.ops);
                    }
                }
            }
            // This is the same table cleared at the end of each batch. Later reads of deviceData
            // see whatever the polls stored.
            deviceData = m_schedStatus.Hashtable;
        }

        private void GetDeviceTablesChunk(AlertThresholdItems alertItems, long ops)
        {
            string itemsList = null;
            // in case when large number of candidates is preset (after one hour server down for example)
            // we should be sure that SchedStatus.collectStatusEx works with limited portion of
            // printers in one cycle. 500 is random number which should be big enough not to affect the performance
            // and small enough not to expose the original problem
            int itemCount;
            if (alertItems.Count < 500)
            {
                itemCount = alertItems.Count;
                itemsList = ItemListToDeviceCommaString(alertItems);
                alertItems.Clear();
            }
            else
            {
                // Moves the first 500 items into a temporary list and removes them from the
                // caller's list, so the next call starts after them.
                AlertThresholdItems tempAlerts = new AlertThresholdItems();
                for (int i = 0; i < 500; i++)
                {
                    tempAlerts.Add(alertItems[0]);
                    alertItems.RemoveAt(0);
                }
                itemCount = tempAlerts.Count;
                itemsList = ItemListToDeviceCommaString(tempAlerts);
            }
            int devicesCount = 0, pollCount = 0;

            using (IDataReader getReader = m_deviceDB.getPrintersByPrinterIDList(itemsList))
            {
                try
                {
                    // Poll failures are logged and swallowed, so the chunk is treated as fetched.
                    // Those devices are then simply missing from the table.
                    m_schedStatus.collectStatusEx(getReader,
                                                  ops,
                                                  m_intNetworkTimeoutUse,
                                                  m_intNetworkRetriesUse,
                                                  out devicesCount,
                                                  out pollCount);
                }
                catch (SqlException sqleCSEx)
                {
                    ErrorLog.getInstance().logError(
                        "Obrefen.CWWLib.AlertThreshold.FetchDeviceTablesForExport(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                        sqleCSEx);
                }
                catch (ArgumentNullException anleCSEx)
                {
                    ErrorLog.getInstance().logError(
                        "Obrefen.CWWLib.AlertThreshold.FetchDeviceTablesForExport(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                        anleCSEx);
                }
                catch (ArgumentOutOfRangeException aleCSEx)
                {
                    ErrorLog.getInstance().logError(
                        "Obrefen.CWWLib.AlertThreshold.FetchDeviceTablesForExport(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                        aleCSEx);
                }
                catch (ArgumentException aleCSEx)
                {
                    ErrorLog.getInstance().logError(
                        "Obrefen.CWWLib.AlertThreshold.FetchDeviceTablesForExport(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                        aleCSEx);
                }
                catch (NotSupportedException nleCSEx)
                {
                    ErrorLog.getInstance().logError(
                        "Obrefen.CWWLib.AlertThreshold.FetchDeviceTablesForExport(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                        nleCSEx);
                }
                catch (System.Reflection.TargetInvocationException tie)
                {
                    ErrorLog.getInstance().logError(
                        "Obrefen.CWWLib.AlertThreshold.FetchDeviceTablesForExport(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                        tie);
                }
                catch (MethodAccessException mae)
                {
                    ErrorLog.getInstance().logError(
                        "Obrefen.CWWLib.AlertThreshold.FetchDeviceTablesForExport(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                        mae);
                }
                catch (System.Runtime.InteropServices.InvalidComObjectException icoe)
                {
                    ErrorLog.getInstance().logError(
                        "Obrefen.CWWLib.AlertThreshold.FetchDeviceTablesForExport(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                        icoe);
                }
                catch (MissingMethodException mme)
                {
                    ErrorLog.getInstance().logError(
                        "Obrefen.CWWLib.AlertThreshold.FetchDeviceTablesForExport(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                        mme);
                }
                catch (System.Runtime.InteropServices.COMException comex)
                {
                    ErrorLog.getInstance().logError(
                        "Obrefen.CWWLib.AlertThreshold.FetchDeviceTablesForExport(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                        comex);
                }
                catch (TypeLoadException tle)
                {
                    ErrorLog.getInstance().logError(
                        "Obrefen.CWWLib.AlertThreshold.FetchDeviceTablesForExport(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                        tle);
                }
            }
        }

        private void RemoveProfilesWithNoOperations(ref Hashtable distinctProfiles)
        {
            ArrayList removeArray = new ArrayList();
            foreach (DictionaryEntry de in distinctProfiles)
            {
                if (((ProfileInfo)de.Value).ops == 0)
                    removeArray.Add(de.Key);
            }
            foreach (Object o in removeArray)
                distinctProfiles.Remove(o);
        }
        // aggregates profiles with different content so that they can all be fetched at once
        private void ConsolidateProfileOperations(ref Hashtable distinctProfiles)
        {
            ProfileInfo pi, pi2;

            foreach (DictionaryEntry firstPair in distinctProfiles)
            {
                pi = (ProfileInfo)firstPair.Value;
                if (pi.items.Count == 0)
                    continue; // to avoid infinite loop

                foreach (DictionaryEntry secondPair in distinctProfiles)
                {
                    if (firstPair.Key == secondPair.Key)
                        continue;
                    pi2 = (ProfileInfo)secondPair.Value;
                    if (pi2.items.Count == 0)
                        continue;
                    if (pi.ops == pi2.ops)
                    {
                        foreach (AlertThresholdItem alert in pi2.items)
                        {
                            if (!pi.items.ContainsSimiliarItem(alert))
                                pi.items.Add(alert);
                        }
                        pi2.items.Clear();
                    }
                    else
                        if ((pi.ops & pi2.ops) == (pi2.ops))
                    {
                        for (int i = 0; i < pi2.items.Count; i++)
                        {
                            if (pi.items.ContainsSimiliarItem(pi2.items[i]))
                            {
                                pi2.items.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a comma list such as "4,7,9" for the printer-ID query. The final comma is
        /// trimmed, and an empty list gives "".
        /// </summary>
        private string ItemListToDeviceCommaString(AlertThresholdItems alertItems)
        {
            StringBuilder sb = new StringBuilder();
            // all items have unique device id's
            foreach (AlertThresholdItem item in alertItems)
            {
                sb.AppendFormat("{0},", item.PrinterID);
            }
            if (sb.Length > 0)
            {
                sb.Length--;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Drops items whose device, queue or group no longer exists, or whose delivery channels
        /// cannot currently work. For group items, it also raises the network timeout and retries
        /// to the largest group override seen.
        /// </summary>
        public void RemoveInvalidAlertThresholdItems(AlertThresholdItems alertItems,
            AlertThresholdType alertThresholdType, ArrayList arGroupIDs)
        {
            //remove alert thresholds pointing to non-existant printers and groups

            for (int i = 0; i < alertItems.Count; i++)
            {
                AlertThresholdItem alertItem = alertItems[i];

                if (alertThresholdType == AlertThresholdType.Group)
                {
                    if (!m_deviceDB.deviceExists(alertItem.ItemID))
                    {
                        alertItems.Delete(alertItem);
                        i--;
                        continue;
                    }
                }
                else
                {
                    if (!m_queueDB.queueExists(alertItem.ItemID))
                    {
                        alertItems.Delete(alertItem);
                        i--;
                        continue;
                    }
                }

                if (alertItem.GroupID != (int)AlertFilterGroupType.InternalGroup)
                {
                    if (alertItem.EmailEnabled && !alertItem.EmailProcessed)
                    {
                        // E-mail is unusable here. The item stays only if help desk still has work
                        // for it and help desk is configured.
                        if (!HaveEmailSettings || SMTPServerCommFailed)
                        {
                            if (!alertItem.HelpDeskEnabled || alertItem.HelpDeskProcessed)
                            {
                                alertItems.Remove(alertItem);
                                i--;
                                continue;
                            }
                            else
                                if (!HelpDeskHaveSettings(GS))
                            {
                                alertItems.Remove(alertItem);
                                i--;
                                continue;
                            }
                        }
                    }
                    if (alertItem.HelpDeskEnabled && !alertItem.HelpDeskProcessed)
                    {
                        // Help desk is unusable here. The item stays only if there is still mail
                        // to send and SMTP is usable.
                        if (!HelpDeskHaveSettings(GS))
                        {
                            if (!alertItem.EmailEnabled || alertItem.EmailProcessed)
                            {
                                alertItems.Remove(alertItem);
                                i--;
                                continue;
                            }
                            else
                                if (!HaveEmailSettings || SMTPServerCommFailed)
                            {
                                alertItems.Remove(alertItem);
                                i--;
                                continue;
                            }
                        }
                    }
                }
                else
                {
                    //Remove the alert threshold from processing if IC comm is down
                    if (!CaldaNex.ConstantsLib.XCGProxyConstants.CanCommunicate)
                    {
                        alertItems.Delete(alertItem);
                        i--;
                        continue;
                    }
                }

                if (alertThresholdType == AlertThresholdType.Group)
                {
                    int groupID = -1;
                    if (alertItem.GroupID == (int)AlertFilterGroupType.InternalGroup)
                    {
                        groupID = alertItem.HiddenGroupID;
                    }
                    else
                    {
                        groupID = alertItem.GroupID;
                    }


                    // The item must still be a member of its group, or the hidden group for
                    // internal items. Otherwise it is deleted.
                    if (m_groupMembership.PrintersInGroup(groupID).Contains(alertItem.ItemID))
                    {
                        // Group settings are read at most once per entry in arGroupIDs for the
                        // run.
                        if (!arGroupIDs.Contains(groupID))
                        {
                            int gi_intNetworkTimeoutUse = -1;
                            int gi_intNetworkRetriesUse = -1;
                            int groupCapId = (int)enumCapID.ProgramMngr;
                            arGroupIDs.Add(alertItem.GroupID);
                            int g_groupID = 0;
                            int g_parentID = 0;
                            int g_commType = 0;
                            int g_commTimeout = 0;
                            int g_commRetries = 0;
                            int g_syncTime = 0;
                            int g_advancedSyncMethod = 0;

                            m_groupDB.FindParentNotSetToUseParent(alertItem.GroupID, groupCapId, ref g_groupID, ref g_parentID,
                                ref g_commType, ref g_commTimeout, ref g_commRetries, ref g_syncTime, ref g_advancedSyncMethod);

                            //Setting required for group which has the member device
                            using (IDataReader reader = m_groupDB.getGroupByGroupID(g_groupID))
                            {
                                if (reader.Read())
                                {
                                    enumUserSelection commSelection = (enumUserSelection)Common.getDBInt32(reader, "g_commSelection", (int)enumUserSelection.UseSysDefault);

                                    if (commSelection == enumUserSelection.UserEntered)
                                    {
                                        gi_intNetworkTimeoutUse = Common.getDBInt32(reader, "g_commTimeout", -1);
                                        gi_intNetworkRetriesUse = Common.getDBInt32(reader, "g_commRetries", -1);
                                    }
                                    //Get the higher value in timeout and retry, either from global settings or
                                    //from group settings
                                    if (gi_intNetworkTimeoutUse > m_intNetworkTimeoutDefault && gi_intNetworkTimeoutUse > m_intNetworkTimeoutUse)
                                    {
                                        m_intNetworkTimeoutUse = gi_intNetworkTimeoutUse;
                                    }
                                    if (gi_intNetworkRetriesUse > m_intNetworkRetriesDefault && gi_intNetworkRetriesUse > m_intNetworkRetriesUse)
                                    {
                                        m_intNetworkRetriesUse = gi_intNetworkRetriesUse;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        alertItems.Delete(alertItem);
                        i--;
                        continue;
                    }
                }
                else if (alertThresholdType == AlertThresholdType.Server)
                {
                    //We need to check if the print queue still exists on the server
                    bool removeItem = false;
                    // Despite its name, removeItem being true here means the item is kept: the
                    // queue still exists on the same server.
                    using (IDataReader queueReader = m_queueDB.getByQueueID(alertItem.ItemID))
                    {
                        if (queueReader.Read())
                        {
                            if (getDBInt32(queueReader, "q_ComputersID") == alertItem.ServerID)
                            {
                                removeItem = true;
                            }
                        }
                    }

                    if (!removeItem)
                    {
                        alertItems.Delete(alertItem);
                        i--;
                        continue;
                    }

                }
                else if (alertThresholdType == AlertThresholdType.Directory)
                {
                    // hasRemove being true means the queue is still listed under the directory,
                    // and the item is kept.
                    bool hasRemove = false;
                    using (IDataReader queueReader = m_queueDB.getByDirectoryID(alertItem.DirectoryID))
                    {
                        while (queueReader.Read())
                        {
                            if (getDBInt32(queueReader, "q_queueID") == alertItem.ItemID)
                            {
                                hasRemove = true;
                            }
                        }
                    }

                    if (!hasRemove)
                    {
                        alertItems.Delete(alertItem);
                        i--;
                        continue;
                    }
                }
                else
                    continue;
            }
        }
        /// <summary>
        /// Evaluated once per instance. Settings changed later are not seen until a new
        /// AlertThreshold is built.
        /// </summary>
        public bool HaveEmailSettings
        {
            get
            {
                // First time this method is called set our Email Alert Thread's status listening variables based on our email settings
                if (!m_haveEmailSettingsDetermined)
                {
                    m_haveEmailSettingsDetermined = true;
                    // If do not have a from email address and a server there is no point in processing alerts
                    if (GS.gs_smtpServer == null || GS.gs_smtpServer.Length <= 0 || GS.gs_smtpFromAddress == null ||
                        GS.gs_smtpFromAddress.Length <= 0)
                    {
                        // Set these variables so no device status alerts are processed
                        m_haveEmailSettings = false;
                    }
                    else
                        m_haveEmailSettings = true;
                }
                return m_haveEmailSettings;
            }
        }
        /// <summary>
        /// Cached on first call, like HaveEmailSettings. The GS passed in later calls is ignored
        /// once the result is determined.
        /// </summary>
        public bool HelpDeskHaveSettings(IGlobalSettings GS)
        {
            if (!m_helpDeskHaveSettingsDetermined)
            {
                m_helpDeskHaveSettingsDetermined = true;
                if (!(GS.gs_helpDeskEnabled && GS.gs_helpDeskURL != null && GS.gs_helpDeskURL.Length > 0 &&
                    GS.gs_helpDeskRegistrationStatus == 2 && GS.gs_helpDeskCustomerID > 0 && GS.gs_helpDeskCompanyID > 0) ||
                    GS.gs_helpDeskCompanyGUID == System.Guid.Empty)
                {
                    m_helpDeskHaveSettings = false;
                }
                else
                    m_helpDeskHaveSettings = true;
            }
            return m_helpDeskHaveSettings;
        }

        /// <summary>
        /// The purpose of this code is to cleanup alert thresholds created due to devices not being polled
        /// otherwise no reason
        /// </summary>
        /// <param name="alertItems"></param>
        private void DeleteZeroStatusAndSuppiesBitsAlertThresholdItemsWithNoIncident(AlertThresholdItems alertItems)
        {
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB(Dsn);

            for (int i = 0; i < alertItems.Count; i++)
            {
                AlertThresholdItem alertItem = alertItems[i];

                if (!alertThresholdDB.AreThereIncidents(alertItem.AlertThresholdID))
                {
                    if (alertItem.StatusBits == 0 && alertItem.SuppliesStatusBits == 0)
                    {
                        alertItems.Delete(alertItem);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes status for items not read recently. Printers are polled in comma-list batches
        /// and queues one at a time. Returns false on the first failure, so the caller abandons the
        /// batch.
        /// </summary>
        public bool StatusPollAlertItems(AlertThresholdItems alertItems, AlertThresholdType alertThresholdType)
        {
            StringBuilder sb = new StringBuilder();
            ArrayList queueArray = new ArrayList();
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB(Dsn);
            for (int i = 0; i < alertItems.Count; i++)
            {
                AlertThresholdItem alertItem = alertItems[i];

                //If device status was collected recently, no additional status poll is required
                if (GS.gs_DRAExport_PrinterStatusReadTimeCheck > 0 &&
                    alertThresholdDB.AreThereIncidents(alertItem.AlertThresholdID))
                {
                    DeviceDB deviceDB = new DeviceDB(Dsn);
                    // SqlDateTime.MinValue serves as the "never read" marker, and the comparisons
                    // below test against it.
                    DateTime statusDate = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
                    DateTime supplyDate = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
                    DateTime pollDate = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
                    AlertFilterDB alertFilterDB = new AlertFilterDB(Dsn);
                    bool bCheckPollDate = false;

                    using (IDataReader reader = alertFilterDB.GetByProfileID(alertItem.AlertFilterID))
                    {
                        while (reader.Read())
                        {
                            bCheckPollDate = true;
                            break;
                        }
                    }

                    using (IDataReader devReader = deviceDB.GetDeviceStatusAndSuppliesByPrinterID(alertItem.PrinterID))
                    {
                        while (devReader.Read())
                        {
                            statusDate = Common.getDBDateTime(devReader, "p_basicMeterReadDate");
                            if (alertItem.SuppliesStatusMask != 0)
                                supplyDate = Common.getDBDateTime(devReader, "s_CollectedAt");

                            // Reads the poll date from the current row.
                            if (bCheckPollDate)
                            {
                                pollDate = Common.getDBDateTime(devReader, "pa_pollDate");
                            }
                        }
                    }
                    if (statusDate != (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue &&
                        (DateTime.Now - statusDate).TotalMinutes < GS.gs_DRAExport_PrinterStatusReadTimeCheck &&
                        (alertItem.SuppliesStatusMask == 0 ||
                        (alertItem.SuppliesStatusMask > 0 && supplyDate != (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue &&
                         (DateTime.Now - supplyDate).TotalMinutes < GS.gs_DRAExport_PrinterStatusReadTimeCheck)) &&
                        (!bCheckPollDate || (bCheckPollDate && pollDate != (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue &&
                                              (DateTime.Now - pollDate).TotalMinutes < GS.gs_DRAExport_PrinterStatusReadTimeCheck)))
                    {
                        continue;
                    }
                }


                // Each item ID is polled once per call, even if several thresholds share it.
                if (!queueArray.Contains(alertItem.ItemID))
                {
                    if (alertThresholdType == AlertThresholdType.Group)
                    {
                        sb.Append(alertItem.ItemID);
                        sb.Append(",");

                        // Flushes once the list passes 3500 characters, dropping the trailing
                        // comma, so any one query's ID list stays bounded.
                        if (sb.Length > 3500)
                        {
                            sb.Length--;

                            if (!GetStatusForPrinters(sb.ToString()))
                                return false;
                            sb = new StringBuilder();
                        }
                    }
                    else
                    {
                        try
                        {
                            m_queue.updateQueueStatusNow(alertItem.ItemID);
                        }
                        catch (System.Data.SqlClient.SqlException sqle)
                        {
                            ErrorLog.getInstance().logError(
                                "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertThresholdType.ToString() +
                                ": calling Obrefen.CWWLib.Queue.updateQueueStatusNow(): itemID = " + alertItem.ItemID.ToString() + "\n",
                                sqle);
                            return false;
                        }
                        catch (ArgumentNullException anle)
                        {
                            ErrorLog.getInstance().logError(
                                "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertThresholdType.ToString() +
                                ": calling Obrefen.CWWLib.Queue.updateQueueStatusNow(): itemID = " + alertItem.ItemID.ToString() + "\n",
                                anle);
                            return false;
                        }
                        catch (ArgumentOutOfRangeException aore)
                        {
                            ErrorLog.getInstance().logError(
                                "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertThresholdType.ToString() +
                                ": calling Obrefen.CWWLib.Queue.updateQueueStatusNow(): itemID = " + alertItem.ItemID.ToString() + "\n",
                                aore);
                            return false;
                        }
                        catch (ArgumentException ae)
                        {
                            ErrorLog.getInstance().logError(
                                "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertThresholdType.ToString() +
                                ": calling Obrefen.CWWLib.Queue.updateQueueStatusNow(): itemID = " + alertItem.ItemID.ToString() + "\n",
                                ae);
                            return false;
                        }
                        catch (NotSupportedException nse)
                        {
                            ErrorLog.getInstance().logError(
                                "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertThresholdType.ToString() +
                                ": calling Obrefen.CWWLib.Queue.updateQueueStatusNow(): itemID = " + alertItem.ItemID.ToString() + "\n",
                                nse);
                            return false;
                        }
                        catch (System.Reflection.TargetInvocationException tie)
                        {
                            ErrorLog.getInstance().logError(
                                "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertThresholdType.ToString() +
                                ": calling Obrefen.CWWLib.Queue.updateQueueStatusNow(): itemID = " + alertItem.ItemID.ToString() + "\n",
                                tie);
                            return false;
                        }
                        catch (MethodAccessException mae)
                        {
                            ErrorLog.getInstance().logError(
                                "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertThresholdType.ToString() +
                                ": calling Obrefen.CWWLib.Queue.updateQueueStatusNow(): itemID = " + alertItem.ItemID.ToString() + "\n",
                                mae);
                            return false;
                        }
                        catch (System.Runtime.InteropServices.InvalidComObjectException icoe)
                        {
                            ErrorLog.getInstance().logError(
                                "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertThresholdType.ToString() +
                                ": calling Obrefen.CWWLib.Queue.updateQueueStatusNow(): itemID = " + alertItem.ItemID.ToString() + "\n",
                                icoe);
                            return false;
                        }
                        catch (MissingMethodException mme)
                        {
                            ErrorLog.getInstance().logError(
                                "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertThresholdType.ToString() +
                                ": calling Obrefen.CWWLib.Queue.updateQueueStatusNow(): itemID = " + alertItem.ItemID.ToString() + "\n",
                                mme);
                            return false;
                        }
                        catch (System.Runtime.InteropServices.COMException cex)
                        {
                            ErrorLog.getInstance().logError(
                                "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertThresholdType.ToString() +
                                ": calling Obrefen.CWWLib.Queue.updateQueueStatusNow(): itemID = " + alertItem.ItemID.ToString() + "\n",
                                cex);
                            return false;
                        }
                        catch (TypeLoadException tle)
                        {
                            ErrorLog.getInstance().logError(
                                "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertThresholdType.ToString() +
                                ": calling Obrefen.CWWLib.Queue.updateQueueStatusNow(): itemID = " + alertItem.ItemID.ToString() + "\n",
                                tle);
                            return false;
                        }
                    }
                    queueArray.Add(alertItem.ItemID);
                }
            }

            // Trims the trailing comma of the last, partial batch before it is polled.
            if (sb.Length > 0)
            {
                sb.Length--;
            }

            if (alertThresholdType == AlertThresholdType.Group)
            {
                if (sb.Length > 0)
                {
                    if (!GetStatusForPrinters(sb.ToString()))
                        return false;
                }
            }
            return true;
        }

        private bool GetStatusForPrinters(string strPrinterIDs)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);

            // The set of status tables requested for a printer status refresh.
            long ops = 546;
            int devicesCount = 0, pollCount = 0;
            try
            {
                using (IDataReader getReader = deviceDB.getPrintersByPrinterIDList(strPrinterIDs))
                {
                    try
                    {
                        m_schedStatus.collectStatusEx(getReader,
                                                      ops,
                                                      m_intNetworkTimeoutUse,
                                                      m_intNetworkRetriesUse,
                                                      out devicesCount,
                                                      out pollCount);
                    }
                    catch (SqlException sqle)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                            sqle);
                        return false;
                    }
                    catch (ArgumentNullException anle)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                            anle);
                        return false;
                    }
                    catch (ArgumentOutOfRangeException aore)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                            aore);
                        return false;
                    }
                    catch (ArgumentException ae)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                            ae);
                        return false;
                    }
                    catch (NotSupportedException nse)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                            nse);
                        return false;
                    }
                    catch (System.Reflection.TargetInvocationException tie)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                            tie);
                        return false;
                    }
                    catch (MethodAccessException mae)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                            mae);
                        return false;
                    }
                    catch (System.Runtime.InteropServices.InvalidComObjectException icoe)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                            icoe);
                        return false;
                    }
                    catch (MissingMethodException mme)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                            mme);
                        return false;
                    }
                    catch (System.Runtime.InteropServices.COMException comex)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                            comex);
                        return false;
                    }
                    catch (TypeLoadException tle)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.SchedStatus.collectStatusEx(): \n",
                            tle);
                        return false;
                    }
                    catch (ThreadAbortException)
                    {
                        return false;
                    }
                }
            }
            catch (SqlException sqlException)
            {
                ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.DeviceDB.getPrintersByPrinterIDList(): \n",
                            sqlException);
                return false;
            }
            catch (ArgumentNullException argNullEx)
            {
                ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.DeviceDB.getPrintersByPrinterIDList(): \n",
                            argNullEx);
                return false;
            }
            catch (ArgumentOutOfRangeException agtOfRangeEx)
            {
                ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.DeviceDB.getPrintersByPrinterIDList(): \n",
                            agtOfRangeEx);
                return false;
            }
            catch (ArgumentException argEx)
            {
                ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.DeviceDB.getPrintersByPrinterIDList(): \n",
                            argEx);
                return false;
            }
            catch (NotSupportedException notSuptEx)
            {
                ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.DeviceDB.getPrintersByPrinterIDList(): \n",
                            notSuptEx);
                return false;
            }
            catch (System.Reflection.TargetInvocationException tie)
            {
                ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.DeviceDB.getPrintersByPrinterIDList(): \n",
                            tie);
                return false;
            }
            catch (MethodAccessException mae)
            {
                ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.DeviceDB.getPrintersByPrinterIDList(): \n",
                            mae);
                return false;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException icoe)
            {
                ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.DeviceDB.getPrintersByPrinterIDList(): \n",
                            icoe);
                return false;
            }
            catch (MissingMethodException mme)
            {
                ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.DeviceDB.getPrintersByPrinterIDList(): \n",
                            mme);
                return false;
            }
            catch (System.Runtime.InteropServices.COMException comex)
            {
                ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.DeviceDB.getPrintersByPrinterIDList(): \n",
                            comex);
                return false;
            }
            catch (TypeLoadException tle)
            {
                ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): calling Obrefen.CWWLib.DeviceDB.getPrintersByPrinterIDList(): \n",
                            tle);
                return false;
            }
            catch (ThreadAbortException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Computes each item's current status from the polled data, or from the queue row for
        /// non-group types, and compares it with the stored bits and masks. Fresh items that no
        /// longer match are removed.
        /// </summary>
        public void DetermineTriggeredAlertItems(AlertThresholdItems alertItems, AlertThresholdType alertThresholdType)
        {
            BasicStatus Item_Status;
            PrinterAlertTable alertTable;
            MarkerSuppliesTable suppliesTable;
            ulong SuppliesExtendedStatusFlags = 0;
            bool logInvalidLevbrilaNixted = false;

            for (int i = 0; i < alertItems.Count; i++)
            {
                AlertThresholdItem alertItem = alertItems[i];

                ulong newStatusID = 0;
                SuppliesExtendedStatusFlags = 0;

                if (alertThresholdType == AlertThresholdType.Group)
                {
                    bool alertsTableFoundAndPopulated = false, statusFound = false, supplyFound = false;

                    if (m_schedStatus.Hashtable.Contains(alertItem.ItemID))
                    {
                        ArrayList al = (ArrayList)m_schedStatus.Hashtable[alertItem.ItemID];
                        for (int i2 = 0; i2 < al.Count; i2++)
                        {
                            switch (al[i2].GetType().Name)
                            {
                                case "BasicStatus":
                                    statusFound = true;
                                    Item_Status = (BasicStatus)al[i2];
                                    string sysObjectID = null;
                                    try
                                    {
                                        using (IDataReader oidReader = m_deviceDB.GetSysObjectIDByPrinterID(alertItem.PrinterID))
                                        {
                                            while (oidReader.Read())
                                            {
                                                sysObjectID = oidReader.GetString(0);
                                            }
                                            oidReader.Close();
                                        }
                                    }
                                    catch (ArgumentNullException ane)
                                    {
                                        ErrorLog.getInstance().logWarning("DetermineTriggeredAlertItems failed getting sysobjectid for printerid " + alertItem.PrinterID.ToStringNullSafe() + ": " + ane.ToString() + "\n" + ane.StackTrace.ToString());
                                    }
                                    catch (ArgumentException ae)
                                    {
                                        ErrorLog.getInstance().logWarning("DetermineTriggeredAlertItems failed getting sysobjectid for printerid " + alertItem.PrinterID.ToStringNullSafe() + ": " + ae.ToString() + "\n" + ae.StackTrace.ToString());
                                    }
                                    catch (FormatException fe)
                                    {
                                        ErrorLog.getInstance().logWarning("DetermineTriggeredAlertItems failed getting sysobjectid for printerid " + alertItem.PrinterID.ToStringNullSafe() + ": " + fe.ToString() + "\n" + fe.StackTrace.ToString());
                                    }
                                    catch (IndexOutOfRangeException iore)
                                    {
                                        ErrorLog.getInstance().logWarning("DetermineTriggeredAlertItems failed getting sysobjectid for printerid " + alertItem.PrinterID.ToStringNullSafe() + ": " + iore.ToString() + "\n" + iore.StackTrace.ToString());
                                    }
                                    catch (SqlException se)
                                    {
                                        ErrorLog.getInstance().logWarning("DetermineTriggeredAlertItems failed getting sysobjectid for printerid " + alertItem.PrinterID.ToStringNullSafe() + ": " + se.ToString() + "\n" + se.StackTrace.ToString());
                                    }

                                    // sysObjectID stays null if the lookup failed or returned no
                                    // row, and the status is still calculated.
                                    newStatusID = (ulong)Device.calculatePrinterStatusID((int)Item_Status.hrDeviceStatus,
                                                    Item_Status.hrPrinterStatus, (int)Item_Status.hrPrinterDetectedErrorState,
                                                    sysObjectID);
                                    break;

                                case "DiscoveryInfo":
                                    DiscoveryInfo info = (DiscoveryInfo)al[i2];
                                    if (info.Status != CTalriraDevStatus.XRXDEV_ONLINE)
                                        newStatusID = 0x4000000;
                                    // These states override the value set just above, so a device
                                    // that is offline or in any listed state gets 0x200000000000,
                                    // not 0x4000000.
                                    if (info.Status == CTalriraDevStatus.XRXDEV_SLEEPING ||
                                        info.Status == CTalriraDevStatus.XRXDEV_SERVICE ||
                                        info.Status == CTalriraDevStatus.XRXDEV_RUNNING ||
                                        info.Status == CTalriraDevStatus.XRXDEV_WARMING ||
                                        info.Status == CTalriraDevStatus.XRXDEV_BUSY ||
                                        info.Status == CTalriraDevStatus.XRXDEV_OFFLINE ||
                                        info.Status == CTalriraDevStatus.XRXDEV_UNKNOWN)
                                    {
                                        newStatusID = 0x200000000000;
                                    }
                                    break;

                                case "PrinterAlertTable":
                                    alertsTableFoundAndPopulated = true;
                                    if (CWWPro)
                                    {
                                        alertTable = (PrinterAlertTable)al[i2];
                                        foreach (PrinterAlertEntry item in alertTable.PrinterAlerts)
                                        {
                                            // Only in the Pro edition does an alert entry with
                                            // training level 5 add the forced-upgrade status bit.
                                            if (item.prtAlertTrainingLevel == 5)
                                            {
                                                newStatusID |= (ulong)PrinterStatusIDType.PRINTER_STATUS_FORCED_UPGRADE;
                                            }
                                        }
                                    }
                                    break;

                                case "MarkerSuppliesTable":
                                    suppliesTable = (MarkerSuppliesTable)al[i2];

                                    if (suppliesTable.MarkerEntries != null && suppliesTable.MarkerEntries.Count > 0)
                                    {
                                        supplyFound = true;

                                        bool noSupply;

                                        // Uses the status computed so far in this item's list, so
                                        // the result depends on the order of entries in the
                                        // ArrayList.
                                        SuppliesExtendedStatusFlags = (ulong)ExtendedStatusMasks.getExtendedStatusMask(alertItem.ItemID, suppliesTable, (PrinterStatusIDType)newStatusID, out noSupply);

                                        if (m_traceLevel.TraceVerbose && noSupply)
                                        {
                                            LogAlertItemInfo("DetermineTriggeredAlertItems InvalidZeroLevel detected, sum of prtMarkerSupppliesLevel is zero, yet NoToner=false and LowToner=false",
                                                              al,
                                                              alertItem,
                                                              suppliesTable,
                                                              (PrinterStatusIDType)newStatusID,
                                                              SuppliesExtendedStatusFlags);
                                        }
                                        if (!CWWPro)
                                        {
                                            SuppliesExtendedStatusFlags &= (ulong)ExtendedStatusMasks.NOTPROMASK;
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Without poll data the item is only taken out of this batch, not deleted,
                        // so it can be evaluated again later.
                        alertItems.Remove(alertItem);
                        i--;
                        continue;
                    }

                    // Code to identify whether PRINTER_STATUS_JAMMED is really set or not
                    // for DSC profile only
                    if (alertItem.AlertFilterID != null)
                    {
                        if ((alertItem.StatusBits & (ulong)PrinterStatusIDType.PRINTER_STATUS_JAMMED) != 0)
                        {
                            AlertFilterDB alertFilterDB = new AlertFilterDB(Dsn);

                            // retrieve alert filter condition regarding jammed status
                            string strJamExpression = alertFilterDB.GetExpression(alertItem.AlertFilterID);

                            // For a jam-filtered item, the jam bit is set only if the whole alert
                            // filter holds. With an AND filter that fails, the item is deleted
                            // outright.
                            if (strJamExpression != null && strJamExpression.Length > 0)
                            {
                                // Get actual jammed status
                                if (alertFilterDB.IsCompleteAlertFilterTrue(alertItem.PrinterID, alertItem.ProfileID))
                                    newStatusID |= (ulong)PrinterStatusIDType.PRINTER_STATUS_JAMMED;
                                else if (alertItem.AlertFilterOperator == AlertFilterBusiness.AlertFilterOperator.AND) // if AlertFilterOperator is of type && and other conditions are true
                                {
                                    alertItems.Delete(alertItem);
                                    i--;
                                    continue;
                                }
                            }
                        }
                    }
                    if ((alertItem.StatusBits & (ulong)(PrinterStatusIDType.PRINTER_STATUS_JAMMED)) > 0 && !alertsTableFoundAndPopulated)
                        logInvalidLevbrilaNixted = true;
                    if (alertItem.SuppliesStatusBits > 0 && (!supplyFound || !alertsTableFoundAndPopulated))
                    {
                        logInvalidLevbrilaNixted = true;
                    }
                }
                else
                {
                    //for help desk only
                    using (IDataReader queueReader = m_queueDB.getByQueueIDNoLock(alertItem.ItemID))
                    {
                        if (queueReader.Read())
                            newStatusID = (ulong)getDBInt64(queueReader, "q_statusID");
                        else
                        {
                            // This queue is deleted
                            alertItems.Delete(alertItem);
                            i--;
                            continue;
                        }
                    }
                }

                // A match needs a bit set in all three values. For example, 0b110 & 0b011 & 0b111
                // = 0b010, which is a match.
                bool statusMatch = (newStatusID & alertItem.StatusBits & alertItem.StatusMask) != 0;
                bool suppliesStatusMatch = ((ulong)SuppliesExtendedStatusFlags &
                                            alertItem.SuppliesStatusMask &
                                            alertItem.SuppliesStatusBits) != 0;

                // Only items with no processing or update in progress are dropped when nothing
                // matches. Items mid-way through e-mail or help-desk work keep going.
                if (!alertItem.EmailProcessed && !alertItem.HelpDeskProcessing && !alertItem.HelpDeskProcessed &&
                    !alertItem.EmailUpdate && !alertItem.HelpDeskUpdateIncident)
                {
                    if (!(statusMatch || suppliesStatusMatch))
                    {
                        // Items that only look offline, or that lacked the tables needed to judge
                        // them, are just removed from the batch. Other non-matching items are
                        // deleted.
                        if ((newStatusID == 0x4000000) || logInvalidLevbrilaNixted)
                        {
                            alertItems.Remove(alertItem);
                            i--;
                        }
                        else
                        {
                            alertItems.Delete(alertItem);
                            i--;
                        }
                    }
                }
            }
        }
        public bool SMTPServerCommFailed
        {
            get
            {
                // The first read clears the failure flag only when e-mail settings exist. After
                // that, only the setter changes it, and SendEmailAlert sets it on a send error.
                if (!m_boolSMTPCommAlreadyChecked)
                {
                    m_boolSMTPCommAlreadyChecked = true;
                    if (HaveEmailSettings)
                        m_boolSMTPServerCommFailed = false;
                }
                return m_boolSMTPServerCommFailed;
            }
            set
            {
                m_boolSMTPServerCommFailed = value;
            }
        }

        public bool GetPrinterData(AlertThresholdItem alertItem, Hashtable deviceData)
        {
            using (IDataReader deviceReader = m_deviceDB.getDeviceByPrinterIDNoLock(alertItem.PrinterID))
            {
                // A printer with no row returns true without filling PrinterData. Only an
                // exception while building the data returns false.
                if (deviceReader != null && deviceReader.Read())
                {
                    alertItem.MACAddress = getDBStringEmpty(deviceReader, "p_macAddress");
                    alertItem.PrinterGUID = getGuid(deviceReader, "p_uniqueID");

                    try
                    {
                        if ((uint)ApplicationEntitlement.getInstance().PlatformFamily != 0)
                            m_emailAlerts.GetPrinterDataAsDataTable(alertItem.PrinterData, alertItem.SelectedColumns, alertItem.XAMColumns, deviceReader,
                            alertItem.QueueID, alertItem.Type == AlertThresholdType.Directory, LangObject, alertItem.LangID, deviceData);
                        else
                            m_emailAlerts.GetPrinterDataAsDataTableDsc1(alertItem.PrinterData, alertItem.SelectedColumns, alertItem.XAMColumns, deviceReader,
                                alertItem.QueueID, alertItem.Type == AlertThresholdType.Directory, LangObject, alertItem.LangID, deviceData);
                    }
                    catch (SqlException sqle)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertItem.Type.ToString() +
                            ": calling Obrefen.CWWLib.EmailAlerts.GetPrinterDataAsDataSet(): itemID = " + alertItem.ItemID.ToString() + "\n",
                            sqle);
                        return false;
                    }
                    catch (ArgumentNullException anle)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertItem.Type.ToString() +
                            ": calling Obrefen.CWWLib.EmailAlerts.GetPrinterDataAsDataSet(): itemID = " + alertItem.ItemID.ToString() + "\n",
                            anle);
                        return false;
                    }
                    catch (ArgumentOutOfRangeException aore)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertItem.Type.ToString() +
                            ": calling Obrefen.CWWLib.EmailAlerts.GetPrinterDataAsDataSet(): itemID = " + alertItem.ItemID.ToString() + "\n",
                            aore);
                        return false;
                    }
                    catch (ArgumentException ae)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertItem.Type.ToString() +
                            ": calling Obrefen.CWWLib.EmailAlerts.GetPrinterDataAsDataSet(): itemID = " + alertItem.ItemID.ToString()  + "\n",
                            ae);
                        return false;
                    }
                    catch (NotSupportedException nse)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertItem.Type.ToString() +
                            ": calling Obrefen.CWWLib.EmailAlerts.GetPrinterDataAsDataSet(): itemID = " + alertItem.ItemID.ToString() + "\n",
                            nse);
                        return false;
                    }
                    catch (System.Reflection.TargetInvocationException tie)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertItem.Type.ToString() +
                            ": calling Obrefen.CWWLib.EmailAlerts.GetPrinterDataAsDataSet(): itemID = " + alertItem.ItemID.ToString() + "\n",
                            tie);
                        return false;
                    }
                    catch (MethodAccessException mae)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertItem.Type.ToString() +
                            ": calling Obrefen.CWWLib.EmailAlerts.GetPrinterDataAsDataSet(): itemID = " + alertItem.ItemID.ToString() + "\n",
                            mae);
                        return false;
                    }
                    catch (System.Runtime.InteropServices.InvalidComObjectException icoe)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertItem.Type.ToString() +
                            ": calling Obrefen.CWWLib.EmailAlerts.GetPrinterDataAsDataSet(): itemID = " + alertItem.ItemID.ToString() + "\n",
                            icoe);
                        return false;
                    }
                    catch (MissingMethodException mme)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertItem.Type.ToString() +
                            ": calling Obrefen.CWWLib.EmailAlerts.GetPrinterDataAsDataSet(): itemID = " + alertItem.ItemID.ToString() + "\n",
                            mme);
                        return false;
                    }
                    catch (System.Runtime.InteropServices.COMException comex)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertItem.Type.ToString() +
                            ": calling Obrefen.CWWLib.EmailAlerts.GetPrinterDataAsDataSet(): itemID = " + alertItem.ItemID.ToString() + "\n",
                            comex);
                        return false;
                    }
                    catch (TypeLoadException tle)
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertItem.Type.ToString() +
                            ": calling Obrefen.CWWLib.EmailAlerts.GetPrinterDataAsDataSet(): itemID = " + alertItem.ItemID.ToString() + "\n",
                            tle);
                        return false;
                    }
                    catch (Exception ex) when ((ex is SqlException) ||
                                            (ex is ArgumentException) ||
                                            (ex is ArgumentNullException) ||
                                            (ex is InvalidOperationException) ||
                                            (ex is NullReferenceException) ||
                                            (ex is ArgumentOutOfRangeException) ||
                                            (ex is Exception))
                    {
                        ErrorLog.getInstance().logError(
                            "Obrefen.CWWLib.AlertThreshold.ProcessAlertsOverThreshold(): " + alertItem.Type.ToString() +
                            ": calling Obrefen.CWWLib.EmailAlerts.GetPrinterDataAsDataSet(): itemID = " + alertItem.ItemID.ToString() + "\n",
                            ex);
                        return false;
                    }
                }
            }
            return true;
        }
        // Sends an email alert if this alert threshold has an email address to be sent to and has not already been sent.
        public bool SendEmailAlert(AlertThresholdItem alertItem)
        {
            bool infoIsComplete = true;
            // After the first hard send failure, no further mail is attempted on this instance.
            // Each later item returns false and stays unprocessed.
            if ((int)m_sendMailError == (int)SendMailError.OK ||
                m_sendMailError == SendMailError.AttachmentsRemoved)
            {
                // An item with no addresses counts as complete and is marked processed without
                // sending.
                if (alertItem.EmailAddresses != null && alertItem.EmailAddresses.Length > 0)
                {
                    if ((uint)ApplicationEntitlement.getInstance().PlatformFamily != 0)
                        m_sendMailError = m_emailAlerts.exportDeviceToEmail(alertItem.PrinterID, alertItem.LangID, alertItem.EmailAddresses,
                        alertItem.PrinterData, alertItem.QueueID, alertItem.QueueStatus, alertItem.GroupID, alertItem.StatusToAlert,
                        alertItem.EmailCustomSubject, alertItem.CustomBody, alertItem.CustomNoteType,
                        (alertItem.Type == AlertThresholdType.Directory), alertItem.EmailUpdate);
                    else
                        m_sendMailError = m_emailAlerts.exportDeviceToEmailDsc(alertItem.PrinterID, alertItem.LangID, alertItem.EmailAddresses,
                            alertItem.PrinterData, alertItem.QueueID, alertItem.QueueStatus, alertItem.GroupID, alertItem.StatusToAlert,
                            alertItem.EmailCustomSubject, alertItem.CustomBody, alertItem.CustomNoteType,
                            (alertItem.Type == AlertThresholdType.Directory),
                            alertItem.ProfileID, alertItem.ProfileName, alertItem.EmailUpdate);

                    if (m_sendMailError != SendMailError.OK && m_sendMailError != SendMailError.AttachmentsRemoved)
                    {
                        infoIsComplete = false;
                        SMTPServerCommFailed = true;
                    }
                }
            }
            else
            {
                // we determined that smtp communication has failed,
                // so no database updates are called in the calling method.
                infoIsComplete = false;
            }

            // update alertThresholdItem to reflect this processing

            if (infoIsComplete)
                alertItem.UpdateEmailProcessed(true);

            return infoIsComplete;
        }

        /// <summary>
        /// Builds diagnostic text in hx. Lookup failures are swallowed, so logging can never break
        /// the export.
        /// </summary>
        public void LogAlertThresholdXsmAlertInfo(String msg, AlertThresholdExportItem exportItem, PrinterDataContainer printerData)
        {
            try
            {
                hx.Length = 0;
                hx.AppendLine(msg);

                hx.AppendLine("exportItem.printID=" + exportItem.printID);
                hx.AppendLine("exportItem.statusBits=" + (((PrinterStatusIDType)(ulong)exportItem.statusBits).ToString()));
                hx.AppendLine("exportItem.statusmask=" + (((PrinterStatusIDType)(ulong)exportItem.statusmask).ToString()));
                hx.AppendLine("exportItem.suppliesStatusBits=" + (((ExtendedSuppliesStatus)(ulong)exportItem.suppliesStatusBits).ToString()));
                hx.AppendLine("exportItem.suppliesStatusmask=" + (((ExtendedSuppliesStatus)(ulong)exportItem.suppliesStatusmask).ToString()));

                hx.AppendLine("ipAddress=" + printerData.printer.printerIdentification.ipAddress);
                hx.AppendLine("model=" + printerData.printer.printerIdentification.model);

                NotifyProfilesDB notifyProfileDB = new NotifyProfilesDB(Dsn);
                DataSet profileDataSet = notifyProfileDB.GetProfile((int)exportItem.notifyProfileID);
                if (profileDataSet != null && profileDataSet.Tables.Count > 0 && profileDataSet.Tables[0].Rows.Count > 0)
                {
                    Object o = profileDataSet.Tables[0].Rows[0]["gnp_displayName"];
                    if (o is String)
                    {
                        hx.AppendLine("gnp_displayName=" + o);
                    }
                }
            }
            catch (SqlException)
            {
            }
            catch (ArgumentNullException)
            {
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (NotSupportedException)
            {
            }
            catch (System.Reflection.TargetInvocationException)
            {
            }
            catch (MethodAccessException)
            {
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException)
            {
            }
            catch (MissingMethodException)
            {
            }
            catch (System.Runtime.InteropServices.COMException)
            {
            }
            catch (TypeLoadException)
            {
            }
        }

        /// <summary>
        /// Writes one log entry describing the item, the computed status and every supplies entry.
        /// Failures are swallowed.
        /// </summary>
        public void LogAlertItemInfo(String msg, ArrayList alPrinterInfo, AlertThresholdItem alertItem,
            MarkerSuppliesTable supplyTable, PrinterStatusIDType ulng_Item_StatusNew, ulong newsuppliesStatusMask)
        {
            try
            {
                hx.Length = 0;
                hx.AppendLine(msg);
                hx.AppendLine("ulng_Item_StatusNew=" + ((PrinterStatusIDType)ulng_Item_StatusNew).ToString());
                hx.AppendLine("newsuppliesStatusMask=" + ((ExtendedSuppliesStatus)newsuppliesStatusMask).ToString());
                // Device details are added only when the first poll result is a DiscoveryInfo. An
                // empty list would throw ArgumentOutOfRangeException, which is swallowed below.
                if (alPrinterInfo != null && alPrinterInfo[0] is DiscoveryInfo)
                {
                    hx.AppendLine("Address=" + ((DiscoveryInfo)alPrinterInfo[0]).ITalriraAddress.Address);
                    DeviceDB deviceDB = new DeviceDB(Dsn);
                    using (IDataReader reader = deviceDB.getDeviceByPrinterIDNoLock(((DiscoveryInfo)alPrinterInfo[0]).PrinterID))
                    {
                        if (reader.Read())
                        {
                            hx.AppendLine("p_model=" + getDBString(reader, "p_model"));
                        }
                    }
                }
                hx.AppendLine("alertItem.ProfileName=" + alertItem.ProfileName);
                hx.AppendLine();
                if (supplyTable.MarkerEntries == null)
                {
                    hx.AppendLine("(null == supplyTable.MarkerEntries)");
                }
                else if (supplyTable.MarkerEntries.Count == 0)
                {
                    hx.AppendLine("0 == supplyTable.MarkerEntries.Count");
                }
                else
                {
                    foreach (MarkerSuppliesEntry suppliesEntry in supplyTable.MarkerEntries)
                    {
                        hx.AppendLine("suppliesEntry.NormalizedColorantIndex=" + suppliesEntry.NormalizedColorantIndex);
                        hx.AppendLine("suppliesEntry.prtMarkersSuppliesClass=" + suppliesEntry.prtMarkersSuppliesClass);
                        hx.AppendLine("suppliesEntry.prtMarkersSuppliesDescription=" + suppliesEntry.prtMarkersSuppliesDescription);
                        hx.AppendLine("suppliesEntry.prtMarkersSuppliesLevel=" + suppliesEntry.prtMarkersSuppliesLevel);
                        hx.AppendLine("suppliesEntry.prtMarkersSuppliesMaxCapacity=" + suppliesEntry.prtMarkersSuppliesMaxCapacity);
                        hx.AppendLine("suppliesEntry.prtMarkersSuppliesSupplyUnit=" + suppliesEntry.prtMarkersSuppliesSupplyUnit);
                        hx.AppendLine("suppliesEntry.prtMarkerSuppliesColorantIndex=" + suppliesEntry.prtMarkerSuppliesColorantIndex);
                        hx.AppendLine("suppliesEntry.prtMarkerSuppliesIndex=" + suppliesEntry.prtMarkerSuppliesIndex);
                        hx.AppendLine("suppliesEntry.prtMarkerSuppliesMarkerIndex=" + suppliesEntry.prtMarkerSuppliesMarkerIndex);
                        hx.AppendLine("suppliesEntry.prtMarkerSuppliesType=" + suppliesEntry.prtMarkerSuppliesType);
                    }
                }
                ErrorLog.getInstance().logInfo(hx.ToString());
            }
            catch (SqlException)
            {
            }
            catch (ArgumentNullException)
            {
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (NotSupportedException)
            {
            }
            catch (System.Reflection.TargetInvocationException)
            {
            }
            catch (MethodAccessException)
            {
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException)
            {
            }
            catch (MissingMethodException)
            {
            }
            catch (System.Runtime.InteropServices.COMException)
            {
            }
            catch (TypeLoadException)
            {
            }
        }
        // Queues a popup message for the printer of this alert threshold when its status is an error or a warning.
        private bool QueuePrinterPopups(AlertThresholdItem alertItem)
        {
            StringBuilder message = new StringBuilder();
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            PopupQueueDB popupDB = new PopupQueueDB(GS.Dsn);
            NotifyProfilesDB notifyProfileDB = new NotifyProfilesDB(GS.Dsn);
            bool bProcessedPopups = false;
            int iconID = 0;
            string subject = "";
            // Profiles 1 and 2 and the named paper profile get specific subjects. Any other
            // profile queues its popup with an empty subject.
            if (alertItem.ProfileID == 1) // Critical Status profile
            {
                //Popup Subject
                subject = LangObject.getString(LangID, "SDE_PRINTER_CRITICAL_STATUS1");
            }
            else if (alertItem.ProfileID == 2) // Consummable Status profile
            {
                //Popup Subject
                subject = LangObject.getString(LangID, "SDE_PRINTER_CONSUMMABLE_STATUS");
            }
            else if (alertItem.ProfileID == notifyProfileDB.getProfileIDByNameAndGroupID("Printer Paper Status", (int)AlertFilterGroupType.DefaultAlertProfileGroup)) // specific profile name & group type 
            {
                //Popup Subject
                subject = LangObject.getString(LangID, "SDE_PRINTER_PAPER_STATUS");
            }
            using (IDataReader reader = deviceDB.getDeviceByPrinterID(alertItem.PrinterID))
            {
                if (reader.Read())
                {
                    // Only error and warning icons queue a popup. Any other icon returns false,
                    // and the caller still marks the popup processed.
                    iconID = MapIconStringToPopupID(getDBString(reader, "p_icon"));
                    //Popup message:: SerialNo., Printer Status and link to print details
                    if (iconID == (int)IconFlag.Error || iconID == (int)IconFlag.Warning)
                    {
                        String serialNo = getDBString(reader, "p_serialNumber");
                        serialNo = String.IsNullOrEmpty(serialNo) ? LangObject.getString(LangID, "SDE_UNKNOWN") : serialNo;
                        message.AppendFormat("{0}: {1}; ", LangObject.getString(LangID, "SDE_SERIAL_NUMBER"), serialNo);
                        message.AppendFormat("{0}: {1}", LangObject.getString(LangID, "SDE_PRINTER_STATUS1"),
                            errorCode.genPrinterStatus((PrinterType)(getDBInt32(reader, "p_type")), (PrinterStatusIDType)(ulong)(getDBInt64(reader, "p_statusID")), LangObject, LangID, GS));

                        //create an object and call queue popup method of that object
                        popupDB.QueueMessage(subject, message.ToString(), iconID, 2);
                        bProcessedPopups = true;
                    }
                }
            }
            return bProcessedPopups;
        }

        /// <summary>
        /// Maps the stored icon text, compared case-insensitively, to an IconFlag value. Anything
        /// unrecognized becomes None, so no popup is queued for it.
        /// </summary>
        private int MapIconStringToPopupID(string iconString)
        {
            switch (iconString.ToLower())
            {
                case "1error":
                    return (int)IconFlag.Error;

                case "2warning":
                    return (int)IconFlag.Warning;

                case "3okay":
                    return (int)IconFlag.Info;

                case "0unsupported":
                    return (int)IconFlag.None;

                default:
                    return (int)IconFlag.None;
            }
        }

        // retrieve all the alerts need to be export
        public IDataReader alertThresholdIncidentExport_GetAlertsToExport()
        {
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB(Dsn);
            return alertThresholdDB.alertThresholdIncidentExport_GetAlertsToExport();
        }

        // delete the records that have been exported
        public long alertThresholdIncidentExport_DeleteExportedRecords()
        {
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB(Dsn);
            return alertThresholdDB.alertThresholdIncidentExport_DeleteExportedRecords();
        }

        // delete the records that told us to ignore the export
        public long alertThresholdIncidentExport_DeleteIqnoreExportRecords()
        {
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB(Dsn);
            return alertThresholdDB.alertThresholdIncidentExport_DeleteIqnoreExportRecords();
        }

        // Mark the records that told us to ignore the export
        public long alertThresholdIncidentExport_IgnoreExport(Int64 lngIncidentExportAlertID)
        {
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB(Dsn);
            return alertThresholdDB.alertThresholdIncidentExport_IgnoreExport(lngIncidentExportAlertID);
        }

        // Mark the record as exported
        public long alertThresholdIncidentExport_MarkAsExported(Int64 lngIncidentExportAlertID)
        {
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB(Dsn);
            return alertThresholdDB.alertThresholdIncidentExport_MarkAsExported(lngIncidentExportAlertID);
        }

        //Help Desk insert one incident.
        public Int64 Incident_Insert(Int64 lngAlertThresholdID, Int64 int64HelpDeskIncidentStatusBits, Int64 int64HelpDeskIncidentSuppliesStatusBits, string strHelpDeskIncidentID, string strHelpDeskIncidentLangID)
        {
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB(Dsn);
            return alertThresholdDB.Incident_Insert(lngAlertThresholdID, int64HelpDeskIncidentStatusBits, int64HelpDeskIncidentSuppliesStatusBits, strHelpDeskIncidentID, strHelpDeskIncidentLangID);
        }

        //Help Desk update incident, add note.
        public void Incident_UpdateHelpDeskIncidentAddNote(Int64 lngAlertThresholdIncidentID, Int64 int64HelpDeskIncidentStatusBits, Int64 int64HelpDeskIncidentSuppliesStatusBits)
        {
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB(Dsn);
            alertThresholdDB.Incident_UpdateHelpDeskIncidentAddNote(lngAlertThresholdIncidentID, int64HelpDeskIncidentStatusBits, int64HelpDeskIncidentSuppliesStatusBits);
        }
    }
}
