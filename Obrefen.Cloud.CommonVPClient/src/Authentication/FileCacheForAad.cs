using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.IdentityModel.Clients.ActiveDirectory;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    ///     https://stackoverflow.com/questions/43002821/how-can-we-store-adal-user-cache-storage-in-memory-instead-file-in-native-mobile
    /// </summary>
    internal class FileCacheForAad : TokenCache
    {
        private readonly string CacheFilePath;
        private readonly string OldCacheFilePath;
        private readonly string CacheFilePathV2;

        /// <summary>
        /// The lock is static, so all instances in the process use one lock for the cache files.
        /// </summary>
        private static readonly object FileLock = new object();
        private const string TokenFile = "TokenCacheV3.dat";
        private const string OldTokenFile = "TokenCache.dat";
        private const string TokeFileV2 = "TokenCacheV2.dat";

        public FileCacheForAad() 
        {
            CacheFilePath = System.IO.Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), TokenFile);
            OldCacheFilePath = System.IO.Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), OldTokenFile);
            CacheFilePathV2 = System.IO.Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), TokeFileV2);

            // load the cache from persistent store in case it exists
            DeserializeFile();
            this.AfterAccess = AfterAccessNotification;
            this.BeforeAccess = BeforeAccessNotification;
        }

        /// <summary>
        /// Priority is V3, then V2, then the oldest file. The first one that exists wins, and its
        /// data is rewritten as V3 when no V3 file exists.
        /// </summary>
        private void DeserializeFile()
        {
            lock (FileLock)
            {
                string useFilePath = null;
                try
                {
                    byte[] decryptedData = null;
                    IEncryptor useEncryptor = null;

                    if (File.Exists(CacheFilePath))
                    {
                        useFilePath = CacheFilePath;
                        useEncryptor = new TokenEncryptor(useFilePath);
                    }
                    else if (File.Exists(CacheFilePathV2))
                    {
                        useFilePath = CacheFilePathV2;
                        useEncryptor = new DesEncryptor(useFilePath);
                    }
                    else if (File.Exists(OldCacheFilePath))
                    {
                        useFilePath = OldCacheFilePath;
                        // The oldest format is protected with DPAPI for the current user, so only
                        // that Windows user can decrypt it.
                        decryptedData = ProtectedData.Unprotect(File.ReadAllBytes(OldCacheFilePath), null, DataProtectionScope.CurrentUser);
                    }

                    if (useEncryptor != null)
                    {
                        decryptedData = useEncryptor.Decrypt(File.ReadAllBytes(useFilePath));
                    }

                    if (decryptedData != null)
                    {
                        // This second cache is built but never read.
                        var cache = new TokenCache(decryptedData);
                        this.Deserialize(decryptedData);

                        if (!File.Exists(CacheFilePath))
                        {
                            IEncryptor encryptor = new TokenEncryptor(CacheFilePath);
                            var encryptedData = encryptor.Encrypt(decryptedData);
                            File.WriteAllBytes(CacheFilePath, encryptedData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ClientLogger.LogError($"Failed to DeserializeFile [{useFilePath}]. {ex}", "UserAuthentication");

                    // A file that fails to decrypt or deserialize is deleted, so later runs do not
                    // hit the same failure again.
                    if (!string.IsNullOrEmpty(useFilePath))
                    {
                        DeleteFile(useFilePath);
                    }
                }
                finally
                {
                    DeleteFile(OldCacheFilePath);

                    DeleteFile(CacheFilePathV2);
                }
            }
        }

        /// <summary>
        /// The notifications are detached first so the base Clear does not save an empty cache back
        /// to disk. They are attached again even when deletion fails.
        /// </summary>
        public override void Clear()
        {
            try
            {
                this.AfterAccess = null;
                this.BeforeAccess = null;
                base.Clear();
                try
                {
                    lock (FileLock)
                    {
                        DeleteFile(CacheFilePath);
                        DeleteFile(OldCacheFilePath);
                        DeleteFile(CacheFilePathV2);
                    }
                }
                catch (Exception ex)
                {
                    ClientLogger.LogError($"Failed to delete file [{CacheFilePath}]. {ex}", "UserAuthentication");
                }
            }
            finally
            {
                this.AfterAccess = AfterAccessNotification;
                this.BeforeAccess = BeforeAccessNotification;
            }
        }

        /// <summary>
        /// Missing files are skipped, and delete errors are logged instead of thrown.
        /// </summary>
        public static void DeleteFile(string filepath)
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
                ClientLogger.LogError($"Failed to delete file [{filepath}]. {ex}", "UserAuthentication");
            }
        }


        // Triggered right before ADAL needs to access the cache.
        // Reload the cache from the persistent store in case it changed since the last access.
        void BeforeAccessNotification(TokenCacheNotificationArgs args)
        {
            lock (FileLock)
            {
                try
                {
                    if (!File.Exists(CacheFilePath))
                    {
                        ClientLogger.LogInfo("No cache file to load yet for CacheFilePath=" + CacheFilePath, "UserAuthentication");
                        return;
                    }

                    LoadFromFile();
                    ClientLogger.LogInfo("Successfully loaded cache from file CacheFilePath=" + CacheFilePath, "UserAuthentication");
                }
                catch (Exception ex)
                {
                    ClientLogger.LogError($"Failed to load cache from file [{CacheFilePath}].  {ex}", "UserAuthentication");
                }
            }
        }

        private void LoadFromFile()
        {
            var encryptedData = File.ReadAllBytes(CacheFilePath);
            var encryptor = new TokenEncryptor(CacheFilePath);
            var decryptedData = encryptor.Decrypt(encryptedData);
            this.Deserialize(decryptedData);
            LogTokenCache(decryptedData);
        }

        private void SaveToFile()
        {
            byte[] decryptedData = this.Serialize();
            var encryptor = new TokenEncryptor(CacheFilePath);
            var encryptedData = encryptor.Encrypt(decryptedData);
            File.WriteAllBytes(CacheFilePath, encryptedData);

            LogTokenCache(decryptedData);
        }

        /// <summary>
        /// Writes full tokens to the log, but only when LogTokens is set.
        /// </summary>
        private void LogTokenCache(byte[] cacheBlob)
        {
            try
            {
                if (!LocalUser.LogTokens)
                {
                    return;
                }

                var cache = new TokenCache(cacheBlob);
                var items = cache.ReadItems();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine($"TokenCache has {cache.Count} tokens");
                int index = 1;
                foreach (var item in items)
                {
                    sb.AppendLine($"Token {index}");
                    sb.AppendLine($"  Authority: {item.Authority}");
                    sb.AppendLine($"  Resource: {item.Resource}");
                    sb.AppendLine($"  IdentityProvider: {item.IdentityProvider}");
                    sb.AppendLine($"  TenantId: {item.TenantId}");
                    sb.AppendLine($"  ClientId: {item.ClientId}");
                    sb.AppendLine($"  UniqueId: {item.UniqueId}");
                    sb.AppendLine($"  DisplayableId: {item.DisplayableId}");
                    sb.AppendLine($"  UserId: {item.DisplayableId}");
                    sb.AppendLine($"  UserName: {item.GivenName} {item.FamilyName}");
                    sb.AppendLine($"  ExpiresOn: {item.ExpiresOn}");
                    sb.AppendLine($"  ExpiresOn (local time): {item.ExpiresOn.ToLocalTime()}");
                    sb.AppendLine($"  IdToken: {item.IdToken}");
                    sb.AppendLine($"  AccessToken: {item.AccessToken}");
                    index++;
                }
                ClientLogger.LogInfo(sb.ToString(), "UserAuthentication");
            }
            catch (Exception ex)
            {
                ClientLogger.LogError($"Failed to log tokens. {ex}", "UserAuthentication");
            }
        }

        // Triggered right after ADAL accessed the cache.
        void AfterAccessNotification(TokenCacheNotificationArgs args)
        {
            ClientLogger.LogInfo($"Token cache AfterAccessNotification HasStateChanged={base.HasStateChanged}", "UserAuthentication");
            // if the access operation resulted in a cache update
            if (base.HasStateChanged)
            {
                lock (FileLock)
                {
                    try
                    {
                        SaveToFile();
                        ClientLogger.LogInfo("Successfully updated persistent cache to file [" + CacheFilePath + "]", "UserAuthentication");

                        // reset the flag to indicate that the next operation did not make any changes
                        base.HasStateChanged = false;
                    }
                    catch (Exception ex)
                    {
                        ClientLogger.LogError($"Failed to persist cache to file [{CacheFilePath}].  {ex}", "UserAuthentication");
                    }
                }
            }
        }
    }
}
