using Newtonsoft.Json;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Cache okta tokens encrypted in the user's roaming root directory
    /// </summary>
    public class OpenIdTokenCache
    {
        private readonly string _filePath;
        private readonly string _oldFilePath;
        private readonly string _filePathV2;
        private const string OldTokenFile = "oktatokencache.dat";
        private const string TokenFileV2 = "oktatokencacheV2.dat";
        private const string TokenFile = "oktatokencacheV3.dat";

        /// <summary>
        /// Static, so every instance in the process shares one lock on the cache files.
        /// </summary>
        private static readonly object FileLock = new object();

        public OpenIdTokenCache()
        {
            _filePath = Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), TokenFile);
            _oldFilePath = Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), OldTokenFile);
            _filePathV2 = Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), TokenFileV2);
        }

        public OpenIdTokenResponse Read()
        {
            return ReadFileContent();
        }

        /// <summary>
        /// Read the cached file and decrypt the token
        /// info before returning, if cache file doesn't exist then
        /// return null
        /// </summary>
        /// <returns></returns>
        private OpenIdTokenResponse ReadFileContent()
        {
            OpenIdTokenResponse openIdTokenResponse = null;
            lock (FileLock)
            {
                string fileName = null;
                try
                {
                    byte[] data = null;
                    IEncryptor encryptor = null;
                    // Newest format first: V3 uses TokenEncryptor, V2 uses DesEncryptor, and the
                    // oldest uses DPAPI for the current user.
                    if (File.Exists(_filePath))
                    {
                        fileName = _filePath;
                        encryptor = new TokenEncryptor(fileName);
                    }
                    else if (File.Exists(_filePathV2))
                    {
                        fileName = _filePathV2;
                        encryptor = new DesEncryptor(fileName);
                    }
                    else if (File.Exists(_oldFilePath))
                    {
                        fileName = _oldFilePath;
                        data = ProtectedData.Unprotect(File.ReadAllBytes(_oldFilePath), null, DataProtectionScope.CurrentUser);
                    }

                    if (encryptor != null)
                    {
                        data = encryptor.Decrypt(File.ReadAllBytes(fileName));
                    }

                    if (data != null)
                    {
                        openIdTokenResponse = JsonConvert.DeserializeObject<OpenIdTokenResponse>(Encoding.UTF8.GetString(data));
                        if (!File.Exists(_filePath))
                        {
                            // A token read from a legacy file is rewritten in V3 format. Write
                            // takes the same lock again, which C# locks allow on one thread.
                            Write(openIdTokenResponse);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ClientLogger.Log(string.Format("OktaTokenCache:ReadFileContent file[{0}] excep: {1}", fileName, ex.ToString()), "CommonVPClient", ClientLogLevel.Information);
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        // An unreadable file is deleted so later reads don't keep failing on it.
                        DeleteFile(fileName);
                    }
                }
                finally
                {
                    // Legacy files are removed on every read, even after a failure, so only the V3
                    // file remains.
                    DeleteFile(_oldFilePath);
                    DeleteFile(_filePathV2);
                }
            }
            return openIdTokenResponse;
        }

        /// <summary>
        /// Encrypt the token info and write it to
        /// the cached file 
        /// </summary>
        /// <param name="cacheItem"></param>
        public void Write(OpenIdTokenResponse cacheItem)
        {
            if (cacheItem == null)
            {
                return;
            }
            CreateDirectoryIfNotExists();
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(cacheItem));
            IEncryptor encryptor = new TokenEncryptor(_filePath);
            // Encryption runs outside the lock; only the file write is serialized.
            var encryptedData = encryptor.Encrypt(bytes);
            lock (FileLock)
            {
                using (var stream = File.OpenWrite(_filePath))
                {
                    // File.OpenWrite doesn't truncate. Without SetLength(0), a shorter payload
                    // would leave old bytes at the end.
                    stream.SetLength(0);
                    stream.Position = 0;
                    stream.Write(encryptedData, 0, encryptedData.Length);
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
                ClientLogger.Log(string.Format("Failed to delete file: {0},{1},{2}", filepath, ex.Message, ex.StackTrace), "CommonVPClient", ClientLogLevel.Error);
            }
        }

        private void CreateDirectoryIfNotExists()
        {
            var directoryPath = Path.GetDirectoryName(_filePath);
            // Checked outside the lock. Directory.CreateDirectory does nothing if another thread
            // has already created the directory.
            if (Directory.Exists(directoryPath))
            {
                return;
            }
            ClientLogger.Log("Create Directory [path=" + directoryPath + "]", "CommonVPClient", ClientLogLevel.Information);
            lock (FileLock)
            {
                Directory.CreateDirectory(directoryPath);
            }
        }
    }
}
