using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Threading;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.CommunicationProxy;

namespace CaldaNex.Process
{
    /// <summary>
    /// Sends print plans and rules in chunks of chunkSizeQuota, or a header alone when there is
    /// nothing to send.
    /// </summary>
    public class PrintGovernanceDataExporter
    {
        /// <summary>
        /// Instance fields, so retries used up in one call reduce those left for later calls on the
        /// same object.
        /// </summary>
        int maxRetriesForError = 10;
        int chunkSizeQuota = 1000000;
        private string SerializeData(bool exportData, IList<PrintPlan> planEntries, IList<PrintRule> rulesEntries, int intSkip)
        {
            // The stop test looks at both the plan and the rule counts, so all of each list is
            // sent.
            if (intSkip >= planEntries.Count && intSkip >= rulesEntries.Count)
                return string.Empty;
            PrintGovernancePkgType printGovernanceData = new PrintGovernancePkgType();
            printGovernanceData.sendDate = DateTime.Now;
            printGovernanceData.version = "1.0";
            printGovernanceData.ExportEnabled = exportData;
            printGovernanceData.PrintPlan = planEntries.Skip(intSkip).Take(chunkSizeQuota).ToArray();
            printGovernanceData.PrintRule = rulesEntries.Skip(intSkip).Take(chunkSizeQuota).ToArray();
            return Utilities.XMLSerializerUtils.SerializeObject(printGovernanceData);
        }

        /// <summary>
        /// Builds a header with no plans or rules, so the receiver still learns the ExportEnabled
        /// value.
        /// </summary>
        private string GetPkgSerializeData(bool exportData)
        {
            PrintGovernancePkgType printGovernanceData = new PrintGovernancePkgType();
            printGovernanceData.sendDate = DateTime.Now;
            printGovernanceData.version = "1.0";
            printGovernanceData.ExportEnabled = exportData;
            return Utilities.XMLSerializerUtils.SerializeObject(printGovernanceData);
        }

        private bool ExportToXsmInternal(bool exportData,GroupIDType groupType, IList<PrintPlan> planEntries, IList<PrintRule> rulesEntries)
        {
            bool retValue = false;
            int intSkip = 0;
            bool bSend = false;
            while (true) //lgtm[cs/constant-condition]
            {
                try
                {
                    int nextSkip = intSkip;
                    string messageBody = SerializeData(exportData, planEntries,rulesEntries,intSkip);
                    if (string.IsNullOrEmpty(messageBody))
                    {
                        // Only the first empty serialisation sends the header. Once something has
                        // been sent, an empty result ends the loop.
                        if (!bSend)
                        {
                            // there were no policies so we have not sent this header.  
                            // send header with ExportEnabled set appropriately
                            messageBody = GetPkgSerializeData(exportData);
                        }
                        else
                        {
                            // We have finished the send so terminate
                            break;
                        }
                    }
                    else
                    {
                        nextSkip = intSkip + chunkSizeQuota;
                    }
                    retValue = CommunicationManager.Instance().SendMessage("PrintGovernance", messageBody);
                    intSkip = nextSkip;
                    // Set after the call returns, even if SendMessage reported false. An exception
                    // leaves it unset, so the header is tried again.
                    bSend = true;
                }
                catch (WebException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("Communication Error exporting PrintPolicyPlanData as part of {0} Device export: Retrying again. Exception is: {1} ", groupType, ex.ToString()));
                    if (--maxRetriesForError < 1) break;
                }
                catch (SqlException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("SQL Error exporting PrintPolicyPlanData as part of {0} Device export: Sleep for a second and retrying again. Exception is: {1} ", groupType, ex.ToString()));
                    // The budget is checked before the sleep, so the last SQL failure does not
                    // wait.
                    if (--maxRetriesForError < 1) break;
                    Thread.Sleep(1000);
                }
                catch (InvalidOperationException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("Error exporting PrintPolicyPlanData as part of {0} Device export: Aborting the operation. Exception is: {1} ", groupType, ex.ToString()));
                    break;
                }
            }
            return retValue;
        }

        public bool ExportPrintGovernanceDataToXsm(GroupIDType groupType, bool exportData)
        {
            bool retValue = true;
            try
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.XDMCWW)
                {
                    return retValue;
                }
                IList<PrintPlan> planEntries = new List<PrintPlan>();
                IList<PrintRule> rulesEntries = new List<PrintRule>();
                PrintGovernanceDataTypeLib library = new PrintGovernanceDataTypeLib();
                // When export is disabled, the lists stay empty, so only the header with
                // ExportEnabled false is sent.
                if (exportData)
                {
                    library.GetPrintGovernanceData(out planEntries, out rulesEntries);
                }
                // Its result is returned. This method also returns false when WebException escapes
                // here.
                retValue = ExportToXsmInternal(exportData, groupType, planEntries, rulesEntries);
            }
            catch (WebException ex)
            {
                retValue = false;
                ErrorLog.getInstance().logError(string.Format("Error exporting ExportPrintGovernanceDataToXsm as part of {0} Device export: Aborting the operation. Exception is: {1} ", groupType, ex.ToString()));
            }
            return retValue;
        }
    }
}
