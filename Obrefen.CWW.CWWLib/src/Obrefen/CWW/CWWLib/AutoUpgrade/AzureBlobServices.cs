using System;
using System.IO;
using Azure;
using Azure.Storage;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Storage.Blobs.Specialized;
using System.Threading.Tasks;
using System.Threading;
using System.Net.Http;
using System.IO.Compression;
using System.Net.Security;
using Obrefen.CWW.CWWLib.AutoUpgrade;

namespace Obrefen.CWW.CWWLib.AutoUpgrade
{
    /// <summary>
    /// Wraps one blob addressed by a SAS URL and downloads it into the upgrade folder.
    /// </summary>
    public class AzureBlobServices : Base
    {
        private BlobClient _blob = null;
        AutoUpgradeLogging autoUpgradeLogging = new AutoUpgradeLogging();

		/// <summary>
		/// This is the constructor for the AzureBlobClients object
		/// </summary>
		/// <param name="sasUrl">This is the Azure blob link which contains the Shared access signature for download and upload</param>
		public AzureBlobServices(string sasUrl)
        {
            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // The URL is split on the first '?': the query part becomes the SAS credential and
                // the part before it is the blob address. A URL without '?' makes index 1 out of
                // range, which throws IndexOutOfRangeException, and that is not caught here.
                AzureSasCredential credential = new AzureSasCredential(sasUrl.Split(new char[] { '?' })[1]);
                // If any caught exception occurs, _blob stays null and a later download
                // returns false without contacting Azure.
                _blob = new BlobClient(new Uri(sasUrl.Split(new char[] { '?' })[0]), credential);
            }
            catch (NotSupportedException ex)
            {
                autoUpgradeLogging.LogAllException("AzureBlobServices()", ex);
            }
            catch(ArgumentException ex)
            {
                autoUpgradeLogging.LogAllException("AzureBlobServices()", ex);
            }
            catch (System.UriFormatException ex)
            {
                autoUpgradeLogging.LogAllException("AzureBlobServices()", ex);
            }
            
        }

		/// <summary>
		/// This method is used to contact azure, download blob and save it at a temp folder on the server
		/// </summary>
		/// <param name="progressHandler">This parameter is an implementation of System.IProgress&lt;long&gt; with a ProgressChanged event
        /// The progress object passed to Download file is of type IProgress.
		/// The value type parameter &lt;long&gt; represents an absolute progress value.
        /// This value must represent the total number of bytes transferred.
        /// The IProgress.ProgressChanged event evaluates if the latest total number of bytes transferred was larger than the current stored value, and only then invokes an event to signal a change.
        /// This avoids race conditions where more complex checks can potentially throw away more recent values.
		/// </param>
		/// <returns></returns>
		public async Task<bool> DownloadBlobFromURLAsync(IProgress<long> progressHandler = null)
        {
            bool isCompleted = false;
            if (_blob == null)
            {
                return isCompleted;
            }
            try
            {
                string blobName = _blob.Name;
                // Only the last path segment is kept, so "builds/v2/setup.msi" is saved as
                // "setup.msi" directly inside the upgrade folder.
                blobName = blobName.Contains("/") ? blobName.Substring(blobName.LastIndexOf("/") + 1) : blobName;
                blobName = blobName.Contains("\\") ? blobName.Substring(blobName.LastIndexOf("\\") + 1) : blobName;
                var downloadOptions = new BlobDownloadToOptions()
                {
                    TransferValidation = new DownloadTransferValidationOptions()
                    {
                        AutoValidateChecksum = true,
                        ChecksumAlgorithm = StorageChecksumAlgorithm.MD5
                    },
                    ProgressHandler = progressHandler
                };
                // A default token can never be cancelled, so the download runs until it completes
                // or fails.
                var cancellationToken = new CancellationToken();
                await _blob.DownloadToAsync(Path.Combine(GS.gs_AutoUpgradeUpgradeLocation, blobName), downloadOptions, cancellationToken);

                isCompleted = true;
            }
            catch (ArgumentException ex)
            {
                autoUpgradeLogging.LogAllException("SendUpgradeLogApi()", ex);
            }
            catch (InvalidOperationException ex)
            {
                autoUpgradeLogging.LogAllException("SendUpgradeLogApi()", ex);
            }
            catch (FormatException ex)
            {
                autoUpgradeLogging.LogAllException("SendUpgradeLogApi()", ex);
            }
            catch (System.Security.SecurityException ex)
            {
                autoUpgradeLogging.LogAllException("SendUpgradeLogApi()", ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                autoUpgradeLogging.LogAllException("SendUpgradeLogApi()", ex);
            }
            catch (IOException ex)
            {
                autoUpgradeLogging.LogAllException("SendUpgradeLogApi()", ex);
            }
            return isCompleted;
        }

        public long FileSize { get; }
    }
}
