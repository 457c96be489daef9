using System;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;
using MimeZo.Models;
using System.Data;

namespace MimeZo.Repository.Sql
{
    public class DeviceFileDistributionResultDB : IDeviceFileDistributionResultDB
    {
        private string _dsn = null;
        XSqlHelper XDbSqlHelper = null;

        public DeviceFileDistributionResultDB(string Dsn)
        {
            this._dsn = Dsn;
            this.XDbSqlHelper = new XSqlHelper(this._dsn);
        }


        /// <summary>
        /// Adds one result row for a file sent to a printer. The other result columns are not
        /// passed here; GetDFDResultByStatusId reads them with DBNull checks.
        /// </summary>
        public void AddDeviceFileDistributionResult(int printerId, int pusId, int fileId, string fileName)
        {
            using (SqlConnection conn = new SqlConnection(_dsn))
            {
                SqlCommand cmd = new SqlCommand("DeviceFileDistributionResult_Insert", conn);
                cmd.Parameters.AddWithValue("@dfdr_pusID", pusId);
                cmd.Parameters.AddWithValue("@dfdr_printerID", printerId);
                cmd.Parameters.AddWithValue("@dfdr_fileID", fileId);
                cmd.Parameters.AddWithValue("@dfdr_fileName", fileName);
                // 90 seconds, which is longer than the 30-second SqlCommand default.
                cmd.CommandTimeout = 90;
                // The name on line 179 has no brackets and only runs as a procedure call because
                // CommandType is set before Execute.
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Returns a new, empty model when nothing matches. With several rows for one pusID, scalar
        /// fields take the last row's values. A nullable field set by an earlier row keeps that
        /// value if the later row has NULL there.
        /// </summary>
        public DeviceFileDistributionResults GetDFDResultByStatusId(int pusID)
        {
            DeviceFileDistributionResults model = new DeviceFileDistributionResults();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[DeviceFileDistributionResult_GetByPusID]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@printerUpgradeStatusID", pusID);
                cmd.Connection.Open();
                using (SqlDataReader returnData = cmd.ExecuteReader())
                {
                    while (returnData.Read())
                    {
                        // dfdr_ID, dfdr_pusID and dfdr_fileID are converted without a DBNull
                        // check, so NULL throws. The optional columns below are set only when they
                        // are not NULL, so the model keeps its defaults otherwise.
                        model.DFDResultID = Convert.ToInt32(returnData["dfdr_ID"].ToString());
                        model.PrinterUpgradeStatusID = Convert.ToInt32(returnData["dfdr_pusID"].ToString());
                        model.FileID = Convert.ToInt32(returnData["dfdr_fileID"].ToString());
                        model.FileName = returnData["dfdr_fileName"].ToString();
                        if (returnData["dfdr_isDFDSupported"] != DBNull.Value)
                        {
                            model.IsDFDSupported = Convert.ToBoolean(returnData["dfdr_isDFDSupported"].ToString());
                        }
                        if (returnData["dfdr_establishTrustCommunity"] != DBNull.Value)
                        {
                            // The stored int is cast straight to the enum. An int with no named
                            // member is kept as is, with no error.
                            model.SetTrustCommunityStatus = (MimeZo.Models.FirmwareEnums.TrustCommunityStatus?)Convert.ToInt32(returnData["dfdr_establishTrustCommunity"]);
                        }
                        if (returnData["dfdr_setFleetSyncSettingsResult"] != DBNull.Value)
                        {
                            model.SetFleetSyncSettingStatus = (MimeZo.Models.FirmwareEnums.FleetSyncSettingStatus?)Convert.ToInt32(returnData["dfdr_setFleetSyncSettingsResult"]);
                        }
                        if (returnData["dfdr_downloadStartTime"] != DBNull.Value)
                        {
                            model.DownloadStartTime = Convert.ToDateTime(returnData["dfdr_downloadStartTime"].ToString());
                        }
                        if (returnData["dfdr_downloadEndTime"] != DBNull.Value)
                        {
                            model.DownloadEndTime = Convert.ToDateTime(returnData["dfdr_downloadEndTime"].ToString());
                        }
                        if (returnData["dfdr_downloadStatus"] != DBNull.Value)
                        {
                            model.SWDownloadStatus = (MimeZo.Models.FirmwareEnums.SWDownloadStatus?)Convert.ToInt32(returnData["dfdr_downloadStatus"]);
                        }
                        if (returnData["dfdr_downloadServiceCodes"] != DBNull.Value)
                        {
                            model.DownloadServiceCodes = returnData["dfdr_downloadServiceCodes"].ToString();
                        }
                        if (returnData["dfdr_downloadEnggDescription"] != DBNull.Value)
                        {
                            model.EngineeringDescription = returnData["dfdr_downloadEnggDescription"].ToString();
                        }
                        if (returnData["dfdr_installScheduledTime"] != DBNull.Value)
                        {
                            model.InstallScheduledTime = Convert.ToDateTime(returnData["dfdr_installScheduledTime"].ToString());
                        }
                        if (returnData["dfdr_installEndTime"] != DBNull.Value)
                        {
                            model.InstallEndTime = Convert.ToDateTime(returnData["dfdr_installEndTime"].ToString());
                        }
                        if (returnData["dfdr_installResult"] != DBNull.Value)
                        {
                            model.InstallStatus = (MimeZo.Models.FirmwareEnums.InstallHistoryStatus?)Convert.ToInt32(returnData["dfdr_installResult"]);
                        }
                    }
                }
            }
            finally
            {
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return model;
        }
    }
}
