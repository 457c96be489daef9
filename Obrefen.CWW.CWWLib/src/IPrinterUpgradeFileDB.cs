namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Data;

    /// <summary>
    /// Data-access contract for firmware and upgrade files, with their model and manufacturer
    /// mapping.
    /// </summary>
    internal interface IPrinterUpgradeFileDB
    {
        /// <summary>
        /// Returns an int, presumably the file ID; the download time is nullable for files that
        /// were never downloaded.
        /// </summary>
        int addUpdateFile(string model, string manufacturer, string filePath, string fileName, string description, int filesize, string attachedFileName, int upgradeFileType, int upgradeMethod, int fileType, string fileVersion, DateTime? fileDownloadedDateTime);
        void deleteFileById(int id);
        DataTable getDataTable();
        int GetFileCount();
        IDataReader getFileInformation(int puf_id);
        string getFileNameById(int id);
        /// <summary>
        /// The file ID is passed as a string here, while the other file lookups take int IDs.
        /// </summary>
        int getManufacturerByPufID(string puf_ID);
        string getDescriptionByPufID(int puf_ID);
        /// <summary>
        /// The task ID is also passed as a string here, unlike
        /// getFirmwarePolicyPatchEnabledByTaskID below.
        /// </summary>
        int getManufacturerByTaskID(string taskId);
        bool getFirmwarePolicyPatchEnabledByTaskID(int taskId);
        string getManufacturerDownloadURL(string id);
        string getModelNameFromUpgradeView(int puf_id);
        string getPathById(int id);
        /// <summary>
        /// Returns an int instead of a bool; callers have to compare the value themselves.
        /// </summary>
        int isExactModel(int puf_id);
        /// <summary>
        /// The three update variants match a file to printers in different ways: by exact model ID,
        /// by model substring, or by NIC model. Only the last two also take an upgrade method.
        /// </summary>
        void updateFileInformationExact(int fileId, int pumID, string manufacturer, string filename, string attachment, string description);
        void updateFileInformationModelContains(int fileId, string modelContains, string manufacturer, string filename, string attachment, string description, int upgradeMethod);
        void updateFileInformationNicModel(int fileId, string nicModel, string manufacturer, string filename, string attachment, string description, int upgradeMethod);
    }
}
