using System;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Caching;

namespace Obrefen.CWW.DiscoveryDb.Entities
{

    #region IEntityCacheItem interface
    /// <summary>
    /// Cache settings an entity carries; each property is a library caching type, so the values go
    /// straight to the cache when the entity is stored.
    /// </summary>
    interface IEntityCacheItem
    {
        TimeSpan EntityCacheDuration
        {
            get;
            set;
        }

        CacheItemPriority EntityCacheItemPriority
        {
            get;
            set;
        }

        ICacheItemExpiration EntityCacheItemExpiration
        {
            get;
            set;
        }

        ICacheItemRefreshAction EntityCacheItemRefreshAction
        {
            get;
            set;
        }

    }
    #endregion


    #region IEntityFactory
    public interface IEntityFactory
    {
        /// <summary>
        /// Returns an entity of the type named by typeString, with defaultType as the fallback.
        /// </summary>
        IEntity CreateEntity(string typeString, Type defaultType);
        object CreateViewEntity(string typeString, Type defaultType);
        Assembly CurrentEntityAssembly
        {
            get; set;
        }
    }
    #endregion

}
