/*
 * Persists an MSAL token cache to an encrypted msalcache.bin in the user's roaming directory.
 * EnableSerialization hooks two callbacks. Before each cache access, the file, if present, is
 * decrypted and loaded. After an access that changed the cache, its contents are serialized,
 * encrypted and written back. Both callbacks hold FileLock, so loads and saves within this process
 * do not interleave. Encryption uses TokenEncryptor seeded with the cache path, so the key depends
 * on that path.
 */
using Microsoft.Identity.Client;
using System;
using System.IO;
using Obrefen.Cloud.CommonVPClient;

public static class MsalTokenCacheHelper
{
    /// <summary>
    /// Resolved once, when the class is first used.
    /// </summary>
    private static readonly string CacheFilePath = Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), "msalcache.bin");
    public static readonly string AdalCacheFilePath = Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), "TokenCacheV3.dat");

    private static readonly object FileLock = new object();

    public static void EnableSerialization(ITokenCache tokenCache)
    {
        tokenCache.SetBeforeAccess(BeforeAccessNotification);
        tokenCache.SetAfterAccess(AfterAccessNotification);
    }

    private static void BeforeAccessNotification(TokenCacheNotificationArgs args)
    {
        lock (FileLock)
        {
            if (File.Exists(CacheFilePath))
            {
                var content = File.ReadAllBytes(CacheFilePath);
                var decryptedData = DecryptFile(content);
                // Passing false for shouldClearExistingCache merges the file's contents into the
                // in-memory cache rather than replacing it.
                args.TokenCache.DeserializeMsalV3(decryptedData, false);
            }
        }
    }

    private static void AfterAccessNotification(TokenCacheNotificationArgs args)
    {
        // if the access operation resulted in a cache update
        if (args.HasStateChanged)
        {
            // The file is written only when the access changed the cache, so plain reads never
            // rewrite it.
            lock (FileLock)
            {
                // reflect changes in the persistent store
                var data = args.TokenCache.SerializeMsalV3();
                File.WriteAllBytes(CacheFilePath, EncryptFile(data));
            }
        }
    }

    private static byte[] EncryptFile(byte[] content)
    {
        try
        {
            IEncryptor encrypter = new TokenEncryptor(CacheFilePath);
            return encrypter.Encrypt(content);
        }
        catch (Exception ex)
        {
            // On failure the cache file is deleted and null is returned, so later accesses find no
            // file and begin with an empty cache.
            ClientLogger.LogError($"Failed to DeserializeFile [{CacheFilePath}]. {ex}", LogComponentName.UserAuthentication);
            if (!string.IsNullOrEmpty(CacheFilePath))
            {
                DeleteFile();
            }
        }
        return null;
    }
    private static byte[] DecryptFile(byte[] content)
    {
        try
        {
            IEncryptor encrypter = new TokenEncryptor(CacheFilePath);
            return encrypter.Decrypt(File.ReadAllBytes(CacheFilePath));
        }
        catch (Exception ex)
        {
            // Any read or decryption failure deletes the cache file and returns null.
            ClientLogger.LogError($"Failed to DeserializeFile [{CacheFilePath}]. {ex}", LogComponentName.UserAuthentication);
            if (!string.IsNullOrEmpty(CacheFilePath))
            {
                DeleteFile();
            }
        }
        return null;
    }

    public static void DeleteFile()
    {
        try
        {
            // Errors are logged and not rethrown, so callers continue even if the file remains.
            if (File.Exists(CacheFilePath))
            {
                File.Delete(CacheFilePath);
            }
        }
        catch (Exception ex)
        {
            ClientLogger.LogError($"Failed to delete file [{CacheFilePath}]. {ex}", LogComponentName.UserAuthentication);
        }
    }
}
