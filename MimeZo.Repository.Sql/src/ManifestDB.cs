using System;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Repository for firmware upgrade manifests and their content rows, one stored procedure call
    /// per method, each on its own new connection.
    /// </summary>
    public class ManifestDB : IManifestDB
    {
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public ManifestDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public void SaveManifest(SoftwareUpgradeManifest softwareUpgradeManifest, string deviceModel, string firmwareVersion)
        {
            // Receives the identity the insert procedure returns through the @sum_id output
            // parameter; content rows are keyed to it.
            int sumId = 0;
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            comm.CommandText = "[SoftwareUpgradeManifest_Insert]";
            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.Parameters.Add("@sum_controllerName", System.Data.SqlDbType.NVarChar).Value = deviceModel;
            comm.Parameters.Add("@sum_firmwareVersion", System.Data.SqlDbType.NVarChar).Value = firmwareVersion;
            comm.Parameters.Add("@sum_lastModifiedDate", System.Data.SqlDbType.DateTime).Value = softwareUpgradeManifest.LastModifiedDate;
            comm.Parameters.Add("@sum_specVersion", System.Data.SqlDbType.NVarChar).Value = softwareUpgradeManifest.SpecVersion;
            // Output parameter; it is only readable after ExecuteNonQuery, so parsing it must stay
            // after the execute call.
            comm.Parameters.Add("@sum_id", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
            comm.Connection.Open();
            try
            {
                comm.ExecuteNonQuery();
                // int.Parse on the ToString of the value throws if the procedure leaves @sum_id
                // null, and then no content rows are saved.
                sumId = int.Parse(comm.Parameters["@sum_id"].Value.ToString());

                // An empty ContentList stores the manifest header alone.
                if (softwareUpgradeManifest.ContentList.Count > 0)
                {
                    int index = 0;
                    // Holds the Version of the most recent item whose Category is exactly
                    // "majorRelease" (case-sensitive). It stays null until one is seen.
                    string majorRelease = null;
                    foreach (Content cont in softwareUpgradeManifest.ContentList)
                    {
                        // The index is 1-based, so the fourth item in the list sees index == 4.
                        index++;

                        if (cont.Category == "majorRelease")
                        {
                            majorRelease = cont.Version;
                        }

                        // Only the fourth item gets its FirmwareVersion replaced, and it gets the
                        // majorRelease version seen so far. If no majorRelease item comes before
                        // it, the value is null. Reordering ContentList changes which item is
                        // overwritten.
                        if (index == 4)
                        {
                            cont.FirmwareVersion = majorRelease;
                        }

                        // Each content row opens its own connection and is not in a transaction
                        // with the header. A failure partway leaves the header and the earlier
                        // rows stored.
                        SaveManifestContent(cont, sumId);
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                // "throw ex" resets the stack trace to this line.
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }

        private void SaveManifestContent(Content softwareUpgradeManifestContent, int manifestId)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            comm.CommandText = "[SoftwareUpgradeManifestContent_Insert]";
            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.Parameters.Add("@sumc_sumId", System.Data.SqlDbType.Int).Value = manifestId;
            comm.Parameters.Add("@sumc_contentID", System.Data.SqlDbType.NVarChar).Value = softwareUpgradeManifestContent.ContentID;
            comm.Parameters.Add("@sumc_category", System.Data.SqlDbType.NVarChar).Value = softwareUpgradeManifestContent.Category;
            comm.Parameters.Add("@sumc_url", System.Data.SqlDbType.NVarChar).Value = softwareUpgradeManifestContent.URL;
            comm.Parameters.Add("@sumc_sizeBytes", System.Data.SqlDbType.Int).Value = softwareUpgradeManifestContent.SizeBytes;
            comm.Parameters.Add("@sumc_version", System.Data.SqlDbType.NVarChar).Value = softwareUpgradeManifestContent.Version;
            comm.Parameters.Add("@sumc_releaseDate", System.Data.SqlDbType.DateTime).Value = softwareUpgradeManifestContent.ReleaseDate;
            comm.Parameters.Add("@sumc_firmwareversion", System.Data.SqlDbType.NVarChar).Value = softwareUpgradeManifestContent.FirmwareVersion;
            comm.Connection.Open();
            try
            {
                comm.ExecuteNonQuery();
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }

        /// <summary>
        /// The caller owns the returned reader and must dispose it. CloseConnection closes the
        /// connection when the reader closes.
        /// </summary>
        public IDataReader GetSoftwareManifestContent(string modelController, string modelVersion)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);

            try
            {
                comm.CommandText = "[SoftwareUpgradeManifestContent_GetByControllerAndVersion]";
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Parameters.Add("@ControllerName", System.Data.SqlDbType.NVarChar).Value = modelController;
                comm.Parameters.Add("@FirmwareVersion", System.Data.SqlDbType.NVarChar).Value = modelVersion;
                comm.Connection.Open();
                return comm.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The connection opens before the try, so an open failure propagates directly. The caller
        /// must dispose the returned reader to release the connection.
        /// </summary>
        public IDataReader GetSoftwarePostupgradeFile(string firmwareVersion)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            comm.CommandText = "[GetSoftwarePostupgradeFile]";
            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.Parameters.Add("@FirmwareVersion", System.Data.SqlDbType.NVarChar).Value = firmwareVersion;
            comm.Connection.Open();
            try
            {
                return comm.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void UpdateFileDownloadEndStatus(int manifestContentId, bool isFileDownloaded, int fileRepoId, DateTime fileDownloadEndDateTime)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            comm.CommandText = "[SoftwareUpgradeManifestContent_UpdateDownloadEndStatus]";
            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.Parameters.Add("@sumc_id", System.Data.SqlDbType.Int).Value = manifestContentId;
            comm.Parameters.Add("@sumc_fileDownloaded", System.Data.SqlDbType.Bit).Value = isFileDownloaded;
            comm.Parameters.Add("@sumc_pufId", System.Data.SqlDbType.Int).Value = fileRepoId;
            comm.Parameters.Add("@sumc_downloadEndDateTime", System.Data.SqlDbType.DateTime).Value = fileDownloadEndDateTime;
            comm.Connection.Open();
            try
            {
                comm.ExecuteNonQuery();
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }

        public void UpdateFileDownloadStartDate(int manifestContentId, DateTime fileDownloadStartDateTime)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            comm.CommandText = "[SoftwareUpgradeManifestContent_UpdateDownloadStartDate]";
            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.Parameters.Add("@sumc_id", System.Data.SqlDbType.Int).Value = manifestContentId;
            comm.Parameters.Add("@sumc_downloadStartDateTime", System.Data.SqlDbType.DateTime).Value = fileDownloadStartDateTime;
            comm.Connection.Open();
            try
            {
                comm.ExecuteNonQuery();
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }
    }
}
