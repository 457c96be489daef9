using System.Collections.Generic;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Contract for stored upgrade files, their manufacturers and the tasks that use them.
    /// </summary>
    public interface IFileRepository
    {
        /// <summary>
        /// To save the file
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        int Save(MimeZo.Models.FileRepository file);

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="fileId"></param>
        void Delete(List<int> fileId);

        /// <summary>
        /// To get manufacturer download url
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <returns></returns>
        string GetManufacturerDownloadURL(string manufacturerId);

        /// <summary>
        /// To get selected printer model names
        /// </summary>
        /// <param name="manufacturerID"></param>
        /// <returns></returns>
        List<string> GetSelectedPrinterModels(int manufacturerID);

        /// <summary>
        ///To get the local file path using fileid
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        string GetPathById(int fileId);

        /// <summary>
        /// Get all file repository
        /// </summary>
        /// <returns></returns>
        List<FileRepository> GetAllFiles();
        /// <summary>
        /// Update file as Qualified
        /// </summary>
        /// <param name="fileIds"></param>
        void UpdateQualifiedStatus(List<int> fileIds);
        /// <summary>
        /// To get tasknames
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        System.Collections.Specialized.StringCollection GetTaskNamesByFileId(int fileId);
        /// <summary>
        /// To get filename
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        string GetFileNameById(int fileId);

        /// <summary>
        /// Manufacturers that can be offered as upgrade sources, as list items.
        /// </summary>
        IList<ListItem> GetManufacturersForUpgrade();
    }
}
