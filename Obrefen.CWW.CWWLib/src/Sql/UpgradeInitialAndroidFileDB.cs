using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// CLS Name : UpgradeInitialAndroidFileDB CLSS <br />
    /// PURPOSE : This contains the methods used in events for database operations in Initial Android Upgrade File Data <br />
    /// </summary>
    class UpgradeInitialAndroidFileDB : BaseDB, IUpgradeInitialAndroidFileDB
    {

        public UpgradeInitialAndroidFileDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// To save the data in to database
        /// </summary>
        /// <param name="upgradeFile">Upgrade Initial Android File Data object</param>
        /// <returns>bool value</returns>
        public bool InsertIntitialAndroidUpgradeFile(UpgradeInitialAndroidFileData upgradeFile)
        {
            // No id is sent, so the procedure decides which row is written.
            if (SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "androidInitialUpgradeFile_Add",
                    new SqlParameter("@auif_filePath", upgradeFile.AuifFilepath),
                    new SqlParameter("@auif_filename", upgradeFile.AuifFileName),
                    new SqlParameter("@auif_fileSize", upgradeFile.AuifFileSize),
                    new SqlParameter("@auif_description", upgradeFile.AuifDescription)) > 0)
                return true;
            return false;
        }

        /// <summary>
        ///  To Update the data in to database
        /// </summary>
        /// <param name="upgradeFile">Upgrade Initial Android File Data object</param>
        /// <returns>bool value</returns>
        public bool UpdateInitialAndroidUpgradeFile(UpgradeInitialAndroidFileData upgradeFile)
        {
            // No key is sent. The procedure applies the update to the single initial-file record.
            if (SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "androidInitialUpgradeFile_Update",
                    new SqlParameter("@auif_filename", upgradeFile.AuifFileName),
                    new SqlParameter("@auif_fileSize", upgradeFile.AuifFileSize),
                    new SqlParameter("@auif_description", upgradeFile.AuifDescription)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// To get the details of upgraded file 
        /// </summary>
        /// <returns>Upgrade Initial Android File Data Object</returns>
        public UpgradeInitialAndroidFileData GetUpgradeInitialAndroidFileData()
        {
            // Only the first row is read. With no rows, an empty object with unset fields is
            // returned.
            UpgradeInitialAndroidFileData auifd = new UpgradeInitialAndroidFileData();
            using (SqlDataReader myReader = SqlHelper.ExecuteReader(Dsn, CommandType.Text, "select auif_filePath,auif_filename,auif_description from androidInitialUpgradeFile"))
            {
                if (myReader.Read())
                {   // has been found in the DB
                    auifd.AuifFileName = myReader["auif_filename"].ToString();
                    auifd.AuifFilepath = myReader["auif_filePath"].ToString();
                    auifd.AuifDescription = myReader["auif_description"].ToString();
                }
            }
            return auifd;
        }

        /// <summary>
        /// To Delete upgraded file from database
        /// </summary>
        /// <returns>bool value</returns>
        public bool DeleteInitialAndroidUpgradeFile()
        {
            // Takes no arguments. True only if the procedure deletes at least one row.
            if (SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "androidInitialUpgradeFile_Delete") > 0)
                return true;
            return false;
        }

        /// <summary>
        /// This method will be used to get details of Initial Android Upgrade File Data .<br />
        /// </summary>
        public UpgradeInitialAndroidFileData GetInitialUpgradeAndroidFileData()
        {
            // This returns a new empty object when the reader is null, but null when there are no
            // rows. Callers must handle both.
            UpgradeInitialAndroidFileData upgradeInitialAndroidFileData = null;

            string sql =
                "SELECT [auif_filePath], [auif_filename] " +
                   " FROM [androidInitialUpgradeFile]";

            using (IDataReader reader = SqlHelper.ExecuteReader(Dsn, CommandType.Text, sql))
            {
                if (reader == null)
                {
                    return new UpgradeInitialAndroidFileData();
                }

                // The last row wins if the table holds more than one.
                while (reader.Read())
                {

                    upgradeInitialAndroidFileData = new UpgradeInitialAndroidFileData();
                    upgradeInitialAndroidFileData.AuifFilepath = reader.IsDBNull(0) ? "" : reader.GetString(0);
                    upgradeInitialAndroidFileData.AuifFileName = reader.IsDBNull(1) ? "" : reader.GetString(1);

                }
            }
            return upgradeInitialAndroidFileData;
        }
        /// <summary>
        /// Get Initial Android File latest by FileName
        /// </summary>
        /// <param name="FileName">File Name </param>
        /// <returns>The Initial AndroidFileData</returns>
        public UpgradeInitialAndroidFileData GetInitialUpgradeAndroidFileData(string FileName)
        {
            UpgradeInitialAndroidFileData upgradeInitialAndroidFileData = null;

            // The file name is bound as a parameter, so the match is exact.
            string sql =
                "SELECT [auif_filePath], [auif_filename], [auif_filesize] " +
                "FROM [androidInitialUpgradeFile] " +
                "WHERE auif_filename = @filename";

            List<SqlParameter> parms = new List<SqlParameter>();
            parms.Add(new SqlParameter("@filename", FileName));
            using (IDataReader reader = SqlHelper.ExecuteReader(Dsn, CommandType.Text, sql, parms.ToArray()))
            {
                if (reader == null)
                {
                    return null;
                }

                while (reader.Read())
                {

                    upgradeInitialAndroidFileData = new UpgradeInitialAndroidFileData();
                    upgradeInitialAndroidFileData.AuifFilepath = reader.IsDBNull(0) ? "" : reader.GetString(0);
                    upgradeInitialAndroidFileData.AuifFileName = reader.IsDBNull(1) ? "" : reader.GetString(1);
                    upgradeInitialAndroidFileData.AuifFileSize = reader.IsDBNull(2) ? 0 : reader.GetInt32(2);

                }
            }
            return upgradeInitialAndroidFileData;
        }

        /// <summary>
        /// Update Initial Android Upgrade File
        /// </summary>
        /// <param name="FileDescription"></param>
        /// <returns></returns>
        public bool UpdateInitialAndroidUpgradeFileDescription(string FileDescription)
        {

            // There is no WHERE clause, so every row in the table gets the description. A null
            // description is stored as an empty string.
            string sql = "UPDATE androidInitialUpgradeFile SET auif_description = @description";
            if (SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql,
                    new SqlParameter("@description", FileDescription ?? string.Empty)) > 0)
                return true;
            return false;
        }
    }

}
