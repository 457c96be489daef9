using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System;
using System.Data;

using System.Data.SqlClient;





namespace Obrefen.CWW.CWWLib
{

    /// <summary>
    /// Wraps the SQL Server or compact back end chosen at construction. Every member forwards to it
    /// unchanged.
    /// </summary>
    public class PrinterUpgradeFileDB : BaseDB, IPrinterUpgradeFileDB
    {
        #region Private Members
        private IPrinterUpgradeFileDB printerUpgradeFileDB = null;
        #endregion Private Members

        #region Constructors

        /// <summary>
        /// This constructor leaves printerUpgradeFileDB null, so every method on an instance built
        /// this way throws NullReferenceException.
        /// </summary>
        public PrinterUpgradeFileDB() { }

        public PrinterUpgradeFileDB(string Dsn)
            : base(Dsn)
        {
            // The "as" cast yields null when the created object does not implement
            // IPrinterUpgradeFileDB, and the failure only surfaces on the first call.
            printerUpgradeFileDB = CreateDatabaseObject(typeof(CWWLib.Sql.PrinterUpgradeFileDB),
                                                                  typeof(CWWLib.SqlCe.PrinterUpgradeFileDB),
                                                                  null) as IPrinterUpgradeFileDB;
        }

        #endregion Constructors

        //--------------------------------------------------------
        // PRINTER UPGRADE FILES
        //--------------------------------------------------------

        public int addUpdateFile(string model, string manufacturer, string filePath, string fileName, string description, int filesize, string attachedFileName, int upgradeFileType, int upgradeMethod, int fileType = 0, string fileVersion = null, DateTime? fileDownloadedDateTime = null)
        {
            // fileType, fileVersion and fileDownloadedDateTime are optional and default to 0, null
            // and null. The int result comes from the back end.
            return printerUpgradeFileDB.addUpdateFile(model, manufacturer, filePath, fileName, description, filesize, attachedFileName, upgradeFileType, upgradeMethod, fileType, fileVersion, fileDownloadedDateTime);
        }

        public void deleteFileById(int id)
        {
            printerUpgradeFileDB.deleteFileById(id);
        }

        public DataTable getDataTable()
        {
            return printerUpgradeFileDB.getDataTable();
        }

        public int GetFileCount()
        {
            return printerUpgradeFileDB.GetFileCount();
        }

        public IDataReader getFileInformation(int puf_id)
        {
            return printerUpgradeFileDB.getFileInformation(puf_id);
        }

        public string getFileNameById(int id)
        {
            return printerUpgradeFileDB.getFileNameById(id);
        }

        /// <summary>
        /// This lookup takes the id as a string, while getDescriptionByPufID takes an int.
        /// </summary>
        public int getManufacturerByPufID(string puf_ID)
        {
            return printerUpgradeFileDB.getManufacturerByPufID(puf_ID);
        }

        public string getDescriptionByPufID(int puf_ID)
        {
            return printerUpgradeFileDB.getDescriptionByPufID(puf_ID);
        }

        public int getManufacturerByTaskID(string taskId)
        {
            return printerUpgradeFileDB.getManufacturerByTaskID(taskId);
        }


        public bool getFirmwarePolicyPatchEnabledByTaskID(int taskId)
        {
            return printerUpgradeFileDB.getFirmwarePolicyPatchEnabledByTaskID(taskId);
        }

        public string getManufacturerDownloadURL(string id)
        {
            return printerUpgradeFileDB.getManufacturerDownloadURL(id);
        }

        public string getModelNameFromUpgradeView(int puf_id)
        {
            return printerUpgradeFileDB.getModelNameFromUpgradeView(puf_id);

        }

        public string getPathById(int id)
        {
            return printerUpgradeFileDB.getPathById(id);
        }

        /// <summary>
        /// Returns an int rather than a bool. Its meaning is set by the back end.
        /// </summary>
        public int isExactModel(int puf_id)
        {
            return printerUpgradeFileDB.isExactModel(puf_id);
        }

        /// <summary>
        /// The three update variants differ in how the file is tied to models: by model id here, by
        /// a model substring, or by a NIC model. Only the last two carry upgradeMethod.
        /// </summary>
        public void updateFileInformationExact(
            int fileId,
            int pumID,
            string manufacturer,
            string filename,
            string attachment,
            string description)
        {
            printerUpgradeFileDB.updateFileInformationExact(fileId, pumID, manufacturer, filename, attachment, description);

        }

        public void updateFileInformationModelContains(
            int fileId,
            string modelContains,
            string manufacturer,
            string filename,
            string attachment,
            string description,
            int upgradeMethod)
        {
            printerUpgradeFileDB.updateFileInformationModelContains(
                fileId,
                modelContains,
                manufacturer,
                filename,
                attachment,
                description,
                upgradeMethod);
        }

        public void updateFileInformationNicModel(
            int fileId,
            string nicModel,
            string manufacturer,
            string filename,
            string attachment,
            string description,
            int upgradeMethod)
        {
            printerUpgradeFileDB.updateFileInformationNicModel(fileId, nicModel, manufacturer, filename, attachment, description, upgradeMethod);

        }
    }
}
