using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Reads and writes the printerUpgradeFile table; each file targets printers in one of three
    /// ways: an exact model ID, a model substring, or a NIC model.
    /// </summary>
    internal class PrinterUpgradeFileDB : BaseDB, IPrinterUpgradeFileDB
    {
        /// <summary>
        /// Constructor for PrinterUpgradeFileDB
        /// </summary>
        public PrinterUpgradeFileDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; null passes
        /// through as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region IPrinterUpgradeFileDB Members
        /// <summary>
        /// Adds a file 
        /// </summary>
        public int addUpdateFile(string model, string manufacturer, string filePath, string fileName, string description, int filesize, string attachedFileName, int upgradeFileType, int upgradeMethod, int fileType, string fileVersion, DateTime? fileDownloadedDateTime)
        {
            int returnId = -1;
            string SQL = null;

            // 0 = exact model, 1 = model contains, 2 = NIC model. Any other value inserts nothing
            // and returns -1.
            switch (upgradeFileType)
            {
                case 0:		//exact model
                    {
                        PrinterUpgradeModelDB pumDB = new PrinterUpgradeModelDB(Dsn);

                        // If the model name is not in printerUpgradeModel this yields -1, and that
                        // -1 is stored as puf_pumID.
                        int printerId = pumDB.getIDByModelName(model);
                        SQL = string.Format("INSERT INTO printerUpgradeFile(puf_pumID,puf_manufacturerID,puf_filePath,puf_filename, \r\n\t                                         puf_description,puf_attachedFileName,puf_filesize,puf_upgradeMethod,puf_fileType)\r\n\t                                         VALUES (@puf_pumID,@puf_manufacturerID,@puf_filePath,@puf_filename,\r\n                                             @puf_description,@puf_attachedFileName,@puf_filesize,@puf_upgradeMethod,@puf_fileType)");
                        // Returns the new record ID; the exact-model branch fills puf_pumID and
                        // leaves puf_modelContains and puf_nicModel unset.
                        returnId = XDADbHelper.ExecuteNonQueryReturnRecordID(Dsn,SQL,
                            new KeyValuePair<string,object>("@puf_pumID",printerId),
                            new KeyValuePair<string,object>("@puf_manufacturerID",manufacturer),
                            new KeyValuePair<string,object>("@puf_filePath",filePath),
                            new KeyValuePair<string,object>("@puf_filename",fileName),
                            new KeyValuePair<string,object>("@puf_description",description),
                            new KeyValuePair<string,object>("@puf_attachedFileName",attachedFileName),
                            new KeyValuePair<string,object>("@puf_filesize",filesize),
                            new KeyValuePair<string,object>("@puf_upgradeMethod",upgradeMethod),
                            new KeyValuePair<string,object>("@puf_fileType",fileType));
                    }
                    break;
                case 1:     //modelContains
                    // Same insert as the exact case but the model string goes into
                    // puf_modelContains instead of a model ID.
                    SQL = string.Format("INSERT INTO printerUpgradeFile (\r\n\t                                        puf_modelContains,\r\n\t                                        puf_manufacturerID,\r\n\t                                        puf_filePath,\r\n\t                                        puf_filename, \r\n\t                                        puf_description,\r\n\t                                        puf_attachedFileName,\r\n\t                                        puf_filesize,\r\n\t                                        puf_upgradeMethod,\r\n                                            puf_fileType)\r\n\t                                        VALUES (\r\n\t                                        @puf_modelContains,\r\n\t                                        @puf_manufacturerID,\r\n\t                                        @puf_filePath,\r\n\t                                        @puf_filename,\r\n\t                                        @puf_description,\r\n\t                                        @puf_attachedFileName,\r\n\t                                        @puf_filesize,\r\n\t                                        @puf_upgradeMethod,\r\n                                            @puf_fileType)");
                    returnId = XDADbHelper.ExecuteNonQueryReturnRecordID(Dsn, SQL,
                        new KeyValuePair<string,object>("@puf_modelContains", model),
                        new KeyValuePair<string,object>("@puf_manufacturerID", manufacturer),
                        new KeyValuePair<string,object>("@puf_filePath", filePath),
                        new KeyValuePair<string,object>("@puf_filename", fileName),
                        new KeyValuePair<string,object>("@puf_description", description),
                        new KeyValuePair<string,object>("@puf_attachedFileName", attachedFileName),
                        new KeyValuePair<string,object>("@puf_filesize", filesize),
                        new KeyValuePair<string,object>("@puf_upgradeMethod", upgradeMethod),
                        new KeyValuePair<string,object>("@puf_fileType", fileType));
                    break;
                case 2:     //nicModel
                    // Here the model string is stored in puf_nicModel.
                    SQL = string.Format("INSERT INTO printerUpgradeFile (\r\n\t                                    puf_nicModel,\r\n\t                                    puf_manufacturerID,\r\n\t                                    puf_filePath,\r\n\t                                    puf_filename, \r\n\t                                    puf_description,\r\n\t                                    puf_attachedFileName,\r\n\t                                    puf_filesize,\r\n\t                                    puf_upgradeMethod,\r\n                                        puf_fileType)\r\n\t                                    VALUES (\r\n\t                                    @puf_nicModel,\r\n\t                                    @puf_manufacturerID,\r\n\t                                    @puf_filePath,\r\n\t                                    @puf_filename,\r\n\t                                    @puf_description,\r\n\t                                    @puf_attachedFileName,\r\n\t                                    @puf_filesize,\r\n\t                                    @puf_upgradeMethod,\r\n                                        @puf_fileType)");
                    returnId = XDADbHelper.ExecuteNonQueryReturnRecordID(Dsn, SQL,
                        new KeyValuePair<string,object>("@puf_nicModel", model),
                        new KeyValuePair<string,object>("@puf_manufacturerID", manufacturer),
                        new KeyValuePair<string,object>("@puf_filePath", filePath),
                        new KeyValuePair<string,object>("@puf_filename", fileName),
                        new KeyValuePair<string,object>("@puf_description", description),
                        new KeyValuePair<string,object>("@puf_attachedFileName", attachedFileName),
                        new KeyValuePair<string,object>("@puf_filesize", filesize),
                        new KeyValuePair<string,object>("@puf_upgradeMethod", upgradeMethod),
                        new KeyValuePair<string,object>("@puf_fileType", fileType));
                    break;
            }

            return returnId;
        }

        public void deleteFileById(int id)
        {
            string SQL = string.Format("DELETE FROM printerUpgradeFile WHERE puf_id =  {0}", id);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, SQL);
        }

        public DataTable getDataTable()
        {
            string SQL = string.Format("SELECT * FROM printerUpgradeFile");
            DataSet pufDataSet = XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, SQL);
            DataTable pufDataTable = new DataTable();
            // An empty DataTable is returned when the query yields no table, so callers never get
            // null.
            if (pufDataSet.Tables.Count > 0)
                pufDataTable = pufDataSet.Tables[0];

            return pufDataTable;
        }

        /// <summary>
        /// Get the count of firmwares
        /// </summary>
        public int GetFileCount()
        {
            string SQL = string.Format("SELECT Count(*) from printerUpgradeFile");
            object fileCount = XDADbHelper.ExecuteScalar(Dsn,CommandType.Text,SQL);
            // Returns -1 only when the scalar is null; an empty table gives 0.
            if(fileCount!=null)
                return (int)fileCount;
            else
                return -1;
        }

        /// <summary>
        /// Get File Information
        /// </summary>
        /// <param name="puf_id">the id of the file</param>
        public IDataReader getFileInformation(int puf_id)
        {
            string SQL = string.Format("SELECT * FROM printerUpgradeFile WHERE puf_id = {0}", puf_id);
            // The caller owns the returned reader and must dispose it.
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL);
        }

        /// <summary>
        /// Returns the filename of the file
        /// </summary>
        /// <param name="id">id of the file</param>
        public string getFileNameById(int id)
        {
            string fileName = null;
            string SQL = string.Format("SELECT puf_filename FROM printerUpgradeFile WHERE puf_id = {0}", id);
            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn,CommandType.Text,SQL))
            {
                // If several rows matched, the last one read wins; null when none match.
                while (myReader.Read())
                    fileName = getDBString(myReader, "puf_filename");
            }
            return fileName;
        }

        /// <summary>
        /// returns manufacturer id based on puf_id
        /// </summary>
        public int getManufacturerByPufID(string puf_ID)
        {
            int manufacturerId = -1;
            // The ID is compared as a quoted literal, so the string is escaped first.
            string SQL = string.Format(@"SELECT   puf_manufacturerID
                                              FROM       printerUpgradeFile
                                              WHERE      (printerUpgradeFile.puf_id = '{0}')", EscapeSqlLiteral(puf_ID));

            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                while (myReader.Read())
                    manufacturerId = getDBInt32(myReader, "puf_manufacturerID");                    
            }
            return manufacturerId;
        }

        /// <summary>
        /// returns description based on puf_id
        /// </summary>
        public string getDescriptionByPufID(int puf_ID)
        {
            string descText = null;
            string SQL = string.Format(@"SELECT puf_description FROM printerUpgradeFile WHERE (printerUpgradeFile.puf_id = '{0}')", puf_ID.ToString());

            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                while (myReader.Read())
                    descText = getDBString(myReader, "puf_description");    
            }
            return descText;
        }

        /// <summary>
        /// Returns the manufacturer based on the taskId
        /// </summary>
        public int getManufacturerByTaskID(string taskId)
        {
            int manufacturerId=-1;
           
            string SQL = string.Format(@"SELECT     puf_manufacturerID
                                                FROM       printerUpgradeTasks INNER JOIN
                                                printerUpgradeFile ON printerUpgradeTasks.pt_pufid = printerUpgradeFile.puf_id
                                                WHERE     (printerUpgradeTasks.pt_id = '{0}')", EscapeSqlLiteral(taskId));

            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                while (myReader.Read())
                    manufacturerId = getDBInt32(myReader, "puf_manufacturerID");
            }
            return manufacturerId;
        }

        /// <summary>
        /// Takes the policy with the latest pufp_lastEnforceStartDate for the task; false when the
        /// task has no policy row.
        /// </summary>
        public bool getFirmwarePolicyPatchEnabledByTaskID(int taskId)
        {
            bool isPatchEnabled = false;

            string SQL = string.Format(@" SELECT TOP 1 f.pufp_enableFirmwarePatch FROM printerUpgradeTasks t 
                                                 INNER JOIN [PrinterUpgradeFirmwarePolicy] f ON t.[pt_pufid]=f.[pufp_id] 
                                                 and t.[pt_id]= '{0}' ORDER BY f.pufp_lastEnforceStartDate DESC", taskId.ToString());

            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                while (myReader.Read())
                    isPatchEnabled = Convert.ToBoolean(getDBString(myReader, "pufp_enableFirmwarePatch"));
            }
            return isPatchEnabled;
        }

        /// <summary>
        /// gets the manufacturer's download url based on id
        /// </summary>
        public string getManufacturerDownloadURL(string id)
        {
            string downloadUrl=null;

            string SQL = string.Format(@"SELECT m_siteURL FROM manufacturer WHERE m_manufacturerID = '{0}'", EscapeSqlLiteral(id));

            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                while (myReader.Read())
                    downloadUrl = getDBString(myReader, "m_siteURL");
            }
            return downloadUrl;
        }

        public string getModelNameFromUpgradeView(int puf_id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string getPathById(int id)
        {
            string filePath = null;
            string SQL = string.Format("SELECT puf_filePath FROM printerUpgradeFile WHERE puf_id = {0}", id);
            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                while (myReader.Read())
                    filePath = getDBString(myReader, "puf_filePath");
            }
            return filePath;
        }

        /// <summary>
        /// Returns 0, 1 or 2 matching the upgradeFileType codes used by addUpdateFile, or -1 when
        /// the row is missing or has none of the three targets.
        /// </summary>
        public int isExactModel(int puf_id)
        {
            int result = -1;
            string SQL = string.Format("SELECT puf_pumID, puf_modelContains, puf_nicModel FROM printerUpgradeFile WHERE puf_id = {0}", puf_id);
            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                
                while (myReader.Read())
                {
                    // A puf_pumID of 0 or below is not treated as an exact model, so the check
                    // falls through to the other columns.
                    if (!myReader.IsDBNull(0) && myReader.GetInt32(0) > 0)
                        result = 0;
                    else if (!myReader.IsDBNull(1))
                        result = 1;
                    else if (!myReader.IsDBNull(2))
                        result = 2;
                    else result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// The upgrade method and file type are left unchanged by all three update methods.
        /// </summary>
        public void updateFileInformationExact(int fileId, int pumID, string manufacturer, string filename, string attachment, string description)
        {
            string SQL = string.Format("UPDATE printerUpgradeFile SET puf_pumID = @puf_pumID, puf_manufacturerID = @puf_manufacturerID, puf_filename = @puf_filename, puf_attachedFileName = @puf_attachedFileName, puf_description = @puf_description WHERE puf_id = @puf_id");
            XDADbHelper.ExecuteNonQueryReturnRecordID(Dsn, SQL,
                new KeyValuePair<string,object>("@puf_pumID", pumID),
                new KeyValuePair<string,object>("@puf_manufacturerID", manufacturer),
                new KeyValuePair<string,object>("@puf_filename", filename),
                new KeyValuePair<string,object>("@puf_attachedFileName", attachment),
                new KeyValuePair<string,object>("@puf_description", description),
                new KeyValuePair<string,object>("@puf_id", fileId));
        }

        /// <summary>
        /// upgradeMethod is accepted but not written by this update.
        /// </summary>
        public void updateFileInformationModelContains(int fileId, string modelContains, string manufacturer, string filename, string attachment, string description, int upgradeMethod)
        {
            string SQL = string.Format("UPDATE printerUpgradeFile SET puf_modelContains = @puf_modelContains, puf_manufacturerID = @puf_manufacturerID, puf_filename = @puf_filename, puf_attachedFileName = @puf_attachedFileName, puf_description = @puf_description WHERE puf_id = @puf_id");
            XDADbHelper.ExecuteNonQueryReturnRecordID(Dsn, SQL,
                new KeyValuePair<string,object>("@puf_modelContains", modelContains),
                new KeyValuePair<string,object>("@puf_manufacturerID", manufacturer),
                new KeyValuePair<string,object>("@puf_filename", filename),
                new KeyValuePair<string,object>("@puf_attachedFileName", attachment),
                new KeyValuePair<string,object>("@puf_description", description),
                new KeyValuePair<string,object>("@puf_id", fileId));
        }

        public void updateFileInformationNicModel(int fileId, string nicModel, string manufacturer, string filename, string attachment, string description, int upgradeMethod)
        {
            string SQL = string.Format("UPDATE printerUpgradeFile SET puf_nicModel = @puf_nicModel, puf_manufacturerID = @puf_manufacturerID, puf_filename = @puf_filename, puf_attachedFileName = @puf_attachedFileName, puf_description = @puf_description WHERE puf_id = @puf_id");
            XDADbHelper.ExecuteNonQueryReturnRecordID(Dsn, SQL,
                new KeyValuePair<string,object>("@puf_nicModel", nicModel),
                new KeyValuePair<string,object>("@puf_manufacturerID", manufacturer),
                new KeyValuePair<string,object>("@puf_filename", filename),
                new KeyValuePair<string,object>("@puf_attachedFileName", attachment),
                new KeyValuePair<string,object>("@puf_description", description),
                new KeyValuePair<string,object>("@puf_id", fileId));
        }
        #endregion
    }
}
