using System;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// What every table service offers: reads, writes and deep loads/saves of its entity, each run
    /// through the data provider of the current <see cref="ConnectionScope"/>.
    /// </summary>
    public abstract class ServiceBaseCore<Entity, EntityKey>
        where Entity : IEntityId<EntityKey>, new()
        where EntityKey : IEntityKey, new()
    {
        protected ServiceBaseCore()
        {
        }

        public abstract Entity Get(EntityKey key);

        public abstract TList<Entity> GetAll();

        public abstract TList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount);

        public abstract TList<Entity> Find(string whereClause, int start, int pageLength, out int totalCount);

        public abstract bool Insert(Entity entity);

        public abstract bool Update(Entity entity);

        public abstract Entity Save(Entity entity);

        public abstract bool Delete(Entity entity);

        /// <summary>
        /// Loads the children of each entity through the current provider's provider for this
        /// entity (the one named after it, e.g. ModelProvider for Model).
        /// </summary>
        public virtual void DeepLoad(TList<Entity> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
        {
            object provider = ConnectionScope.Current.DataProvider.GetType().GetProperty(typeof(Entity).Name + "Provider").GetValue(ConnectionScope.Current.DataProvider, null);
            TransactionManager tm = ConnectionScope.Current.HasTransaction ? ConnectionScope.Current.TransactionManager : null;
            ((Data.Bases.EntityProviderBaseCore<Entity, EntityKey>)provider).DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
        }

        public abstract bool DeepSave(Entity entity);

        public abstract bool DeepSave(Entity entity, DeepSaveType deepSaveType, params Type[] childTypes);

        public abstract bool DeepSave(TList<Entity> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes);
    }
}
