namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region IEntityId

    /// <summary>
    /// Ties an entity to its key type; new() lets callers build an empty key, then Load it.
    /// </summary>
    public interface IEntityId<EntityKey>: IEntity
        where EntityKey: IEntityKey, new()
    {
        EntityKey EntityId
        {
            get;
            set;
        }
    }

    #endregion

    #region IEntityKey

    public interface IEntityKey
    {   
        /// <summary>
        /// Load and ToDictionary should round-trip the same key values.
        /// </summary>
        void Load(System.Collections.IDictionary values);
        System.Collections.IDictionary ToDictionary();
    }

    #endregion

}
