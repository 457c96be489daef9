/*
 * Installs a CBPE zip package by replacing a target directory with the package's contents. Install
 * checks the parameters, deletes any existing directory along with everything in it, creates a
 * fresh one and extracts the archive into it with Ionic.Zip. CbpeInstallParams carries the package
 * path and the target path as a data contract, and it is the type ContentClassificationTask hands
 * to ClientExecClient.InstallCbpe.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;

using Ionic.Zip;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    public static class CbpeInstaller
    {
        private static readonly string LogSource = "CbpeInstaller";

        public static InstallResult Install(CbpeInstallParams installParams)
        {
            if (installParams == null)
            {
                throw new ArgumentNullException(nameof(installParams));
            }

            if (String.IsNullOrWhiteSpace(installParams.PackageToInstall))
            {
                throw new ArgumentNullException(nameof(installParams.PackageToInstall));
            }

            if (String.IsNullOrWhiteSpace(installParams.InstallPath))
            {
                throw new ArgumentNullException(nameof(installParams.InstallPath));
            }

            // Remove existing install
            if (Directory.Exists(installParams.InstallPath))
            {                
                ClientLogger.Log($"Removing existing install: {installParams.InstallPath}", LogSource, ClientLogLevel.Information);
                // The delete is recursive, so no file from the old version survives next to the
                // new one; if it throws, the exception propagates and nothing new is extracted.
                Directory.Delete(installParams.InstallPath, true);
            }

            // Create installation directory
            Directory.CreateDirectory(installParams.InstallPath);

            // Unzip to installation directory
            ClientLogger.Log($"Unzipping new version from {installParams.PackageToInstall} to {installParams.InstallPath}", LogSource, ClientLogLevel.Information);
            using (ZipFile zip = ZipFile.Read(installParams.PackageToInstall))
            {
                zip.ExtractAll(installParams.InstallPath);
            }

            // Only reached when every step worked; failures surface as exceptions, not as a failed
            // InstallResult.
            return InstallResult.CreateSuccessResult();
        }
    }

    [DataContract]
    public class CbpeInstallParams
    {
        [DataMember]
        public string PackageToInstall { get; set; }

        [DataMember]
        public string InstallPath { get; set; }
    }
}
