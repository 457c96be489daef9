// Stand-in for Enterprise Library's Caching block (Microsoft.Practices.EnterpriseLibrary.Caching):
// the cache item settings types the entities carry.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
    public enum CacheItemPriority
    {
        None = 0,
        Low = 1,
        Normal = 2,
        High = 3,
        NotRemovable = 4
    }

    public enum CacheItemRemovedReason
    {
        Expired,
        Removed,
        Scavenged,
        Unknown
    }

    /// <summary>Decides when a cached item has expired.</summary>
    public interface ICacheItemExpiration
    {
        bool HasExpired();
        void Notify();
    }

    /// <summary>Called when an item leaves the cache.</summary>
    public interface ICacheItemRefreshAction
    {
        void Refresh(string removedKey, object expiredValue, CacheItemRemovedReason removalReason);
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Caching.Expirations
{
    /// <summary>Marks the expirations namespace the entities import.</summary>
    internal static class ExpirationsNamespace
    {
    }
}
