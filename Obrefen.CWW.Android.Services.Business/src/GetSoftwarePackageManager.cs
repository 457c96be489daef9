using System;
using System.IO;
using Obrefen.CWW.Android.Services.Entities;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.AndroidUpgrade;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.Android.Services.Business
{
    /// <summary>
    /// Serves a whole package in one response and reports through IsInitial whether it came from
    /// the initial package.
    /// </summary>
    public class GetSoftwarePackageManager
    {
        GetSoftwarePackageRequest request;
        MultiFunctionDeviceManager multiFunctionDeviceManager;
        string packageFileName;
        TypeOfUpgradeType typeOfUpgradeType = TypeOfUpgradeType.Default;

        public GetSoftwarePackageManager(GetSoftwarePackageRequest request)
        {
            this.request = request;
            multiFunctionDeviceManager = new MultiFunctionDeviceManager(request.GetSoftwarePackageRequest1.MultiFunctionDeviceSignature);
            packageFileName = request.GetSoftwarePackageRequest1.PackageFileName;

            typeOfUpgradeType = TypeOfUpgradeTypeManager.GetUpgradeType(request.GetSoftwarePackageRequest1.TypeOfUpgrade);
        }

        /// <summary>
        /// IsInitial is set on every path that returns; Default sets it to true only when the
        /// initial package is used.
        /// </summary>
        public GetSoftwarePackageResponseType GetSoftwarePackage(ref bool IsInitial)
        {
            if (string.IsNullOrWhiteSpace(packageFileName))
            {
                throw new Exception(ExceptionTypes.InvalidPackageFile.ToString());
            }

            GetSoftwarePackageResponseType response = new GetSoftwarePackageResponseType();

            switch (typeOfUpgradeType)
            {
                case Services.Entities.TypeOfUpgradeType.Initial:
                    {
                        response = GetSoftwarePackgeInitial();
                        IsInitial = true;
                        break;
                    }
                case Services.Entities.TypeOfUpgradeType.Scheduled:
                    {
                        response = GetSoftwarePackgeScheduled();
                        // A Scheduled download is marked finished inside
                        // GetSoftwarePackgeScheduled as soon as the bytes are read.
                        IsInitial = false;
                        break;
                    }
                case Services.Entities.TypeOfUpgradeType.Default:
                    response = GetSoftwarePackgeDefault(ref IsInitial);


                    break;
            }

            return response;
        }

        /// <summary>
        /// Needs both a file name and a path from the initial package data, or the request fails as
        /// an invalid package.
        /// </summary>
        private GetSoftwarePackageResponseType GetSoftwarePackgeInitial()
        {
            string filepath = string.Empty;

            GetSoftwarePackageResponseType response = new GetSoftwarePackageResponseType();

            UpgradeInitialAndroidFile upgradeAndroidFile = new UpgradeInitialAndroidFile(GlobalSettings.getInstance());
            UpgradeInitialAndroidFileData upgradeAndroidFileData = upgradeAndroidFile.GetInitialUpgradeAndroidFileData(packageFileName);

            if (upgradeAndroidFileData != null
                && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AuifFileName)
                && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AuifFilepath)
                )
            {
                filepath = Path.Combine(upgradeAndroidFileData.AuifFilepath, upgradeAndroidFileData.AuifFileName);

                SoftwarePackageFileType spft = new SoftwarePackageFileType();
                spft.Filename = upgradeAndroidFileData.AuifFileName;
                spft.Bytes = File.ReadAllBytes(filepath);
                spft.Checksum = Obrefen.CWW.Android.Services.Business.Checksum.GetSha256checksum(spft.Bytes);

                response.SoftwarePackageFile = spft;

            }
            else
            {
                throw new Exception(ExceptionTypes.InvalidPackageFile.ToString());
            }


            return response;
        }

        /// <summary>
        /// Unlike the initial check, only the file name is required here; Path.Combine then decides
        /// what a blank path yields.
        /// </summary>
        private GetSoftwarePackageResponseType GetSoftwarePackgeScheduled()
        {
            string filepath = string.Empty;

            GetSoftwarePackageResponseType response = new GetSoftwarePackageResponseType();

            int printerId = multiFunctionDeviceManager.GetPrinterID();

            if (printerId > 0)
            {
                UpgradeAndroidFile upgradeAndroidFile = new UpgradeAndroidFile(GlobalSettings.getInstance());
                UpgradeAndroidFileData upgradeAndroidFileData = upgradeAndroidFile.GetUpgradeAndroidPackage(printerId, packageFileName, false);

                if (upgradeAndroidFileData == null
                    || string.IsNullOrWhiteSpace(upgradeAndroidFileData.AupFileName)
                    )
                {
                    throw new Exception(ExceptionTypes.InvalidPackageFile.ToString());
                }

                filepath = Path.Combine(upgradeAndroidFileData.AupFilepath, upgradeAndroidFileData.AupFileName);

                SoftwarePackageFileType spft = new SoftwarePackageFileType();
                spft.Filename = upgradeAndroidFileData.AupFileName;
                spft.Bytes = File.ReadAllBytes(filepath);
                spft.Checksum = Obrefen.CWW.Android.Services.Business.Checksum.GetSha256checksum(spft.Bytes);

                response.SoftwarePackageFile = spft;

                // Status is recorded after the file is read and hashed, so a read error leaves the
                // download unrecorded.
                UpgradeAndroidStatus upgradeAndroidStatus = new UpgradeAndroidStatus(GlobalSettings.getInstance());
                upgradeAndroidStatus.UpdateStatusAfterFileDownload(printerId, packageFileName);
            }
            else
            {
                throw new Exception(ExceptionTypes.InvalidMultifunctionDeviceSignature.ToString());
            }

            return response;
        }

        /// <summary>
        /// Prefers the initial package by name; only when none matches does it need a valid printer
        /// and records completion.
        /// </summary>
        private GetSoftwarePackageResponseType GetSoftwarePackgeDefault(ref bool IsInitial)
        {
            string filepath = string.Empty;

            GetSoftwarePackageResponseType response = new GetSoftwarePackageResponseType();

            UpgradeInitialAndroidFile upgradeAndroidFile = new UpgradeInitialAndroidFile(GlobalSettings.getInstance());
            UpgradeInitialAndroidFileData upgradeAndroidFileData = upgradeAndroidFile.GetInitialUpgradeAndroidFileData(packageFileName);

            if (upgradeAndroidFileData != null
                && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AuifFileName)
                && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AuifFilepath)
                )
            {
                filepath = Path.Combine(upgradeAndroidFileData.AuifFilepath, upgradeAndroidFileData.AuifFileName);

                SoftwarePackageFileType spft = new SoftwarePackageFileType();
                spft.Filename = upgradeAndroidFileData.AuifFileName;
                spft.Bytes = File.ReadAllBytes(filepath);
                spft.Checksum = Obrefen.CWW.Android.Services.Business.Checksum.GetSha256checksum(spft.Bytes);

                response.SoftwarePackageFile = spft;
                // IsInitial stays unchanged on the fallback path, so the caller's own value
                // carries through there.
                IsInitial = true;
            }
            else
            {
                int printerId = multiFunctionDeviceManager.GetPrinterID();

                if (printerId > 0)
                {

                    UpgradeAndroidFile upgradeAndroidFile1 = new UpgradeAndroidFile(GlobalSettings.getInstance());
                    UpgradeAndroidFileData upgradeAndroidFileData1 = upgradeAndroidFile1.GetUpgradeAndroidPackage(printerId, packageFileName, false);

                    if (upgradeAndroidFileData1 == null
                        || string.IsNullOrWhiteSpace(upgradeAndroidFileData1.AupFileName)
                        )
                    {
                        throw new Exception(ExceptionTypes.InvalidPackageFile.ToString());
                    }

                    filepath = Path.Combine(upgradeAndroidFileData1.AupFilepath, upgradeAndroidFileData1.AupFileName);

                    SoftwarePackageFileType spft = new SoftwarePackageFileType();
                    spft.Filename = upgradeAndroidFileData1.AupFileName;
                    spft.Bytes = File.ReadAllBytes(filepath);
                    spft.Checksum = Obrefen.CWW.Android.Services.Business.Checksum.GetSha256checksum(spft.Bytes);

                    response.SoftwarePackageFile = spft;

                    UpgradeAndroidStatus upgradeAndroidStatus = new UpgradeAndroidStatus(GlobalSettings.getInstance());
                    upgradeAndroidStatus.UpdateStatusAfterFileDownload(printerId, packageFileName);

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
