using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for firmware upgrade tasks, results, upgrade files and audit checks; every
    /// method opens its own connection from Dsn and closes it before returning.
    /// </summary>
    internal class PrinterUpgradeAuditReportDB : BaseDB, IPrinterUpgradeAuditReportDB
    {
        [Obsolete("Don't use PrinterUpgradeAuditReportDB( GS.Dsn ); use PrinterUpgradeAuditReportDB( string Dsn ) instead")]
        public PrinterUpgradeAuditReportDB()
        {
        }

        /// <summary>
        /// Dsn is a connection string handed to BaseDB; every query in this class builds its
        /// SqlConnection from it.
        /// </summary>
        public PrinterUpgradeAuditReportDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// Gets the audit notification by policy ID.
        /// </summary>
        /// <param name="policyID">The policy ID.</param>
        /// <returns></returns>
        public DataTable GetAuditNotificationByPolicyID(int policyID)
        {
            // The table name carries the policy ID, so tables filled for different policies keep
            // distinct names, e.g. policy 12 gives "AuditNotification12".
            string TableName = "AuditNotification" + policyID.ToString();
            DataTable dtLog = new DataTable(TableName);
            using (SqlConnection con = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("PrinterUpgradeAuditNotification_GetByPolicyID", con);
                cmd.Parameters.Add("@puan_pufpID", SqlDbType.Int).Value = policyID;
                // Ninety seconds, three times the SqlCommand default of thirty, to give the stored
                // procedure more time.
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                // Fill works on the connection opened above and leaves it open, so it still has to
                // be closed after.
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dtLog);
                cmd.Connection.Close();
            }
            return dtLog;
        }

        public int GetPolicyIdByTaskID(int taskID)
        {
            // Stays -1 when no task row matches, so callers can tell an unknown task from a real
            // policy ID.
            int nextDayPolicyID = -1;
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(this.Dsn);
            try
            {
                cmd.CommandText = "select pt_pufpID from printerUpgradeTasks where pt_id=@taskID";
                cmd.Parameters.AddWithValue("@taskID", taskID);
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // pt_id is matched by equality; if several rows came back, the last one read
                    // would win.
                    while (dr.Read())
                    {
                        // A NULL pt_pufpID gives an empty string here and makes Convert.ToInt32
                        // throw a FormatException instead of returning -1.
                        nextDayPolicyID = Convert.ToInt32(dr["pt_pufpID"].ToString());
                    }
                }
                return nextDayPolicyID;

            }
            finally
            {
                // Only the connection is closed, not disposed; the finally block also runs when
                // Open or the query throws.
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Get Printer Upgrade Task Data By TaskID
        /// </summary>
        /// <param name="taskID">Task ID</param>
        ///<returns></returns>
        public DataTable GetPrinterUpgradeTasksDataByTaskID(int taskID)
        {
            SqlCommand cmd = new SqlCommand();
            DataTable table = new DataTable();
            cmd.Connection = new SqlConnection(this.Dsn);
            try
            {
                // An unknown task ID returns an empty table with the columns but no rows, not
                // null.
                cmd.CommandText = "select * from printerUpgradeTasks where pt_id=@taskID";
                cmd.Parameters.AddWithValue("@taskID", taskID);
                cmd.Connection.Open();
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {

                    adapter.Fill(table);
                }
                return table;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Get Printer Upgrade Firmware Policy Data by policy ID
        /// </summary>
        /// <param name="policyID">policy ID</param>
        ///<returns></returns>
        public DataTable GetPrinterUpgradeFirmwarePolicyDataByPolicyID(int policyID)
        {
            SqlCommand cmd = new SqlCommand();
            DataTable table = new DataTable();
            cmd.Connection = new SqlConnection(this.Dsn);
            try
            {
                cmd.CommandText = "select * from PrinterUpgradeFirmwarePolicy where pufp_id=@policyID";
                cmd.Parameters.AddWithValue("@policyID", policyID);
                cmd.Connection.Open();
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
                return table;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Get Printer Upgrade Result Data By Serial Number
        /// </summary>
        /// <param name="printerSerialNumber">Serial Number</param>
        ///<returns></returns>
        public DataTable GetPrinterUpgradeResultsBySerialNumber(string printerSerialNumber)
        {
            SqlCommand cmd = new SqlCommand();
            DataTable table = new DataTable();
            cmd.Connection = new SqlConnection(this.Dsn);
            try
            {
                // Keeps only the newest result for the serial number, taken as the highest pur_ID;
                // an unknown serial gives an empty table.
                cmd.CommandText = "select top 1 *  from PrinterUpgradeResults where pur_serialNumber=@printerSerialNumber order by pur_ID desc";
                cmd.Parameters.AddWithValue("@printerSerialNumber", printerSerialNumber);
                cmd.Connection.Open();
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
                return table;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Get Printer upgradefile Data by file id
        /// </summary>
        /// <param name="upgradeFileID">upgrade file ID</param>
        ///<returns></returns>
        public DataTable GetUpgradeFileInfoByFileID(int upgradeFileID)
        {
            SqlCommand cmd = new SqlCommand();
            DataTable table = new DataTable();
            cmd.Connection = new SqlConnection(this.Dsn);
            try
            {
                cmd.CommandText = "select * from UpgradeFile where puf_id=@upgradeFileID";
                cmd.Parameters.AddWithValue("@upgradeFileID", upgradeFileID);
                cmd.Connection.Open();
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
                return table;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Get Printer Upgrade Firmware Audit CheckData By PolicyID
        /// </summary>
        /// <param name="policyID">policy ID</param>
        ///<returns></returns>
        public DataTable GetPrinterUpgradeFirmwareAuditCheckDataByPolicyID(int policyID)
        {
            SqlCommand cmd = new SqlCommand();
            DataTable table = new DataTable();
            cmd.Connection = new SqlConnection(this.Dsn);
            try
            {
                // Keeps only audit checks made on or after the policy's last enforce start, so
                // checks left from earlier enforce runs are dropped.
                cmd.CommandText = @"select * from PrinterUpgradeAuditCheck AuditCheck JOIN PrinterUpgradeFirmwarePolicy FirmwarePolicy ON AuditCheck.puac_pufpID = FirmwarePolicy.pufp_id WHERE puac_pufpID=@policyID AND AuditCheck.puac_TransactionDate>=FirmwarePolicy.pufp_lastEnforceStartDate";
                cmd.Parameters.AddWithValue("@policyID", policyID);
                cmd.Connection.Open();
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
                return table;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Get Printer Upgrade Firmware Audit CheckData By PolicyID For MU Coordinator
        /// </summary>
        /// <param name="policyID">policy ID</param>
        ///<returns></returns>
        public DataTable GetPrinterUpgradeFirmwareAuditCheckDataByPolicyIDForMU(int policyID)
        {
            // Unlike the method above, this one matches the check time to the last enforce start
            // only to the minute.
            SqlCommand cmd = new SqlCommand();
            DataTable table = new DataTable();
            cmd.Connection = new SqlConnection(this.Dsn);
            try
            {

                //In order to get only Policy Manager generated entries, in Select clause added query as : AND CONVERT(CHAR(16), AuditCheck.puac_TransactionDate, 20)=CONVERT(CHAR(16), FirmwarePolicy.pufp_lastEnforceStartDate, 20)

                cmd.CommandText = @"select * from PrinterUpgradeAuditCheck AuditCheck JOIN PrinterUpgradeFirmwarePolicy FirmwarePolicy ON AuditCheck.puac_pufpID = FirmwarePolicy.pufp_id WHERE puac_pufpID=@policyID and CONVERT(CHAR(16), AuditCheck.puac_TransactionDate, 20)=CONVERT(CHAR(16), FirmwarePolicy.pufp_lastEnforceStartDate, 20)";
                // CONVERT style 20 is yyyy-mm-dd hh:mi:ss and CHAR(16) cuts it to the minute, so
                // 2020-01-05 10:30:59 and 10:30:00 both become "2020-01-05 10:30" and match.
                cmd.Parameters.AddWithValue("@policyID", policyID);
                cmd.Connection.Open();
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
                return table;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }
    }
}
