using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Obrefen.Logging.Core;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// This task is responsible for device certificates which is used in secure printing. 
    /// It provides all device id. The cloud service processes the request and provides thumbprint mapping and certificates.
    /// </summary>
    public class CertificateUpdateTask : VirtualPrintTask
    {
        private readonly BackgroundWorker _backgroundWorker;
        private readonly string _cloudServiceUri;
        private readonly string _certificatePath;

        public CertificateUpdateTask(string cloudServiceUri, string certificatePath)
        {
            _cloudServiceUri = cloudServiceUri;
            _certificatePath = certificatePath;

            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.WorkerReportsProgress = false;
            _backgroundWorker.WorkerSupportsCancellation = true;
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var installedDevices = GetInstalledDevices();

                // With no installed devices no request is sent, and the completed event still
                // reports success.
                if (installedDevices == null || installedDevices.Length == 0)
                {
                    ClientLogger.Log("CertificateUpdateTask doesn't have any device", "TaskDispatcher", ClientLogLevel.Information);
                    return;
                }

                // The file names in the certificate folder are taken as the thumbprints already
                // held.
                var installedCertificateThumbprints = GetInstalledCertificateThumbprints();

                var request = new DeviceCertificateRequest(new VirtualPrintClientCertificates()
                {
                    DeviceThumbprintMappings = installedDevices,
                    ThumbprintCertificates = installedCertificateThumbprints
                });

                var providder = new JsonServiceProvider(_cloudServiceUri);
                var response = providder.ExecuteRequest<VirtualPrintClientCertificates>(request);

                // The mapping is written before the certificate files, as UpdateCertificateFiles
                // expects.
                UpdateDeviceThumbprintMapping(response.DeviceThumbprintMappings);
                UpdateCertificateFiles(response.ThumbprintCertificates);
            }
            catch (Exception ex)
            {
                // Errors, including a null response or a null certificate list, are only logged.
                // The task still completes with success.
                Logger.LogException(ex);
            }

        }

        private DeviceThumbprintMapping[] GetInstalledDevices()
        {
            var installedDevices = new List<DeviceThumbprintMapping>();
            using (var client = new ClientExecClient())
            {
                client.Open();
                var response = client.GetDeviceIds();
                client.Close();
                // Returns an empty array, never null, when the service gives no ids.
                if (response != null && response.DeviceIds != null)
                {
                    Logger.LogInfo("CertificateUpdateTask have following devices:{0}", string.Join(",", response.DeviceIds));

                    installedDevices = response.DeviceIds
                        .ToList()
                        .ConvertAll(d => new DeviceThumbprintMapping() { DeviceId = d });
                }
            }

            return installedDevices.ToArray();
        }

        private ThumbprintCertificate[] GetInstalledCertificateThumbprints()
        {
            if (!Directory.Exists(_certificatePath))
            {
                // A missing folder is created and means no certificates are held yet.
                Directory.CreateDirectory(_certificatePath);
                return new ThumbprintCertificate[] { };
            }

            DirectoryInfo directory = new DirectoryInfo(_certificatePath);
            // Only files directly in the folder are listed. Subfolders are ignored.
            return directory.GetFiles()
                     .ToList()
                     .ConvertAll(file => new ThumbprintCertificate { Thumbprint = file.Name })
                     .ToArray();
        }

        private void UpdateDeviceThumbprintMapping(DeviceThumbprintMapping[] mappings)
        {
            try
            {
                DeviceThumbprintMappingFile mappingFile = new DeviceThumbprintMappingFile(_certificatePath);
                mappingFile.Write(mappings);
            }
            catch (Exception ex)
            {
                // A failed mapping write is logged with the mappings as JSON and does not stop the
                // certificate files from being written.
                Logger.LogException(ex);
                Logger.LogError("Failed to update certificate thumbprint file:{0}", JsonConvert.SerializeObject(mappings));
            }
        }

        /// <summary>
        /// This method should be executed after UpdateDeviceThumbprintMapping, to remove stale certificates.
        /// </summary>
        /// <param name="certificates"></param>
        private void UpdateCertificateFiles(ThumbprintCertificate[] certificates)
        {
            certificates.ToList().ForEach((c) =>
            {
                string filename = Path.Combine(_certificatePath, c.Thumbprint);

                try
                {
                    if (c.Certificate == null || c.Certificate.Length == 0)
                    {
                        Logger.LogError("there is no certificate thumbprint:{0}", c.Thumbprint);
                        // Returning from the lambda skips only this certificate. The rest are
                        // still processed.
                        return;
                    }

                    // Rejects thumbprints that resolve outside the folder, such as ones containing
                    // ".." or a rooted path, which Path.Combine returns as is.
                    if (!IsInCertificateFolder(filename))
                    {
                        Logger.LogError("Invalid certificate thumbprint:{0}", c.Thumbprint);
                        return;
                    }

                    // An existing file with the same name is overwritten.
                    File.WriteAllBytes(filename, c.Certificate);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    Logger.LogError("Failed to write certificate thumbprint:{0}", filename);
                }
            });
        }

        private bool IsInCertificateFolder(string filename)
        {
            // The base path is normalised to end in exactly one separator. For a folder "C:\certs"
            // the base is "C:\certs\", so "C:\certs\AB12" passes, while "C:\certs2\AB12" and
            // "C:\certs\" itself fail.
            string basePath = Path.GetFullPath(Path.Combine(_certificatePath, "."))
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(filename);
            return fullPath.Length > basePath.Length
                && fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.State = VirtualPrintTaskState.Completed;

            TaskEventArgs eArgs = new TaskEventArgs();
            eArgs.Succeed = true;

            this.RaiseCompletedEvent(eArgs);
        }
        protected override void OnStart(string authenticationToken)
        {
            _lastChangedEventArgs = null;
            _lastCompletedEventArgs = null;

            // A start while the worker is busy is ignored. The token is not stored, since
            // IsAuthenticationRequired is false.
            if (!_backgroundWorker.IsBusy)
            {
                _backgroundWorker.RunWorkerAsync();
            }
        }

        public override void Dispose()
        {
            _backgroundWorker.Dispose();
        }

        public override bool IsAuthenticationRequired
        {
            get
            {
                return false;
            }
        }
    }
}
