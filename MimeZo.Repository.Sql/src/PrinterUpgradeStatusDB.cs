using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models;
using static MimeZo.Models.FirmwareEnums;
using MimeZo.Repository.Interfaces;
using PrinterUpgradeStatus = MimeZo.Models.PrinterUpgradeStatus;
using PrinterUpgradePostStatus = MimeZo.Models.PrinterUpgradePostStatus;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Per-printer upgrade status and post-upgrade check access, one connection per call.
    /// </summary>
    public class PrinterUpgradeStatusDB : IPrinterUpgradeStatusDB
    {
        private string _dsn;

        private XSqlHelper XDbSqlHelper;

        public PrinterUpgradeStatusDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(_dsn);
        }


        /// <summary>
        /// Get list of printer upgrade by task id
        /// </summary>
        /// <param name="Id">task id</param>
        public List<PrinterUpgradeStatus> GetPrinterUpgradeStatusByTaskId(int Id)
        {
            var _result = new List<PrinterUpgradeStatus>();
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);
            try
            {
                sqlCommand.CommandText = "[PrinterUpgradeStatus_GetAllByTaskId]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.AddWithValue("@taskID", Id);
                sqlCommand.Connection.Open();

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var _upgrade = new PrinterUpgradeStatus();
                        _upgrade.ID = Convert.ToInt32(reader["pus_id"].ToString());
                        // Pre and send status are optional; null columns leave the property at its
                        // default instead of throwing.
                        if (reader["pus_preStatus"].ToString() != "")
                        {
                            _upgrade.PreStatus = (PrinterUpgradePreStatus)Convert.ToInt32(reader["pus_preStatus"].ToString());
                        }
                        if (reader["pus_sendStatus"].ToString() != "")
                        {
                            _upgrade.SendStatus = (PrinterUpgradeSendStatus)Convert.ToInt32(reader["pus_sendStatus"].ToString());
                        }

                        // Operation status must be non-null; the cast does not check that the
                        // number is a defined enum member.
                        _upgrade.OperationStatus = (MimeZo.Models.FirmwareEnums.PrinterUpgradeStatus)Convert.ToInt32(reader["pus_operationStatus"].ToString());

                        _upgrade.PrinterID = Convert.ToInt32(reader["pus_printerID"].ToString());
                        _upgrade.IpAddress = reader["p_ipAddress"].ToString();
                        _upgrade.SerialNumber = reader["p_serialNumber"].ToString();
                        _upgrade.PrinterModel = reader["p_model"].ToString();
                        // A null retry count reads as 0 attempts, not as unknown.
                        _upgrade.Attempt = new int?(reader["pt_retryCounts"].ToString() != "" ? Convert.ToInt32(reader["pt_retryCounts"].ToString()) : 0);
                        if (reader["pt_nextAttemptAt"].ToString() != "")
                        {
                            _upgrade.NextAttempt = new DateTime?(Convert.ToDateTime(reader["pt_nextAttemptAt"].ToString()));
                        }
                        // Null or empty firmware text leaves the property untouched, so "" and
                        // null are treated alike.
                        if (reader["pus_orignalFirmware"].ToString() != "")
                        {
                            _upgrade.OriginalFirmware = reader["pus_orignalFirmware"].ToString();
                        }
                        if (reader["pus_finalFirmware"].ToString() != "")
                        {
                            _upgrade.FinalFirmware = reader["pus_finalFirmware"].ToString();
                        }

                        _upgrade.Location = reader["p_location"].ToString();

                        _result.Add(_upgrade);
                    }
                }
            }
            finally
            {
                if (sqlCommand.Connection.State == ConnectionState.Open)
                    sqlCommand.Connection.Close();
            }
            return _result;
        }

        /// <summary>
        /// Gets a list of Post Status
        /// </summary>
        /// <param name="pusID">Printer Upgrade Status</param>
        public List<PrinterUpgradePostStatus> GetPostStatusById(int pusID)
        {
            var _result = new List<PrinterUpgradePostStatus>();
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);
            try
            {
                sqlCommand.CommandText = "[PrinterUpgradePostStatus_GetAllByPusID]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.AddWithValue("@printerUpgradeStatusID", pusID);
                sqlCommand.Connection.Open();

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var _postUpgrade = new PrinterUpgradePostStatus();
                        // Every column here must be non-null, since each goes through
                        // Convert.ToInt32 on its string form.
                        _postUpgrade.ID = Convert.ToInt32(reader["ID"].ToString());
                        _postUpgrade.PrinterUpgradeStatusID = Convert.ToInt32(reader["PrinterUpgradeStatusID"].ToString());
                        _postUpgrade.CheckEveryTotal = Convert.ToInt32(reader["CheckEveryTotal"].ToString());
                        _postUpgrade.Status = (MimeZo.Models.FirmwareEnums.PrinterUpgradePostStatus)Convert.ToInt32(reader["Status"].ToString());
                        _result.Add(_postUpgrade);
                    }
                }
            }
            finally
            {
                if (sqlCommand.Connection.State == ConnectionState.Open)
                    sqlCommand.Connection.Close();
            }
            return _result;
        }

        /// <summary>
        /// Create new record for printer upgrade
        /// </summary>
        /// <param name="printerID">printer id</param>
        /// <param name="taskId">task id</param>
        public void AddUpgradePrinters(int printerID, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(this._dsn))
            {
                SqlCommand sqlCommand = new SqlCommand("printerUpgradeStatus_addUpgradePrinter", conn);
                sqlCommand.Parameters.AddWithValue("@pus_ptid", taskId);
                sqlCommand.Parameters.AddWithValue("@pus_printerID", printerID);
                // New printers always start with operation status 0.
                sqlCommand.Parameters.AddWithValue("@pus_operationStatus", 0);
                sqlCommand.CommandTimeout = 90; //Would give a timeout value to access. 
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Connection.Open();
                sqlCommand.ExecuteNonQuery();
                sqlCommand.Connection.Close();
            }
        }

        public void AddPrinterUpgradePostStatus(int printerUpgradeStatusID, int checkEveryTotal, int status)
        {
            using (SqlConnection conn = new SqlConnection(this._dsn))
            {
                // Plain parameterised SQL rather than a procedure, so the table and column names
                // are bound here.
                SqlCommand sqlCommand = new SqlCommand("insert into PrinterUpgradePostStatus (PrinterUpgradeStatusID, CheckEveryTotal, Status) values (@PrinterUpgradeStatusID, @CheckEveryTotal, @Status)", conn);
                sqlCommand.Parameters.AddWithValue("@PrinterUpgradeStatusID", printerUpgradeStatusID);
                sqlCommand.Parameters.AddWithValue("@CheckEveryTotal", checkEveryTotal);
                sqlCommand.Parameters.AddWithValue("@Status", status);
                sqlCommand.CommandTimeout = 90; //Would give a timeout value to access. 
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Connection.Open();
                sqlCommand.ExecuteNonQuery();
                sqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Get all the data to a grid
        /// </summary>
        /// <param name="taskId">task id</param>
        /// <returns>Data Table</returns>
        public DataTable GetDataTableByTaskId(int taskId)
        {
            // The table is named after the task, for example "Task42" for task 42.
            DataTable _result = new DataTable("Task" + taskId.ToString());
            using (SqlConnection conn = new SqlConnection(this._dsn))
            {
                SqlCommand sqlCommand = new SqlCommand("printerUpgradeStatus_GetUpgradeStatus", conn);
                sqlCommand.Parameters.AddWithValue("@pus_ptid", taskId);
                sqlCommand.CommandTimeout = 90; //Would give a timeout value to access. 
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Connection.Open();
                // Fill works with the already open connection and leaves it open, so the explicit
                // Close and the using block handle it.
                SqlDataAdapter adapter = new SqlDataAdapter(sqlCommand);
                adapter.Fill(_result);
                sqlCommand.Connection.Close();
            }

            return _result;
        }



        /// <summary>
        /// Get a single row for report
        /// </summary>
        /// <param name="pusID">Printer Upgrade Status</param>
        public PrinterUpgradeStatus GetSinglePrinterUpgrade(int pusID)
        {
            // With no matching row this returns an empty object with ID 0.
            var _result = new PrinterUpgradeStatus();
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);
            try
            {
                sqlCommand.CommandText = "[PrinterUpgradeStatus_GetUpgradeStatusByPusId]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.AddWithValue("@pus_Id", pusID);
                sqlCommand.Connection.Open();

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        _result.ID = Convert.ToInt32(reader["pus_id"].ToString());
                        if (reader["pus_preStatus"].ToString() != "")
                        {
                            _result.PreStatus = (PrinterUpgradePreStatus)Convert.ToInt32(reader["pus_preStatus"].ToString());
                        }
                        if (reader["pus_sendStatus"].ToString() != "")
                        {
                            _result.SendStatus = (PrinterUpgradeSendStatus)Convert.ToInt32(reader["pus_sendStatus"].ToString());
                        }
                        if (reader["pus_orignalFirmware"].ToString() != "")
                        {
                            _result.OriginalFirmware = reader["pus_orignalFirmware"].ToString();
                        }
                        if (reader["pus_finalFirmware"].ToString() != "")
                        {
                            _result.FinalFirmware = reader["pus_finalFirmware"].ToString();
                        }
                    }
                }
            }
            finally
            {
                if (sqlCommand.Connection != null && sqlCommand.Connection.State == ConnectionState.Open)
                    sqlCommand.Connection.Close();
            }
            return _result;
        }

    }
}
