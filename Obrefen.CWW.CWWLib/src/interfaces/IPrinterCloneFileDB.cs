using System.Data;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Storage and lookup of printer clone files and their metadata.
    /// </summary>
    public interface IPrinterCloneFileDB
    {
        bool InsertPrinterCloneFile(PrinterCloneFileData cloneFile);
        bool UpdatePrinterCloneFile(PrinterCloneFileData cloneFile);
        PrinterCloneFileData GetPrinterCloneFileData(int printerCloneFlieID);
        /// <summary>
        /// The flag sets whether this lookup also reports update status.
        /// </summary>
        PrinterCloneFileData GetPrinterCloneFile(int fileId, string fileName, bool isReportUpdateStatus);
        PrinterCloneFileData CheckPrinterCloneFileAvailable(int fileId);
        /// <summary>
        /// Gives a single count of the stored clone files.
        /// </summary>
        int GetFileCount();
        IDataReader getFileInformation(int pcf_id);
        string getModelNameFromCloneView(int id);
        string getFileNameById(int id);
        string getDescriptionById(int id);
        string getPathById(int id);
        void deleteFileById(int id);
        /// <summary>
        /// Changes the model link, name, attachment and description of one file in a single call.
        /// </summary>
        void updateCloneFileInformation(int fileId, int pcmID, string filename, string attachment, string description);
    }
}
