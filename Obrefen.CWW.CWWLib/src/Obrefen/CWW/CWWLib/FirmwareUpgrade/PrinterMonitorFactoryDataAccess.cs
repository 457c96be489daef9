#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;

#endregion // Using Directives

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Static helpers that read firmware policy audit results and upgrade task ids through the
    /// audit check and firmware policy tables.
    /// </summary>
    public class PrinterMonitorFactoryDataAccess : FirmwareUpgradeBase
    {        
        /// <summary>
        /// Returns one printer id per audit row for the policy, in reader order, so a printer
        /// audited twice appears twice. Compliant and non-compliant rows are both included.
        /// </summary>
        public static List<Int32> getPrinterMonitors(int policyId)
        {
            List<Int32> printerIds = new List<Int32>();
            // On a caught read or conversion error this yields only the rows read before the
            // failure, possibly none, so the result can be partial rather than an exception.
            List<AuditCheck> printerInformations = GetByPolicyId(policyId);
            foreach (AuditCheck p in printerInformations)
            {
                printerIds.Add(p.PrinterId);
            }
            return printerIds;
        }

        /// <summary>
        /// Builds an AuditCheck per row of the policy's audit results. Listed exceptions are logged
        /// and swallowed; any other exception type still propagates to the caller.
        /// </summary>
        public static List<AuditCheck> GetByPolicyId(int policyId)
        {
            // The DB object is created outside the try, so a failure in its constructor is not
            // caught or logged here.
            PrinterUpgradeAuditCheckDB puacDb = new PrinterUpgradeAuditCheckDB(GS.Dsn);
            List<AuditCheck> auditCheckList = new List<AuditCheck>();
            try
            {
                // The using block disposes the reader even when a conversion below throws and
                // control jumps to a catch.
                using (IDataReader data = puacDb.GetByPolicyId(policyId))
                {
                    while (data.Read())
                    {
                        AuditCheck firmwarePolicy = new AuditCheck();
                        firmwarePolicy.AuditCheckId = Convert.ToInt32(data["puac_id"]);
                        // The column is converted through its string form, so a DBNull value
                        // becomes an empty string and Convert.ToInt32 throws FormatException,
                        // which is caught below.
                        firmwarePolicy.PrinterId = Convert.ToInt32(data["puac_printerId"].ToString());
                        // Convert.ToBoolean on a DBNull value throws InvalidCastException, ending
                        // the loop with the rows read so far.
                        firmwarePolicy.InCompliance = Convert.ToBoolean(data["puac_inCompliance"]);
                        firmwarePolicy.PrinterUpgradeFirmwarePolicyId = Convert.ToInt32(data["puac_pufpID"].ToString());
                        // DBNull values here become empty strings rather than null.
                        firmwarePolicy.DeviceFirmware = data["puac_deviceFirmware"].ToString();
                        firmwarePolicy.Groups = data["puac_groups"].ToString();
                        auditCheckList.Add(firmwarePolicy);
                    }
                }
            }
            catch (InvalidCastException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get firmware policy via GetByPolicyId. ", ex);
            }
            catch (ObjectDisposedException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get firmware policy via GetByPolicyId. ", ex);
            }
            catch (FormatException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get firmware policy via GetByPolicyId. ", ex);
            }
            catch (OverflowException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get firmware policy via GetByPolicyId. ", ex);
            }
            catch (System.IO.IOException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get firmware policy via GetByPolicyId. ", ex);
            }
            catch (System.InvalidOperationException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get firmware policy via GetByPolicyId. ", ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get firmware policy via GetByPolicyId. ", ex);
            }          
            // Empty when the policy has no audit rows or the first row fails to convert; callers
            // cannot tell these cases apart.
            return auditCheckList;
        }

        /// <summary>
        /// Get task Id from db by policy id
        /// </summary>
        /// <param name="policyId">Policy Id</param>
        /// <returns>task id</returns>
        public static int GetTaskIdFromDB(int policyId)
        {
            // -1 marks "no task found"; it is also returned when a listed exception is caught, so
            // callers should treat -1 as both not found and failure.
            int taskId = -1;
            try
            {
                PrinterUpgradeFirmwarePolicyDB pufpDb = new PrinterUpgradeFirmwarePolicyDB(GS.Dsn);
                using (IDataReader data = pufpDb.GetTaskByPolicyId(policyId))
                {
                    // Only the first row is used; if the query returns several tasks for the
                    // policy, the rest are ignored.
                    if (data.Read())
                    {
                        // A DBNull pt_id becomes an empty string and throws FormatException, which
                        // leaves taskId at -1.
                        taskId = Convert.ToInt32(data["pt_id"].ToString());
                    }
                }
            }
            catch (InvalidCastException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while getting printer upgrade task Id from database. ", ex);
            }
            catch (ObjectDisposedException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while getting printer upgrade task Id from database. ", ex);
            }
            catch (FormatException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while getting printer upgrade task Id from database. ", ex);
            }
            catch (OverflowException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while getting printer upgrade task Id from database. ", ex);
            }
            catch (System.IO.IOException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while getting printer upgrade task Id from database. ", ex);
            }
            catch (System.InvalidOperationException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while getting printer upgrade task Id from database. ", ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurred while getting printer upgrade task Id from database. ", ex);
            }           
            return taskId;
        }

        /// <summary>
        /// Gets printers by policy id
        /// </summary>
        /// <param name="policyID">Policy Id</param>
        /// <returns>List of Printer Id</returns>
        public static String GetIncompliantPrintersByPolicy(int policyID)
        {
            PrinterUpgradeAuditCheckDB printerUpgradeAuditCheckDB = new PrinterUpgradeAuditCheckDB(GS.Dsn);

            // Joined as comma-separated ids with no trailing comma, e.g. ids 4, 9 and 12 give
            // "4,9,12"; a single id gives "4" and an empty list gives an empty string.
            String retVal = String.Empty;
            List<int> printerIDList = new List<int>();
            try
            {
                // If this call throws a listed exception the method returns an empty string, the
                // same as a policy with no non-compliant printers.
                printerIDList = printerUpgradeAuditCheckDB.GetNonCompliantPrinters(policyID);
                for (int i = 0; i < printerIDList.Count; i++)
                {
                    // The separator is added after every id except the last, which avoids trimming
                    // a trailing comma afterwards.
                    if (i < printerIDList.Count - 1)
                    {
                        retVal = retVal + printerIDList[i].ToString() + ",";
                    }
                    else
                    {
                        retVal = retVal + printerIDList[i].ToString();
                    }
                }
            }
            catch (InvalidCastException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurd while getting Incompliant printers from database", ex);       
            }
            catch (ObjectDisposedException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurd while getting Incompliant printers from database", ex);
            }
            catch (FormatException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurd while getting Incompliant printers from database", ex);
            }
            catch (OverflowException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurd while getting Incompliant printers from database", ex);
            }
            catch (IndexOutOfRangeException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurd while getting Incompliant printers from database", ex);
            }
            catch (ArgumentException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurd while getting Incompliant printers from database", ex);
            }
            catch (NotImplementedException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurd while getting Incompliant printers from database", ex);
            }
            catch (System.IO.IOException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurd while getting Incompliant printers from database", ex);
            }
            catch (System.InvalidOperationException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurd while getting Incompliant printers from database", ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled exception occurd while getting Incompliant printers from database", ex);
            }

            // On a caught exception thrown mid-loop the string already built is not reset, though
            // the loop itself only formats ints.
            return retVal;
        }

    }
}
