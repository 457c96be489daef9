using System.Collections.Generic;
using MimeZo.Models;
namespace MimeZo.Repository
{
    /// <summary>
    /// This class represens database function for FileRepository.
    /// </summary>
    public class FileRepositoryDB : BaseDB
    {
        /// <summary>
        /// Database function object.
        /// </summary>
        Interfaces.IFileRepositoryDB oFileRepositoryDB;

        /// <summary>
        /// Constructor
        /// </summary>
        public FileRepositoryDB()
        {
            // Each public method below passes straight through to this data-access object and adds
            // no checks of its own.
            oFileRepositoryDB = GetDataAccessObject<Interfaces.IFileRepositoryDB>();
        }
        /// <summary>
        /// This fuction is used to save file information to database
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Save(FileRepository model)
        {
            // Returns the int produced by the data layer for the saved file record.
            return oFileRepositoryDB.Save(model);
        }
        /// <summary>
        /// This method is used to Delete a file by the file id
        /// </summary>
        public void DeleteFile(int fileId)
        {
            oFileRepositoryDB.DeleteFile(fileId);
        }
        /// <summary>
        /// This method is used to GetManufacturerDownloadURL
        /// </summary>
        public string GetManufacturerDownloadURL(string manufacturerId)
        {
            return oFileRepositoryDB.GetManufacturerDownloadURL(manufacturerId);
        }
        /// <summary>
        /// This method is used to get the selected printer models
        /// </summary>
        public List<string> GetSelectedPrinterModels(int manufacturerID)
        {
            return oFileRepositoryDB.GetSelectedPrinterModels(manufacturerID);
        }
        /// <summary>
        /// This method is used to fetch the path of the file by file id
        /// </summary>
        public string GetPathById(int fileId)
        {
            return oFileRepositoryDB.GetPathById(fileId);
        }
        /// <summary>
        /// This method is used to get all the files
        /// </summary>
        public List<FileRepository> GetAllFiles()
        {
            return oFileRepositoryDB.GetAllFiles();
        }
        /// <summary>
        /// This method is used to update the firmware verified status
        /// </summary>
        /// <param name="fileId">File id for the file which needs tobe updated</param>
        public void UpdateQualifiedStatus(int fileId)
        {
            oFileRepositoryDB.UpdateQualifiedStatus(fileId);
        }
        /// <summary>
        /// This method is used to fetch the task names by file id
        /// </summary>
        public System.Collections.Specialized.StringCollection GetTaskNamesByFileId(int fileId)
        {
            return oFileRepositoryDB.GetTaskNamesByFileId(fileId);
        }
        /// <summary>
        /// This method is used to get the file name by the file id
        /// </summary>
        public string GetFileNameById(int fileId)
        {
            return oFileRepositoryDB.GetFileNameById(fileId);
        }
        /// <summary>
        /// This method is used to get the file list by the policy id
        /// </summary>
        public List<FileRepository> GetFilesByPolicyId(int policyId)
        {
            return oFileRepositoryDB.GetFilesByPolicyId(policyId);
        }
        /// <summary>
        /// This method is used to get the file by the policy id and file name
        /// </summary>
        public FileRepository GetFileByPolicyIdAndFileName(int policyId, string fileName)
        {
            // Looks a file up by policy and file name together, so one file name can exist under
            // different policies.
            return oFileRepositoryDB.GetFileByPolicyIdAndFileName(policyId, fileName);
        }
        /// <summary>
        /// This is used to get the all the firmware files for all the brands
        /// </summary>
        /// <returns> list of firmware files by brands</returns>
        public IList<ListItem> GetManufacturersForUpgrade()
        {
            return oFileRepositoryDB.GetManufacturersForUpgrade();
        }
        /// <summary>
        /// This method is used to save the upgrade push status to database
        /// </summary>
        /// <param name="upgradePushStatus">Upgrade push status model</param>
        public void SaveUpgradePushStatus(UpgradePushStatus upgradePushStatus)
        {
            oFileRepositoryDB.SaveUpgradePushStatus(upgradePushStatus);
        }
        /// <summary>
        /// This method is used to get the file name with extension and path by the file id
        /// </summary>
        public string GetFileNameAndPathById(int fileId)
        {
            // Unlike GetPathById and GetFileNameById, this returns the name with its extension
            // plus the path in one string.
            return oFileRepositoryDB.GetFileNameAndPathById(fileId);
        }
    }
}
