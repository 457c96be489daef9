using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// db access for printercloneFile
    /// </summary>
    public class PrinterCloneFileDB : BaseDB, Obrefen.CWW.CWWLib.interfaces.IPrinterCloneFileDB
    {
        private Obrefen.CWW.CWWLib.interfaces.IPrinterCloneFileDB printerCloneFileDB;

        /// <summary>
        /// public constructor
        /// </summary>
        /// <param name="Dsn"></param>
        public PrinterCloneFileDB(string Dsn)
            : base(Dsn)
        {
            // This type passes only a SQL Server implementation with no Compact one. On a Compact
            // DSN the field may be left null.
            this.printerCloneFileDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.PrinterCloneFileDB),
                                 null,
                                 null) as Obrefen.CWW.CWWLib.interfaces.IPrinterCloneFileDB;
        }

        /// <summary>
        /// The parameterless constructor never assigns printerCloneFileDB, so every method on an
        /// instance built this way throws NullReferenceException.
        /// </summary>
        public PrinterCloneFileDB()
        {

        }

        /// <summary>
        /// Call to insert PrinterCloneFileData into db
        /// </summary>
        /// <returns></returns>
        public bool InsertPrinterCloneFile(PrinterCloneFileData cloneFile)
        {            
            return this.printerCloneFileDB.InsertPrinterCloneFile(cloneFile);
         
        }


        /// <summary>
        /// Call to update a clone file in the db
        /// </summary>
        /// <param name="cloneFile"></param>
        /// <returns></returns>
        public bool UpdatePrinterCloneFile(PrinterCloneFileData cloneFile)
        {           
            return this.printerCloneFileDB.UpdatePrinterCloneFile(cloneFile);              
        }



        /// <summary>
        /// Call to get the clone file of the specified id
        /// </summary>
        /// <param name="printerCloneFileID"></param>
        /// <returns></returns>
        public PrinterCloneFileData GetPrinterCloneFileData(int printerCloneFileID)
        {
            return this.printerCloneFileDB.GetPrinterCloneFileData(printerCloneFileID);

        }

        /// <summary>
        /// isReportSoftwareUpdateStatus is passed straight to the store, which defines what it
        /// does.
        /// </summary>
        public PrinterCloneFileData GetPrinterCloneFile(int fileId, string fileName, bool isReportSoftwareUpdateStatus)
        {
            return this.printerCloneFileDB.GetPrinterCloneFile(fileId, fileName, isReportSoftwareUpdateStatus);
        }

        /// <summary>
        /// The caller must dispose the returned reader.
        /// </summary>
        public IDataReader getFileInformation(int pcf_id)
        {
            return this.printerCloneFileDB.getFileInformation(pcf_id);
        }

        public int GetFileCount()
        {
            return this.printerCloneFileDB.GetFileCount();
        }

        public String getFileNameById(int id)
        {
            return this.printerCloneFileDB.getFileNameById(id);
        }

        public string getDescriptionById(int id)
        {
            return this.printerCloneFileDB.getDescriptionById(id);
        }

        public string getPathById(int id)
        {
            return this.printerCloneFileDB.getPathById(id);
        }

        /// <summary>
        /// Checks to see if a CloneFile is availble for a particular file id.
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns>Returns a File</returns>
        public PrinterCloneFileData CheckPrinterCloneFileAvailable(int fileId)
        {
            // This call uses the field without "this." but reaches the same implementation as the
            // other methods.
            return printerCloneFileDB.CheckPrinterCloneFileAvailable(fileId);
        }

        public string getModelNameFromCloneView(int id)
        {
            return this.printerCloneFileDB.getModelNameFromCloneView(id);
        }

        /// <summary>
        /// Call to delete PrinterCloneFileData from db
        /// </summary>
        public void deleteFileById(int id)
        {
            this.printerCloneFileDB.deleteFileById(id);
        }

        /// <summary>
        /// Call to update the clone file information in the db
        /// </summary>
        public void updateCloneFileInformation(int fileId, int pcfID, string filename, string attachment, string description)
        {
            // fileId and pcfID are two separate identifiers. Keep them in this order when calling.
            this.printerCloneFileDB.updateCloneFileInformation(fileId, pcfID, filename, attachment, description);
        }
    }
}
