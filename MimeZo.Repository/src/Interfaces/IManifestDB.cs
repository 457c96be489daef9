using MimeZo.Models;
using System;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for ManifestDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.ManifestDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IManifestDB
    {
        void SaveManifest(SoftwareUpgradeManifest softwareUpgradeManifest, string deviceModel, string firmwareVersion);
        IDataReader GetSoftwareManifestContent(string modelController, string modelVersion);
        IDataReader GetSoftwarePostupgradeFile(string firmwareVersion);
        void UpdateFileDownloadEndStatus(int manifestContentId, bool isFileDownloaded, int fileRepoId, DateTime fileDownloadEndDateTime);
        void UpdateFileDownloadStartDate(int manifestContentId, DateTime fileDownloadStartDateTime);
    }
}
