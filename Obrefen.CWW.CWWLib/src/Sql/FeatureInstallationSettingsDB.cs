using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for the feature installation setting rows: uploaded file, printer counts, upload
    /// time and status.
    /// </summary>
    class FeatureInstallationSettingsDB : BaseDB, IFeatureInstallationSettingsDB
    {
        public FeatureInstallationSettingsDB(string Dsn)
			: base(Dsn)
		{  }
        /// <summary>
        /// Inserts a new setting by passing fis_id 0 to FeatureInstallationSettings_Update and
        /// returns the ID it writes back. Returns 0 if the output is null or empty.
        /// </summary>
        public int saveFeatureInstallationSettings(string sfileName, string sfilePath, int totalPrinters, int appliedPrinters, System.DateTime duploadTime, int status)
        {
            int fisId = 0;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("FeatureInstallationSettings_Update");
                comm.Parameters.AddWithValue("@fis_id", 0);
                comm.Parameters.AddWithValue("@fis_fileName", sfileName);
                comm.Parameters.AddWithValue("@fis_filePath", sfilePath);
                comm.Parameters.AddWithValue("@fis_totalPrinters", totalPrinters);
                comm.Parameters.AddWithValue("@fis_appliedPrinters", appliedPrinters);
                comm.Parameters.AddWithValue("@fis_uploadTime", duploadTime);
                comm.Parameters.AddWithValue("@fis_Status", status);
                // The direction is set after AddWithValue, so the value 0 set earlier is not sent
                // as input.
                comm.Parameters["@fis_id"].Direction = System.Data.ParameterDirection.Output;
                comm.CommandTimeout = 90;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Connection = conn;
                comm.Connection.Open();
                comm.ExecuteNonQuery();
                // A DBNull output turns into "" through Convert.ToString, and this check then
                // leaves fisId at 0.
                if (comm.Parameters["@fis_id"].Value != null && Convert.ToString(comm.Parameters["@fis_id"].Value) != "")
                {
                    fisId = Convert.ToInt32(comm.Parameters["@fis_id"].Value);
                }
                comm.Connection.Close();
            }
            return fisId;
        }
        /// <summary>
        /// Calls the same procedure as the save method with a real fis_id. The parameter is marked
        /// InputOutput, so the procedure receives the ID, and the returned ID is not read.
        /// </summary>
        public void updateFeatureInstallationSettings(int fis_id, string sfileName, string sfilePath, int totalPrinters, int appliedPrinters, System.DateTime duploadTime, int status)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("FeatureInstallationSettings_Update");
                comm.Parameters.AddWithValue("@fis_id", fis_id);
                comm.Parameters.AddWithValue("@fis_fileName", sfileName);
                comm.Parameters.AddWithValue("@fis_filePath", sfilePath);
                comm.Parameters.AddWithValue("@fis_totalPrinters", totalPrinters);
                comm.Parameters.AddWithValue("@fis_appliedPrinters", appliedPrinters);
                comm.Parameters.AddWithValue("@fis_uploadTime", duploadTime);
                comm.Parameters.AddWithValue("@fis_Status", status);
                comm.Parameters["@fis_id"].Direction = System.Data.ParameterDirection.InputOutput;
                comm.CommandTimeout = 90;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Connection = conn;
                comm.Connection.Open();
                comm.ExecuteNonQuery();
                comm.Connection.Close();
            }
        }
        public void setStatus(int fis_id, int status)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("UPDATE [dbo].[FeatureInstallationSettings] SET [fis_Status] = @fis_Status WHERE [fis_id] = @fis_id");
                comm.Parameters.AddWithValue("@fis_id", fis_id);
                comm.Parameters.AddWithValue("@fis_Status", status);
                comm.CommandTimeout = 90;
                comm.CommandType = System.Data.CommandType.Text;
                comm.Connection = conn;
                comm.Connection.Open();
                comm.ExecuteNonQuery();
                comm.Connection.Close();
            }
        }
        /// <summary>
        /// The caller must dispose the reader. CloseConnection ties the connection's lifetime to
        /// the reader, so until then the connection stays open.
        /// </summary>
        public IDataReader getFeatureInstallationSettingById(int fis_id)
        {
            System.Data.SqlClient.SqlConnection conn = new SqlConnection(Dsn);
            System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("SELECT [fis_id],[fis_fileName],[fis_filePath],[fis_totalPrinters],[fis_appliedPrinters],[fis_uploadTime],[fis_Status] FROM [dbo].[FeatureInstallationSettings] WHERE [fis_id] = @fis_id");
            comm.Parameters.AddWithValue("@fis_id", fis_id);
            comm.CommandTimeout = 90;
            comm.CommandType = System.Data.CommandType.Text;
            comm.Connection = conn;
            comm.Connection.Open();
            return comm.ExecuteReader(CommandBehavior.CloseConnection);
        }
        public void deleteFeatureInstallationSettingById(int fis_id)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand comm = new SqlCommand("FeatureInstallationSettings_DeleteById", conn))
                {
                    comm.Parameters.AddWithValue("@fis_id", fis_id);
                    comm.CommandType = CommandType.StoredProcedure;
                    comm.CommandTimeout = 90;
                    comm.Connection.Open();
                    comm.ExecuteNonQuery();
                    comm.Connection.Close();
                }
            }
        }
        /// <summary>
        /// If the procedure returns several rows, the last one wins. With no rows the result is an
        /// empty string, and a NULL path makes GetString throw.
        /// </summary>
        public string getFilePathById(int fis_id)
        {
            string filepath = string.Empty;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("FeatureInstallationSettings_GetFilePathById", conn);
                comm.Parameters.AddWithValue("@fis_id", fis_id);
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandTimeout = 90;
                comm.Connection.Open();
                using (IDataReader reader = comm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        filepath = reader.GetString(0);
                    }
                }
                comm.Connection.Close();
            }
            return filepath;
        }
    }
}
