using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Notification;
using Obrefen.Parsers.Content;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// A job folder written by the print driver: JobSpec.xml describes the job, XCPT.ready says it
    /// is complete, JobContent.out holds the print data. The client adds its own files beside them:
    /// the PDL parse result, the offline action and its lock, and, for home worker jobs printed
    /// locally, the print signal and print action files.
    /// </summary>
    public class ConvertedJob
    {
        public const string OfflineLockFileName = "offline.lck";
        public const string EncryptedJobContentFileName = "JobContent.enc";

        private static readonly Regex GuidPattern = new Regex("[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}");

        private readonly string _jobFolder;
        private readonly JobSpec _jobSpec;
        private readonly JobReady _jobReady;
        private readonly JobContent _jobContent;
        private readonly JobPrintAction _printAction;
        private readonly JobOfflineActionFile _offlineActionFile;
        private bool _specParsed;

        public ConvertedJob(string jobFolder)
        {
            if (string.IsNullOrEmpty(jobFolder))
            {
                throw new ArgumentNullException("jobFolder");
            }

            _jobFolder = jobFolder;
            _jobSpec = new JobSpec(jobFolder);
            _jobReady = new JobReady(jobFolder);
            _jobContent = new JobContent(jobFolder);
            _printAction = new JobPrintAction(jobFolder);
            _offlineActionFile = new JobOfflineActionFile(jobFolder);
        }

        public static void DeleteFolder(string jobFolder)
        {
            if (Directory.Exists(jobFolder))
            {
                Directory.Delete(jobFolder, true);
            }
        }

        public string GetDirectoryPath()
        {
            return _jobFolder;
        }

        /// <summary>
        /// The job is there once the driver has written its JobSpec.xml.
        /// </summary>
        public bool Exists()
        {
            return _jobSpec.Exists;
        }

        /// <summary>
        /// Reads the job description and the ready flag, and prepares the content for upload
        /// (owner stamped, gzip copy made).
        /// </summary>
        public void Load()
        {
            ParseSpec();
            _jobReady.Parse();
            if (_jobReady.IsJobReady && _jobContent.Exists)
            {
                _jobContent.Parse();
            }
        }

        public bool IsJobReadyForSubmission()
        {
            return _jobReady.IsJobReady;
        }

        #region Job description

        private void ParseSpec()
        {
            if (!_specParsed && _jobSpec.Exists)
            {
                _jobSpec.Parse();
                _specParsed = true;
            }
        }

        public string GetDocumentName()
        {
            ParseSpec();
            return string.IsNullOrEmpty(_jobSpec.DocumentName) ? _jobSpec.DocumentDisplayName : _jobSpec.DocumentName;
        }

        public string GetOwner()
        {
            ParseSpec();
            return _jobSpec.Owner;
        }

        public string GetDomainName()
        {
            ParseSpec();
            return _jobSpec.DomainName;
        }

        public string GetQueueName()
        {
            ParseSpec();
            return _jobSpec.QueueName;
        }

        /// <summary>
        /// The virtual device the job was printed to: the device id carried in the port name.
        /// </summary>
        public Guid GetDevice()
        {
            ParseSpec();
            Match match = GuidPattern.Match(_jobSpec.PortName ?? string.Empty);
            return match.Success ? new Guid(match.Value) : Guid.Empty;
        }

        /// <summary>
        /// The size the driver reported, else the size of the job content.
        /// </summary>
        public long GetSize()
        {
            ParseSpec();
            return _jobSpec.Size ?? _jobContent.FileSize;
        }

        /// <summary>
        /// When the driver spooled the job; the folder's creation time if JobSpec.xml has none.
        /// </summary>
        public DateTime? GetJobSubmissionTime()
        {
            ParseSpec();
            return _jobSpec.SubmittedDateTime ?? Directory.GetCreationTime(_jobFolder);
        }

        /// <summary>
        /// When the job finished: the print action's time for a home worker job, else when the
        /// driver marked it ready.
        /// </summary>
        public DateTime? GetJobCompletionTime()
        {
            if (_printAction.Exists)
            {
                return File.GetLastWriteTime(_printAction.JobFilePath);
            }

            if (_jobReady.Exists)
            {
                return File.GetLastWriteTime(_jobReady.JobFilePath);
            }

            return GetJobSubmissionTime();
        }

        #endregion

        #region Job content

        public string GetJobContentFilePath()
        {
            return _jobContent.JobFilePath;
        }

        public string GetJobContentWithoutXCPTFilePath()
        {
            return _jobContent.JobFileWithoutXCPTPath;
        }

        public string GetGzipFilePath()
        {
            return _jobContent.JobContentZippedFilePath;
        }

        public string GetEncryptedJobContentFileName()
        {
            return Path.Combine(_jobFolder, EncryptedJobContentFileName);
        }

        /// <summary>
        /// The keys the content was encrypted with, or null when it was not encrypted.
        /// </summary>
        public StreamMetaData GetEncryptionMetaData()
        {
            var file = new StreamMetaDataFile(_jobFolder);
            return file.Exists() ? file.Read() : null;
        }

        /// <summary>
        /// Page counts and settings from the PDL parser (run on first use); zeros when there is no
        /// result.
        /// </summary>
        public void GetPdlParseResult(out int blackWhitePages, out int colorPages, out int duplex, out int copiesPrinted, out string mediaSize, out bool color)
        {
            PdlParseResult result = new PdlParseResultFile(_jobFolder, GetJobContentFilePath()).Read();
            blackWhitePages = result == null ? 0 : result.BlackWhitePages;
            colorPages = result == null ? 0 : result.ColorPages;
            duplex = result == null ? 0 : result.Duplex;
            copiesPrinted = result == null ? 0 : result.CopiesPrinted;
            mediaSize = result == null ? string.Empty : result.MediaSize;
            color = result != null && (result.Color || result.ColorPages > 0);
        }

        /// <summary>
        /// Has the PDL parser rewrite the content in grayscale and/or duplex.
        /// </summary>
        public void UpdateContent(bool forceBW, bool forceDuplex)
        {
            new PdlParseResultFile(_jobFolder, GetJobContentFilePath()).UpdateContentFile(forceBW, forceDuplex);
        }

        /// <summary>
        /// Looks for the strings in the job's pages.
        /// </summary>
        public ContentParseResult GetContentParseResult(List<string> stringsToFind)
        {
            var parser = new ContentParser(new ClientLogger("ContentClassification", "ContentParser"));
            return parser.Parse(new ContentParseParams
            {
                FileToParse = GetJobContentFilePath(),
                StringsToFind = stringsToFind,
                WorkingDirectory = _jobFolder
            });
        }

        /// <summary>
        /// Copies the whole job folder.
        /// </summary>
        public void CopyTo(string destinationFolder)
        {
            PathUtils.CopyTo(new DirectoryInfo(_jobFolder), destinationFolder, true);
        }

        #endregion

        #region Offline handling

        public bool OfflineLockFileExists()
        {
            return File.Exists(Path.Combine(_jobFolder, OfflineLockFileName));
        }

        public DateTime LockFileModifiedDateUTC()
        {
            return File.GetLastWriteTimeUtc(Path.Combine(_jobFolder, OfflineLockFileName));
        }

        public void RemoveOffLineLockfile()
        {
            string lockFile = Path.Combine(_jobFolder, OfflineLockFileName);
            if (File.Exists(lockFile))
            {
                File.Delete(lockFile);
            }
        }

        public bool OfflineActionFileExists()
        {
            return _offlineActionFile.Exists();
        }

        public JobOfflineActionResult GetOfflineActionResult()
        {
            return _offlineActionFile.Read();
        }

        public void SaveOfflineActionResult(JobOfflineActionResult result)
        {
            _offlineActionFile.Write(result);
        }

        #endregion

        #region Home worker

        public bool PrintSignalFileExists()
        {
            return _printAction.SignalFileExists();
        }

        public bool PrintActionFileExists()
        {
            return _printAction.Exists;
        }

        /// <summary>
        /// A home worker job was printed on a local printer; its print action file records how.
        /// </summary>
        public bool IsHomeWorkerJob()
        {
            return PrintActionFileExists();
        }

        public bool IsHomeWorkerJobCanceled()
        {
            PrintAction action = _printAction.Read();
            return action != null && action.Status == PrintStatus.Cancel;
        }

        /// <summary>
        /// The accounting ids entered for a home worker job, or null.
        /// </summary>
        public Dictionary<string, string> GetAccountingData()
        {
            PrintAction action = _printAction.Read();
            if (action == null)
            {
                return null;
            }

            var accounting = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(action.UserId))
            {
                accounting["UserId"] = action.UserId;
            }

            if (!string.IsNullOrEmpty(action.AccountId))
            {
                accounting["AccountId"] = action.AccountId;
            }

            return accounting;
        }

        public string GetJobOwnerEmailAddress()
        {
            PrintAction action = _printAction.Read();
            return action != null && !string.IsNullOrEmpty(action.JobOwnerEmail) ? action.JobOwnerEmail : GetUserEmailAddress();
        }

        /// <summary>
        /// The signed-in user's email, from the stored access token.
        /// </summary>
        public string GetUserEmailAddress()
        {
            VPUserSettings settings = LocalUser.GetUserSettings();
            return settings == null ? null : new AuthenticationToken(settings.AuthenticationToken).GetEmailAddress();
        }

        public AccountHomeWorker GetHomeWorkerSettingsCache()
        {
            return LocalUser.GetHomeWorkerSettingsCache();
        }

        #endregion
    }
}
