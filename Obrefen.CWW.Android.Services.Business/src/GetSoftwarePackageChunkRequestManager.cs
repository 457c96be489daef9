using System;
using System.IO;
using Obrefen.CWW.Android.Services.Entities;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.AndroidUpgrade;
using Obrefen.CWW.CWWLib.Entities;


namespace Obrefen.CWW.Android.Services.Business
{
    /// <summary>
    /// Serves one chunk of a package by zero-based offset with its checksum, and signals or records
    /// when the last chunk is sent.
    /// </summary>
    public class GetSoftwarePackageChunkRequestManager
    {
        MultiFunctionDeviceManager mfdManager;
        string pkgFileName;
        int chunkOffset;
        TypeOfUpgradeType typeOfUpgradeType = TypeOfUpgradeType.Default;

        public GetSoftwarePackageChunkRequestManager(GetSoftwarePackageChunkRequest request)
        {
            mfdManager = new MultiFunctionDeviceManager(request.GetSoftwarePackageChunkRequest1.MultiFunctionDeviceSignature);
            pkgFileName = request.GetSoftwarePackageChunkRequest1.PackageFileName;
            chunkOffset = request.GetSoftwarePackageChunkRequest1.Offset;

            typeOfUpgradeType = TypeOfUpgradeTypeManager.GetUpgradeType(request.GetSoftwarePackageChunkRequest1.TypeOfUpgrade);
        }

        /// <summary>
        /// IsInitialAndroidFileDownloaded is only ever set to true here, never reset, so the caller
        /// must pass in its own starting value.
        /// </summary>
        public GetSoftwarePackageChunkResponseType GetSoftwarePackageChunk(ref bool IsInitialAndroidFileDownloaded)
        {
            if (string.IsNullOrWhiteSpace(pkgFileName))
            {
                throw new Exception(ExceptionTypes.InvalidPackageFile.ToString());
            }
            GetSoftwarePackageChunkResponseType response = new GetSoftwarePackageChunkResponseType();

            switch (typeOfUpgradeType)
            {
                case Services.Entities.TypeOfUpgradeType.Initial:

                    response = GetSoftwarePackageChunkInitial(ref IsInitialAndroidFileDownloaded);

                    break;


                case Services.Entities.TypeOfUpgradeType.Scheduled:

                    response = GetSoftwarePackageChunkScheduled();
                    break;

                case Services.Entities.TypeOfUpgradeType.Default:

                    response = GetSoftwarePackageChunkDefault(ref IsInitialAndroidFileDownloaded);

                    break;

            }

            return response;
        }

        /// <summary>
        /// Initial path: sets the ref flag when the last chunk is served; no status is written to
        /// storage here.
        /// </summary>
        private GetSoftwarePackageChunkResponseType GetSoftwarePackageChunkInitial(ref bool IsInitialAndroidFileDownloaded)
        {
            GetSoftwarePackageChunkResponseType response = new GetSoftwarePackageChunkResponseType();

            SoftwarePackageChunkType spc = new SoftwarePackageChunkType();

            UpgradeInitialAndroidFile upgradeAndroidFile = new UpgradeInitialAndroidFile(GlobalSettings.getInstance());
            UpgradeInitialAndroidFileData upgradeAndroidFileData = upgradeAndroidFile.GetInitialUpgradeAndroidFileData(pkgFileName);

            if (upgradeAndroidFileData != null
                 && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AuifFileName)
                   && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AuifFileName)
             )
            {
                // Chunk count is recomputed from the stored file size so an offset can be checked
                // without opening the file.
                int chunkCount = (int)Math.Ceiling((decimal)upgradeAndroidFileData.AuifFileSize / (decimal)GlobalSettings.getInstance().gs_AndroidPackageChunkSizeInBytes);
                // Valid offsets are 0 to chunkCount - 1; with a zero-size file every offset is
                // rejected.
                if (chunkOffset >= chunkCount || chunkOffset < 0)
                {
                    throw new Exception(ExceptionTypes.InvalidChunkOffset.ToString());
                }

                string filepath = Path.Combine(upgradeAndroidFileData.AuifFilepath, upgradeAndroidFileData.AuifFileName);
                spc.Bytes = GetPackageChunk(filepath, chunkOffset, GlobalSettings.getInstance().gs_AndroidPackageChunkSizeInBytes);
                spc.Filename = upgradeAndroidFileData.AuifFileName;
                spc.Checksum = Obrefen.CWW.Android.Services.Business.Checksum.GetSha256checksum(spc.Bytes);
                // Only a request for the final offset marks the download done, whether or not
                // earlier chunks were fetched.
                if (chunkOffset == (chunkCount - 1))
                {
                    IsInitialAndroidFileDownloaded = true;
                }
            }
            else
            {
                throw new Exception(ExceptionTypes.InvalidPackageFile.ToString());
            }
            response.SoftwarePackageChunk = spc;
            return response;
        }

        /// <summary>
        /// Scheduled path: serving the final chunk records the download as finished for this
        /// printer and package.
        /// </summary>
        private GetSoftwarePackageChunkResponseType GetSoftwarePackageChunkScheduled()
        {
            GetSoftwarePackageChunkResponseType response = new GetSoftwarePackageChunkResponseType();

            SoftwarePackageChunkType spc = new SoftwarePackageChunkType();

            int printerId = mfdManager.GetPrinterID();

            if (printerId > 0)
            {
                UpgradeAndroidFile upgradeAndroidFile = new UpgradeAndroidFile(GlobalSettings.getInstance());
                UpgradeAndroidFileData upgradeAndroidFileData = upgradeAndroidFile.GetUpgradeAndroidPackage(printerId, pkgFileName, false);

                if (upgradeAndroidFileData == null
                      || string.IsNullOrWhiteSpace(upgradeAndroidFileData.AupFileName)
                   )
                {
                    throw new Exception(ExceptionTypes.InvalidPackageFile.ToString());
                }

                // The offset bound comes from AufFileSize, while the bytes come from the Aup file
                // on disk.
                int chunkCount = (int)Math.Ceiling((decimal)upgradeAndroidFileData.AufFileSize / (decimal)GlobalSettings.getInstance().gs_AndroidPackageChunkSizeInBytes);
                if (chunkOffset >= chunkCount || chunkOffset < 0)
                {
                    throw new Exception(ExceptionTypes.InvalidChunkOffset.ToString());
                }

                string filepath = Path.Combine(upgradeAndroidFileData.AupFilepath, upgradeAndroidFileData.AupFileName);
                spc.Bytes = GetPackageChunk(filepath, chunkOffset, GlobalSettings.getInstance().gs_AndroidPackageChunkSizeInBytes);
                spc.Filename = upgradeAndroidFileData.AupFileName;
                spc.Checksum = Obrefen.CWW.Android.Services.Business.Checksum.GetSha256checksum(spc.Bytes);
                if (chunkOffset == (chunkCount - 1))
                {
                    // Status is updated after the chunk bytes are read, so a read failure leaves
                    // the status unchanged.
                    new UpgradeAndroidStatus(GlobalSettings.getInstance()).UpdateStatusAfterFileDownload(printerId, pkgFileName);
                }

            }
            else
            {
                throw new Exception(ExceptionTypes.InvalidMultifunctionDeviceSignature.ToString());
            }

            response.SoftwarePackageChunk = spc;
            return response;
        }
        /// <summary>
        /// Default: matches the initial package first; on a match it behaves like the Initial path,
        /// otherwise like the Scheduled path.
        /// </summary>
        private GetSoftwarePackageChunkResponseType GetSoftwarePackageChunkDefault(ref bool IsInitialAndroidFileDownloaded)
        {
            GetSoftwarePackageChunkResponseType response = new GetSoftwarePackageChunkResponseType();

            SoftwarePackageChunkType spc = new SoftwarePackageChunkType();

            //Get File Details for Initial Upgrade
            UpgradeInitialAndroidFile upgradeAndroidFile = new UpgradeInitialAndroidFile(GlobalSettings.getInstance());
            UpgradeInitialAndroidFileData upgradeAndroidFileData = upgradeAndroidFile.GetInitialUpgradeAndroidFileData(pkgFileName);

            if (upgradeAndroidFileData != null
                 && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AuifFileName)
                   && !string.IsNullOrWhiteSpace(upgradeAndroidFileData.AuifFileName)
             )
            {
                int chunkCount = (int)Math.Ceiling((decimal)upgradeAndroidFileData.AuifFileSize / (decimal)GlobalSettings.getInstance().gs_AndroidPackageChunkSizeInBytes);
                if (chunkOffset >= chunkCount || chunkOffset < 0)
                {
                    throw new Exception(ExceptionTypes.InvalidChunkOffset.ToString());
                }

                string filepath = Path.Combine(upgradeAndroidFileData.AuifFilepath, upgradeAndroidFileData.AuifFileName);
                spc.Bytes = GetPackageChunk(filepath, chunkOffset, GlobalSettings.getInstance().gs_AndroidPackageChunkSizeInBytes);
                spc.Filename = upgradeAndroidFileData.AuifFileName;
                spc.Checksum = Obrefen.CWW.Android.Services.Business.Checksum.GetSha256checksum(spc.Bytes);
                if (chunkOffset == (chunkCount - 1))
                {
                    IsInitialAndroidFileDownloaded = true;
                }
            }
            else
            {
                // The printer lookup happens only on the fallback, so a bad signature is reported
                // only when no initial package matches.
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

                    int chunkCount = (int)Math.Ceiling((decimal)upgradeFileData.AufFileSize / (decimal)GlobalSettings.getInstance().gs_AndroidPackageChunkSizeInBytes);
                    if (chunkOffset >= chunkCount || chunkOffset < 0)
                    {
                        throw new Exception(ExceptionTypes.InvalidChunkOffset.ToString());
                    }

                    string filepath = Path.Combine(upgradeFileData.AupFilepath, upgradeFileData.AupFileName);
                    spc.Bytes = GetPackageChunk(filepath, chunkOffset, GlobalSettings.getInstance().gs_AndroidPackageChunkSizeInBytes);
                    spc.Filename = upgradeFileData.AupFileName;
                    spc.Checksum = Obrefen.CWW.Android.Services.Business.Checksum.GetSha256checksum(spc.Bytes);
                    // Same rule as the Scheduled path: the final offset triggers the finished
                    // status for this printer.
                    if (chunkOffset == (chunkCount - 1))
                    {
                        new UpgradeAndroidStatus(GlobalSettings.getInstance()).UpdateStatusAfterFileDownload(printerId, pkgFileName);
                    }

                }
                else
                {
                    throw new Exception(ExceptionTypes.InvalidMultifunctionDeviceSignature.ToString());
                }
            }
            response.SoftwarePackageChunk = spc;
            return response;

        }

        /// <summary>
        /// Reads chunk number chunkNumber of size chunkSize, e.g. chunk 2 at 1,048,576 bytes starts
        /// at byte 2,097,152.
        /// </summary>
        private byte[] GetPackageChunk(string filePath, int chunkNumber, int chunkSize)
        {

            byte[] chunk = null;
            int dataSize = 0;

            // FileShare.Read lets other readers open the same package while a chunk is read.
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // int multiplication can overflow for files past about 2 GB.
                int dataOffset = chunkNumber * chunkSize;
                chunk = new byte[chunkSize];

                stream.Seek(dataOffset, SeekOrigin.Begin);
                // One Read call may return fewer bytes than asked even before end of file; the
                // shorter count is what gets returned.
                dataSize = stream.Read(chunk, 0, chunkSize);

                if (dataSize != chunkSize)
                {
                    // The last chunk is usually short, so the buffer is trimmed so that no
                    // trailing zeros are sent or hashed.
                    Array.Resize(ref chunk, dataSize);
                }
            }

            return chunk;
        }
    }
}
