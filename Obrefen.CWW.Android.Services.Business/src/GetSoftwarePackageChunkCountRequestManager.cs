using System;
using System.IO;
using Obrefen.CWW.Android.Services.Entities;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.AndroidUpgrade;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.Android.Services.Business
{
    /// <summary>
    /// Reports chunk size, chunk count, total size, retry count and whole-file checksum so a device
    /// can plan a chunked download.
    /// </summary>
    public class GetSoftwarePackageChunkCountRequestManager
    {
        MultiFunctionDeviceManager mfdManager;
        string pkgFileName;
        TypeOfUpgradeType typeOfUpgradeType = TypeOfUpgradeType.Default;

        public GetSoftwarePackageChunkCountRequestManager(GetSoftwarePackageChunkCountRequest request)
        {
            mfdManager = new MultiFunctionDeviceManager(request.GetSoftwarePackageChunkCountRequest1.MultiFunctionDeviceSignature);
            pkgFileName = request.GetSoftwarePackageChunkCountRequest1.PackageFileName;

            // The upgrade type picks which package source is used; Default tries the initial
            // package first and falls back to the scheduled one.
            typeOfUpgradeType = TypeOfUpgradeTypeManager.GetUpgradeType(request.GetSoftwarePackageChunkCountRequest1.TypeOfUpgrade);
        }

        public GetSoftwarePackageChunkCountResponseType GetSoftwarePackageChunkCountResponse()
        {
            // A blank file name fails before any lookup or file access.
            if (string.IsNullOrWhiteSpace(pkgFileName))
            {
                throw new Exception(ExceptionTypes.InvalidPackageFile.ToString());
            }

            GetSoftwarePackageChunkCountResponseType response = new GetSoftwarePackageChunkCountResponseType();

            switch (typeOfUpgradeType)
            {
                case Services.Entities.TypeOfUpgradeType.Initial:
                    {
                        response = GetSoftwarePackageChunkCountResponseInitial();
                        break;
                    }


                case Services.Entities.TypeOfUpgradeType.Scheduled:
                    {
                        response = GetSoftwarePackageChunkCountResponseScheduled();
                        break;
                    }

                case Services.Entities.TypeOfUpgradeType.Default:
                    response = GetSoftwarePackageChunkCountResponseDefault();

                    break;
            }

            return response;
        }

        /// <summary>
        /// Initial path: the package is found by name alone, with no printer lookup, so the device
        /// signature is not checked here.
        /// </summary>
        private GetSoftwarePackageChunkCountResponseType GetSoftwarePackageChunkCountResponseInitial()
        {
            GetSoftwarePackageChunkCountResponseType response = new GetSoftwarePackageChunkCountResponseType();

            UpgradeInitialAndroidFile upgradeAndroidFile = new UpgradeInitialAndroidFile(GlobalSettings.getInstance());
            UpgradeInitialAndroidFileData upgradeAndroidFileData = upgradeAndroidFile.GetInitialUpgradeAndroidFileData(pkgFileName);

            if (upgradeAndroidFileData != null
                 && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AuifFileName)
                   && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AuifFileName)
                )
            {
                response.ChunkSizeInBytes = GlobalSettings.getInstance().gs_AndroidPackageChunkSizeInBytes;
                response.ServerConfiguredRetryCount = GlobalSettings.getInstance().gs_AndroidPackageServerConfiguredRetryCount;

                response.TotalPkgSizeInBytes = upgradeAndroidFileData.AuifFileSize;

                // The whole file is read into memory to hash it, so memory use grows with package
                // size on every call.
                byte[] fileBytes = File.ReadAllBytes(Path.Combine(upgradeAndroidFileData.AuifFilepath, upgradeAndroidFileData.AuifFileName));
                response.Checksum = Obrefen.CWW.Android.Services.Business.Checksum.GetSha256checksum(fileBytes);

                // Decimal division then Ceiling counts a partial last chunk, e.g. 2,500,000 bytes
                // at 1,048,576 per chunk gives 2.38, so 3 chunks; a size of 0 gives 0 chunks.
                response.ChunkCount = (int)Math.Ceiling((decimal)upgradeAndroidFileData.AuifFileSize / (decimal)response.ChunkSizeInBytes);
            }
            else
            {
                throw new Exception(ExceptionTypes.InvalidPackageFile.ToString());
            }



            return response;
        }

        /// <summary>
        /// Scheduled path: the package is tied to a printer, so the signature must resolve to a
        /// positive printer ID first.
        /// </summary>
        private GetSoftwarePackageChunkCountResponseType GetSoftwarePackageChunkCountResponseScheduled()
        {
            GetSoftwarePackageChunkCountResponseType response = new GetSoftwarePackageChunkCountResponseType();



            int printerId = mfdManager.GetPrinterID();

            if (printerId > 0)
            {
                UpgradeAndroidFile upgradeAndroidFile = new UpgradeAndroidFile(GlobalSettings.getInstance());
                // The false argument is passed through as is; its meaning belongs to
                // GetUpgradeAndroidPackage.
                UpgradeAndroidFileData upgradeAndroidFileData = upgradeAndroidFile.GetUpgradeAndroidPackage(printerId, pkgFileName, false);

                if (upgradeAndroidFileData == null
                    || string.IsNullOrWhiteSpace(upgradeAndroidFileData.AupFileName)
                    )
                {
                    throw new Exception(ExceptionTypes.InvalidPackageFile.ToString());
                }

                // If the file path is blank this block is skipped and the response returns with
                // default field values rather than an error.
                if (upgradeAndroidFileData != null
                 && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AupFilepath)
                   && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AupFileName))
                {
                    response.ChunkSizeInBytes = GlobalSettings.getInstance().gs_AndroidPackageChunkSizeInBytes;
                    response.ServerConfiguredRetryCount = GlobalSettings.getInstance().gs_AndroidPackageServerConfiguredRetryCount;

                    byte[] fileBytes = File.ReadAllBytes(Path.Combine(upgradeAndroidFileData.AupFilepath, upgradeAndroidFileData.AupFileName));
                    response.Checksum = Obrefen.CWW.Android.Services.Business.Checksum.GetSha256checksum(fileBytes);

                    // Size and chunk count come from AufFileSize while the file read uses the Aup
                    // path and name.
                    response.TotalPkgSizeInBytes = upgradeAndroidFileData.AufFileSize;
                    response.ChunkCount = (int)Math.Ceiling((decimal)upgradeAndroidFileData.AufFileSize / (decimal)response.ChunkSizeInBytes);

                }
            }
            else
            {
                throw new Exception(ExceptionTypes.InvalidMultifunctionDeviceSignature.ToString());
            }



            return response;
        }

        /// <summary>
        /// Default: an initial package with this name wins; only when none is found is the
        /// printer-specific scheduled package used.
        /// </summary>
        private GetSoftwarePackageChunkCountResponseType GetSoftwarePackageChunkCountResponseDefault()
        {
            GetSoftwarePackageChunkCountResponseType response = new GetSoftwarePackageChunkCountResponseType();

            //Get File Details for Initial Upgrade
            UpgradeInitialAndroidFile upgradeAndroidFile = new UpgradeInitialAndroidFile(GlobalSettings.getInstance());
            UpgradeInitialAndroidFileData upgradeAndroidFileData = upgradeAndroidFile.GetInitialUpgradeAndroidFileData(pkgFileName);

            if (upgradeAndroidFileData != null
                 && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AuifFileName)
                   && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AuifFilepath)
                )
            {
                response.ChunkSizeInBytes = GlobalSettings.getInstance().gs_AndroidPackageChunkSizeInBytes;
                response.ServerConfiguredRetryCount = GlobalSettings.getInstance().gs_AndroidPackageServerConfiguredRetryCount;

                response.TotalPkgSizeInBytes = upgradeAndroidFileData.AuifFileSize;

                byte[] fileBytes = File.ReadAllBytes(Path.Combine(upgradeAndroidFileData.AuifFilepath, upgradeAndroidFileData.AuifFileName));
                response.Checksum = Obrefen.CWW.Android.Services.Business.Checksum.GetSha256checksum(fileBytes);

                response.ChunkCount = (int)Math.Ceiling((decimal)upgradeAndroidFileData.AuifFileSize / (decimal)response.ChunkSizeInBytes);
            }
            else
            {
                // The printer ID is only looked up on the fallback, so a bad signature is reported
                // only when no initial package matches the name.
                int printerId = mfdManager.GetPrinterID();
                if (printerId > 0)
                {
                    //Get File Details for Scheduled Upgrade
                    UpgradeAndroidFile upgradeFile = new UpgradeAndroidFile(GlobalSettings.getInstance());
                    UpgradeAndroidFileData upgradeFileData = upgradeFile.GetUpgradeAndroidPackage(printerId, pkgFileName, false);

                    if (upgradeFileData == null
                        || string.IsNullOrWhiteSpace(upgradeFileData.AupFileName)
                        )
                    {
                        throw new Exception(ExceptionTypes.InvalidPackageFile.ToString());
                    }

                    if (upgradeFileData != null
                     && !string.IsNullOrWhiteSpace(upgradeFileData.AupFilepath)
                       && !string.IsNullOrWhiteSpace(upgradeFileData.AupFileName))
                    {
                        response.ChunkSizeInBytes = GlobalSettings.getInstance().gs_AndroidPackageChunkSizeInBytes;
                        response.ServerConfiguredRetryCount = GlobalSettings.getInstance().gs_AndroidPackageServerConfiguredRetryCount;

                        response.TotalPkgSizeInBytes = upgradeFileData.AufFileSize;

                        byte[] fileBytes = File.ReadAllBytes(Path.Combine(upgradeFileData.AupFilepath, upgradeFileData.AupFileName));
                        response.Checksum = Obrefen.CWW.Android.Services.Business.Checksum.GetSha256checksum(fileBytes);

                        response.ChunkCount = (int)Math.Ceiling((decimal)upgradeFileData.AufFileSize / (decimal)response.ChunkSizeInBytes);

                    }
                }
                else
                {
                    throw new Exception(ExceptionTypes.InvalidMultifunctionDeviceSignature.ToString());
                }
            }

            return response;
        }



    }
}
