using Newtonsoft.Json;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Stores the token response in the user's roaming folder; older cache files are read once,
    /// migrated to the current format and removed.
    /// </summary>
    public class OktaTokenCache
    {
        private const string OldTokenFile = "oktatokencache.dat";
        private const string TokenFileV2 = "oktatokencacheV2.dat";
        private const string TokenFile = "oktatokencacheV3.dat";
        private readonly string _filePath;
        private readonly string _oldFilePath;
        private readonly string _filePathV2;
        /// <summary>
        /// Static so all instances in the process share one lock over the same files.
        /// </summary>
        private static readonly object FileLock = new object();
        public OktaTokenCache()
        {
            _filePath = Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), TokenFile);
            _oldFilePath = Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), OldTokenFile);
            _filePathV2 = Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), TokenFileV2);
        }
        public OktaTokenResponse Read()
        {
            return ReadFileContent();
        }

        private OktaTokenResponse ReadFileContent()
        {
            OktaTokenResponse result = null;
            lock (FileLock)
            {
                string filePath = null;
                try
                {
                    byte[] uid = null;
                    IEncryptor encryptor = null;
                    // Files are tried newest first; only the first one found is read.
                    if (File.Exists(_filePath))
                    {
                        filePath = _filePath;
                        encryptor = new TokenEncryptor(filePath);
                    }
                    else if (File.Exists(_filePathV2))
                    {
                        filePath = _filePathV2;
                        encryptor = new DesEncryptor(filePath);
                    }
                    else if (File.Exists(_oldFilePath))
                    {
                        filePath = _oldFilePath;
                        uid = ProtectedData.Unprotect(File.ReadAllBytes(_oldFilePath), null, DataProtectionScope.CurrentUser);
                    }

                    if (encryptor != null)
                    {
                        uid = encryptor.Decrypt(File.ReadAllBytes(filePath));
                    }

                    if (uid != null)
                    {
                        result = JsonConvert.DeserializeObject<OktaTokenResponse>(Encoding.UTF8.GetString(uid));
                        // Migration: content read from an older file is rewritten in the current
                        // format. Write takes FileLock again, which is allowed because the same
                        // thread already holds it.
                        if (!File.Exists(_filePath))
                        {
                            Write(result);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ClientLogger.Log($"OktaTokenCache:ReadFileContent file[{filePath}] excep: {ex.ToString()}", "CommonVPClient", ClientLogLevel.Information, null);

                    // A file that cannot be decrypted or parsed is deleted, so the next read does
                    // not fail on it again.
                    if (!string.IsNullOrEmpty(filePath))
                    {
                        DeleteFile(filePath);
                    }
                }
                finally
                {
                    // Older files are always removed after a read, whether or not it succeeded.
                    DeleteFile(_oldFilePath);
                    DeleteFile(_filePathV2);
                }
            }

            return result;
        }

        public void Write(OktaTokenResponse cacheItem)
        {
            if (cacheItem == null)
            {
                return;
            }
            CreateDirectoryIfNotExists();
            var contentData = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(cacheItem));
            // Encryption happens outside the lock; only the file replacement is serialized.
            IEncryptor encrypt = new TokenEncryptor(_filePath);
            var encryptedData = encrypt.Encrypt(contentData);
            lock (FileLock)
            {
                // File.Create truncates any existing cache, so a write fully replaces the previous
                // tokens.
                using (var writer = File.Create(_filePath))
                {
                    writer.Write(encryptedData, 0, encryptedData.Length);
                }
            }
        }
        public void Clear()
        {
            lock (FileLock)
            {
                DeleteFile(_filePath);
                DeleteFile(_oldFilePath);
                DeleteFile(_filePathV2);
            }
        }

        /// <summary>
        /// Failures are logged and swallowed so a locked file does not stop the remaining
        /// deletions.
        /// </summary>
        private void DeleteFile(string filepath)
        {
            try
            {
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"Failed to delete file: {filepath},{ex.Message},{ex.StackTrace}", "CommonVPClient", ClientLogLevel.Error, null);
            }

        }

        private void CreateDirectoryIfNotExists()
        {
            var folder = Path.GetDirectoryName(_filePath);
            if (Directory.Exists(folder))
            {
                return;
            }
            ClientLogger.Log("Create Directory [path=" + folder + "]", "CommonVPClient", ClientLogLevel.Information, null);
            lock (FileLock)
            {
                Directory.CreateDirectory(folder);
            }
        }
    }
}
