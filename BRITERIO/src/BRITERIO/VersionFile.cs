/*
 * Keeps a lock version and a key version for one product in a two-byte file. The file sits under
 * Obrefen in the common program files folder, in a subfolder named by the upgrade GUID as 32 hex
 * digits. Construction works out the paths and reads the file if it exists. Write creates the
 * folder if needed and overwrites the file with the two current values.
 */
using System;
using System.IO;
using Support;
using BRITERIO;

namespace BRITERIO
{
    class VersionFile
    {
        private readonly Guid _upgradeGuid;
        private readonly string _appFolderPath;
        private readonly string _versionFilePath;

        public byte LockVersion { get; set; }
        public byte KeyVersion { get; set; }
        /// <summary>
        /// True once this instance has read or written the file.
        /// </summary>
        public bool Exists { get; private set; }

        /// <summary>
        /// These assignments run after the chained constructor and its Read call. An instance built
        /// from a string therefore starts with lock version 5 and key version 2 whatever the file
        /// held, while Exists still reflects the file.
        /// </summary>
        public VersionFile(string upgradeGuid) : this(new Guid(upgradeGuid))
        {
            LockVersion = 5;
            KeyVersion = 2;
        }

        public VersionFile(Guid upgradeGuid)
        {
            _upgradeGuid = upgradeGuid;
            string cpFilesFolder = RegX.GetCommonProgramFilesFolder();
            _appFolderPath = Path.Combine(cpFilesFolder, "Obrefen", _upgradeGuid.ToString("N"));
            _versionFilePath = Path.Combine(_appFolderPath, "XLM" + "102BF4BE6B044EDD9A6A49297C890");

            Read();
        }

        private void Read()
        {
            // When the file is missing nothing is read, leaving both versions at 0 and Exists
            // false.
            if (File.Exists(_versionFilePath))
            {
                byte[] tFileByte = new byte[2];
                try
                {
                    using(var fs = new FileStream(_versionFilePath, FileMode.Open, FileAccess.Read))
                    {
                        // Byte 0 is the lock version and byte 1 the key version; a one-byte file
                        // leaves KeyVersion at 0.
                        fs.Read(tFileByte, 0, tFileByte.Length);
                    }

                    LockVersion = tFileByte[0];
                    KeyVersion = tFileByte[1];
                    Exists = true;
                }
                catch (Exception exc)
                {
                    // Read failures surface as an ApplicationException, with the original
                    // exception as the inner exception.
                    throw new ApplicationException(
                        "Unable to load the contents of the version file", exc);
                }
            }
        }

        public void Write()
        {
            try
            {
                var versionMeta = new byte[] {LockVersion, KeyVersion};

                    if (!Directory.Exists(_appFolderPath))
                    {
                        Directory.CreateDirectory(_appFolderPath);
                    }
                    // FileMode.Create truncates an existing file, so the file always holds just
                    // the latest pair.
                    using(var fs = new FileStream(_versionFilePath, FileMode.Create))
                    {
                        fs.Write(versionMeta, 0, versionMeta.Length);
                    }

                    Exists = true;
            }
            catch(Exception e)
            {
                throw new ApplicationException("Unable to create/overwrite the version file", e);
            }
        }
    }
}
