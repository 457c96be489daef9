using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using Obrefen.CWW.CWWLib.Entities;
using System.Data.Linq;
using Obrefen.DeviceManagement.Data.LogEntry;
using Obrefen.CWW.CWWLib.Services;

namespace Obrefen.CWW.CWWLib.Logging.LogEntryExport
{
    /// <summary>
    /// Builds the audit-log section of a device manager status package. Keeps each entry's
    /// ExportedToXsm flag in step with whether it was handed over for sending.
    /// </summary>
    public class LogEntryExportManager
    {
        /// <summary>
        /// Static, so selecting and marking entries is serialized across all instances in the
        /// process. Two callers cannot pick up and mark the same unexported entries at the same
        /// time.
        /// </summary>
        private static object lockObject = new object();
        private XsmSettingsDataSyncService m_xsmDataSync = null;
        private string m_dsn = "";
        private LogEntryDB m_logEntryDB = null;
        private LogEntryTypeDB m_logEntryTypeDB = null;
        private LogEntryDetailChangeDB m_logEntryDetailChangeDB = null;
        private LogEntryDetailChangeNameDB m_logEntryDetailChangeNameDB = null;
        private LogEntryDetailChangeNewValueDB m_logEntryDetailChangeNewValueDB = null;
        private LogEntryDetailChangeNewValuePartDB m_logEntryDetailChangeNewValuePartDB = null;
        private LogEntryDetailChangeOldValueDB m_logEntryDetailChangeOldValueDB = null;
        private LogEntryDetailChangeOldValuePartDB m_logEntryDetailChangeOldValuePartDB = null;

        // Max amount of days the logentry can be old to send via XSM process
        private const int MAX_OLD_LOGENTRY_DAYS = 30;
        #region constructors
        /// <summary>
        /// Only stores its arguments. The DB accessors are created lazily from Dsn on first use, so
        /// changing Dsn before first access changes the database they use.
        /// </summary>
        public LogEntryExportManager(XsmSettingsDataSyncService xsmDataSync, string dsn)
        {
            m_dsn = dsn;
            m_xsmDataSync = xsmDataSync;

        }
        #endregion

        /// <summary>
        /// Entries are marked exported before the package is sent. If sending fails, the caller
        /// must pass the same stat to FailedToSendPackage, or those entries stay marked and are not
        /// picked up again.
        /// </summary>
        public void AddLogEntriesToDeviceManagerStatusPkgType(DeviceManagerStatusPkgType stat)
        {
            // Settings come from the static Get rather than from the service instance passed to
            // the constructor.
            Obrefen.CWW.CWWLib.Entities.XsmSettingsDataSync s = XsmSettingsDataSyncService.Get();

            //If its Inventory Sync Package-and ExportAuditLog is enabled- and ConDigin Only
            if (!s.ExportAuditLog ||                                                                                    // Check for ExportAuditLog enabled
                s.SecurityMode == Obrefen.CWW.CWWLib.Entities.XsmSettingsDataSyncSecurityModes.CondigOnly)                // Check if configured for CondigOnly, in this case do not export
            {
                return; //ExportAuditLog 'false' , dont send  'xdmLogType' in   stat
            }
            else//ExportAuditLog enabled
            {
                // Create a new list of LogEntries in which each items Exported Status will be updated to 'true'
                List<Obrefen.CWW.CWWLib.Entities.LogEntry> list = GetLogDataMarkAsExported();
                // With an empty list, xdmLogType is still replaced by a new XDMLogType, but its
                // arrays stay unset because the loop never runs.
                AddLogDataToDeviceManagerStatusPkgType(stat, list);
            }
        }


        /// <summary>
        /// Clears the exported flag for every entry carried in the package, then removes the audit
        /// section so a resend of the same stat does not carry them.
        /// </summary>
        public void FailedToSendPackage(DeviceManagerStatusPkgType stat)
        {
            // With no audit section or no entries, nothing was marked, so there is nothing to
            // undo.
            if (stat.siteInfo.xdmLogType == null || stat.siteInfo.xdmLogType.logEntry == null)
            {
                // Discovery must have failed for some reason
                // - just return and do not treat this as an error
                return;
            }

            foreach (Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryType logEntry in stat.siteInfo.xdmLogType.logEntry)
            {
                // The ID travels as a string in the package and is parsed back to a Guid. A
                // malformed value throws FormatException.
                LogEntryProcess logEntryProcess = LogEntryProcess.GetByLogEntryID(new Guid(logEntry.LogEntryID));
                logEntryProcess.ExportedToXsm = false;
                logEntryProcess.Save();
            }

            // Remove the auditlogs data that was added to the object
            stat.siteInfo.xdmLogType = null;
        }


        /// <summary>
        /// Never returns null. On the three caught exception types the error is logged and the list
        /// obtained so far is returned, and only some of its entries may have been marked.
        /// </summary>
        private List<Obrefen.CWW.CWWLib.Entities.LogEntry> GetLogDataMarkAsExported()
        {
            List<Obrefen.CWW.CWWLib.Entities.LogEntry> logEntryList = null;
            try
            {
                lock (lockObject)
                {
                    // The cutoff is local time now minus MAX_OLD_LOGENTRY_DAYS. A run at noon
                    // takes entries newer than noon 30 days earlier.
                    logEntryList = LogEntryDB.GetByLogEntryCreatedBy_JoinedWithLogEntryProcess((DateTime.Now - TimeSpan.FromDays(MAX_OLD_LOGENTRY_DAYS)), false);

                    foreach (Obrefen.CWW.CWWLib.Entities.LogEntry logEntry in logEntryList)
                    {
                        LogEntryProcess logEntryProcess = LogEntryProcess.GetByLogEntryID(logEntry.LogEntryID);
                        // Assigns the entry's ID so the saved process record is keyed to this
                        // entry.
                        logEntryProcess.LogEntryID = logEntry.LogEntryID;
                        logEntryProcess.ExportedToXsm = true;
                        logEntryProcess.Save();
                    }
                }
            }
            catch (ArgumentNullException exc)
            {
                ErrorLog.getInstance().logError(exc.ToString());
            }
            catch (InvalidOperationException exc)
            {
                ErrorLog.getInstance().logError(exc.ToString());
            }
            catch (ArgumentOutOfRangeException exc)
            {
                ErrorLog.getInstance().logError(exc.ToString());
            }
            finally
            {
                // Runs after the catch blocks, so a failure before the query returns gives an
                // empty list rather than null.
                if (logEntryList == null)
                {
                    logEntryList = new List<Obrefen.CWW.CWWLib.Entities.LogEntry>();
                }
            }

            return logEntryList;
        }

        /// <summary>
        /// Copy the data to the 'stat' and add xdmLogType to stat object
        /// </summary>
        /// <param name="stat"> DeviceManagerStatusPkgType - To be send via XSM</param>
        /// <param name="logEntryList"> Input List of LogEntry</param>
        private void AddLogDataToDeviceManagerStatusPkgType(DeviceManagerStatusPkgType stat, List<Obrefen.CWW.CWWLib.Entities.LogEntry> logEntryList)
        {
             
            // Replaces any audit section already present on stat.
            stat.siteInfo.xdmLogType = new XDMLogType();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryType> logEntries = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryType>();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryCategoryType> logEntryCategories = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryCategoryType>();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeType> logEntryDetailChanges = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeType>();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNameType> logEntryDetailChangeNames = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNameType>();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNewValueType> logEntryDetailChangeNewValues = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNewValueType>();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNewValuePartType> logEntryDetailChangeNewValueParts = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNewValuePartType>();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeOldValueType> logEntryDetailChangeOldValues = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeOldValueType>();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeOldValuePartType> logEntryDetailChangeOldValueParts = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeOldValuePartType>();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryPriorityType> logEntryPriorities = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryPriorityType>();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntrySourceType> logEntrySources = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntrySourceType>();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntrySubCategoryType> logEntrySubCategories = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntrySubCategoryType>();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntrySubSubCategoryType> logEntrySubSubCategories = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntrySubSubCategoryType>();
            List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryTypeType> logEntryTypes = new List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryTypeType>();

            for (int i = 0; i < logEntryList.Count; i++)
            {
                Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryType logEntryDevice = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryType();
                Common.CloneObject(logEntryList[i], logEntryDevice);

                // The lookup IDs are assigned after the clone, several cast to int to fit the
                // package type. Each related lookup object must be loaded, or this throws
                // NullReferenceException.
                logEntryDevice.LogEntryCategoryID = (int)logEntryList[i].LogEntryCategory.LogEntryCategoryID;
                logEntryDevice.LogEntryPriorityID = (int)logEntryList[i].LogEntryPriority.LogEntryPriorityID;
                logEntryDevice.LogEntrySourceID = (int)logEntryList[i].LogEntrySource.LogEntrySourceID;
                logEntryDevice.LogEntrySubCategoryID = (int)logEntryList[i].LogEntrySubCategory.LogEntrySubCategoryID;
                logEntryDevice.LogEntrySubSubCategoryID = (int)logEntryList[i].LogEntrySubSubCategory.LogEntrySubSubCategoryID;
                logEntryDevice.LogEntryTypeID = (int)logEntryList[i].LogEntryType.LogEntryTypeID;

                // Contains relies on the package type's Equals. Rows shared by several entries are
                // added only once where that Equals compares by value.
                if (!logEntries.Contains(logEntryDevice))
                {
                    logEntries.Add(logEntryDevice);
                }

                Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryCategoryType logEntryDeviceCategory = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryCategoryType();
                Common.CloneObject(logEntryList[i].LogEntryCategory, logEntryDeviceCategory);
                if (!logEntryCategories.Contains(logEntryDeviceCategory))
                {
                    logEntryCategories.Add(logEntryDeviceCategory);
                }

                // Details for entry i are appended to the shared lists, so those lists build up
                // the details of every entry processed so far.
                DependentTables(logEntryList, logEntryDetailChanges, logEntryDetailChangeNames, logEntryDetailChangeNewValues, logEntryDetailChangeNewValueParts, logEntryDetailChangeOldValues, logEntryDetailChangeOldValueParts, i);

                Obrefen.GALDELOR.RemoteDeviceManagement.LogEntrySubCategoryType logEntryDeviceSubCategory = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntrySubCategoryType();
                Common.CloneObject(logEntryList[i].LogEntrySubCategory, logEntryDeviceSubCategory);
                if (!logEntrySubCategories.Contains(logEntryDeviceSubCategory))
                {
                    logEntrySubCategories.Add(logEntryDeviceSubCategory);
                }

                Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryPriorityType logEntryDevicePriority = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryPriorityType();
                Common.CloneObject(logEntryList[i].LogEntryPriority, logEntryDevicePriority);
                if (!logEntryPriorities.Contains(logEntryDevicePriority))
                {
                    logEntryPriorities.Add(logEntryDevicePriority);
                }

                Obrefen.GALDELOR.RemoteDeviceManagement.LogEntrySubSubCategoryType logEntryDeviceSubSubCategory = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntrySubSubCategoryType();
                Common.CloneObject(logEntryList[i].LogEntrySubSubCategory, logEntryDeviceSubSubCategory);
                if (!logEntrySubSubCategories.Contains(logEntryDeviceSubSubCategory))
                {
                    logEntrySubSubCategories.Add(logEntryDeviceSubSubCategory);
                }

                Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryTypeType logEntryDeviceType = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryTypeType();
                Common.CloneObject(logEntryList[i].LogEntryType, logEntryDeviceType);
                if (!logEntryTypes.Contains(logEntryDeviceType))
                {
                    logEntryTypes.Add(logEntryDeviceType);
                }

                Obrefen.GALDELOR.RemoteDeviceManagement.LogEntrySourceType logEntryDeviceSource = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntrySourceType();
                Common.CloneObject(logEntryList[i].LogEntrySource, logEntryDeviceSource);
                if (!logEntrySources.Contains(logEntryDeviceSource))
                {
                    logEntrySources.Add(logEntryDeviceSource);
                }

                // The arrays are rebuilt from the lists on every pass. After the last entry they
                // hold the full accumulated set.
                stat.siteInfo.xdmLogType.logEntry = logEntries.ToArray();
                stat.siteInfo.xdmLogType.logEntryCategory = logEntryCategories.ToArray();
                stat.siteInfo.xdmLogType.logEntryDetailChange = logEntryDetailChanges.ToArray();
                stat.siteInfo.xdmLogType.logEntryDetailChangeName = logEntryDetailChangeNames.ToArray();
                stat.siteInfo.xdmLogType.logEntryDetailChangeNewValue = logEntryDetailChangeNewValues.ToArray();
                stat.siteInfo.xdmLogType.logEntryDetailChangeNewValuePart = logEntryDetailChangeNewValueParts.ToArray();
                stat.siteInfo.xdmLogType.logEntryDetailChangeOldValue = logEntryDetailChangeOldValues.ToArray();
                stat.siteInfo.xdmLogType.logEntryDetailChangeOldValuePart = logEntryDetailChangeOldValueParts.ToArray();
                stat.siteInfo.xdmLogType.logEntrySubCategory = logEntrySubCategories.ToArray();
                stat.siteInfo.xdmLogType.logEntryPriority = logEntryPriorities.ToArray();
                stat.siteInfo.xdmLogType.LogEntrySubSubCategory = logEntrySubSubCategories.ToArray();
                stat.siteInfo.xdmLogType.logEntryType = logEntryTypes.ToArray();
                stat.siteInfo.xdmLogType.logEntrySource = logEntrySources.ToArray();
            }
        }

        /// <summary>
        /// Add the dependent table details for logEntryList[i] to XDM Service LogEntryType object
        /// </summary>
        /// <param name="logEntryList">Input List - Of type LogEntry</param>
        /// <param name="logEntryDetailChangeList"> Input List - Of type GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeType</param>
        /// <param name="logEntryDetailChangeNameList"> Input List - Of type GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNameType</param>
        /// <param name="logEntryDetailChangeNewValueList"> Input List - Of type GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNewValueType</param>
        /// <param name="logEntryDetailChangeNewValuePartList"> Input List - Of type GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNewValuePartType</param>
        /// <param name="logEntryDetailChangeOldValueList"> Input List - Of type GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeOldValueType</param>
        /// <param name="logEntryDetailChangeOldValuePartList"> Input List - Of type GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeOldValuePartType</param>
        /// <param name="i">Index in the logEntryList</param>
        private void DependentTables(List<Obrefen.CWW.CWWLib.Entities.LogEntry> logEntryList, List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeType> logEntryDetailChangeList, List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNameType> logEntryDetailChangeNameList, List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNewValueType> logEntryDetailChangeNewValueList, List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNewValuePartType> logEntryDetailChangeNewValuePartList, List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeOldValueType> logEntryDetailChangeOldValueList, List<Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeOldValuePartType> logEntryDetailChangeOldValuePartList, int i)
        {

            // Queries run per entry, then per change for names, new values and old values, then
            // per value for parts. The number of database calls grows with the size of each change
            // tree.
            List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChange> logEntryDetailChangeSubList = LogEntryDetailChangeDB.GetByLogEntryID(logEntryList[i].LogEntryID);//logEntryDetailChange Table
            foreach (Obrefen.CWW.CWWLib.Entities.LogEntryDetailChange logEntryDetailChange in logEntryDetailChangeSubList)
            {
                Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeType logEntryDeviceDetailChange = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeType();
                Common.CloneObject(logEntryDetailChange, logEntryDeviceDetailChange);
                // Same Equals-based check as above. A row reached again through another entry is
                // added only when Equals treats the copies as different.
                if (!logEntryDetailChangeList.Contains(logEntryDeviceDetailChange))
                {
                    logEntryDetailChangeList.Add(logEntryDeviceDetailChange);
                }

                List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeName> logEntryDetailChangeNameSubList = LogEntryDetailChangeNameDB.GetByLogEntryDetailChangeID(logEntryDetailChange.LogEntryDetailChangeID);//logEntryDetailChangeName
                foreach (Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeName logEntryDetailChangeName in logEntryDetailChangeNameSubList)
                {
                    Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNameType logEntryDeviceDetailChangeName = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNameType();
                    Common.CloneObject(logEntryDetailChangeName, logEntryDeviceDetailChangeName);
                    if (!logEntryDetailChangeNameList.Contains(logEntryDeviceDetailChangeName))
                    {
                        logEntryDetailChangeNameList.Add(logEntryDeviceDetailChangeName);
                    }
                }

                List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValue> logEntryDetailChangeNewValueSubList = LogEntryDetailChangeNewValueDB.GetByLogEntryDetailChangeID(logEntryDetailChange.LogEntryDetailChangeID);//logEntryDetailChangeNewValue
                foreach (Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValue logEntryDetailChangeNewValue in logEntryDetailChangeNewValueSubList)
                {
                    Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNewValueType logEntryDeviceDetailChangeNewValue = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNewValueType();
                    Common.CloneObject(logEntryDetailChangeNewValue, logEntryDeviceDetailChangeNewValue);
                    if (!logEntryDetailChangeNewValueList.Contains(logEntryDeviceDetailChangeNewValue))
                    {
                        logEntryDetailChangeNewValueList.Add(logEntryDeviceDetailChangeNewValue);
                    }

                    List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart> logEntryDetailChangeNewValuepartSubList = LogEntryDetailChangeNewValuePartDB.GetByLogEntryDetailChangeNewValueID(logEntryDetailChangeNewValue.LogEntryDetailChangeNewValueID);//logEntryDetailChangeNewValuePart
                    foreach (Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart logEntryDetailChangeNewValuepart in logEntryDetailChangeNewValuepartSubList)
                    {
                        Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNewValuePartType logEntryDeviceDetailChangeNewValuepart = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeNewValuePartType();
                        Common.CloneObject(logEntryDetailChangeNewValuepart, logEntryDeviceDetailChangeNewValuepart);
                        if (!logEntryDetailChangeNewValuePartList.Contains(logEntryDeviceDetailChangeNewValuepart))
                        {
                            logEntryDetailChangeNewValuePartList.Add(logEntryDeviceDetailChangeNewValuepart);
                        }
                    }
                }

                List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue> logEntryDetailChangeOldValueSubList = LogEntryDetailChangeOldValueDB.GetByLogEntryDetailChangeID(logEntryDetailChange.LogEntryDetailChangeID);//logEntryDetailChangeOldValue
                foreach (Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue logEntryDetailChangeOldValue in logEntryDetailChangeOldValueSubList)
                {
                    Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeOldValueType logEntryDeviceDetailChangeOldValue = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeOldValueType();
                    Common.CloneObject(logEntryDetailChangeOldValue, logEntryDeviceDetailChangeOldValue);
                    if (!logEntryDetailChangeOldValueList.Contains(logEntryDeviceDetailChangeOldValue))
                    {
                        logEntryDetailChangeOldValueList.Add(logEntryDeviceDetailChangeOldValue);
                    }

                    List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart> logEntryDetailChangeOldValuepartSubList = LogEntryDetailChangeOldValuePartDB.GetByLogEntryDetailChangeOldValueID(logEntryDetailChangeOldValue.LogEntryDetailChangeOldValueID);//logEntryDetailChangeOldValuePart
                    foreach (Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart logEntryDetailChangeOldValuepart in logEntryDetailChangeOldValuepartSubList)
                    {
                        Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeOldValuePartType logEntryDeviceDetailChangeOldValuepart = new Obrefen.GALDELOR.RemoteDeviceManagement.LogEntryDetailChangeOldValuePartType();
                        Common.CloneObject(logEntryDetailChangeOldValuepart, logEntryDeviceDetailChangeOldValuepart);
                        if (!logEntryDetailChangeOldValuePartList.Contains(logEntryDeviceDetailChangeOldValuepart))
                        {
                            logEntryDetailChangeOldValuePartList.Add(logEntryDeviceDetailChangeOldValuepart);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changing this affects only DB accessors not yet created.
        /// </summary>
        public string Dsn
        {
            get
            {
                return m_dsn;
            }
            set
            {
                m_dsn = value;
            }
        }

        /// <summary>
        /// Gets the XsmSettingsDataSync object
        /// </summary>
        public XsmSettingsDataSyncService XsmSettingsDataSyncService
        {
            // Returns the instance given to the constructor or setter.
            get
            {
                return m_xsmDataSync;
            }
            set
            {
                m_xsmDataSync = value;
            }
        }

        /// <summary>
        /// Created from Dsn on the first get. The setter can supply a different instance.
        /// </summary>
        public LogEntryDB LogEntryDB
        {
            get
            {
                if (m_logEntryDB == null)
                {
                    m_logEntryDB = new LogEntryDB(Dsn);
                }

                return m_logEntryDB;
            }
            set
            {
                m_logEntryDB = value;
            }
        }

        public LogEntryTypeDB LogEntryTypeDB
        {
            get
            {
                if (m_logEntryTypeDB == null)
                {
                    m_logEntryTypeDB = new LogEntryTypeDB(Dsn);
                }

                return m_logEntryTypeDB;
            }
            set
            {
                m_logEntryTypeDB = value;
            }
        }

        /// <summary>
        /// Same lazy creation from Dsn as LogEntryDB.
        /// </summary>
        public LogEntryDetailChangeDB LogEntryDetailChangeDB
        {
            get
            {
                if (m_logEntryDetailChangeDB == null)
                {
                    m_logEntryDetailChangeDB = new LogEntryDetailChangeDB(Dsn);
                }

                return m_logEntryDetailChangeDB;
            }
            set
            {
                m_logEntryDetailChangeDB = value;
            }
        }

        public LogEntryDetailChangeNameDB LogEntryDetailChangeNameDB
        {
            get
            {
                if (m_logEntryDetailChangeNameDB == null)
                {
                    m_logEntryDetailChangeNameDB = new LogEntryDetailChangeNameDB(Dsn);
                }

                return m_logEntryDetailChangeNameDB;
            }
            set
            {
                m_logEntryDetailChangeNameDB = value;
            }
        }

        public LogEntryDetailChangeNewValueDB LogEntryDetailChangeNewValueDB
        {
            get
            {
                if (m_logEntryDetailChangeNewValueDB == null)
                {
                    m_logEntryDetailChangeNewValueDB = new LogEntryDetailChangeNewValueDB(Dsn);
                }

                return m_logEntryDetailChangeNewValueDB;
            }
            set
            {
                m_logEntryDetailChangeNewValueDB = value;
            }
        }

        public LogEntryDetailChangeNewValuePartDB LogEntryDetailChangeNewValuePartDB
        {
            get
            {
                if (m_logEntryDetailChangeNewValuePartDB == null)
                {
                    m_logEntryDetailChangeNewValuePartDB = new LogEntryDetailChangeNewValuePartDB(Dsn);
                }

                return m_logEntryDetailChangeNewValuePartDB;
            }
            set
            {
                m_logEntryDetailChangeNewValuePartDB = value;
            }
        }

        public LogEntryDetailChangeOldValueDB LogEntryDetailChangeOldValueDB
        {
            get
            {
                if (m_logEntryDetailChangeOldValueDB == null)
                {
                    m_logEntryDetailChangeOldValueDB = new LogEntryDetailChangeOldValueDB(Dsn);
                }

                return m_logEntryDetailChangeOldValueDB;
            }
            set
            {
                m_logEntryDetailChangeOldValueDB = value;
            }
        }

        public LogEntryDetailChangeOldValuePartDB LogEntryDetailChangeOldValuePartDB
        {
            get
            {
                if (m_logEntryDetailChangeOldValuePartDB == null)
                {
                    m_logEntryDetailChangeOldValuePartDB = new LogEntryDetailChangeOldValuePartDB(Dsn);
                }

                return m_logEntryDetailChangeOldValuePartDB;
            }
            set
            {
                m_logEntryDetailChangeOldValuePartDB = value;
            }
        }
    }
}
