using System;
using System.Runtime.Caching;
using System.Security.Cryptography;
using System.Text;
using Obrefen.Workplace.IPP.Interfaces;
using Obrefen.Workplace.IPP.DataTypes;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Caches login outcomes for five minutes, keyed by a hash of name and password, in the shared
    /// default MemoryCache.
    /// </summary>
    public class AuthenticationCallbackHandler : IAuthenticationCallbacks
    {
        /// <summary>
        /// Declared but not passed to the cache calls.
        /// </summary>
        private const string CacheRegion = "IPP";

        private readonly MemoryCache _memory;

        /// <summary>
        /// One hash instance is shared by every call on this handler, so concurrent callers share
        /// it.
        /// </summary>
        private readonly SHA256Managed _sha256Hash;

        // try to limit usage of this to 5 mins ( we can change).
        // Because hash wont match if the password changes
        private static readonly TimeSpan lifeTime = TimeSpan.FromMinutes(5);

        private readonly IIPPLogger _logger;

        public AuthenticationCallbackHandler(IIPPLogger logger)
        {
            _logger = logger;
            _memory = MemoryCache.Default;
            _sha256Hash = new SHA256Managed();
        }

        /// <summary>
        /// Returns null on a cache miss, on missing credentials, or on any exception, which is only
        /// logged.
        /// </summary>
        private bool? GetAuthenticationResultFromCache(AuthenticationInfo authenticationInfo)
        {
            bool? result = null;
            try
            {
                if (authenticationInfo == null ||
                    string.IsNullOrEmpty(authenticationInfo.UserName) ||
                    string.IsNullOrEmpty(authenticationInfo.Password)
                )
                {
                    return result;
                }
                var cacheKey = GetCacheKey(authenticationInfo);
                result = _memory.Get(cacheKey) as bool?;
            }
            catch (Exception ex)
            {
                _logger.LogInfo($"[ex={ex}]");
            }
            return result;
        }

        private void StoreAuthenticationResultIntoCache(AuthenticationInfo authenticationInfo, bool result)
        {
            try
            {
                if (authenticationInfo == null ||
                    string.IsNullOrEmpty(authenticationInfo.UserName) ||
                    string.IsNullOrEmpty(authenticationInfo.Password)
                )
                {
                    return;
                }
                var cacheKey = GetCacheKey(authenticationInfo);
                // Absolute expiry: the entry drops five minutes after it is stored, whether or not
                // it is read meanwhile.
                var offset = DateTimeOffset.UtcNow.Add(lifeTime);
                _memory.Set(cacheKey, result, offset);
            }
            catch (Exception ex)
            {
                _logger.LogInfo($"[ex={ex}]");
            }
        }

        /// <summary>
        /// The user name is lowercased, so names differing only in case share one entry. The
        /// "IPP-" prefix keeps these keys apart from others in the default cache.
        /// </summary>
        private string GetCacheKey(AuthenticationInfo authenticationInfo)
        {
            // the password keeps its case
            var hashMe = authenticationInfo.UserName.ToLowerInvariant() + ":" + authenticationInfo.Password;
            var hash = _sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(hashMe));
            return "IPP-" + Convert.ToBase64String(hash);
        }

        /// <summary>
        /// Returns false for every input and does not consult the cache.
        /// </summary>
        bool IAuthenticationCallbacks.Authenticate(AuthenticationInfo authInfo)
        {
            return false;
        }
    }
}
