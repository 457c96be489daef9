/*
 * Exposes printer-management operations as a service: language string lookups, updates to firmware
 * upgrade task rows, queueing and removal of scheduler events, and audit log entries for
 * configuration, firmware and password policies. Operations that reach the scheduler first call
 * RegisterSchedulerTCPChannel, so the remoting channels from the configuration file exist, then
 * build a fresh scheduler object and save, delete or run it. Task updates build a new
 * PrinterUpgradeTaskDB from GetDSN on every call. The logging operations build a list of field
 * changes and pass it to LogAnActivity in a single call. Most methods hand each caught exception
 * type to ErrorManager.ThrowFaultError and return a fixed fallback value only if that call
 * returns.
 */
using System;
using System.Data;
using System.Collections;
using System.Configuration;
using System.Security;
using System.ServiceModel.Activation;
using System.ServiceModel;
using Obrefen.DeviceManagement.Services.ErrorHandling;
using Obrefen.DeviceManagement.Services.Interfaces;
using Obrefen.CWW.CWWLib;
using System.IO;
using System.Collections.Generic;
using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.CWW.CWWLib.CertificateManagement;
using Obrefen.CWW.CWWLib.SecurityPolicy;
using Obrefen.CWW.CWWLib.PasswordPolicy;

namespace Obrefen.DeviceManagement.Services
{
    /// <summary>
    /// Apart from the channel factory, the class keeps no state between calls: every method fetches
    /// the GlobalSettings and LanguageDictionary singletons or builds its own database and
    /// scheduler objects, so separate calls share nothing through this instance.
    /// </summary>
    public class LibCommonService : Obrefen.DeviceManagement.Services.Interfaces.ILibCommonService, IDisposable
    {
        /// <summary>
        /// Dispose closes this factory when it is not null.
        /// </summary>
        private ChannelFactory<Obrefen.DeviceManagement.Services.Interfaces.ILibCommonService> factory;

        /// <summary>
        /// GetDSN
        /// </summary>
        /// <returns></returns>
        public string GetDSN()
        {
            try
            {
                // Every PrinterUpgradeTaskDB and PrinterUpgradeAuditReportDB in this class is
                // built from this value, so the connection string is fetched again on each of
                // those calls rather than held in a field.
                return Common.getDSN();
            }
            catch (Obrefen.GARDETRA.XDM.Utils.DMException dmEx)
            {
                // Only DMException is caught here; any other exception from Common.getDSN reaches
                // the caller unchanged, including callers inside this class that wrap GetDSN in
                // their own try blocks.
                ErrorManager.ThrowFaultError(dmEx);
            }

            // Reached only when ThrowFaultError returns. A caller that then builds a
            // PrinterUpgradeTaskDB would pass it an empty connection string.
            return "";
        }

        /// <summary>
        /// Get Language Object
        /// </summary>
        public LanguageDictionary LanguaObject
        {
            get
            {
                // Each read of the property asks the singleton again rather than caching it.
                // GenerateSQLFilterExpression passes this value on to groupFilterUtil.
                return LanguageDictionary.getInstance(GlobalSettings.getInstance() as IGlobalSettings);
            }
        }

        public string LoadString(string strLang, string enumName)
        {
            // Uses the same shared dictionary as LanguaObject. With no try/catch here, any lookup
            // error reaches the caller as a plain exception rather than as a fault error.
            return LanguageDictionary.getInstance(GlobalSettings.getInstance() as IGlobalSettings).loadString(strLang, enumName);
        }

        /// <summary>
        /// The dictionary holds the language table under the language code and the key sets under
        /// "Keys". A missing entry gives null, because the Hashtable indexer returns null for
        /// unknown keys.
        /// </summary>
        public LanguageData GetLanguageDictionary(string strLang)
        {

            // If getLanguageDictionary returned null, the indexing below would throw
            // NullReferenceException, and nothing in this method catches it.
            Hashtable htDictionary = LanguageDictionary.getInstance(GlobalSettings.getInstance() as IGlobalSettings).getLanguageDictionary(strLang);

            // Both casts are explicit, so an entry of another type throws InvalidCastException,
            // while a missing entry casts to null. For strLang "en", LanguageSet is the table
            // stored under "en" and KeySet is the one stored under "Keys".
            return new LanguageData()
            {
                LanguageSet = (Hashtable)htDictionary[strLang],
                KeySet = (Dictionary<string, List<LanguageStringIDPair>>)htDictionary["Keys"]
            };
        }

        /// <summary>
        /// Log Policy Changes
        /// </summary>
        /// <param name="source"></param>
        /// <param name="user"></param>
        /// <param name="ipaddress"></param>
        /// <param name="newvalue"></param>
        /// <param name="oldvalue"></param>
        /// <param name="Description"></param>
        /// 
        public void LogPolicyChanges(int source, string user, string ipaddress, string Newvalue, string oldvalue, string Description)
        {
            // isNew is false only when Newvalue is exactly the empty string. A null Newvalue is
            // not equal to string.Empty, so it counts as new and takes the first branch.
            bool isNew = true;
            if (Newvalue == string.Empty)
            {
                isNew = false;
            }

            string actionDesc = "SDE_NEW_CONFIGURATION_POLICY";
            // Trace: Newvalue "" gives isNew false, the CREATED action-log key and actionDesc
            // SDE_NEW_CONFIGURATION_POLICY. Newvalue "X" gives the EDITED key and
            // SDE_EDIT_CONFIGURATION_POLICY. In both cases the action-log line is written before
            // the detailed entry is built, and nothing here undoes it if the later step fails.
            if (isNew)
            {
                // The trailing spaces in these keys are part of the values passed to the action
                // log.
                ActionLog.addActionLog(GlobalSettings.getInstance() as IGlobalSettings, "SDE_DEVICES", "SDE_DEVICE_CONFIGURATION", "SDE_CONFIGURATION_POLICY_EDITED  ", user, DateTime.Now, ipaddress);
                actionDesc = "SDE_EDIT_CONFIGURATION_POLICY";
            }
            else
            {
                ActionLog.addActionLog(GlobalSettings.getInstance() as IGlobalSettings, "SDE_DEVICES", "SDE_DEVICE_CONFIGURATION", "SDE_CONFIGURATION_POLICY_CREATED ", user, DateTime.Now, ipaddress);
            }
            //Create and/or save audit event for this step

            List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> lstSlcChanges = new List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
            // The change list holds one entry whose label key is actionDesc, so the key chosen
            // above goes into the detailed log together with the old and new values.
            lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues(actionDesc, oldvalue, Newvalue));
            // source is cast straight to LogEntrySources without a range check. The sub-category
            // is ConfigurationPolicyCreate in both branches; only the isNew flag passed last tells
            // edits from creations. This method has no try/catch, so logging errors reach the
            // caller unchanged.
            Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogPolicyChanges((Obrefen.CWW.CWWLib.Entities.LogEntrySources)source, user, lstSlcChanges, ipaddress, Description, (short)Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.ConfigurationPolicyCreate, isNew);

        }

        /// <summary>
        /// GetString
        /// </summary>
        /// <param name="strLang"></param>
        /// <param name="strID"></param>
        /// <returns></returns>
        public string GetString(string strLang, int strID)
        {
            try
            {
                LanguageDictionary ld = LanguageDictionary.getInstance(GlobalSettings.getInstance() as IGlobalSettings);
                // This overload takes a numeric id for the string, unlike the key-based getString
                // calls with "en" used by the logging methods below.
                return ld.getString(strLang, strID);
            }
            catch (InvalidOperationException ex)
            {
                // The seven catch clauses here are the same set used by the PrinterUpgradeTaskDB
                // wrappers below. Any other type, such as NullReferenceException, reaches the
                // caller unchanged.
                ErrorManager.ThrowFaultError(ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (InvalidCastException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (IOException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (FormatException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }

            // Reached only when ThrowFaultError returns for one of the seven caught types.
            // Otherwise the method returns from inside the try.
            return string.Empty;
        }

        /// <summary>
        /// Set Polling times
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="checkEvery"></param>
        /// <param name="checkForUpTo"></param>
        public void SetStatusPolling(int taskID, int checkEvery, int checkForUpTo)
        {
            try
            {
                // A new PrinterUpgradeTaskDB is built for each call. GetDSN runs inside this try,
                // but a DMException from it is handled inside GetDSN, not by the list below.
                PrinterUpgradeTaskDB puTaskDB = new PrinterUpgradeTaskDB(GetDSN());
                // checkEvery and checkForUpTo are passed on unchanged. No range check is made
                // here, so zero or negative values reach the database layer as given.
                puTaskDB.SetStatusPolling(taskID, checkEvery, checkForUpTo);
            }
            catch (InvalidOperationException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (InvalidCastException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (IOException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (FormatException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
        }

        /// <summary>
        /// EnforcePolicy
        /// </summary>
        /// <param name="policyID"></param>
        public void EnforcePolicy(int policyID)
        {
            try
            {
                // The channel is registered before ConfigSetTasks is created, as in every
                // scheduler-backed method of this class.
                RegisterSchedulerTCPChannel();
                ConfigSetTasks cfgSet = new ConfigSetTasks(Obrefen.CWW.CWWLib.GlobalSettings.getInstance());
                // Seventeen exception types are caught around this call, each handed to
                // ThrowFaultError in its own clause rather than through a shared base type.
                // DMException, SocketException, data constraint errors and OverflowException are
                // among them.
                cfgSet.EnforcePolicy(policyID);
            }
            catch (System.Security.SecurityException securityEx)
            {
                ErrorManager.ThrowFaultError(securityEx);
            }
            catch (Obrefen.GARDETRA.XDM.Utils.DMException dmEx)
            {
                ErrorManager.ThrowFaultError(dmEx);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ErrorManager.ThrowFaultError(sqlEx);
            }
            catch (ArgumentNullException ae)
            {
                // Among the argument exceptions, only ArgumentNullException is caught. An
                // ArgumentOutOfRangeException or a plain ArgumentException from enforcing the
                // policy reaches the caller unchanged.
                ErrorManager.ThrowFaultError(ae);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (NotSupportedException nse)
            {
                ErrorManager.ThrowFaultError(nse);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ice)
            {
                ErrorManager.ThrowFaultError(ice);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (ConstraintException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (NoNullAllowedException nno)
            {
                ErrorManager.ThrowFaultError(nno);
            }
            catch (OverflowException oe)
            {
                ErrorManager.ThrowFaultError(oe);
            }
            catch (System.Net.Sockets.SocketException soe)
            {
                ErrorManager.ThrowFaultError(soe);
            }
        }


        /// <summary>
        /// SetUserName
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="taskId"></param>
        public void SetUserName(String userName, int taskId)
        {
            try
            {
                Obrefen.CWW.CWWLib.PrinterUpgradeTaskDB puTaskDB = new PrinterUpgradeTaskDB(GetDSN());
                // The user name is stored against taskId as passed. This method accepts null or
                // empty names without any check.
                puTaskDB.setUserName(userName, taskId);
            }
            catch (InvalidOperationException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (InvalidCastException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (IOException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (FormatException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }

        }

        /// <summary>
        /// SetCodeword
        /// </summary>
        /// <param name="PW"></param>
        /// <param name="taskId"></param>
        public void SetCodeword(String PW, int taskId)
        {
            try
            {
                Obrefen.CWW.CWWLib.PrinterUpgradeTaskDB puTaskDB = new PrinterUpgradeTaskDB(GetDSN());
                // The value is handed to setCodeword exactly as received; this method neither
                // transforms nor checks it.
                puTaskDB.setCodeword(PW, taskId);
            }
            catch (InvalidOperationException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (InvalidCastException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (IOException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (FormatException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
        }

        /// <summary>
        /// SetStatus
        /// </summary>
        /// <param name="status"></param>
        /// <param name="taskId"></param>
        public void SetStatus(int status, int taskId)
        {
            try
            {
                Obrefen.CWW.CWWLib.PrinterUpgradeTaskDB puTaskDB = new PrinterUpgradeTaskDB(GetDSN());
                // status is a plain int here. OnRestartUpgrade casts the number returned by
                // getStatus to FirmwareUpgradeEnums.TaskStatus, so the value stored here is later
                // read back as that enum.
                puTaskDB.setStatus(status, taskId);
            }
            catch (InvalidOperationException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (InvalidCastException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (IOException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (FormatException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }

        }

        /// <summary>
        /// SetStartTime
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="taskId"></param>
        public void SetStartTime(DateTime startTime, int taskId)
        {
            try
            {
                Obrefen.CWW.CWWLib.PrinterUpgradeTaskDB puTaskDB = new PrinterUpgradeTaskDB(GetDSN());
                // startTime is stored as given. This method does not convert between local and
                // universal time.
                puTaskDB.setStartTime(startTime, taskId);
            }
            catch (InvalidOperationException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (InvalidCastException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (IOException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (FormatException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
        }

        #region Scheduler Event related operations



        /// <summary>
        /// Registers the .NET Remoting channels from the application configuration file, but only
        /// if no channel named "tcp" is registered yet. Remoting refuses a second channel with the
        /// same name, so calling this on every request is harmless only because of this check. It
        /// must run before any scheduler object is created in this class.
        /// </summary>
        static private void RegisterSchedulerTCPChannel()
        {
            // Becomes true only on an exact, case-sensitive match of the name "tcp", so a channel
            // registered as "TCP" would not count and the configuration would be loaded again.
            bool schedTCPChannelRegistered = false;

            // RegisteredChannels lists the channels of the current application domain. The loop
            // stops at the first match.
            foreach (System.Runtime.Remoting.Channels.IChannel chn in System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels)
            {
                if (chn.ChannelName == "tcp")
                {
                    schedTCPChannelRegistered = true;
                    break;
                }
            }

            if (schedTCPChannelRegistered == false)
            {
                // The second argument turns on remoting security checking for the channels read
                // from the configuration file. That file must define a channel named "tcp";
                // otherwise every later call reloads the configuration.
                System.Runtime.Remoting.RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, true);
            }
        }

        #endregion Scheduler Event related operations


        #region FirmwareUpgradeEvent

        /// <summary>
        /// Queues a firmware upgrade retry. Monitor-with-upgrade events run once; all others repeat
        /// every minute. Returns true even if the fault handler returns after an error.
        /// </summary>
        public bool Save_FirmwareUpgradeEventInfo(string param, DateTime nextScheduledTime, bool isMonitorWUpgrade)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // A new TaskManager is built for each call. Exceptions other than
                // SecurityException and SocketException, for example from AddRetryToUpgradeQueue,
                // are not caught and reach the caller unchanged.
                TaskManager taskManager = new TaskManager();

                // Trace: isMonitorWUpgrade true gives IntervalEnum.Once and false gives
                // IntervalEnum.Minute. nextScheduledTime is passed on unchanged in both cases.
                if (isMonitorWUpgrade)
                {
                    // param is passed through to the task manager unchanged.
                    taskManager.AddRetryToUpgradeQueue(param, nextScheduledTime, Obrefen.Scheduler.IntervalEnum.Once);
                }
                else
                {
                    taskManager.AddRetryToUpgradeQueue(param, nextScheduledTime, Obrefen.Scheduler.IntervalEnum.Minute);
                }
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }
            return true;
        }

        /// <summary>
        /// allPrinterUpgradesSucceeded
        /// </summary>
        /// <returns></returns>
        public bool allPrinterUpgradesSucceeded()
        {
            // Starts false, so the method returns true only when the Task call itself returns
            // true.
            bool result = false;
            try
            {
                // No task id is given here. Every other Task construction in this class passes an
                // id and false.
                result = new Task().allPrinterUpgradesSucceeded();
            }
            catch (InvalidOperationException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }

            // Also false after a caught exception if ThrowFaultError returns. A caller then cannot
            // tell that case apart from a real false answer.
            return result;
        }

        /// <summary>
        /// resetFirmwareUpgradeStatus
        /// </summary>
        /// <param name="taskId"></param>
        public void resetFirmwareUpgradeStatus(int taskId)
        {
            try
            {
                Obrefen.CWW.CWWLib.PrinterUpgradeTaskDB puTaskDB = new PrinterUpgradeTaskDB(GetDSN());
                // Follows the same pattern as SetStatus: one DB object per call and the same seven
                // caught exception types.
                puTaskDB.resetStatus(taskId);
            }
            catch (InvalidOperationException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (InvalidCastException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (IOException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (FormatException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
        }

        /// <summary>
        /// taskStatus is handed to resetStatusForRetry as a plain int. This method does not check
        /// that it is a valid FirmwareUpgradeEnums.TaskStatus value.
        /// </summary>
        public void resetFirmwareStatusForRetry(int taskId, int taskStatus)
        {
            try
            {
                PrinterUpgradeTaskDB puTaskDB = new PrinterUpgradeTaskDB(GetDSN());
                puTaskDB.resetStatusForRetry(taskId, taskStatus);
            }
            catch (InvalidOperationException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (InvalidCastException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (IOException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (FormatException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
        }


        /// <summary>
        /// FirmwareMonitorQueue
        /// </summary>
        /// <param name="policyId"></param>
        /// <returns></returns>
        public bool Save_AddToFirmwareMonitorQueue(int policyId)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // Built with only the settings; the policy id goes to AddToFirmwareMonitorQueue
                // instead. DeleteFirmwareMonitorQueue passes the id to the constructor, so that
                // Delete knows which event to remove.
                SchedFirmwareMonitor obj = new SchedFirmwareMonitor(Obrefen.CWW.CWWLib.GlobalSettings.getInstance());
                obj.AddToFirmwareMonitorQueue(policyId);

            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }

            // true is returned whenever no uncaught exception escapes, and also after a caught one
            // if ThrowFaultError returns.
            return true;
        }

        public bool DeleteFirmwareMonitorQueue(int policyId)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // The policyId constructor argument selects the event, and Delete then removes it.
                SchedFirmwareMonitor obj = new SchedFirmwareMonitor(Obrefen.CWW.CWWLib.GlobalSettings.getInstance(), policyId);
                obj.Delete();
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }

            // Same return rule as Save_AddToFirmwareMonitorQueue: true unless an exception leaves
            // the method.
            return true;
        }

        /// <summary>
        /// CancelUpgradeTask
        /// </summary>
        /// <param name="taskId"></param>
        public void CancelUpgradeTask(int taskId)
        {
            try
            {
                RegisterSchedulerTCPChannel();
                // The task is loaded by id with false, as in OnRestartUpgrade, and then passed to
                // CancelUpgrade. Loading and cancelling are both covered by the catch list below,
                // which has the same seventeen types as EnforcePolicy.
                CaldaNex.Process.CommandHandlerUpgradeDevice.CancelUpgrade(new Task(taskId, false));
            }
            catch (System.Security.SecurityException securityEx)
            {
                ErrorManager.ThrowFaultError(securityEx);
            }
            catch (Obrefen.GARDETRA.XDM.Utils.DMException dmEx)
            {
                ErrorManager.ThrowFaultError(dmEx);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ErrorManager.ThrowFaultError(sqlEx);
            }
            catch (ArgumentNullException ae)
            {
                ErrorManager.ThrowFaultError(ae);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (NotSupportedException nse)
            {
                ErrorManager.ThrowFaultError(nse);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
            catch (ConstraintException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (NoNullAllowedException nnae)
            {
                ErrorManager.ThrowFaultError(nnae);
            }
            catch (OverflowException oe)
            {
                ErrorManager.ThrowFaultError(oe);
            }
            catch (System.Net.Sockets.SocketException soe)
            {
                ErrorManager.ThrowFaultError(soe);
            }
        }
        /// <summary>
        /// RunOnce_FirmwareUpgradeEvent
        /// </summary>
        /// <param name="invokeOnRestart"></param>
        /// <returns></returns>
        public bool RunOnce_FirmwareUpgradeEvent(bool invokeOnRestart)
        {
            // Returns the task manager's result. False is returned only if a fault handler returns
            // without throwing.
            try
            {
                // RunOnce is called on a fresh TaskManager, with invokeOnRestart passed through
                // unchanged.
                RegisterSchedulerTCPChannel();
                TaskManager tm = new TaskManager();
                return tm.RunOnce(invokeOnRestart);
            }
            catch (System.Security.SecurityException secEx)
            {
                // This list has fifteen types. Compared with CancelUpgradeTask it leaves out
                // DMException and OverflowException, so those reach the caller unchanged.
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ErrorManager.ThrowFaultError(sqlEx);
            }
            catch (ArgumentNullException ae)
            {
                ErrorManager.ThrowFaultError(ae);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (NotSupportedException nse)
            {
                ErrorManager.ThrowFaultError(nse);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
            catch (ConstraintException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (NoNullAllowedException nnae)
            {
                ErrorManager.ThrowFaultError(nnae);
            }
            catch (System.Net.Sockets.SocketException soe)
            {
                ErrorManager.ThrowFaultError(soe);
            }

            return false;
        }
        /// <summary>
        /// Reads NextScheduledTime from a new TaskManager. Only SecurityException is caught, so a
        /// SocketException from the scheduler connection reaches the caller unchanged.
        /// </summary>
        public DateTime Get_FirmwareUpgradeEventNextScheduled()
        {
            try
            {
                RegisterSchedulerTCPChannel();
                TaskManager taskManager = new TaskManager();
                return taskManager.NextScheduledTime;
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            // DateTime.MinValue is returned only if the fault handler returns. Callers can test
            // for it.
            return DateTime.MinValue;
        }

        /// <summary>
        /// This catch list differs from the other task wrappers: ArgumentException and
        /// FormatException are not caught, while ObjectDisposedException is.
        /// </summary>
        public void SetRemoteCommandID(Guid remoteCommandId, int taskId)
        {
            try
            {
                PrinterUpgradeTaskDB puTaskDB = new PrinterUpgradeTaskDB(GetDSN());
                // The Guid is stored for the task as given; Guid.Empty is not rejected here.
                puTaskDB.SetRemoteCommandID(remoteCommandId, taskId);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (InvalidCastException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (IOException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
        }

        /// <summary>
        /// Writes an audit entry for an upgrade task's status change. sdeStrs must hold at least
        /// four entries: [0] is the old value when status equals comStatus, [1] is the old value
        /// otherwise, [2] is the new value and [3] is the description.
        /// </summary>
        public void SetLogUpgradePrintersDetail(string taskName, int status, int comStatus, List<String> sdeStrs, String user, String address)
        {
            try
            {
                // Trace: if a caller passes Stopping for both status and comStatus, the old value
                // is sdeStrs[0]. With the entries that OnRestartUpgrade builds, that would be
                // "SDE_STOPPED1", and the new value would still be sdeStrs[2].
                List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> loglist = new List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
                // With fewer than four entries, the List indexer throws
                // ArgumentOutOfRangeException. Only ArgumentNullException is caught among the
                // argument exceptions, so that error reaches the caller as it is.
                loglist.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_STATUS", status == comStatus ? sdeStrs[0] : sdeStrs[1], sdeStrs[2]));
                // The entry always has source Application, sub-category FirmwareUpgradeTasks and
                // type ManualAction, whatever status is given. A null sdeStrs throws
                // NullReferenceException, which is not in the catch list.
                Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogUpgradePrinters(Obrefen.CWW.CWWLib.Entities.LogEntrySources.Application, user, loglist, address, sdeStrs[3], (short)Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradeTasks, taskName, Obrefen.CWW.CWWLib.Entities.LogEntryTypes.ManualAction);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentNullException ae)
            {
                ErrorManager.ThrowFaultError(ae);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (NotSupportedException nse)
            {
                ErrorManager.ThrowFaultError(nse);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
        }

        /// <summary>
        /// Audits a firmware policy as a list of field changes. oldPolicy is read only when
        /// policy.IsNewPolicy is false, so it may be null for a new policy; in that case every old
        /// value is logged as empty.
        /// </summary>
        public void SetLogFirmwareUpgradePolicyDetail(FirmwarePolicyAuditLog policy, FirmwarePolicyAuditLog oldPolicy)
        {
            try
            {
                // Fetched before any branch, although only the policy type 1 branch reads it, for
                // the timing strings.
                LanguageDictionary languageDict = LanguageDictionary.getInstance(GlobalSettings.getInstance() as IGlobalSettings);
                List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> lstSlcChanges = new List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
                // When IsNewPolicy is false, every ternary reads oldPolicy, so a null oldPolicy
                // then throws NullReferenceException, which no catch clause below handles. The six
                // common entries always come first, in this order.
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLICY_NAME", policy.IsNewPolicy ? string.Empty : oldPolicy.PolicyName, policy.PolicyName));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLICY_STATUS", policy.IsNewPolicy ? string.Empty : oldPolicy.PolicyStatusText, policy.PolicyStatusText));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLICY_TYPE", policy.IsNewPolicy ? string.Empty : oldPolicy.PolicyTypeText, policy.PolicyTypeText));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_MODEL_MODEL_WILDCARD", policy.IsNewPolicy ? string.Empty : oldPolicy.ModelSelectString, policy.ModelSelectString));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_GROUPS", policy.IsNewPolicy ? string.Empty : oldPolicy.AssignedGroups, policy.AssignedGroups));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PRINTERS_UPGRADE", policy.IsNewPolicy ? string.Empty : oldPolicy.SelectedPrinters, policy.SelectedPrinters));
                // Set before the type check so that an unrecognised type still has a sub-category.
                // The type 0 branch then assigns the same value again.
                Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyAuditSettings;
                // Policy type 0 is audit, 1 is manual upgrade and 2 is automatic upgrade; each
                // selects its own sub-category and fields. Any other type keeps the audit
                // sub-category and logs only the common fields and the retry fields.
                if (policy.PolicyType == 0)
                {
                    subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyAuditSettings;
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_VERSION_CHECK_FOR", policy.IsNewPolicy ? string.Empty : oldPolicy.MatchTypeText, policy.MatchTypeText));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_TARGET_COMPLIANCE_VERSION", policy.IsNewPolicy ? string.Empty : oldPolicy.TargetComplianceVersion, policy.TargetComplianceVersion));
                    // ToShortTimeString uses the current culture's short time pattern, so the
                    // logged text depends on the server's culture settings. The date part of
                    // MonitorStartTime is not logged.
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLICY_CHECK_START", policy.IsNewPolicy ? string.Empty : oldPolicy.MonitorStartTime.ToShortTimeString(), policy.MonitorStartTime.ToShortTimeString()));
                }
                else if (policy.PolicyType == 1)
                {
                    // Trace of the list length for type 1: 6 common entries, 4 here, 1 timing
                    // entry, 4 date and time entries, 2 method flags, 6 device-file fields when
                    // UseDFDMethod is true, and 3 retry fields, giving 26 in all. With
                    // UseDFDMethod false the list has 20 entries.
                    subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyManualiUpgradeSettings;
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_TASK_NAME", policy.IsNewPolicy ? string.Empty : oldPolicy.TaskName, policy.TaskName));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_UPGRADE_FILE", policy.IsNewPolicy ? string.Empty : oldPolicy.FileName, policy.FileName));
                    // PollInterval and PollDuration are logged as the text Convert.ToString
                    // produces with the current culture, for both the old and the new value.
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLL_INTERVAL_MINUTES", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.PollInterval), Convert.ToString(policy.PollInterval)));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLL_DURATION_MINUTES", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.PollDuration), Convert.ToString(policy.PollDuration)));
                    // The timing values are English strings from the dictionary, not localization
                    // keys, so they are stored the same way whatever language the user chose.
                    if (policy.UpgradeNow)
                    {
                        // The new value depends only on policy.UpgradeNow. The two branches differ
                        // only in their final argument; the old value is worked out the same way
                        // in both.
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULE_UPGRADE_TIMING", policy.IsNewPolicy ? string.Empty : (oldPolicy.UpgradeNow ? languageDict.getString("en", "SDE_UPGRADE_NOW") : languageDict.getString("en", "SDE_UPGRADE_LATER")), languageDict.getString("en", "SDE_UPGRADE_NOW")));
                    }
                    else
                    {
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULE_UPGRADE_TIMING", policy.IsNewPolicy ? string.Empty : (oldPolicy.UpgradeNow ? languageDict.getString("en", "SDE_UPGRADE_NOW") : languageDict.getString("en", "SDE_UPGRADE_LATER")), languageDict.getString("en", "SDE_UPGRADE_LATER")));
                    }
                    // Day, month and year are logged as separate fields. A date change therefore
                    // shows up as one or more of these three entries.
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_DAY", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.ScheduleDateTime.Day), Convert.ToString(policy.ScheduleDateTime.Day)));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_MONTH", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.ScheduleDateTime.Month), Convert.ToString(policy.ScheduleDateTime.Month)));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_YEAR", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.ScheduleDateTime.Year), Convert.ToString(policy.ScheduleDateTime.Year)));
                    // Only the time of day is logged here, because day, month and year were logged
                    // as separate entries just above.
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_TIME", policy.IsNewPolicy ? string.Empty : oldPolicy.ScheduleDateTime.ToShortTimeString(), policy.ScheduleDateTime.ToShortTimeString()));
                    // Booleans become "True" or "False" through Convert.ToString, so these flags
                    // are logged as fixed English words, not through the dictionary.
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_USE_DEVICE_FILE", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.UseDFDMethod), Convert.ToString(policy.UseDFDMethod)));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_USE_HUB_SPOKE", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.UseHubandSpokeMode), Convert.ToString(policy.UseHubandSpokeMode)));
                    // The device-file scheduling fields are logged only when the new policy uses
                    // that method. If it has just been switched off, those old values are not
                    // recorded.
                    if (policy.UseDFDMethod)
                    {
                        // The type 2 branch logs the same six fields, in the same order and under
                        // the same UseDFDMethod condition.
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ADVANCED_SCHEDULING", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.AdvancedScheduling), Convert.ToString(policy.AdvancedScheduling)));
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_RANDOMIZE_DOWNLOAD_CHECKIN", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.RandomizeDownloadCheckIn), Convert.ToString(policy.RandomizeDownloadCheckIn)));
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_INSTALL_FREQUENCY", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.InstallCheckFrequency), Convert.ToString(policy.InstallCheckFrequency)));
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DAY_OF_WEEK", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.InstallFrequencyInterval), Convert.ToString(policy.InstallFrequencyInterval)));
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_INSTALL_TIME", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.InstallTime), Convert.ToString(policy.InstallTime)));
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_REPEAT_INSTALL", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.RepeatInstall), Convert.ToString(policy.RepeatInstall)));
                    }
                }
                else if (policy.PolicyType == 2)
                {
                    // Trace for type 2: 6 common entries, 9 here, 6 device-file fields when
                    // UseDFDMethod is true and 3 retry fields, giving 24; without device-file
                    // distribution the list has 18. Unlike type 1, no upgrade timing or scheduled
                    // date and time entries are logged here, but HoldAutoUpgrade is.
                    subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyAutomaticUpgradeSettings;
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_VERSION_CHECK_FOR", policy.IsNewPolicy ? string.Empty : oldPolicy.MatchTypeText, policy.MatchTypeText));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_TARGET_COMPLIANCE_VERSION", policy.IsNewPolicy ? string.Empty : oldPolicy.TargetComplianceVersion, policy.TargetComplianceVersion));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_TASK_NAME", policy.IsNewPolicy ? string.Empty : oldPolicy.TaskName, policy.TaskName));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_UPGRADE_FILE", policy.IsNewPolicy ? string.Empty : oldPolicy.FileName, policy.FileName));
                    // HoldAutoUpgrade goes through Convert.ToString like the other non-string
                    // fields, so a boolean value appears as "True" or "False".
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_HOLD_AUTO_UPGRADE", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.HoldAutoUpgrade), Convert.ToString(policy.HoldAutoUpgrade)));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLL_INTERVAL_MINUTES", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.PollInterval), Convert.ToString(policy.PollInterval)));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLL_DURATION_MINUTES", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.PollDuration), Convert.ToString(policy.PollDuration)));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_USE_DEVICE_FILE", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.UseDFDMethod), Convert.ToString(policy.UseDFDMethod)));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_USE_HUB_SPOKE", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.UseHubandSpokeMode), Convert.ToString(policy.UseHubandSpokeMode)));
                    if (policy.UseDFDMethod)
                    {
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ADVANCED_SCHEDULING", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.AdvancedScheduling), Convert.ToString(policy.AdvancedScheduling)));
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_RANDOMIZE_DOWNLOAD_CHECKIN", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.RandomizeDownloadCheckIn), Convert.ToString(policy.RandomizeDownloadCheckIn)));
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_INSTALL_FREQUENCY", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.InstallCheckFrequency), Convert.ToString(policy.InstallCheckFrequency)));
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DAY_OF_WEEK", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.InstallFrequencyInterval), Convert.ToString(policy.InstallFrequencyInterval)));
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_INSTALL_TIME", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.InstallTime), Convert.ToString(policy.InstallTime)));
                        lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_REPEAT_INSTALL", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.RepeatInstall), Convert.ToString(policy.RepeatInstall)));
                    }
                }
                // Retry settings apply to both upgrade types, 1 and 2, and also to any unknown
                // type, but not to audit policies.
                if (policy.PolicyType != 0)
                {
                    // Trace for type 0: this block is skipped, so the 6 common entries plus 3 from
                    // the audit branch give 9. A type such as 5 gets the 6 common entries plus
                    // these 3, also 9, filed under the audit sub-category.
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_RETRY_ENABLED", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.RetryEnabled), Convert.ToString(policy.RetryEnabled)));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_NUMBER_RETRIES", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.NoOfRetries), Convert.ToString(policy.NoOfRetries)));
                    lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_HOURS_BETWEEN_RETRIES", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.HoursBetweenRetries), Convert.ToString(policy.HoursBetweenRetries)));
                }
                // ManualAction stays the type for every edit of an existing policy, whatever its
                // policy type.
                Obrefen.CWW.CWWLib.Entities.LogEntryTypes logType = Obrefen.CWW.CWWLib.Entities.LogEntryTypes.ManualAction;
                // A new policy is logged with type Add; every other case uses ManualAction.
                if (policy.IsNewPolicy)
                {
                    logType = Obrefen.CWW.CWWLib.Entities.LogEntryTypes.Add;
                }
                // The category argument is FirmwareUpgradePolicies; the sub-category chosen above
                // is passed separately.
                Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogFirmwarePolicy(Obrefen.CWW.CWWLib.Entities.LogEntrySources.Application, policy.UserName, lstSlcChanges, policy.RemoteAddress, policy.ActionDescription, (short)Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicies, policy.PolicyName, logType, subSubCat);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // NullReferenceException and ArgumentOutOfRangeException are not in this catch
                // list, so a missing oldPolicy or a failing list access reaches the caller
                // unchanged.
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentNullException ae)
            {
                ErrorManager.ThrowFaultError(ae);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (NotSupportedException nse)
            {
                ErrorManager.ThrowFaultError(nse);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
        }

        /// <summary>
        /// Audits a password policy. oldPolicy is read only when the policy is not new. Yes/no
        /// fields are logged as English strings.
        /// </summary>
        public void SetLogPasswordPolicyDetail(PasswordPolicyAuditLog policy, PasswordPolicyAuditLog oldPolicy)
        {
            try
            {
                // Used only for the English yes/no strings below.
                LanguageDictionary languageDict = LanguageDictionary.getInstance(GlobalSettings.getInstance() as IGlobalSettings);
                // Kept for edits. It is replaced by PasswordPolicyCreate below when the policy is
                // new.
                Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.PasswordPolicySettings;
                List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> lstSlcChanges = new List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
                // Every call logs the same 21 entries in a fixed order, whether or not a value
                // changed. oldPolicy is read, and a null one throws, only when IsNewPolicy is
                // false.
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLICY_NAME", policy.IsNewPolicy ? string.Empty : oldPolicy.PolicyName, policy.PolicyName));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLICY_STATUS", policy.IsNewPolicy ? string.Empty : oldPolicy.PolicyStatusText, policy.PolicyStatusText));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DESCRIPTION", policy.IsNewPolicy ? string.Empty : oldPolicy.PolicyDescription, policy.PolicyDescription));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_GROUPS", policy.IsNewPolicy ? string.Empty : oldPolicy.AssignedGroups, policy.AssignedGroups));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ASSIGNED_PRINTERS", policy.IsNewPolicy ? string.Empty : oldPolicy.SelectedPrinters, policy.SelectedPrinters));
                // Trace: PolicyEnabled true on the new policy and false on the old gives the pair
                // (English SDE_NO text, English SDE_YES text). For a new policy the pair is
                // (empty, English SDE_YES text).
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ENABLE1", policy.IsNewPolicy ? string.Empty : (oldPolicy.PolicyEnabled ? languageDict.getString("en", "SDE_YES") : languageDict.getString("en", "SDE_NO")), policy.PolicyEnabled ? languageDict.getString("en", "SDE_YES") : languageDict.getString("en", "SDE_NO")));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_INCLUDE_TURNAROUND_TIME", policy.IsNewPolicy ? string.Empty : (oldPolicy.IncludeTurnaroundTime ? languageDict.getString("en", "SDE_YES") : languageDict.getString("en", "SDE_NO")), policy.IncludeTurnaroundTime ? languageDict.getString("en", "SDE_YES") : languageDict.getString("en", "SDE_NO")));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_INCLUDE_LAST_ATTEMPT", policy.IsNewPolicy ? string.Empty : (oldPolicy.IncludeLastAttempt ? languageDict.getString("en", "SDE_YES") : languageDict.getString("en", "SDE_NO")), policy.IncludeLastAttempt ? languageDict.getString("en", "SDE_YES") : languageDict.getString("en", "SDE_NO")));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_INCLUDE_COMPLIANCE_LEVEL", policy.IsNewPolicy ? string.Empty : (oldPolicy.IncludeComplianceChart ? languageDict.getString("en", "SDE_YES") : languageDict.getString("en", "SDE_NO")), policy.IncludeComplianceChart ? languageDict.getString("en", "SDE_YES") : languageDict.getString("en", "SDE_NO")));
                // From here on, non-yes/no fields are turned into text with Convert.ToString, so
                // their logged form follows that conversion rather than dictionary strings.
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_FREQUENCY", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.AuditFrequency), Convert.ToString(policy.AuditFrequency)));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DAYS", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.AuditDays), Convert.ToString(policy.AuditDays)));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_NEXT_AUDIT_SCHEDULE", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.NextAuditSchedule), Convert.ToString(policy.NextAuditSchedule)));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_NEXT_UPDATE_SCHEDULE", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.NextUpdateSchedule), Convert.ToString(policy.NextUpdateSchedule)));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SEND_EMAIL_NOTIFICATION1", policy.IsNewPolicy ? string.Empty : (oldPolicy.EmailNotificationEnabled ? languageDict.getString("en", "SDE_YES") : languageDict.getString("en", "SDE_NO")), policy.EmailNotificationEnabled ? languageDict.getString("en", "SDE_YES") : languageDict.getString("en", "SDE_NO")));
                // The recipient list is logged as one text value each for old and new, not as one
                // entry per address.
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CURRENT_RECIPIENTS", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.EmailAddresses), Convert.ToString(policy.EmailAddresses)));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SUBJECT_TEXT", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.EmailSubjectText), Convert.ToString(policy.EmailSubjectText)));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CONTENT", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.EmailContent), Convert.ToString(policy.EmailContent)));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ADDITIONAL_BODY_TEXT", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.EmailBodyText), Convert.ToString(policy.EmailBodyText)));
                // SDE_CONTENT is used twice: once for EmailContent and here for EmailBodyContent.
                // The two entries can only be told apart by their position in the list.
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CONTENT", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.EmailBodyContent), Convert.ToString(policy.EmailBodyContent)));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_INCLUDE_ERRORSWARNINGSSUCCESSESALL_RESULT", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.EmailResultTypeInclusion), Convert.ToString(policy.EmailResultTypeInclusion)));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ATTACHMENT_FORMAT", policy.IsNewPolicy ? string.Empty : Convert.ToString(oldPolicy.EmailAttachmentFormat), Convert.ToString(policy.EmailAttachmentFormat)));

                // ManualAction unless the policy is new, in which case it becomes Add below.
                Obrefen.CWW.CWWLib.Entities.LogEntryTypes logType = Obrefen.CWW.CWWLib.Entities.LogEntryTypes.ManualAction;
                // A new policy changes both the log type, to Add, and the sub-category, to
                // PasswordPolicyCreate.
                if (policy.IsNewPolicy)
                {
                    logType = Obrefen.CWW.CWWLib.Entities.LogEntryTypes.Add;
                    subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.PasswordPolicyCreate;
                }
                // Password entries are filed under the FirmwareUpgradePolicies category; only the
                // sub-category identifies them as password entries.
                Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogPasswordPolicy(Obrefen.CWW.CWWLib.Entities.LogEntrySources.Application, policy.UserName, lstSlcChanges, policy.RemoteAddress, policy.ActionDescription, (short)Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicies, policy.PolicyName, logType, subSubCat);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The catch list matches the firmware policy audit method; a
                // NullReferenceException from a missing oldPolicy is not caught.
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentNullException ae)
            {
                ErrorManager.ThrowFaultError(ae);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (NotSupportedException nse)
            {
                ErrorManager.ThrowFaultError(nse);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
        }

        /// <summary>
        /// Writes two records: a plain action-log line and a detailed entry. The detailed entry
        /// stores the policy name as the old value and an empty new value.
        /// </summary>
        public void SetLogPasswordPolicyDeleteDetail(string policyName, String actionDescription, String userName, String remoteAddress)
        {
            try
            {
                // The sub-category is fixed for this entry, whatever the caller passes.
                Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.PasswordPolicyDelete;
                // The plain action-log line is written before the detailed entry, and nothing in
                // this method undoes it if the later call fails.
                ActionLog.addActionLog(Obrefen.CWW.CWWLib.GlobalSettings.getInstance() as IGlobalSettings, "SDE_DEVICES", "SDE_DEVICE_PASSWORDS", "SDE_PASSWORD_POLICY_DELETED", userName, DateTime.Now, remoteAddress);
                List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> lstSlcChanges = new List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
                // Example: deleting a policy named "Office" logs a change from "Office" to empty
                // under the SDE_PASSWORD_POLICY_DELETED key.
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PASSWORD_POLICY_DELETED", policyName, string.Empty));
                // Filed with log type Modification, the PasswordPolicyDelete sub-category set
                // above and policyName as the policy identifier.
                Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogPasswordPolicy(Obrefen.CWW.CWWLib.Entities.LogEntrySources.Application, userName, lstSlcChanges, remoteAddress, actionDescription, (short)Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicies, policyName, Obrefen.CWW.CWWLib.Entities.LogEntryTypes.Modification, subSubCat);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentNullException ae)
            {
                ErrorManager.ThrowFaultError(ae);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (NotSupportedException nse)
            {
                ErrorManager.ThrowFaultError(nse);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
        }
        /// <summary>
        /// Same pattern as the delete entry, but with the Enforcement log type.
        /// </summary>
        public void SetLogPasswordPolicyEnforceDetail(string policyName, String actionDescription, String userName, String remoteAddress)
        {
            try
            {
                // The enforce entry keeps the PasswordPolicyDelete sub-category. Only the
                // action-log key, the change key and the log type differ from the delete method.
                Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.PasswordPolicyDelete;
                // Also written before the detailed entry, as in the delete method.
                ActionLog.addActionLog(Obrefen.CWW.CWWLib.GlobalSettings.getInstance() as IGlobalSettings, "SDE_DEVICES", "SDE_DEVICE_PASSWORDS", "SDE_PASSWORD_POLICY_ENFORCED", userName, DateTime.Now, remoteAddress);
                List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> lstSlcChanges = new List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
                // The change pairs the policy name as the old value with an empty new value, the
                // same shape as the delete entry.
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PASSWORD_POLICY_ENFORCED", policyName, string.Empty));
                Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogPasswordPolicy(Obrefen.CWW.CWWLib.Entities.LogEntrySources.Application, userName, lstSlcChanges, remoteAddress, actionDescription, (short)Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicies, policyName, Obrefen.CWW.CWWLib.Entities.LogEntryTypes.Enforcement, subSubCat);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentNullException ae)
            {
                ErrorManager.ThrowFaultError(ae);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (NotSupportedException nse)
            {
                ErrorManager.ThrowFaultError(nse);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
        }
        /// <summary>
        /// Same pattern as the delete entry, but with the LifeCycle log type.
        /// </summary>
        public void SetLogPasswordPolicyStopDetail(string policyName, String actionDescription, String userName, String remoteAddress)
        {
            try
            {
                // The same PasswordPolicyDelete sub-category again; the stop entry differs only in
                // its keys and the LifeCycle type.
                Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.PasswordPolicyDelete;
                ActionLog.addActionLog(Obrefen.CWW.CWWLib.GlobalSettings.getInstance() as IGlobalSettings, "SDE_DEVICES", "SDE_DEVICE_PASSWORDS", "SDE_PASSWORD_POLICY_STOPPED", userName, DateTime.Now, remoteAddress);
                List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> lstSlcChanges = new List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PASSWORD_POLICY_STOPPED", policyName, string.Empty));
                Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogPasswordPolicy(Obrefen.CWW.CWWLib.Entities.LogEntrySources.Application, userName, lstSlcChanges, remoteAddress, actionDescription, (short)Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicies, policyName, Obrefen.CWW.CWWLib.Entities.LogEntryTypes.LifeCycle, subSubCat);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentNullException ae)
            {
                ErrorManager.ThrowFaultError(ae);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (NotSupportedException nse)
            {
                ErrorManager.ThrowFaultError(nse);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
        }
        /// <summary>
        /// Logs a deletion with an empty change list; only the policy name and sub-category
        /// identify what was deleted. A policyType outside 0 to 2 falls back to the audit
        /// sub-category.
        /// </summary>
        public void SetLogFirmwareUpgradePolicyDeleteDetail(string policyName, int policyType, String actionDescription, String userName, String remoteAddress)
        {
            try
            {
                // Example: policyType 1 maps to the manual-upgrade sub-category and 2 to the
                // automatic one, while 7 keeps this default.
                Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyAuditSettings;
                if (policyType == 0)
                {
                    subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyAuditSettings;
                }
                else if (policyType == 1)
                {
                    subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyManualiUpgradeSettings;
                }
                else if (policyType == 2)
                {
                    subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyAutomaticUpgradeSettings;
                }
                // Left empty: no field values are recorded for a deletion.
                List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> lstSlcChanges = new List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
                // Modification is the log type, the same as for the password policy delete entry.
                Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogFirmwarePolicy(Obrefen.CWW.CWWLib.Entities.LogEntrySources.Application, userName, lstSlcChanges, remoteAddress, actionDescription, (short)Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicies, policyName, Obrefen.CWW.CWWLib.Entities.LogEntryTypes.Modification, subSubCat);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentNullException ae)
            {
                ErrorManager.ThrowFaultError(ae);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (NotSupportedException nse)
            {
                ErrorManager.ThrowFaultError(nse);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
        }

        /// <summary>
        /// Both arguments must be non-null, because old values are always read here. The policy
        /// name entry stores a localization key as its old value, with an empty new value.
        /// </summary>
        public void SetLogBaseFirmwarePolicyUpdateDetail(BaseFirmwarePolicyAuditLog _basePolicy, BaseFirmwarePolicyAuditLog _oldBasePolicy)
        {
            try
            {
                LanguageDictionary languageDict = LanguageDictionary.getInstance(GlobalSettings.getInstance() as IGlobalSettings);
                // Fixed sub-category: the base policy is always logged as an automatic-upgrade
                // setting.
                Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyAutomaticUpgradeSettings;
                List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> lstSlcChanges = new List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
                // The old value here is the localization key "SDE_AUTOMATIC_FIRMWARE_UPGRADE"
                // itself, not its English text, while the entry title below uses the English text.
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLICY_NAME", "SDE_AUTOMATIC_FIRMWARE_UPGRADE", string.Empty));
                // Five entries in total, each comparing the old and new base policy. The yes/no
                // values use the English dictionary strings.
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ENABLE1", _oldBasePolicy.PolicyEnabled ? languageDict.getString("en", "SDE_YES") : languageDict.getString("en", "SDE_NO"), _basePolicy.PolicyEnabled ? languageDict.getString("en", "SDE_YES") : languageDict.getString("en", "SDE_NO")));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_GROUPS", _oldBasePolicy.AssignedGroups, _basePolicy.AssignedGroups));
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_MODEL_FAMILIES", _oldBasePolicy.SelectedModelFamilies, _basePolicy.SelectedModelFamilies));
                // ToShortTimeString drops the date, so if only the schedule date changes, this
                // entry logs equal old and new values.
                lstSlcChanges.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLICY_CHECK_START", _oldBasePolicy.ScheduleDateTime.ToShortTimeString(), _basePolicy.ScheduleDateTime.ToShortTimeString()));
                // The entry is titled with the English name of the automatic upgrade policy, not a
                // stored policy name.
                Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogFirmwarePolicy(Obrefen.CWW.CWWLib.Entities.LogEntrySources.Application, _basePolicy.UserName, lstSlcChanges, _basePolicy.RemoteAddress, _basePolicy.ActionDescription, (short)Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicies, languageDict.getString("en", "SDE_AUTOMATIC_FIRMWARE_UPGRADE"), Obrefen.CWW.CWWLib.Entities.LogEntryTypes.ManualAction, subSubCat);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // A null argument causes a NullReferenceException, which is not in this list and
                // reaches the caller unchanged.
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentNullException ae)
            {
                ErrorManager.ThrowFaultError(ae);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (NotSupportedException nse)
            {
                ErrorManager.ThrowFaultError(nse);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
        }

        /// <summary>
        /// Logs a stop with an empty change list and the LifeCycle log type. Type mapping and
        /// fallback are the same as for deletion.
        /// </summary>
        public void SetLogFirmwareUpgradePolicyStopDetail(string policyName, int policyType, String actionDescription, String userName, String remoteAddress)
        {
            try
            {
                // The mapping is the same as in the delete method: 0, 1 and 2 go to their own
                // sub-categories, and any other value goes to the audit one.
                Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyAuditSettings;
                if (policyType == 0)
                {
                    subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyAuditSettings;
                }
                else if (policyType == 1)
                {
                    subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyManualiUpgradeSettings;
                }
                else if (policyType == 2)
                {
                    subSubCat = Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicyAutomaticUpgradeSettings;
                }

                // An empty change list, as for deletion; the LifeCycle type in the call below is
                // what sets the stop entry apart.
                List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> lstSlcChanges = new List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
                Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogFirmwarePolicy(Obrefen.CWW.CWWLib.Entities.LogEntrySources.Application, userName, lstSlcChanges, remoteAddress, actionDescription, (short)Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.FirmwareUpgradePolicies, policyName, Obrefen.CWW.CWWLib.Entities.LogEntryTypes.LifeCycle, subSubCat);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentNullException ae)
            {
                ErrorManager.ThrowFaultError(ae);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (NotSupportedException nse)
            {
                ErrorManager.ThrowFaultError(nse);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
        }

        #endregion FirmwareUpgradeEvent


        #region zPrintSDK

        /// <summary>
        /// GenerateSQLFilterExpression
        /// </summary>
        /// <param name="tbl"></param>
        /// <param name="LangID"></param>
        /// <returns></returns>
        public string GenerateSQLFilterExpression(DataTable tbl, string LangID)
        {
            // The filter text is produced in the given language, using the shared language
            // dictionary.
            IGlobalSettings gs = GlobalSettings.getInstance() as IGlobalSettings;
            // A new groupFilterUtil is built for each call, with the shared dictionary from
            // LanguaObject and the requested language.
            groupFilterUtil gu = new groupFilterUtil(gs, LanguaObject, LangID);
            // There is no try/catch, so any error while building the filter reaches the caller
            // unchanged. This method does not check tbl for null.
            return gu.GenerateSQLFilterExpression(tbl);
        }

        #endregion zPrintSDK



        #region SchedulerEvent methods

        /// <summary>
        /// Saves a configuration-set scheduler event for the given task. A taskId of zero or less
        /// saves nothing and returns false. This method has no try/catch, so scheduler and database
        /// exceptions reach the caller as they are, not as fault errors.
        /// </summary>
        public Boolean AddToSchedulerEvent(Int32 taskId, bool cst_enabled, bool cst_scheduled, DateTime ScheduledTime, int cst_intervalType, long cst_interval)
        {

            // Registered even when taskId is zero or less, before the id is checked.
            RegisterSchedulerTCPChannel();

            // Stays false for a taskId of zero or less, because Save is never called in that case.
            Boolean result = false;

            // Built before the id check, so a scheduler object is created even when nothing is
            // saved.
            SchedConfigSet configSetObj = new SchedConfigSet(Obrefen.CWW.CWWLib.GlobalSettings.getInstance());
            // Trace: a taskId of 0 or -3 skips everything below, and the method returns false.
            if (taskId > 0)
            {
                // The event name is built from the task id, for example "ConfigSetApply-42".
                // Saving again with the same id targets the same named event.
                configSetObj.EventName = "ConfigSetApply-" + taskId.ToString();
                configSetObj.ClassName = "SchedConfigSet";
                // Param holds the task id as text, for example "42", the same number that appears
                // in the event name.
                configSetObj.Param = taskId.ToString();
                // A disabled event is still saved, with its Disabled flag set.
                configSetObj.Disabled = !cst_enabled;

                // Trace: cst_scheduled true with cst_intervalType 2 sets the time, sets
                // IntervalType to (IntervalEnum)2 and, unless that value is Once, copies
                // cst_interval into Interval.
                if (cst_scheduled)
                {
                    // The scheduled time is taken as given. It is not checked against the current
                    // time here; only the interval-type branch below looks at it.
                    configSetObj.NextScheduledTime = ScheduledTime;
                    // For interval type 1, the type is applied only when the start time is now, in
                    // the future, or less than two minutes in the past. With a start of 10:00, a
                    // save at 10:01 applies it and a save at 10:03 does not. When it is not
                    // applied, IntervalType keeps whatever value SchedConfigSet set at
                    // construction.
                    if (cst_intervalType.CompareTo(1) == 0)
                    {
                        // A CompareTo result of zero or more means the scheduled time is not
                        // before now. DateTime.Now is read separately in each comparison.
                        if (configSetObj.NextScheduledTime.CompareTo(DateTime.Now) > 0 || (configSetObj.NextScheduledTime.CompareTo(DateTime.Now) == 0))
                        {
                            configSetObj.IntervalType = (Obrefen.Scheduler.IntervalEnum)cst_intervalType;
                        }
                        // A start 90 seconds in the past gives 1.5 minutes, below 2, so the type
                        // is applied. A future start gives a negative number of minutes, which is
                        // also below 2.
                        if ((DateTime.Now.Subtract(configSetObj.NextScheduledTime).TotalMinutes < 2))
                        {
                            configSetObj.IntervalType = (Obrefen.Scheduler.IntervalEnum)cst_intervalType;
                        }
                    }
                    else
                        configSetObj.IntervalType = (Obrefen.Scheduler.IntervalEnum)cst_intervalType;
                    // RunOnce events carry no repeat interval, so cst_interval is ignored for
                    // them.
                    if (configSetObj.IntervalType != Obrefen.Scheduler.IntervalEnum.Once)
                        configSetObj.Interval = cst_interval;
                }
                // Interval type 0 forces RunOnce even when cst_scheduled is false. When
                // cst_scheduled is false and the type is anything else, no time or interval is set
                // here.
                if (cst_intervalType == 0)
                    configSetObj.IntervalType = Obrefen.Scheduler.IntervalEnum.Once;

                // Save's result becomes the return value. Exceptions from Save are not caught.
                result = configSetObj.Save();
            }
            return result;
        }
        #endregion SchedulerEvent methods

        /// <summary>
        /// ping SA
        /// </summary>
        /// <returns></returns>
        public bool getServiceAssistant()
        {
            // There is no try/catch, so errors from Common.getServiceAssistant reach the caller
            // unchanged.
            return Common.getServiceAssistant();
        }

        /// <summary>
        /// Restarts firmware upgrade tasks. Either all of the given tasks are restarted or none
        /// are. Every task must be Stopping, Pending or in an error status; if even one is in any
        /// other status, nothing is changed or logged and the method returns without signalling
        /// anything. An empty list does nothing.
        /// </summary>
        public void OnRestartUpgrade(List<int> taskIds, bool restartOnlyFailed, string user, string address)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // Trace: for ids 4 and 9, where task 4 is Pending and task 9 is in a status that
                // is neither Stopping, Pending nor an error, the flag becomes false and neither
                // task is restarted. The loop does not stop early, so getStatus is called for
                // every id.
                bool isTaskComplete = true;
                // A null taskIds throws NullReferenceException here, which is not among the caught
                // types.
                if (taskIds.Count > 0)
                {
                    // One DB object serves the status checks, the name lookups and the scheduler
                    // checks after the loop.
                    PrinterUpgradeTaskDB dbObject = new PrinterUpgradeTaskDB(this.GetDSN());
                    string taskName = "";
                    foreach (int taskID in taskIds)
                    {
                        // The integer from getStatus is cast directly to the enum, so a number
                        // with no named member still reaches the checks as that value and counts
                        // as blocking unless IsStatusError accepts it.
                        FirmwareUpgradeEnums.TaskStatus status = (FirmwareUpgradeEnums.TaskStatus)dbObject.getStatus(taskID);
                        if (status != FirmwareUpgradeEnums.TaskStatus.Stopping && status != FirmwareUpgradeEnums.TaskStatus.Pending && !FirmwareUpgradeEnums.IsStatusError(status))
                        {
                            isTaskComplete = false;
                        }
                    }
                    if (isTaskComplete)
                    {
                        int restartPrintersCount = 0;
                        foreach (int taskID in taskIds)
                        {
                            // The second constructor argument is passed as false, as in every Task
                            // load in this class.
                            Task task = new Task(taskID, false);
                            task.RestartOnlyFailed = restartOnlyFailed;
                            // The two restart flags are always set as opposites.
                            task.RestartAllPrinters = !restartOnlyFailed;
                            // Setting Status to Pending here matters for the audit entry below.
                            // SetLogUpgradePrintersDetail compares this status with Stopping; the
                            // two differ, so the empty second log entry is recorded as the old
                            // value.
                            task.Status = FirmwareUpgradeEnums.TaskStatus.Pending;
                            if (restartOnlyFailed)
                            {
                                // Counts the printers that still need upgrading. For example, 10
                                // printers with 7 already upgraded adds 3 to the count.
                                int totalPrintersCount = task.Collection.Count;
                                // Both counts come from task.Collection as loaded for this task.
                                // GetSuccessfullyUpgradedPrinterCount is given that same
                                // collection.
                                int completedPrintersCount = task.GetSuccessfullyUpgradedPrinterCount(task.Collection);
                                restartPrintersCount += totalPrintersCount - completedPrintersCount;
                                // Only a failed-only restart moves the task's scheduled time to
                                // now.
                                task.TaskScheduledTime = DateTime.Now;
                            }
                            else
                            {
                                // A full restart counts every printer in the task, whether it
                                // succeeded before or not.
                                restartPrintersCount += task.Collection.Count;
                            }
                            // taskName is overwritten on each pass, so each audit entry carries
                            // the name of the task in that iteration.
                            taskName = dbObject.getTaskNameById(taskID);

                            // The four entries below must stay in this order.
                            // SetLogUpgradePrintersDetail reads index 0 or 1 as the old value,
                            // index 2 as the new value and index 3 as the description.
                            LanguageDictionary languageDict = LanguageDictionary.getInstance(GlobalSettings.getInstance() as IGlobalSettings);
                            List<string> log = new List<string>();
                            log.Add("SDE_STOPPED1");
                            log.Add("");
                            log.Add("SDE_PENDING");
                            // The description is always the English string, whatever language the
                            // caller uses.
                            log.Add(languageDict.getString("en", "SDE_PRINTER_UPGRADE_TASK1"));
                            int comStatus = (int)Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Stopping;
                            // Logged inside the loop, so a list of three ids writes three entries,
                            // one per task.
                            SetLogUpgradePrintersDetail(taskName, (int)task.Status, comStatus, log, user, address);
                        }

                        // The scheduler is started only if no task is running and a pending task
                        // exists (an id greater than zero). The start is set five seconds ahead,
                        // with a one-minute interval, so tasks restarted above are picked up.
                        if (!dbObject.isTaskRunning() && dbObject.getEarliestPendingTask() > 0)
                        {
                            // Runs once per call after the loop, not once per task.
                            TaskManager tm = new TaskManager();
                            // Example: a call at 12:00:00 schedules the next run for 12:00:05,
                            // repeating every minute after that.
                            tm.NextScheduledTime = DateTime.Now.AddSeconds(5);
                            tm.IntervalType = Obrefen.Scheduler.IntervalEnum.Minute;
                            tm.Save();
                        }


                    }
                }
            }
            catch (ArgumentOutOfRangeException ex)
            {
                // ArgumentOutOfRangeException is caught before ArgumentException, as C# requires
                // for the derived type. SqlException and InvalidOperationException are not caught
                // here.
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (System.Security.SecurityException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (NotImplementedException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (NotSupportedException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
        }

        /// <summary>
        /// Emails the audit report for a task, but only when its firmware policy is enabled and
        /// email notification is switched on. This method has no try/catch, so errors reach the
        /// caller as they are.
        /// </summary>
        public void SendFirmwareUpgradeAuditReport(int taskID)
        {
            // No try/catch: a database error at any step reaches the caller unchanged.
            PrinterUpgradeAuditReportDB PAR = new PrinterUpgradeAuditReportDB(this.GetDSN());
            // The policy id found for the task drives both the policy lookup and the notification
            // lookup below.
            int policyId = PAR.GetPolicyIdByTaskID(taskID);
            bool enable = false;
            int r = 25;
            FirmwareAuditNotificationCheckReport far = null;
            // The using statement disposes the reader after the loop, whether or not any row was
            // read.
            using (System.Data.IDataReader dr = new PrinterUpgradeFirmwarePolicyDB(this.GetDSN()).GetById(policyId))
            // If several rows come back, the last row's flag wins. If there are no rows, the flag
            // stays false and nothing is sent.
            while (dr.Read())
            {
                // The value goes through a string before conversion, so it must read as "True" or
                // "False".
                enable = Convert.ToBoolean(dr["pufp_enabled"].ToString());
            }

            // enable holds the flag from the last row read. A DBNull value would have become an
            // empty string, and Convert.ToBoolean("") throws FormatException in the loop above.
            if (enable)
            {
                // The same CommunicationSystem instance is given to the report constructor and to
                // EmailAuditReport.
                Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem sys = new Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem();
                // The report object is built as soon as the policy is enabled, even if
                // notifications turn out to be off and nothing is sent.
                far = new FirmwareAuditNotificationCheckReport(new List<int>() { taskID }, r, sys);
                // Convert.ToBoolean on the row value throws InvalidCastException if the column
                // holds DBNull. A table with no rows skips the email.
                System.Data.DataTable dt = PAR.GetAuditNotificationByPolicyID(policyId);
                // Only the first notification row for the policy is consulted.
                if (dt.Rows.Count > 0 && Convert.ToBoolean(dt.Rows[0]["puan_emailNotificationEnabled"]))
                {
                    // The task id is passed again, together with true and the shared communication
                    // object.
                    far.EmailAuditReport(taskID, true, sys);
                }
            }

        }

        /// <summary>
        /// Works like OnRestartUpgrade, including the rule that all tasks restart or none do. The
        /// difference is that it restarts through the device-file-distribution event of the
        /// earliest pending task's policy.
        /// </summary>
        public void OnRestartDFDUpgrade(List<int> taskIds, bool restartOnlyFailed, string user, string address)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // The all-or-nothing status check and the logging for each task are the same as in
                // OnRestartUpgrade; only the scheduling step after the loop differs.
                bool isTaskComplete = true;
                if (taskIds.Count > 0)
                {
                    PrinterUpgradeTaskDB dbObject = new PrinterUpgradeTaskDB(this.GetDSN());
                    string taskName = "";
                    foreach (int taskID in taskIds)
                    {
                        FirmwareUpgradeEnums.TaskStatus status = (FirmwareUpgradeEnums.TaskStatus)dbObject.getStatus(taskID);
                        if (status != FirmwareUpgradeEnums.TaskStatus.Stopping && status != FirmwareUpgradeEnums.TaskStatus.Pending && !FirmwareUpgradeEnums.IsStatusError(status))
                        {
                            isTaskComplete = false;
                        }
                    }
                    if (isTaskComplete)
                    {
                        int restartPrintersCount = 0;
                        foreach (int taskID in taskIds)
                        {
                            // Same setup as in OnRestartUpgrade: the two restart flags are set as
                            // opposites, the status becomes Pending, and only a failed-only
                            // restart moves the scheduled time to now.
                            Task task = new Task(taskID, false);
                            task.RestartOnlyFailed = restartOnlyFailed;
                            task.RestartAllPrinters = !restartOnlyFailed;
                            task.Status = FirmwareUpgradeEnums.TaskStatus.Pending;
                            if (restartOnlyFailed)
                            {
                                int totalPrintersCount = task.Collection.Count;
                                int completedPrintersCount = task.GetSuccessfullyUpgradedPrinterCount(task.Collection);
                                restartPrintersCount += totalPrintersCount - completedPrintersCount;
                                task.TaskScheduledTime = DateTime.Now;
                            }
                            else
                            {
                                restartPrintersCount += task.Collection.Count;
                            }
                            taskName = dbObject.getTaskNameById(taskID);

                            LanguageDictionary languageDict = LanguageDictionary.getInstance(GlobalSettings.getInstance() as IGlobalSettings);
                            List<string> log = new List<string>();
                            log.Add("SDE_STOPPED1");
                            log.Add("");
                            log.Add("SDE_PENDING");
                            log.Add(languageDict.getString("en", "SDE_PRINTER_UPGRADE_TASK1"));
                            int comStatus = (int)Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Stopping;
                            // One audit entry per task, with the same four strings as in
                            // OnRestartUpgrade, so the old value logged is again the empty second
                            // entry.
                            SetLogUpgradePrintersDetail(taskName, (int)task.Status, comStatus, log, user, address);
                        }

                        // If a task is already running, no event is saved and no result data is
                        // reset, although the tasks have already been logged above.
                        if (!dbObject.isTaskRunning())
                        {
                            // Only the earliest pending task is scheduled. Its result data is
                            // reset after its event has been saved.
                            int nextTaskId = dbObject.getEarliestPendingTask();
                            if (nextTaskId > 0)
                            {
                                // If that task has no policy id, reading .Value throws
                                // InvalidOperationException. That exception is not in the catch
                                // list below, so it reaches the caller unchanged.
                                int policyId = dbObject.getPolicyIdByTaskId(nextTaskId).Value;
                                // The event is tied to the policy of the earliest pending task,
                                // not to any id in taskIds.
                                SchedDeviceFileDistribution obj = new SchedDeviceFileDistribution(Obrefen.CWW.CWWLib.GlobalSettings.getInstance(), policyId);
                                // Example: a call at 12:00:00 makes the event due at 12:00:05,
                                // repeating every minute.
                                obj.NextScheduledTime = DateTime.Now.AddSeconds(5);
                                obj.IntervalType = Obrefen.Scheduler.IntervalEnum.Minute;
                                // Saved before the reset, so if the reset throws, the event is
                                // already stored.
                                obj.Save();
                                // The reset uses the restartOnlyFailed flag of this call, even
                                // though the earliest pending task may not be one of the tasks in
                                // taskIds.
                                dbObject.ResetDeviceFileDistributionResultData(nextTaskId, restartOnlyFailed);
                            }
                        }
                    }
                }
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (ArgumentException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (System.Security.SecurityException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (NotImplementedException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
            catch (NotSupportedException ex)
            {
                ErrorManager.ThrowFaultError(ex);
            }
        }

        public bool IsLicensed()
        {
            try
            {
                IGlobalSettings gs = GlobalSettings.getInstance() as IGlobalSettings;
                // A new License object is built for each call, from the shared settings.
                Obrefen.CWW.CWWLib.License lic = new License(gs);
                return lic.IsLicensed;
            }
            catch (ArgumentException argEx)
            {
                ErrorManager.ThrowFaultError(argEx);
            }
            catch (NotImplementedException notIm)
            {
                ErrorManager.ThrowFaultError(notIm);
            }
            catch (NotSupportedException notSuport)
            {
                ErrorManager.ThrowFaultError(notSuport);
            }
            // This line runs only if ErrorManager.ThrowFaultError returns without throwing. In
            // that case the caller is told the product is not licensed.
            return false;
        }

        public bool Save_AddToPasswordQueue(int passwordPolicyId)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // Built with the parameterless constructor, unlike DeletePasswordPolicyAuditQueue,
                // which passes the settings and the policy id.
                SchedAuditPasswordPolicy passObj = new SchedAuditPasswordPolicy();
                // false is passed as the second argument, as in Save_AddToPasswordUpdateQueue.
                passObj.AddToPasswordQueue(passwordPolicyId, false);
            }
            catch (ArgumentException argEx)
            {
                ErrorManager.ThrowFaultError(argEx);
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (NotImplementedException notIm)
            {
                ErrorManager.ThrowFaultError(notIm);
            }
            catch (NotSupportedException notSuport)
            {
                ErrorManager.ThrowFaultError(notSuport);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }
            // true unless an uncaught exception leaves the method; errors outside the five caught
            // types reach the caller unchanged.
            return true;
        }

        /// <summary>
        /// Only the UpdatePolicy and AuditPolicy button values do anything. Any other value
        /// registers the channel and then returns without action.
        /// </summary>
        public void EnforcePwPolicy(int passwordPolicyID, int buttonIds)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // Convert.ToInt32 turns the enum member into its integer value for comparison with
                // buttonIds.
                if (buttonIds == Convert.ToInt32(PasswordEnums.PolicyButtons.UpdatePolicy))
                {
                    SchedPasswordPolicyUpdate pwPolicyObj = new SchedPasswordPolicyUpdate();
                    // UpdatePolicy goes to SchedPasswordPolicyUpdate and AuditPolicy to
                    // SchedAuditPasswordPolicy. Both receive the same policy id through
                    // EnforcePasswordPolicy.
                    pwPolicyObj.EnforcePasswordPolicy(passwordPolicyID);
                }
                else if (buttonIds == Convert.ToInt32(PasswordEnums.PolicyButtons.AuditPolicy))
                {
                    SchedAuditPasswordPolicy updatePolicyObj = new SchedAuditPasswordPolicy();
                    updatePolicyObj.EnforcePasswordPolicy(passwordPolicyID);
                }
            }
            catch (ArgumentException argEx)
            {
                // Fifteen exception types are caught here. ArgumentException comes first and also
                // covers its derived argument exceptions.
                ErrorManager.ThrowFaultError(argEx);
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (NotImplementedException notIm)
            {
                ErrorManager.ThrowFaultError(notIm);
            }
            catch (NotSupportedException notSuport)
            {
                ErrorManager.ThrowFaultError(notSuport);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }
            catch (Obrefen.GARDETRA.XDM.Utils.DMException dmEx)
            {
                ErrorManager.ThrowFaultError(dmEx);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ErrorManager.ThrowFaultError(sqlEx);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }

        }

        public bool Save_AddToPasswordUpdateQueue(int passwordPolicyId)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                SchedPasswordPolicyUpdate passObj = new SchedPasswordPolicyUpdate();
                // false is passed as the second argument, as in Save_AddToPasswordQueue.
                passObj.AddToPasswordUpdateQueue(passwordPolicyId, false);
            }
            catch (ArgumentException argEx)
            {
                ErrorManager.ThrowFaultError(argEx);
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (NotImplementedException notIm)
            {
                ErrorManager.ThrowFaultError(notIm);
            }
            catch (NotSupportedException notSuport)
            {
                ErrorManager.ThrowFaultError(notSuport);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }
            return true;
        }

        public bool DeletePasswordPolicyUpdateQueue(int policyId)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // The id passed to the constructor selects the update event that Delete removes.
                // The audit queue is handled by DeletePasswordPolicyAuditQueue.
                SchedPasswordPolicyUpdate obj = new SchedPasswordPolicyUpdate(Obrefen.CWW.CWWLib.GlobalSettings.getInstance(), policyId);
                obj.Delete();
            }
            catch (ArgumentException argEx)
            {
                ErrorManager.ThrowFaultError(argEx);
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (NotImplementedException notIm)
            {
                ErrorManager.ThrowFaultError(notIm);
            }
            catch (NotSupportedException notSuport)
            {
                ErrorManager.ThrowFaultError(notSuport);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }

            return true;
        }

        public bool DeletePasswordPolicyAuditQueue(int policyId)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // Same pattern for the audit queue: the id in the constructor selects the event,
                // and Delete removes it.
                SchedAuditPasswordPolicy obj = new SchedAuditPasswordPolicy(Obrefen.CWW.CWWLib.GlobalSettings.getInstance(), policyId);
                obj.Delete();
            }
            catch (ArgumentException argEx)
            {
                ErrorManager.ThrowFaultError(argEx);
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (NotImplementedException notIm)
            {
                ErrorManager.ThrowFaultError(notIm);
            }
            catch (NotSupportedException notSuport)
            {
                ErrorManager.ThrowFaultError(notSuport);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }

            return true;
        }

        public void AddCertTaskToSchedulerEvent(Int32 taskId, DateTime ScheduledTime, int runInterval)
        {
            try
            {
                RegisterSchedulerTCPChannel();
                // taskId goes both to the constructor and to AddToCertificateTaskQueue;
                // ScheduledTime and runInterval are passed on unchanged.
                SchedCertDeploymentTask obj = new SchedCertDeploymentTask(Obrefen.CWW.CWWLib.GlobalSettings.getInstance(), taskId);
                obj.AddToCertificateTaskQueue(taskId, ScheduledTime, runInterval);
            }
            catch (ArgumentException argEx)
            {
                ErrorManager.ThrowFaultError(argEx);
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (NotImplementedException notIm)
            {
                ErrorManager.ThrowFaultError(notIm);
            }
            catch (NotSupportedException notSuport)
            {
                ErrorManager.ThrowFaultError(notSuport);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }
            catch (Obrefen.GARDETRA.XDM.Utils.DMException dmEx)
            {
                ErrorManager.ThrowFaultError(dmEx);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ErrorManager.ThrowFaultError(sqlEx);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
        }

        public void AddToSecurityPolicyQueue(int policyId, bool enabled, DateTime nextScheduledTime, int runIntervalType, int interval)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                SchedSecurityPolicy securityPolicyObj = new SchedSecurityPolicy(Obrefen.CWW.CWWLib.GlobalSettings.getInstance());
                // All five arguments pass unchanged to AddToSecurityPolicyQueue. A false enabled
                // value is passed on rather than causing the call to be skipped.
                securityPolicyObj.AddToSecurityPolicyQueue(policyId, enabled, nextScheduledTime, runIntervalType, interval);
            }
            catch (ArgumentException argEx)
            {
                ErrorManager.ThrowFaultError(argEx);
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (NotImplementedException notIm)
            {
                ErrorManager.ThrowFaultError(notIm);
            }
            catch (NotSupportedException notSuport)
            {
                ErrorManager.ThrowFaultError(notSuport);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }
            catch (Obrefen.GARDETRA.XDM.Utils.DMException dmEx)
            {
                ErrorManager.ThrowFaultError(dmEx);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ErrorManager.ThrowFaultError(sqlEx);
            }
            catch (FormatException fe)
            {
                ErrorManager.ThrowFaultError(fe);
            }
            catch (MethodAccessException mae)
            {
                ErrorManager.ThrowFaultError(mae);
            }
            catch (ConfigurationErrorsException ce)
            {
                ErrorManager.ThrowFaultError(ce);
            }
            catch (InvalidCastException ie)
            {
                ErrorManager.ThrowFaultError(ie);
            }
            catch (IndexOutOfRangeException ire)
            {
                ErrorManager.ThrowFaultError(ire);
            }
            catch (ObjectDisposedException ode)
            {
                ErrorManager.ThrowFaultError(ode);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorManager.ThrowFaultError(ioe);
            }
            catch (IOException io)
            {
                ErrorManager.ThrowFaultError(io);
            }
        }

        /// <summary>
        /// The event name must match the "AddCertificate-" prefix that
        /// GetCertDeploymentTaskEventByID looks up. Otherwise a queued task cannot be found or
        /// deleted.
        /// </summary>
        public bool DeleteCertDeploymentTaskQueue(int taskId)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // Built with taskId, and then the event name is set explicitly before Delete.
                SchedCertDeploymentTask obj = new SchedCertDeploymentTask(Obrefen.CWW.CWWLib.GlobalSettings.getInstance(), taskId);
                // Example: taskId 15 gives "AddCertificate-15".
                obj.EventName = "AddCertificate-" + taskId.ToString(); ;
                obj.Delete();
            }
            catch (ArgumentException argEx)
            {
                ErrorManager.ThrowFaultError(argEx);
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (NotImplementedException notIm)
            {
                ErrorManager.ThrowFaultError(notIm);
            }
            catch (NotSupportedException notSuport)
            {
                ErrorManager.ThrowFaultError(notSuport);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }

            return true;
        }

        public Boolean AddToDeviceFileDistributionQueue(int policyId)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // Follows the firmware monitor pattern: the constructor takes only the settings,
                // and the policy id goes to the add method.
                SchedDeviceFileDistribution obj = new SchedDeviceFileDistribution(Obrefen.CWW.CWWLib.GlobalSettings.getInstance());
                obj.AddToDeviceFileDistributionQueue(policyId);
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }
            // Only SecurityException and SocketException are caught here, so other errors reach
            // the caller unchanged.
            return true;
        }

        public Boolean DeleteDeviceFileDistributionQueue(int policyId)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // The policyId constructor argument selects the event that Delete removes.
                SchedDeviceFileDistribution obj = new SchedDeviceFileDistribution(Obrefen.CWW.CWWLib.GlobalSettings.getInstance(), policyId);
                obj.Delete();
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }

            return true;
        }

        /// <summary>
        /// Closes the channel factory only if one exists.
        /// </summary>
        public void Dispose()
        {
            // Dispose does nothing else. The scheduler and database objects built by other methods
            // are not tracked by this instance.
            if (factory != null)
                factory.Close();
        }

        /// <summary>
        /// GetCertDeploymentTaskEventByID
        /// </summary>
        /// <param name="taskID">ID of certificate task</param>
        public bool GetCertDeploymentTaskEventByID(int taskID, out DateTime dtNextSchedTimeExt)
        {
            // Looks up the event by the same "AddCertificate-" name used when deleting it. The out
            // value is whatever the scheduler returns.
            return SchedulerEvent.GetNextScheduledRunTime("AddCertificate-" + taskID.ToString(), out dtNextSchedTimeExt);
        }

        public bool DeleteSecurityMonitoringTaskQueue(int taskId)
        {
            try
            {
                RegisterSchedulerTCPChannel();

                // Built with taskId, and then the event name is set explicitly. Example: taskId 7
                // gives "SecurityMonitoringPolicy-7".
                SchedSecurityPolicy obj = new SchedSecurityPolicy(Obrefen.CWW.CWWLib.GlobalSettings.getInstance(), taskId);
                // The name follows the pattern "SecurityMonitoringPolicy-" plus the id, so the
                // delete targets that event.
                obj.EventName = "SecurityMonitoringPolicy-" + taskId.ToString(); ;
                obj.Delete();
            }
            catch (ArgumentException argEx)
            {
                ErrorManager.ThrowFaultError(argEx);
            }
            catch (System.Security.SecurityException secEx)
            {
                ErrorManager.ThrowFaultError(secEx);
            }
            catch (NotImplementedException notIm)
            {
                ErrorManager.ThrowFaultError(notIm);
            }
            catch (NotSupportedException notSuport)
            {
                ErrorManager.ThrowFaultError(notSuport);
            }
            catch (System.Net.Sockets.SocketException soEx)
            {
                ErrorManager.ThrowFaultError(soEx);
            }

            // true unless an exception outside the five caught types leaves the method.
            return true;
        }

    }

}
