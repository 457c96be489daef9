using MimeZo.Models;
using MimeZo.SecurityProvider;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for FileRepositoryDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.FileRepositoryDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IFileRepositoryDB
    {
        int Save(FileRepository model);
        void DeleteFile(int fileId);
        string GetManufacturerDownloadURL(string manufacturerId);
        List<string> GetSelectedPrinterModels(int manufacturerID);
        string GetPathById(int fileId);
        List<FileRepository> GetAllFiles();
        void UpdateQualifiedStatus(int fileId);
        StringCollection GetTaskNamesByFileId(int fileId);
        string GetFileNameById(int fileId);
        List<FileRepository> GetFilesByPolicyId(int policyId);
        FileRepository GetFileByPolicyIdAndFileName(int policyId, string fileName);
        IList<ListItem> GetManufacturersForUpgrade();
        void SaveUpgradePushStatus(UpgradePushStatus upgradePushStatus);
        string GetFileNameAndPathById(int fileId);
    }
}
