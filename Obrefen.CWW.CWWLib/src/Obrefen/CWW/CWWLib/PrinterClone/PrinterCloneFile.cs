/*
 * Passes clone-file requests straight to the database layer. Each public method builds a new
 * PrinterCloneFileDB from the connection string in GS.Dsn, makes one call with its arguments
 * unchanged and returns that result as it comes back. Because a new DB helper is made per call,
 * nothing is carried over between calls, and calls can come in any order. The settings object
 * reaches the class only through the Base constructor, so GS must carry a valid Dsn before any
 * method is used.
 */
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.PrinterClone
{
    public class PrinterCloneFile : Base
    {
        /// <summary>
        /// GS goes to Base and is read again on every call below, so a settings change shows up on
        /// the next call.
        /// </summary>
        public PrinterCloneFile(IGlobalSettings GS) : base(GS)
        {
        }

        /// <summary>
        /// Inserts new Printer Clone file into the database
        /// </summary>
        /// <param name="upgradeFile">PrinterCloneFileData object</param>
        public bool InsertNewPrinterCloneFile(Obrefen.CWW.CWWLib.Entities.PrinterCloneFileData upgradeFile)
        {
            // Whatever true or false the DB helper gives back is returned without checks or
            // retries.
            PrinterCloneFileDB dbObj = new PrinterCloneFileDB(GS.Dsn);
            return dbObj.InsertPrinterCloneFile(upgradeFile);
        }

        /// <summary>
        /// Update existing Printer Clone File
        /// </summary>
        /// <param name="cloneFile">PrinterCloneFile object</param>
        public bool UpdatePrinterCloneFile(Obrefen.CWW.CWWLib.Entities.PrinterCloneFileData cloneFile)
        {
            PrinterCloneFileDB dbObj = new PrinterCloneFileDB(GS.Dsn);
            return dbObj.UpdatePrinterCloneFile(cloneFile);
        }

        /// <summary>
        /// Has no summary of its own; it looks up one record by its id and returns the DB helper's
        /// result unchanged, null included.
        /// </summary>
        public Obrefen.CWW.CWWLib.Entities.PrinterCloneFileData GetPrinterCloneFileData(int printerCloneFileID)
        {
            PrinterCloneFileDB dbObj = new PrinterCloneFileDB(GS.Dsn);
            return dbObj.GetPrinterCloneFileData(printerCloneFileID);
        }

        /// <summary>
        /// This method returns PrinterCloneFileData object for a given fileId
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public Obrefen.CWW.CWWLib.Entities.PrinterCloneFileData CheckPrinterCloneFileAvailable(int fileId)
        {
            // Same pattern as the lookups above: a fresh helper on the current Dsn and a single
            // forwarded call.
            PrinterCloneFileDB dbObj = new PrinterCloneFileDB(GS.Dsn);
            return dbObj.CheckPrinterCloneFileAvailable(fileId);
        }

        /// <summary>
        /// This method returns PrinterCloneFileData object for a given fileId
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public Obrefen.CWW.CWWLib.Entities.PrinterCloneFileData GetPrinterCloneFile(int fileId, string fileName, bool isReportSoftwareUpdateStatus)
        {
            // All three arguments go through unchanged; any use of fileName or
            // isReportSoftwareUpdateStatus happens in the DB helper.
            PrinterCloneFileDB dbObj = new PrinterCloneFileDB(GS.Dsn);
            return dbObj.GetPrinterCloneFile(fileId, fileName, isReportSoftwareUpdateStatus);
        }
    }
}
