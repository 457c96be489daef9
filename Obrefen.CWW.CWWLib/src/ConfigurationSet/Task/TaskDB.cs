using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DSN = Obrefen.CWW.CWWLib.DBManager;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Task
{
	/// <summary>
	/// Data access layer for ConfigurationSet Task policies.
	/// </summary>
	public class TaskDB
	{
        #region Wolf16399_LaunchinReboot_SecurityPolicy
        /// <summary>
        /// Stores the results XML of one configuration set task for one printer, stamped with the
        /// task start time.
        /// </summary>
        public static void InsertXML(int configSetTaskID, int printerID, string configSetResultsXML, string dsn, DateTime startTime)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "[configSetTasksDetail_InsertXML]";
            command.CommandTimeout = 50;
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@ConfigSetTaskID", SqlDbType.Int).Value = configSetTaskID;
            command.Parameters.Add("@PrinterID", SqlDbType.Int).Value = printerID;
            // NVarChar is added without a size, so the provider takes its length from the value. A
            // null string throws at execution rather than sending SQL NULL.
            command.Parameters.Add("@ConfigSetResultXML", SqlDbType.NVarChar).Value = configSetResultsXML;
            command.Parameters.Add("@TransactionDate", SqlDbType.DateTime).Value = startTime;
            DSN.ExecuteNonQuery(command, dsn);
        }

        /// <summary>
        /// Sends all result rows in one call as a table-valued parameter. The DataTable's columns
        /// must match the procedure's table type in order and type.
        /// </summary>
        public static void InsertTable(System.Data.DataTable configSetResultsTable, string dsn,string LangID)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "[configSetTasksDetail_InsertTable]";
            command.CommandTimeout = 50;
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@ConfigsetResultItems", SqlDbType.Structured).Value = configSetResultsTable;
            command.Parameters.Add("@LangID", SqlDbType.NVarChar).Value = LangID;
            DSN.ExecuteNonQuery(command, dsn);
        }

        public static DataSet ListResults(int configSetTaskID, string dsn)
        {
            SqlCommand command = new SqlCommand();

            command.CommandText = "[configSetTasksDetail_ListResults]";
            // This read gets a longer timeout than the 50-second inserts.
            command.CommandTimeout = 100;
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@ConfigSetTaskID", SqlDbType.Int).Value = configSetTaskID;

            // Execute the command
            return DSN.ExecuteDataSet(command, dsn);
        }
        
        /// <summary>
        /// Exactly one of three procedures is chosen: the full report when allRecords is set,
        /// otherwise the latest report, otherwise the range report.
        /// </summary>
        public static DataSet GetAuditCheckResults(int configSetTaskID, string dsn, DateTime startDate, DateTime endDate, bool allRecords, bool latestRecord, string resultTypeInclusion, string LangId)
        {
            using (SqlCommand command = new SqlCommand())
            {
                if (!allRecords)
                {
                    if (latestRecord)
                    {
                        command.CommandText = "[configSetTasksDetail_AuditCheckReportLatest]";
                    }
                    else
                    {
                        command.CommandText = "[configSetTasksDetail_AuditCheckReportRange]";
                    }
                }
                else
                {
                    command.CommandText = "[configSetTasksDetail_AuditCheckReport]";
                }
                command.CommandTimeout = 120;
                command.CommandType = CommandType.StoredProcedure;
                // Dates are sent only to the range procedure. The full and latest procedures
                // receive no date parameters.
                if (!allRecords && !latestRecord)
                {
                    command.Parameters.Add("@StartDate", SqlDbType.DateTime).Value = startDate;
                    command.Parameters.Add("@EndDate", SqlDbType.DateTime).Value = endDate;
                }
                command.Parameters.Add("@ConfigSetTaskID", SqlDbType.Int).Value = configSetTaskID;
                command.Parameters.Add("@LangID", SqlDbType.VarChar).Value = LangId;
                // This uses the non-short-circuit &, which gives the same result as && for bools.
                // The status filter is sent only with the latest-record procedure.
                if (!allRecords & latestRecord)
                {
                    command.Parameters.Add("@ResultStatusFilter", SqlDbType.VarChar).Value = resultTypeInclusion;
                }
                return DSN.ExecuteDataSet(command, dsn);
            }
        }

        public static DataSet GetRebootTaskResults(int configSetTaskID, string dsn)
        {
            SqlCommand command = new SqlCommand();

            command.CommandText = "[configSetTasksDetail_GetRebootResults]";
            command.CommandTimeout = 50;
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@ConfigSetTaskID", SqlDbType.Int).Value = configSetTaskID;

            // Execute the command
            return DSN.ExecuteDataSet(command, dsn);
        }

        /// <summary>
        /// Wol16399_Line_Up_Reboot_Policy
        /// </summary>
        public static void InsertTaskDetails(int configSetsTaksID,int printerID,int snmpErrorStatus,string dsn)
        { 
            SqlCommand command = new SqlCommand();
            command.CommandText = "[configSetTaskRebootDetails_Insert]";
            command.CommandTimeout = 50;
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@ConfigSetTaskID", SqlDbType.Int).Value = configSetsTaksID;
            command.Parameters.Add("@PrinterID", SqlDbType.Int).Value = printerID;
            command.Parameters.Add("@SnmpErrorStatus", SqlDbType.Int).Value = snmpErrorStatus;
            DSN.ExecuteNonQuery(command, dsn); 
        }
        /// <summary>
        /// Wol16399_Line_Up_Reboot_Policy
        /// </summary>
        public static DataSet GetAuditCheckRebootResult(int configSetTaskID, string dsn, DateTime startDate, DateTime endDate, bool allRecords, bool latestRecord, string resultTypeInclusion)
        {
            using (SqlCommand command = new SqlCommand())
            {
                command.CommandText = "[configSetTasksDetail_AuditCheckRebootReport]";
                command.CommandTimeout = 120;
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@ConfigSetTaskID", SqlDbType.Int).Value = configSetTaskID;
                // When both flags are false, dates are sent even if they equal
                // SqlDateTime.MinValue. The procedure must accept that value as a range bound.
                if (!allRecords && !latestRecord)
                {
                    command.Parameters.Add("@StartDate", SqlDbType.DateTime).Value = startDate;
                    command.Parameters.Add("@EndDate", SqlDbType.DateTime).Value = endDate;
                }
                // The filter goes only with the latest-record mode, matching GetAuditCheckResults.
                if (!allRecords & latestRecord)
                {
                      command.Parameters.Add("@ResultStatusFilter", SqlDbType.VarChar).Value = resultTypeInclusion;
                }
                return DSN.ExecuteDataSet(command, dsn);
            }
        }
        #endregion
    }

    
}
