using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using Obrefen.CWW.CWWLib;
using Obrefen.DeviceManagement.Data.PrintControl;
using Obrefen.DeviceManagement.PrintControl;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.CommunicationProxy;

namespace CaldaNex.Process
{
    /// <summary>
    /// Sends every user quota record together with the current quota cycle, in chunks of
    /// chunkSizeQuota.
    /// </summary>
    public class PrintControlUserQuotaExporter
    {
        /// <summary>
        /// Instance fields, so the retry budget is not reset between calls on the same object.
        /// </summary>
        int maxRetriesForError = 10;
        int chunkSizeQuota = 1000000;

        /// <summary>
        /// Always returns true. Errors are only logged.
        /// </summary>
        public bool ExportToXsm(GroupIDType groupType)
        {
            try
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.XDMCWW)
                {
                    return true;
                }
                QuotaSettingsDefault qfSettings = PrintControlQuotaManager.GetQuotaSettingsDefaultByItem(PrintControlQuotaMode.User);
                // Quota export can be switched off in the default user quota settings.
                if (qfSettings.NotExportQuotaDataToXSM)
                    return true;
                IList<XDMQuotaType> userQuotaData = PrintControlXSMTypeLib.GetUserQuotaDataXDMQuotaType();
                if (userQuotaData == null || userQuotaData.Count == 0)
                    return true;
                ExportToXsmInternal(groupType, userQuotaData, qfSettings.CycleStartDate);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logError(string.Format("Error exporting PrintControlUserQuota as part of {0} Device export: Aborting the operation. Exception is: {1} ", groupType, ex.ToString()));
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError(string.Format("Error exporting PrintControlUserQuota as part of {0} Device export: Aborting the operation. Exception is: {1} ", groupType, ex.ToString()));
            }
            return true;
        }

        private bool ExportToXsmInternal(GroupIDType groupType, IList<XDMQuotaType> entries, DateTime startDate)
        {
            bool result = false;
            int intSkip=0;
            // The cycle is built once, so every chunk carries the same start and end dates.
            XDMCycleType cycleData = getXDMCycleType(startDate);
            while (true) //lgtm[cs/constant-condition]
            {
                try
                {                    
                    // An empty result means intSkip has passed the end of the list, which ends the
                    // loop.
                    string messageBody = SerializeData(entries, cycleData, intSkip);
                    if (string.IsNullOrEmpty(messageBody))
                    {
                        break;
                    }
                    // Only the last chunk's send status is returned.
                    result = CommunicationManager.Instance().SendMessage("XDMJobData", messageBody);
                    // The offset moves on after sending, so a chunk whose send throws WebException
                    // is sent again. For example, 2,500,000 records go as chunks starting at 0,
                    // 1,000,000 and 2,000,000.
                    intSkip = intSkip + chunkSizeQuota;
                }
                catch (WebException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("Communication Error exporting PrintControlUserQuota as part of {0} Device export: Retrying again. Exception is: {1} ", groupType, ex.ToString()));
                    if (--maxRetriesForError < 1) break;
                }
                catch (SqlException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("SQL Error exporting PrintControlUserQuota as part of {0} Device export: Sleep for a second and retrying again. Exception is: {1} ", groupType, ex.ToString()));
                    // Unlike the other exporters, a SQL error here retries at once, without a
                    // pause.
                    if (--maxRetriesForError < 1) break;
                }
                catch (InvalidOperationException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("Error exporting PrintControlUserQuota as part of {0} Device export: Aborting the operation. Exception is: {1} ", groupType, ex.ToString()));
                    break;
                }
            }
            return result;
        }
      
        private string SerializeData(IList<XDMQuotaType> entries, XDMCycleType cycleType, int intSkip)
        {

            if (intSkip >= entries.Count)
                return string.Empty;
            PrintQuotaDataPkgType quotaDataPackage = new PrintQuotaDataPkgType();
            quotaDataPackage.cycleInfo = new XDMCycleType[] { cycleType };
            quotaDataPackage.sendDate = DateTime.Now;
            quotaDataPackage.version = "1.0";
            quotaDataPackage.quota = entries.Skip(intSkip).Take(chunkSizeQuota).ToArray();
            return Utilities.XMLSerializerUtils.SerializeObject(quotaDataPackage);
        }

        private XDMCycleType getXDMCycleType(DateTime startDate)
        {
            XDMCycleType cycleType = new XDMCycleType();
            DateTime nextRunTime = DateTime.MinValue;

            // The cycle ends at the next scheduled run of the quota-cycle event.
            SchedulerEvent.GetNextScheduledRunTime("PrintControlQuotaCycleXDM", out nextRunTime);
            cycleType.CycleEndDate = nextRunTime;
            cycleType.CycleEndDateSpecified = true;
            cycleType.CycleStartDate = startDate;
            cycleType.CycleStartDateSpecified = true;
            return cycleType;
        }

    }

   
}
