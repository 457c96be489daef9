using System;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;
using MimeZo.Models;

namespace MimeZo.Repository.Sql
{
    using System.Collections.Generic;
    using System.Collections.Specialized;

    using MimeZo.SecurityProvider;

    /// <summary>
    /// Data access for printer upgrade files, their models, manufacturers, linked tasks and push
    /// results. Each call opens its own connection from the stored connection string and closes it
    /// before returning, so no connection is shared between calls.
    /// </summary>
    public class FileRepositoryDB : IFileRepositoryDB
    {
        private XSqlHelper XDbSqlHelper;
        private string _dsn = string.Empty;

        public FileRepositoryDB(string Dsn)
        {
            this._dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public int Save(FileRepository model)
        {
            int manufacturerId = 0;
            if (model.PrinterModel != null)
            {
                manufacturerId = this.GetIDByModelName(model.PrinterModel);
            }

            using (SqlCommand saveCommand = new SqlCommand())
            {

                saveCommand.Connection = new SqlConnection(this._dsn);
                saveCommand.CommandText = "[printerUpgradeFile_AddUpdateUpgradeFile]";
                saveCommand.CommandType = CommandType.StoredProcedure;
                saveCommand.Parameters.Add("@puf_id", SqlDbType.Int).Value = model.FileID;
                // An empty or null NIC model is sent as DBNull.Value.ToString(), which is an empty
                // string rather than a database null.
                saveCommand.Parameters.Add("@puf_nicModel", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(model.NICardModel) ? System.DBNull.Value.ToString() : model.NICardModel;
                // The lookup returns 0 when no row matches, and only positive IDs are passed on.
                if (manufacturerId > 0)
                {
                    saveCommand.Parameters.Add("@puf_pumID", SqlDbType.Int).Value = manufacturerId;
                }

                saveCommand.Parameters.Add("@puf_modelContains", SqlDbType.NVarChar).Value = model.PrinterModelContains;
                // A null description is stored as an empty string, not as a database null.
                saveCommand.Parameters.Add("@puf_description", SqlDbType.NVarChar).Value = model.Description == null ? string.Empty : model.Description;
                saveCommand.Parameters.Add("@puf_isQualified", SqlDbType.Bit).Value = model.IsQualified;
                saveCommand.Parameters.Add("@puf_manufacturerID", SqlDbType.Int).Value = model.ManufacturerId;
                saveCommand.Parameters.Add("@puf_filename", SqlDbType.NVarChar).Value = model.FileName;
                saveCommand.Parameters.Add("@puf_attachedFileName", SqlDbType.NVarChar).Value = model.AttachedFileName;
                saveCommand.Parameters.Add("@puf_filePath", SqlDbType.NVarChar).Value = model.FilePath;
                saveCommand.Parameters.Add("@puf_filesize", SqlDbType.Int).Value = model.FileSize;
                saveCommand.Parameters.Add("@puf_upgradeMethod", SqlDbType.Int).Value = model.UpgradeMethod;
                saveCommand.Parameters.Add("@puf_isExactModel", SqlDbType.Bit).Value = model.IsExactModel;
                saveCommand.Parameters.Add("@puf_fileType", SqlDbType.Int).Value = model.FileType;
                saveCommand.Parameters.Add("@puf_version", SqlDbType.NVarChar).Value = model.FileVersion;
                saveCommand.Parameters.Add("@puf_dateDownloaded", SqlDbType.DateTime).Value = model.FileDownLoadedDate;
                saveCommand.Parameters.Add("@id", SqlDbType.Int).Direction = ParameterDirection.Output;
                saveCommand.Connection.Open();
                try
                {
                    saveCommand.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    if (saveCommand.Connection.State == ConnectionState.Open)
                    {
                        saveCommand.Connection.Close();
                    }
                }

                // A new file arrives with FileID 0, and the procedure reports the new key through
                // the @id output parameter. An existing file keeps its own ID. If @id comes back
                // null on an insert, ToString gives an empty string and int.Parse throws
                // FormatException.
                return model.FileID == 0 ? int.Parse(saveCommand.Parameters["@id"].Value.ToString()) : model.FileID;

            }
        }

        public void DeleteFile(int fileId)
        {
            using (SqlCommand saveCommand = new SqlCommand())
            {

                saveCommand.Connection = new SqlConnection(this._dsn);
                saveCommand.CommandText = "[printerUpgradeFile_DeleteFileById]";
                saveCommand.CommandType = CommandType.StoredProcedure;
                saveCommand.Parameters.Add("@puf_id", SqlDbType.Int).Value = fileId;
                saveCommand.CommandTimeout = 30;
                saveCommand.Connection.Open();
                try
                {
                    saveCommand.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    if (saveCommand.Connection.State == ConnectionState.Open)
                    {
                        saveCommand.Connection.Close();
                    }
                }

            }
        }

        /// <summary>
        /// The ID arrives as a string and is bound to an Int parameter. A non-numeric value fails
        /// when the command runs, not here. Returns null when no row comes back, or the first
        /// column of the last row otherwise. GetString throws if that column is a database null.
        /// </summary>
        public string GetManufacturerDownloadURL(string manufacturerId)
        {
            string downloadURL = null;

            using (SqlCommand saveCommand = new SqlCommand())
            {
                saveCommand.Connection = new SqlConnection(this._dsn);
                saveCommand.CommandText = "[printerUpgradeFile_getManufacturerDownloadURL]";
                saveCommand.CommandType = CommandType.StoredProcedure;
                saveCommand.Parameters.Add("@m_manufacturerID", SqlDbType.Int).Value = manufacturerId;
                saveCommand.CommandTimeout = 30;
                saveCommand.Connection.Open();

                using (IDataReader reader = saveCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        downloadURL = reader.GetString(0);
                    }
                }

                saveCommand.Connection.Close();
                return downloadURL;
            }
        }

        /// <summary>
        /// Returns the pum_model value of every row for the manufacturer. The list is empty rather
        /// than null when there are none.
        /// </summary>
        public List<string> GetSelectedPrinterModels(int manufacturerID)
        {
            List<string> selectedModels = new List<string>();
            SqlCommand saveCommand = new SqlCommand();

            saveCommand.Connection = new SqlConnection(this._dsn);
            try
            {

                saveCommand.CommandText = "[printerUpgradeModel_GetSelectedModels1]";
                saveCommand.CommandType = CommandType.StoredProcedure;
                saveCommand.Parameters.Add("@pum_manufacturerID", SqlDbType.Int).Value = manufacturerID;
                saveCommand.Connection.Open();
                using (SqlDataReader dataReader = saveCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        string model = dataReader["pum_model"].ToString();
                        selectedModels.Add(model);
                    }
                }
                return selectedModels;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (saveCommand.Connection.State == ConnectionState.Open)
                {
                    saveCommand.Connection.Close();
                }
            }

        }

        private int GetIDByModelName(string modelName)
        {
            int manufacturerId = 0;
            using (SqlConnection conn = new SqlConnection(this._dsn))
            {
                SqlCommand saveCommand = new SqlCommand("printerUpgradeModel_GetIdByModelName", conn);
                saveCommand.Parameters.AddWithValue("@pum_model", modelName);
                saveCommand.CommandTimeout = 30;
                saveCommand.CommandType = CommandType.StoredProcedure;
                saveCommand.Connection.Open();
                // CloseConnection closes the link when the reader is disposed. The later Close
                // call and the using block are then harmless repeats.
                using (IDataReader reader = saveCommand.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        manufacturerId = reader.GetInt32(0);
                    }
                }

                saveCommand.Connection.Close();
                return manufacturerId;
            }
        }

        /// <summary>
        /// Returns null when the file ID has no row. If several rows come back, the last one wins.
        /// </summary>
        public string GetPathById(int fileId)
        {
            string path = null;
            using (SqlConnection conn = new SqlConnection(this._dsn))
            {
                SqlCommand saveCommand = new SqlCommand("printerUpgradeFile_GetPathById", conn);
                saveCommand.Parameters.AddWithValue("@puf_id", fileId);
                saveCommand.CommandTimeout = 30;
                saveCommand.CommandType = CommandType.StoredProcedure;
                saveCommand.Connection.Open();
                using (IDataReader reader = saveCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        path = reader.GetString(0);
                    }
                }

                saveCommand.Connection.Close();
                return path;
            }
        }

        /// <summary>
        /// Every column is converted as read. A database null in a numeric, date or bit column
        /// throws during conversion instead of being skipped.
        /// </summary>
        public List<FileRepository> GetAllFiles()
        {
            List<FileRepository> fileList = new List<FileRepository>();
            SqlCommand selectCommand = new SqlCommand();

            selectCommand.Connection = new SqlConnection(this._dsn);
            try
            {

                selectCommand.CommandText = "[PrinterUpgradeFile_GetAllFiles]";
                selectCommand.CommandType = CommandType.StoredProcedure;
                selectCommand.Connection.Open();
                using (SqlDataReader dataReader = selectCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        FileRepository fileDTO = new FileRepository();
                        fileDTO.FileID = Convert.ToInt32(dataReader["puf_id"].ToString());
                        // The date goes through a string and back, so it is parsed with the
                        // current culture's date format.
                        fileDTO.FileUploadedDate = Convert.ToDateTime((dataReader["puf_dateUploaded"].ToString()));
                        fileDTO.ManufacturerName = dataReader["m_manufacturerName"].ToString();
                        fileDTO.PrinterModel = dataReader["puf_model"].ToString();
                        fileDTO.NICardModel = dataReader["puf_nicModel"].ToString();
                        fileDTO.IsExactModel = Convert.ToBoolean(dataReader["puf_exact"]);
                        fileDTO.IsQualified = Convert.ToBoolean(dataReader["puf_isQualified"]);
                        fileDTO.FileName = dataReader["puf_filename"].ToString();
                        // The stored size is in bytes. It is shown as whole kilobytes with group
                        // separators, and integer division drops the remainder. For example,
                        // 2,560,000 bytes / 1024 = 2500, shown as "2,500" under an en-US culture.
                        // A file under 1024 bytes shows as "0".
                        fileDTO.FileSize = string.Format("{0:N0}", Convert.ToInt32(dataReader["puf_filesize"]) / 1024);
                        fileDTO.FilePath = dataReader["puf_filePath"].ToString();
                        fileDTO.AttachedFileName = dataReader["puf_attachedFileName"].ToString();
                        fileDTO.Description = dataReader["puf_description"].ToString();
                        fileDTO.UpgradeMethod = Convert.ToInt32(dataReader["puf_upgradeMethod"].ToString());
                        fileDTO.FileType = Convert.ToInt32(dataReader["puf_fileType"].ToString());

                        fileList.Add(fileDTO);
                    }
                }
                return fileList;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (selectCommand.Connection.State == ConnectionState.Open)
                {
                    selectCommand.Connection.Close();
                }
            }

        }

        public void UpdateQualifiedStatus(int fileId)
        {
            using (SqlCommand saveCommand = new SqlCommand())
            {

                saveCommand.Connection = new SqlConnection(this._dsn);
                saveCommand.CommandText = "[printerUpgradeFile_UpdateQualifiedStatus]";
                saveCommand.CommandType = CommandType.StoredProcedure;
                saveCommand.Parameters.Add("@fileID", SqlDbType.Int).Value = fileId;
                saveCommand.Connection.Open();
                try
                {
                    saveCommand.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    if (saveCommand.Connection.State == ConnectionState.Open)
                    {
                        saveCommand.Connection.Close();
                    }
                }

            }
        }

        /// <summary>
        /// Rows whose pt_name is a database null are skipped, so the collection holds only real
        /// task names. It may be empty.
        /// </summary>
        public StringCollection GetTaskNamesByFileId(int fileId)
        {
            StringCollection taskNames = new StringCollection();
            using (SqlConnection conn = new SqlConnection(this._dsn))
            {
                SqlCommand saveCommand = new SqlCommand("printerUpgradeTasks_GetTasksByFileId", conn);
                saveCommand.Parameters.AddWithValue("@fileId", fileId);
                saveCommand.CommandTimeout = 30;
                saveCommand.CommandType = CommandType.StoredProcedure;
                saveCommand.Connection.Open();
                using (IDataReader dataReader = saveCommand.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (dataReader.Read())
                    {
                        object returnedValue = dataReader["pt_name"];
                        if (!Convert.IsDBNull(returnedValue))
                        {
                            taskNames.Add(returnedValue.ToString());
                        }
                    }
                }

                saveCommand.Connection.Close();
                return taskNames;
            }
        }

        /// <summary>
        /// Returns null when no row matches. A database null in the first column makes GetString
        /// throw.
        /// </summary>
        public string GetFileNameById(int fileId)
        {
            string fileName = null;
            using (SqlConnection conn = new SqlConnection(this._dsn))
            {
                SqlCommand saveCommand = new SqlCommand("[printerUpgradeFile_GetFileNameById]", conn);
                saveCommand.Parameters.AddWithValue("@puf_id", fileId);
                saveCommand.CommandTimeout = 30;
                saveCommand.CommandType = CommandType.StoredProcedure;
                saveCommand.Connection.Open();
                using (IDataReader reader = saveCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        fileName = reader.GetString(0);
                    }
                }

                saveCommand.Connection.Close();
                return fileName;
            }
        }

        /// <summary>
        /// A policy with no files yields an empty list, not null.
        /// </summary>
        public List<FileRepository> GetFilesByPolicyId(int policyId)
        {
            List<FileRepository> fileList = new List<FileRepository>();
            SqlCommand selectCommand = new SqlCommand();

            selectCommand.Connection = new SqlConnection(this._dsn);
            try
            {
                selectCommand.CommandText = "[PrinterUpgradeFile_GetFilesByPolicyId]";
                selectCommand.CommandType = CommandType.StoredProcedure;
                selectCommand.Parameters.AddWithValue("@policyId", policyId);
                selectCommand.Connection.Open();
                using (SqlDataReader dataReader = selectCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        FileRepository fileDTO = new FileRepository();
                        fileDTO.FileID = Convert.ToInt32(dataReader["puf_id"].ToString());
                        fileDTO.ContentId = dataReader["puf_contentId"].ToString();
                        fileDTO.FileUploadedDate = Convert.ToDateTime((dataReader["puf_dateUploaded"].ToString()));
                        fileDTO.PrinterModel = dataReader["puf_model"].ToString();
                        fileDTO.FileName = dataReader["puf_filename"].ToString();
                        // The raw value is copied without N0 formatting, unlike the other two file
                        // queries.
                        fileDTO.FileSize = dataReader["puf_filesize"].ToString();
                        fileDTO.FilePath = dataReader["puf_filePath"].ToString();
                        fileList.Add(fileDTO);
                    }
                }
                return fileList;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (selectCommand.Connection.State == ConnectionState.Open)
                {
                    selectCommand.Connection.Close();
                }
            }

        }



        /// <summary>
        /// Returns a new, empty FileRepository rather than null when nothing matches. Callers can
        /// test FileID == 0 to detect that case. If several rows match, the fields come from the
        /// last row read.
        /// </summary>
        public FileRepository GetFileByPolicyIdAndFileName(int policyId, string fileName)
        {
            FileRepository fileDTO = new FileRepository();
            SqlCommand selectCommand = new SqlCommand();

            selectCommand.Connection = new SqlConnection(this._dsn);
            try
            {
                selectCommand.CommandText = "[PrinterUpgradeFile_GetByPolicyIdAndFileName]";
                selectCommand.CommandType = CommandType.StoredProcedure;
                selectCommand.Parameters.AddWithValue("@policyId", policyId);
                selectCommand.Parameters.AddWithValue("@fileName", fileName);
                selectCommand.Connection.Open();
                using (SqlDataReader dataReader = selectCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        fileDTO.FileID = Convert.ToInt32(dataReader["puf_id"].ToString());
                        fileDTO.ContentId = dataReader["puf_contentId"].ToString();
                        fileDTO.FileUploadedDate = Convert.ToDateTime((dataReader["puf_dateUploaded"].ToString()));
                        fileDTO.FileName = dataReader["puf_filename"].ToString();
                        // Division by 1 leaves the byte count as it is, so this method returns
                        // bytes while GetAllFiles returns kilobytes. For example, 2560000 is shown
                        // as "2,560,000".
                        fileDTO.FileSize = string.Format("{0:N0}", Convert.ToInt32(dataReader["puf_filesize"]) / 1);
                        fileDTO.FilePath = dataReader["puf_filePath"].ToString();
                    }
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (selectCommand.Connection.State == ConnectionState.Open)
                {
                    selectCommand.Connection.Close();
                }
            }

            return fileDTO;
        }

        /// <summary>
        /// Each catch rethrows the same exception. Any other exception type passes straight
        /// through, and the finally block closes the connection in every case.
        /// </summary>
        public IList<ListItem> GetManufacturersForUpgrade()
        {
            IList<ListItem> manufacturers = new List<ListItem>();
            SqlCommand selectCommand = new SqlCommand();

            selectCommand.Connection = new SqlConnection(this._dsn);
            try
            {

                selectCommand.CommandText = "[PrinterUpgrade_GetManufacturers]";
                selectCommand.CommandType = CommandType.StoredProcedure;
                selectCommand.Connection.Open();
                using (SqlDataReader dataReader = selectCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        ListItem manufacturer = new ListItem();
                        manufacturer.Text = dataReader["pum_Manufacturer"].ToString();
                        // The manufacturer ID is parsed from its string form. A database null
                        // gives an empty string, which raises FormatException.
                        manufacturer.Value = Convert.ToInt32(dataReader["pum_ManufacturerID"].ToString());
                        manufacturers.Add(manufacturer);
                    }
                }

                return manufacturers;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (NotSupportedException ex)
            {
                throw ex;
            }
            catch (FormatException ex)
            {
                throw ex;
            }
            catch (OverflowException ex)
            {
                throw ex;
            }
            catch (InvalidCastException ex)
            {
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                throw ex;
            }
            catch (System.IO.IOException ex)
            {
                throw ex;
            }
            catch (System.Configuration.ConfigurationException ex)
            {
                throw ex;
            }
            finally
            {
                if (selectCommand.Connection.State == ConnectionState.Open)
                {
                    selectCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Save the upgrade push status
        /// </summary>
        /// <param name="upgradePushStatus">Upgrade push status dto</param>
        public void SaveUpgradePushStatus(UpgradePushStatus upgradePushStatus)
        {
            using (SqlCommand saveCommand = new SqlCommand())
            {

                saveCommand.Connection = new SqlConnection(this._dsn);
                saveCommand.CommandText = "[printerUpgradePushStatus_Insert]";
                saveCommand.CommandType = CommandType.StoredProcedure;
                saveCommand.Parameters.Add("@pups_printerID", SqlDbType.Int).Value = upgradePushStatus.PrinterID;
                saveCommand.Parameters.Add("@pups_fileID", SqlDbType.Int).Value = upgradePushStatus.FileID;
                saveCommand.Parameters.Add("@pups_filePushStatus", SqlDbType.Int).Value = upgradePushStatus.PushStatus;
                saveCommand.Parameters.Add("@pups_filePushDate", SqlDbType.DateTime).Value = upgradePushStatus.FilePushDateTime;
                saveCommand.Connection.Open();
                try
                {
                    saveCommand.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // Here the test is for any state other than Closed, unlike the Open check used
                    // elsewhere. A connection left Broken is therefore closed as well.
                    if (saveCommand.Connection.State != ConnectionState.Closed)
                    {
                        saveCommand.Connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Get the file name and file path by file id
        /// </summary>
        /// <param name="fileId">File id</param>
        /// <returns>File name and path</returns>
        public string GetFileNameAndPathById(int fileId)
        {
            string fileName = null;
            using (SqlConnection conn = new SqlConnection(this._dsn))
            {
                SqlCommand saveCommand = new SqlCommand("[printerUpgradeFile_GetFileNameAndPathById]", conn);
                saveCommand.Parameters.AddWithValue("@puf_id", fileId);
                saveCommand.CommandTimeout = 30;
                saveCommand.CommandType = CommandType.StoredProcedure;
                saveCommand.Connection.Open();
                using (IDataReader reader = saveCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        fileName = reader.GetString(0);
                    }
                }

                saveCommand.Connection.Close();
                return fileName;
            }
        }
    }
}
