namespace MimeZo.Repository
{
    using Repository.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using MimeZo.Models;

    /// <summary>
    /// Repository for software upgrade manifests; every call is forwarded to the IManifestDB data
    /// access object obtained from BaseDB.
    /// </summary>
    public class ManifestDB : BaseDB
    {
        private IManifestDB oManifestDB;

        public ManifestDB()
        {
            oManifestDB = GetDataAccessObject<IManifestDB>();
        }

        public void SaveManifest(SoftwareUpgradeManifest softwareUpgradeManifest, string deviceModel, string firmwareVersion)
        {
            oManifestDB.SaveManifest(softwareUpgradeManifest, deviceModel, firmwareVersion);
        }

        /// <summary>
        /// Returns one Content per manifest row for the given model; an empty list when no rows
        /// match.
        /// </summary>
        public List<Content> GetSoftwareManifestContent(string modelController, string modelVersion)
        {
            List<Content> contentList = new List<Content>();

            // The reader is read to the end and disposed here.
            using (IDataReader readerManifest = oManifestDB.GetSoftwareManifestContent(modelController, modelVersion))
            while (readerManifest.Read())
            {
                // Nullable columns map to their type defaults: false, DateTime.MinValue and 0. An
                // unset file repository id therefore reads as 0, so 0 must never be a real id.
                // sumc_id has no null guard and throws on DBNull.
                Content content = new Content
                {
                    ContentID = readerManifest["sumc_contentID"].ToString(),
                    Category = readerManifest["sumc_category"].ToString(),
                    URL = readerManifest["sumc_url"].ToString(),
                    SizeBytes = readerManifest["sumc_sizeBytes"].ToString(),
                    Version = readerManifest["sumc_version"].ToString(),
                    ReleaseDate = readerManifest["sumc_releaseDate"].ToString(),
                    FileDownloaded = readerManifest["sumc_fileDownloaded"] != DBNull.Value ? Convert.ToBoolean(readerManifest["sumc_fileDownloaded"]) : default(bool),
                    DownloadStartDateTime = readerManifest["sumc_downloadStartDateTime"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(readerManifest["sumc_downloadStartDateTime"]),
                    DownloadEndDateTime = readerManifest["sumc_downloadEndDateTime"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(readerManifest["sumc_downloadEndDateTime"]),
                    FileRepositoryId = readerManifest["sumc_pufId"] != DBNull.Value ? Convert.ToInt32(readerManifest["sumc_pufId"]) : default(int),
                    ID = Convert.ToInt32(readerManifest["sumc_id"])
                };
                contentList.Add(content);
            }

            return contentList;
        }

        public void UpdateFileDownloadStartDate(int manifestContentId, DateTime fileDownloadStartDateTime)
        { 
            oManifestDB.UpdateFileDownloadStartDate(manifestContentId, fileDownloadStartDateTime);
        }

        /// <summary>
        /// Records the end of a download together with the file repository id that is later read
        /// back as FileRepositoryId.
        /// </summary>
        public void UpdateFileDownloadEndStatus(int manifestContentId, bool isFileDownloaded, int fileRepoId, DateTime fileDownloadEndDateTime)
        {
            oManifestDB.UpdateFileDownloadEndStatus(manifestContentId, isFileDownloaded, fileRepoId, fileDownloadEndDateTime);
        }

        /// <summary>
        /// Same mapping as GetSoftwareManifestContent, plus FirmwareVersion; Convert.ToString turns
        /// a DBNull value into an empty string.
        /// </summary>
        public List<Content> GetSoftwarePostupgradeFile(string firmwareVersion)
        {
            List<Content> contentList = new List<Content>();

            using (IDataReader readerManifest = oManifestDB.GetSoftwarePostupgradeFile(firmwareVersion))
            while (readerManifest.Read())
            {
                Content content = new Content
                {
                    ContentID = readerManifest["sumc_contentID"].ToString(),
                    Category = readerManifest["sumc_category"].ToString(),
                    URL = readerManifest["sumc_url"].ToString(),
                    SizeBytes = readerManifest["sumc_sizeBytes"].ToString(),
                    Version = readerManifest["sumc_version"].ToString(),
                    ReleaseDate = readerManifest["sumc_releaseDate"].ToString(),
                    FileDownloaded = readerManifest["sumc_fileDownloaded"] != DBNull.Value ? Convert.ToBoolean(readerManifest["sumc_fileDownloaded"]) : default(bool),
                    DownloadStartDateTime = readerManifest["sumc_downloadStartDateTime"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(readerManifest["sumc_downloadStartDateTime"]),
                    DownloadEndDateTime = readerManifest["sumc_downloadEndDateTime"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(readerManifest["sumc_downloadEndDateTime"]),
                    FileRepositoryId = readerManifest["sumc_pufId"] != DBNull.Value ? Convert.ToInt32(readerManifest["sumc_pufId"]) : default(int),
                    ID = Convert.ToInt32(readerManifest["sumc_id"]),
                    FirmwareVersion = Convert.ToString(readerManifest["sumc_firmwareversion"])
                };
                contentList.Add(content);
            }

            return contentList;
        }
    }
}
