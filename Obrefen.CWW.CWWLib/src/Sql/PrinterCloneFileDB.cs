using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// CLS Name : PrinterCloneFileDB CLSS <br />
    /// PURPOSE : This contains the methods used in events for database operations in PrinterCloneFile<br />
    /// </summary>
    ///
    class PrinterCloneFileDB : BaseDB, IPrinterCloneFileDB
    {
        /// <summary>
        /// Comand time out
        /// </summary>
        private const int SQL_COMMAND_TIMEOUT = 30;

        /// <summary>
        /// Dsn is the connection string that every method here passes to SqlHelper or to a new
        /// SqlConnection.
        /// </summary>
        public PrinterCloneFileDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// To save the data in to database
        /// </summary>
        /// <param name="cloneFile">Printer Clone File Data object</param>
        /// <returns>bool value</returns>
        public bool InsertPrinterCloneFile(PrinterCloneFileData cloneFile)
        {
            // The model name is resolved to a model id first, because the stored procedure takes
            // the id and not the name on cloneFile.
            PrinterCloneModelDB pomd = new PrinterCloneModelDB(Dsn);
            int pcmID = pomd.getIDByModelName(cloneFile.PcfModel);
            // Returns true only when the procedure reports at least one affected row. Zero rows
            // gives false and throws nothing.
            if (SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "printerCloneFile_AddCloneFileExactModel",
                    new SqlParameter("@pcf_id", cloneFile.PcfID),
                    new SqlParameter("@pcf_pcmID", pcmID),
                    new SqlParameter("@pcf_filePath", cloneFile.PcfFilePath),
                    new SqlParameter("@pcf_filename", cloneFile.PcfFileName),
                    new SqlParameter("@pcf_attachedFileName", cloneFile.PcfAttachedFileName),
                    new SqlParameter("@pcf_description", cloneFile.PcfDescription),
                    new SqlParameter("@pcf_filesize", cloneFile.PcfFileSize),
                    new SqlParameter("@pcf_modifiedDate", cloneFile.PcfModifiedDate),
                    new SqlParameter("@pcf_createDate", cloneFile.PcfCreatedDate),
                    new SqlParameter("@pcf_user", cloneFile.PcfUserName)) > 0)
                return true;
            return false;
        }

        /// <summary>
        ///  To Update the data in to database
        /// </summary>
        /// <param name="cloneFile">Printer Clone File Data object</param>
        /// <returns>bool value</returns>
        public bool UpdatePrinterCloneFile(PrinterCloneFileData cloneFile)
        {
            // Only the name, attachment, description and model id are sent. Path, size and dates
            // are left as they are.
            if (SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "printerCloneFile_UpdateInfoExactModel",
                    new SqlParameter("@pcf_id", cloneFile.PcfID),
                    new SqlParameter("@pcf_pcmID", cloneFile.PcfPcmID),
                    new SqlParameter("@pcf_filename", cloneFile.PcfFileName),
                    new SqlParameter("@pcf_attachedFileName", cloneFile.PcfAttachedFileName),
                    new SqlParameter("@pcf_description", cloneFile.PcfDescription)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// To get the details of clone file based on its id
        /// </summary>
        /// <param name="printerCloneFileID">file id</param>
        /// <returns>Printer Cloen File Data Object</returns>
        public PrinterCloneFileData GetPrinterCloneFileData(int printerCloneFileID)
        {
            // An empty object is returned when no row matches, so callers cannot use null to spot
            // a missing id.
            PrinterCloneFileData pcfd = new PrinterCloneFileData();

            SqlParameter[] sqlParams = new SqlParameter[]
				{
					new SqlParameter("@pcf_id", printerCloneFileID)
				};
            // The id is concatenated into the text, and @pcf_id is also passed. The parameter is
            // not referenced in this query text.
            using (SqlDataReader myReader = SqlHelper.ExecuteReader(Dsn, CommandType.Text,
                "select pcf_id, pcf_pcmID, pcf_modelContains,pcf_filePath,pcf_filename," +
                "pcf_attachedFileName,pcf_description,pcf_dateUploaded,pcf_user,pcf_deleted,pcf_deleteDate," +
                "pcf_modifiedDate, pcf_createDate, pcf_filesize " +
                "from printerCloneFile  where pcf_id="
                + printerCloneFileID, sqlParams))
            {
                // Only the first row is read, since pcf_id is expected to match at most one row.
                if (myReader.Read())
                {   // has been found in the DB
                    pcfd.PcfID = Convert.ToInt32(myReader["pcf_id"].ToString());
                    pcfd.PcfModel = myReader["pcf_modelContains"].ToString();
                    // A database NULL comes back as DBNull and not as null, so it is tested for
                    // DBNull and a NULL id takes the lookup below.
                    if (myReader["pcf_pcmID"] != null && !(myReader["pcf_pcmID"] is DBNull))
                        pcfd.PcfPcmID = Convert.ToInt32(myReader["pcf_pcmID"].ToString());
                    else
                    {
                        // Falls back to looking up the id from the model name read just above,
                        // which must therefore be set first.
                        PrinterUpgradeModelDB pomd = new PrinterUpgradeModelDB(Dsn);
                        int pcmID = pomd.getIDByModelName(pcfd.PcfModel);
                        pcfd.PcfPcmID = Convert.ToInt32(pcmID.ToString());
                    }
                    // NULL file sizes or dates become empty strings here, and the Convert calls
                    // throw on them.
                    pcfd.PcfFileSize = Convert.ToInt32(myReader["pcf_filesize"].ToString());
                    pcfd.PcfFilePath = myReader["pcf_filePath"].ToString();
                    pcfd.PcfFileName = myReader["pcf_filename"].ToString();
                    pcfd.PcfUserName = myReader["pcf_user"].ToString();
                    pcfd.PcfAttachedFileName = myReader["pcf_attachedFileName"].ToString();
                    pcfd.PcfDescription = myReader["pcf_description"].ToString();
                    pcfd.PcfDeleted = Convert.ToBoolean(myReader["pcf_deleted"].ToString());

                    // The delete date is read only for deleted rows. For other rows it is null
                    // whatever the column holds.
                    if (pcfd.PcfDeleted)
                    {
                        pcfd.PcfDeleteDate = Convert.ToDateTime(myReader["pcf_deleteDate"].ToString());
                    }
                    else
                    {
                        pcfd.PcfDeleteDate = null;
                    }
                    pcfd.PcfUploadedDate = Convert.ToDateTime(myReader["pcf_dateUploaded"].ToString());
                    pcfd.PcfModifiedDate = Convert.ToDateTime(myReader["pcf_modifiedDate"].ToString());
                    pcfd.PcfCreatedDate = Convert.ToDateTime(myReader["pcf_createDate"].ToString());
                }
                myReader.Close();
            }
            return pcfd;
        }

        /// <summary>
        /// Get clone file using clone file id
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="fileName"></param>
        /// <param name="isReportUpdateStatus"></param>
        /// <returns></returns>
        public PrinterCloneFileData GetPrinterCloneFile(int fileId,
            string fileName, bool isReportUpdateStatus)
        {
            PrinterCloneFileData printerCloneFileData = null;

            // isReportUpdateStatus is sent as 1 or 0 to match the procedure's bit-style flag.
            using (IDataReader reader = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "Get_PrinterCloneFile",
                new SqlParameter("@fileId", fileId),
                new SqlParameter("@fileName", fileName),
                new SqlParameter("@isReportSoftwareUpdateStatus", isReportUpdateStatus ? 1 : 0)))
            {
                if (reader == null)
                {
                    return null;
                }
                // If several rows come back, each one overwrites the last, so the final row wins.
                // No rows leaves the result null.
                while (reader.Read())
                {
                    printerCloneFileData = new PrinterCloneFileData();
                    // NULL path or name becomes "", and a NULL size becomes 0.
                    printerCloneFileData.PcfFilePath = reader.IsDBNull(0) ? "" : reader.GetString(0);
                    printerCloneFileData.PcfFileName = reader.IsDBNull(1) ? "" : reader.GetString(1);
                    printerCloneFileData.PcfFileSize = reader.IsDBNull(2) ? 0 : reader.GetInt32(2);
                }
                reader.Close();
            }
            return printerCloneFileData;
        }

        /// <summary>
        /// Check clone file using clone file id
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public PrinterCloneFileData CheckPrinterCloneFileAvailable(int fileId)
        {
            PrinterCloneFileData printerCloneFileData = null;
            // Returns null when the file is not available, and otherwise only the path and name.
            // Size is left at its default.
            using (IDataReader reader = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure,
                "Get_PrinterCloneFile_Available", new SqlParameter("@fileId", fileId)))
            {
                if (reader == null)
                {
                    return null;
                }

                // The last row wins, the same as in GetPrinterCloneFile.
                while (reader.Read())
                {
                    printerCloneFileData = new PrinterCloneFileData();
                    printerCloneFileData.PcfFilePath = reader.IsDBNull(0) ? "" : reader.GetString(0);
                    printerCloneFileData.PcfFileName = reader.IsDBNull(1) ? "" : reader.GetString(1);
                }
                reader.Close();
            }
            return printerCloneFileData;
        }

        /// <summary>
        /// Update clone file infomation
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="pcmID"></param>
        /// <param name="filename"></param>
        /// <param name="attachment"></param>
        /// <param name="description"></param>
        public void updateCloneFileInformation(int fileId, int pcmID, string filename, string attachment,
           string description)
        {
            // Unlike UpdatePrinterCloneFile, this reports no result and sets an explicit 30 second
            // timeout.
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneFile_UpdateInfoExactModel", conn);
                cmd.Parameters.AddWithValue("@pcf_id", fileId);
                cmd.Parameters.AddWithValue("@pcf_pcmID", pcmID);
                cmd.Parameters.AddWithValue("@pcf_filename", filename);
                cmd.Parameters.AddWithValue("@pcf_attachedFileName", attachment);
                cmd.Parameters.AddWithValue("@pcf_description", description);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Get clone file name by clone file id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string getFileNameById(int id)
        {
            string fileName = null;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneFile_GetFileNameById", conn);
                cmd.Parameters.AddWithValue("@pcf_id", id);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    // The last row's value is kept. GetString throws if the column is NULL, and
                    // null is returned when there are no rows.
                    while (rdr.Read())
                    {
                        fileName = rdr.GetString(0);
                    }
                }
                cmd.Connection.Close();
                return fileName;
            }
        }

        /// <summary>
        /// Get clone file description by clone file id
        /// </summary>
        /// <param name="pcf_ID"></param>
        /// <returns></returns>
        public string getDescriptionById(int pcf_ID)
        {
            string filedescription = null;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneFile_getDescriptionByID", conn);
                cmd.Parameters.AddWithValue("@pcf_id", pcf_ID);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        filedescription = rdr.GetString(0);
                    }
                }
                cmd.Connection.Close();
                return filedescription;
            }
        }

        /// <summary>
        /// Get the name, model, uploaded date of clone file by file id
        /// </summary>
        /// <param name="pcf_id"></param>
        /// <returns></returns>
        public IDataReader getFileInformation(int pcf_id)
        {
            // The connection is not disposed here. CloseConnection ties it to the reader, so the
            // caller must dispose the reader to release it.
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("printerCloneFile_GetFileInformation", conn);
            cmd.Parameters.AddWithValue("@pcf_id", pcf_id);
            cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Get clone file path by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string getPathById(int id)
        {
            string path = null;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneFile_GetPathById", conn);
                cmd.Parameters.AddWithValue("@pcf_id", id);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        path = rdr.GetString(0);
                    }
                }
                cmd.Connection.Close();
                return path;
            }
        }

        /// <summary>
        /// Get model name from cloneview by clone file id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string getModelNameFromCloneView(int id)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneFile_GetModelNameFromView", conn);
                // The output parameter is limited to 50 characters. A longer model name comes back
                // truncated.
                SqlParameter p = new SqlParameter("@result", SqlDbType.VarChar);
                p.Direction = ParameterDirection.Output;
                p.Size = 50;
                cmd.Parameters.Add(p);
                cmd.Parameters.AddWithValue("@pcf_id", id);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
                // The cast throws if the procedure leaves @result as NULL, because the value is
                // then DBNull.
                return (string)p.Value;
            }
        }

        /// <summary>
        /// Get clone count
        /// </summary>
        /// <returns></returns>
        public int GetFileCount()
        {

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("printerCloneFile_GetCount", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    object count = cmd.ExecuteScalar();
                    conn.Close();

                    // Returns -1 when the scalar is missing, NULL or not an integer, so callers
                    // can tell a failure from a real count of 0.
                    if (count != null && !(count is DBNull) && int.TryParse(count.ToString(), out int result))
                    {
                        return result;
                    }
                    else
                        return -1;
                }
            }
        }

        /// <summary>
        /// Delete files by id
        /// </summary>
        /// <param name="id"></param>
        public void deleteFileById(int id)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // The row is flagged as deleted with the local server time and is not removed. The
                // parameter spelling @pcf_delted must match the procedure.
                SqlCommand cmd = new SqlCommand("printerCloneFile_DeleteFileById", conn);
                cmd.Parameters.AddWithValue("@pcf_id", id);
                cmd.Parameters.AddWithValue("@pcf_delted", true);
                cmd.Parameters.AddWithValue("@pcf_deleteDate", DateTime.Now);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }
    }
}
