using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Practices.EnterpriseLibrary.Security;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// An abstract base class for services providing most generic methods
    /// for Get, Save and Delete Entity objects and collections.
    /// </summary>
    /// <typeparam name="Entity">An Entity</typeparam>
    /// <typeparam name="EntityKey">Key of the Entity</typeparam>
    public abstract class ServiceBase<Entity, EntityKey> : ServiceBaseCore<Entity, EntityKey>
        where Entity : IEntityId<EntityKey>, new()
        where EntityKey : IEntityKey, new()
    {
        /// <summary>
        /// Declares no members of its own. All behaviour comes from ServiceBaseCore, with Entity
        /// bound to keys of type EntityKey.
        /// </summary>
        protected ServiceBase()
            : base()
        {
        }
    }
}
