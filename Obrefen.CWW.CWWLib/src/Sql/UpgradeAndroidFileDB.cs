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
    /// CLS Name : UpgradeAndroidFileDB CLSS <br />
    /// PURPOSE : This contains the methods used in events for database operations in Android Upgrade File Data <br />
    /// </summary>
    class UpgradeAndroidFileDB : BaseDB, IUpgradeAndroidFileDB
    {

        public UpgradeAndroidFileDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// To save the data in to database
        /// </summary>
        /// <param name="upgradeFile">Upgrade Android File Data object</param>
        /// <returns>bool value</returns>
        public bool InsertAndroidUpgradeFile(UpgradeAndroidFileData upgradeFile)
        {
            // Returns true only when at least one row is affected.
            if (SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "androidUpgradeFile_Add",
                    new SqlParameter("@auf_id", upgradeFile.AupID),
                    new SqlParameter("@auf_filePath", upgradeFile.AupFilepath),
                    new SqlParameter("@auf_filename", upgradeFile.AupFileName),
                    new SqlParameter("@auf_attachedFileName", upgradeFile.AupAttachedFileName),
                    new SqlParameter("@auf_filesize", upgradeFile.AufFileSize),
                    new SqlParameter("@auf_description", upgradeFile.AufDescription),
                    new SqlParameter("@auf_upgradeType", upgradeFile.AufUpgradeType)) > 0)
                return true;
            return false;
        }

        /// <summary>
        ///  To Update the data in to database
        /// </summary>
        /// <param name="upgradeFile">Upgrade Android File Data object</param>
        /// <returns>bool value</returns>
        public bool UpdateAndroidUpgradeFile(UpgradeAndroidFileData upgradeFile)
        {
            // File path and size are not sent, so an update cannot change where the package is
            // stored.
            if (SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "androidUpgradeFile_Update",
                    new SqlParameter("@auf_id", upgradeFile.AupID),
                    new SqlParameter("@auf_filename", upgradeFile.AupFileName),
                    new SqlParameter("@auf_attachedFileName", upgradeFile.AupAttachedFileName),
                    new SqlParameter("@auf_description", upgradeFile.AufDescription),
                    new SqlParameter("@auf_upgradeType", upgradeFile.AufUpgradeType)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// To get the details of upgradefile based on its id
        /// </summary>
        /// <param name="upgradeAndroidFileID">file id</param>
        /// <returns>Upgrade Android File Data Object</returns>
        public UpgradeAndroidFileData GetUpgradeAndroidFileData(int upgradeAndroidFileID)
        {
            // An empty object is returned when the id is not found, never null.
            UpgradeAndroidFileData audawfd = new UpgradeAndroidFileData();

            SqlParameter[] sqlParams = new SqlParameter[]
				{
					new SqlParameter("@auf_id", upgradeAndroidFileID)
				};
            // The id is concatenated into the SQL text. The @auf_id parameter is passed but not
            // referenced by the text.
            using (SqlDataReader myReader = SqlHelper.ExecuteReader(Dsn, CommandType.Text, "SELECT auf_id, auf_filePath, auf_filename, auf_attachedFileName, auf_description, auf_filesize, auf_upgradeType FROM androidUpgradeFile WHERE auf_id=" + upgradeAndroidFileID, sqlParams))
            {
                if (myReader.Read())
                {
                    audawfd.AupID = Convert.ToInt32(myReader["auf_id"].ToString());
                    audawfd.AupFileName = myReader["auf_filename"].ToString();
                    audawfd.AupFilepath = myReader["auf_filePath"].ToString();
                    audawfd.AupAttachedFileName = myReader["auf_attachedFileName"].ToString();
                    audawfd.AufDescription = myReader["auf_description"].ToString();
                    // NULL size or upgrade type makes Convert.ToInt32 throw on the empty string.
                    audawfd.AufFileSize = Convert.ToInt32(myReader["auf_filesize"].ToString());
                    audawfd.AufUpgradeType = Convert.ToInt32(myReader["auf_upgradeType"].ToString());
                }
            }
            return audawfd;
        }

        /// <summary>
        /// This method will be used to get Upgrade Android File Data by printerid.<br />
        /// </summary>
        /// <param name="printerId">Printer id</param>
        /// <param name="fileName">file name</param>
        /// <param name="isReportUpdateStatus">Is report update status</param>
        /// <returns>The Upgrade Android File Data</returns>
        public UpgradeAndroidFileData GetUpgradeAndroidPackage(int printerId,
            string fileName, bool isReportUpdateStatus)
        {
            UpgradeAndroidFileData upgradeAndroidFileData = null;

            // isReportUpdateStatus is sent as 1 or 0. The procedure selects the package by printer
            // and not by file id.
            using (IDataReader reader = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "Get_AndroidUpgradeFile",
                new SqlParameter("@printerId", printerId),
                new SqlParameter("@fileName", fileName),
                new SqlParameter("@isReportSoftwareUpdateStatus", isReportUpdateStatus ? 1 : 0)))
            {
                if (reader == null)
                {
                    return null;
                }
                // The last row wins. No rows leaves null, and a NULL size becomes 0.
                while (reader.Read())
                {

                    upgradeAndroidFileData = new UpgradeAndroidFileData();
                    upgradeAndroidFileData.AupFilepath = reader.IsDBNull(0) ? "" : reader.GetString(0);
                    upgradeAndroidFileData.AupFileName = reader.IsDBNull(1) ? "" : reader.GetString(1);
                    upgradeAndroidFileData.AufFileSize = reader.IsDBNull(2) ? 0 : reader.GetInt32(2);
                }
            }
            return upgradeAndroidFileData;
        }

        /// <summary>
        /// This method will be used to get Upgrade Android File Data by printerid.<br />
        /// </summary>
        /// <param name="printerId">Printer id</param>
        /// <returns>The  Upgrade Android PackageData</returns>
        public UpgradeAndroidFileData CheckUpgradeAndroidPackageAvailable(int printerId, int upgradeDeviceType)
        {
            UpgradeAndroidFileData upgradeAndroidFileData = null;

            // upgradeDeviceType is passed as @upgradeType to filter packages by type. Null means
            // none is available.
            using (IDataReader reader = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "Get_AndroidUpgradeFile_Available",
                new SqlParameter("@printerId", printerId),
                new SqlParameter("@upgradeType", upgradeDeviceType)))
            {
                if (reader == null)
                {
                    return null;
                }

                while (reader.Read())
                {
                    upgradeAndroidFileData = new UpgradeAndroidFileData();
                    upgradeAndroidFileData.AupFilepath = reader.IsDBNull(0) ? "" : reader.GetString(0);
                    upgradeAndroidFileData.AupFileName = reader.IsDBNull(1) ? "" : reader.GetString(1);
                }
            }
            return upgradeAndroidFileData;
        }

        /// <summary>
        /// This method will be used to insert the task status.<br />
        /// </summary>
        /// <param name="scheduleTaskId">The task id</param>
        /// <param name="printerId">The printer id</param>
        /// <param name="dateTime">The date time</param>
        /// <param name="upgradeStatus">The package Upgrade Status</param> 
        public bool InsertScheduledAndroidUpgradeStatus(int scheduleTaskId, int printerId, DateTime dateTime, int upgradeStatus,string failureReason)
        {
            // failureReason is passed as given. True means at least one row was inserted.
            if (SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "Insert_AndroidUpgradeStatus",
                  new SqlParameter("@taskId", scheduleTaskId),
                  new SqlParameter("@printerId", printerId),
                  new SqlParameter("@printerUpgradeStatus", upgradeStatus),
                  new SqlParameter("@statusDateTime", dateTime),
                  new SqlParameter("@failureReason", failureReason)
                    ) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// To Get Android Upgrade File Name By Using Id
        /// </summary>
        /// <param name="id">Android upgrade file id</param>
        /// <returns>Android upgrade file name</returns>
        public string getFileNameById(int id)
        {
            string filename = null;

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("AndroidUpgradeFile_GetFileNameByFileId", conn);

                cmd.Parameters.AddWithValue("@auf_id", id);
                cmd.CommandTimeout = 30; // in seconds
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // The last row's name is kept. GetString throws on NULL.
                        filename = rdr.GetString(0);
                    }
                }
                cmd.Connection.Close();
            }
            return filename;
        }

    }
}
