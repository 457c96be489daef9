using System;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>Loads the children of a list of entities; the form queued by DeepLoad.</summary>
	public delegate void DeepLoadHandle<Entity>(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		where Entity : IEntity, new();

	/// <summary>Loads the children of one entity.</summary>
	public delegate void DeepLoadSingleHandle<Entity>(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		where Entity : IEntity, new();

	/// <summary>Saves one entity and its children.</summary>
	public delegate bool DeepSaveSingleHandle<Entity>(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		where Entity : IEntity, new();

	/// <summary>Saves the children of a list of entities; the form queued by DeepSave.</summary>
	public delegate bool DeepSaveHandle<Entity>(TransactionManager transactionManager, TList<Entity> entities, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		where Entity : IEntity, new();

	/// <summary>
	/// What every table provider offers: reads by key, page and filter, writes of one entity or a
	/// list (Save picks insert, update or delete from the entity's state), and deep loads and saves
	/// that follow the entity's relations. The client providers supply the SQL.
	/// </summary>
	public abstract class EntityProviderBaseCore<Entity, EntityKey>
		where Entity : IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		#region Events

		public event CommandEventHandler DataRequesting;
		public event CommandEventHandler DataRequested;

		/// <summary>Raised before a command runs.</summary>
		public void OnDataRequesting(CommandEventArgs e)
		{
			CommandEventHandler handler = DataRequesting;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>Raised after a command ran.</summary>
		public void OnDataRequested(CommandEventArgs e)
		{
			CommandEventHandler handler = DataRequested;
			if (handler != null)
				handler(this, e);
		}

		#endregion

		#region Get

		public Entity Get(EntityKey key)
		{
			return Get(null, key);
		}

		public Entity Get(TransactionManager transactionManager, EntityKey key)
		{
			return Get(transactionManager, key, 0, int.MaxValue);
		}

		public abstract Entity Get(TransactionManager transactionManager, EntityKey key, int start, int pageLength);

		#endregion

		#region GetAll, GetPaged, Find

		public TList<Entity> GetAll()
		{
			int count;
			return GetAll(null, 0, int.MaxValue, out count);
		}

		public TList<Entity> GetAll(TransactionManager transactionManager)
		{
			int count;
			return GetAll(transactionManager, 0, int.MaxValue, out count);
		}

		public TList<Entity> GetAll(int start, int pageLength, out int count)
		{
			return GetAll(null, start, pageLength, out count);
		}

		public abstract TList<Entity> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count);

		public TList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			return GetPaged(null, whereClause, orderBy, start, pageLength, out count);
		}

		public abstract TList<Entity> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count);

		public TList<Entity> Find(string whereClause)
		{
			int count;
			return Find((TransactionManager)null, whereClause, 0, int.MaxValue, out count);
		}

		public TList<Entity> Find(TransactionManager transactionManager, string whereClause)
		{
			int count;
			return Find(transactionManager, whereClause, 0, int.MaxValue, out count);
		}

		public TList<Entity> Find(string whereClause, int start, int pageLength, out int count)
		{
			return Find((TransactionManager)null, whereClause, start, pageLength, out count);
		}

		public abstract TList<Entity> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count);

		public TList<Entity> Find(SqlFilterParameterCollection parameters)
		{
			int count;
			return Find(null, parameters, null, 0, int.MaxValue, out count);
		}

		public TList<Entity> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			int count;
			return Find(null, parameters, orderBy, 0, int.MaxValue, out count);
		}

		public TList<Entity> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters)
		{
			int count;
			return Find(transactionManager, parameters, null, 0, int.MaxValue, out count);
		}

		public TList<Entity> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			return Find(null, parameters, orderBy, start, pageLength, out count);
		}

		public abstract TList<Entity> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);

		#endregion

		#region Insert, Update, Delete

		public bool Insert(Entity entity)
		{
			return Insert(null, entity);
		}

		public abstract bool Insert(TransactionManager transactionManager, Entity entity);

		/// <summary>Inserts each entity of the list; the number inserted.</summary>
		public virtual int Insert(TransactionManager transactionManager, TList<Entity> entities)
		{
			int inserted = 0;
			foreach (Entity entity in entities)
			{
				if (Insert(transactionManager, entity))
					inserted++;
			}
			return inserted;
		}

		public void BulkInsert(TList<Entity> entities)
		{
			BulkInsert(null, entities);
		}

		public abstract void BulkInsert(TransactionManager transactionManager, TList<Entity> entities);

		/// <summary>Updates each entity of the list; the number updated.</summary>
		public virtual int Update(TransactionManager transactionManager, TList<Entity> entities)
		{
			int updated = 0;
			foreach (Entity entity in entities)
			{
				if (Update(transactionManager, entity))
					updated++;
			}
			return updated;
		}

		/// <summary>Deletes each entity of the list; the number deleted.</summary>
		public virtual int Delete(TransactionManager transactionManager, TList<Entity> entities)
		{
			int deleted = 0;
			foreach (Entity entity in entities)
			{
				if (Delete(transactionManager, entity))
					deleted++;
			}
			return deleted;
		}

		public bool Update(Entity entity)
		{
			return Update(null, entity);
		}

		public abstract bool Update(TransactionManager transactionManager, Entity entity);

		public bool Delete(Entity entity)
		{
			return Delete(null, entity);
		}

		public bool Delete(TransactionManager transactionManager, Entity entity)
		{
			return Delete(transactionManager, entity.EntityId);
		}

		public bool Delete(EntityKey key)
		{
			return Delete(null, key);
		}

		public abstract bool Delete(TransactionManager transactionManager, EntityKey key);

		#endregion

		#region Save

		public virtual Entity Save(Entity entity)
		{
			return Save(null, entity);
		}

		/// <summary>
		/// Inserts an Added entity, updates a Changed one, deletes a Deleted one; an Unchanged entity
		/// is left alone.
		/// </summary>
		public virtual Entity Save(TransactionManager transactionManager, Entity entity)
		{
			switch (entity.EntityState)
			{
				case EntityState.Added:
					Insert(transactionManager, entity);
					break;
				case EntityState.Changed:
					Update(transactionManager, entity);
					break;
				case EntityState.Deleted:
					Delete(transactionManager, entity);
					break;
			}
			return entity;
		}

		public TList<Entity> Save(TList<Entity> entities)
		{
			return Save(null, entities);
		}

		/// <summary>Deletes the entities removed from the list, then saves each one left.</summary>
		public virtual TList<Entity> Save(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities.DeletedItems)
			{
				if (entity.EntityState == EntityState.Deleted)
					Delete(transactionManager, entity);
			}
			entities.DeletedItems.Clear();

			foreach (Entity entity in entities)
				Save(transactionManager, entity);
			return entities;
		}

		#endregion

		#region DeepLoad

		public void DeepLoad(Entity entity)
		{
			DeepLoad(null, entity, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		public void DeepLoad(Entity entity, bool deep)
		{
			DeepLoad(null, entity, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		public void DeepLoad(TransactionManager transactionManager, Entity entity)
		{
			DeepLoad(transactionManager, entity, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		public void DeepLoad(Entity entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(null, entity, deep, deepLoadType, childTypes);
		}

		public void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes, new DeepSession(childTypes));
		}

		internal abstract void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList);

		public void DeepLoad(TList<Entity> entities)
		{
			DeepLoad(null, entities, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		public void DeepLoad(TList<Entity> entities, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(null, entities, deep, deepLoadType, childTypes);
		}

		public void DeepLoad(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(transactionManager, entities, deep, deepLoadType, childTypes, new DeepSession(childTypes));
		}

		public void DeepLoad(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			foreach (Entity entity in entities)
				DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes, innerList);
		}

		/// <summary>
		/// Whether the relation named by <paramref name="key"/> ("List&lt;Child&gt;|Property" or
		/// "Child|Property") of this entity is to be loaded: with child types named, the child type
		/// must be among them (IncludeChildren) or not (ExcludeChildren); with none named, every
		/// relation is; and the relation must not be loaded yet in this session.
		/// </summary>
		protected bool CanDeepLoad(IEntity entity, string key, DeepLoadType deepLoadType, DeepSession innerList)
		{
			if (deepLoadType == DeepLoadType.Flat)
				return false;
			if (!IsWanted(key, deepLoadType == DeepLoadType.IncludeChildren, innerList))
				return false;
			return innerList.Add("Load|" + entity.GetType().Name + "|" + entity.EntityTrackingKey + "|" + key);
		}

		#endregion

		#region DeepSave

		public bool DeepSave(Entity entity)
		{
			return DeepSave(null, entity, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}

		public bool DeepSave(TransactionManager transactionManager, Entity entity)
		{
			return DeepSave(transactionManager, entity, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}

		public bool DeepSave(Entity entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			return DeepSave(null, entity, deepSaveType, childTypes);
		}

		public bool DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			return DeepSave(transactionManager, entity, deepSaveType, childTypes, new DeepSession(childTypes));
		}

		internal abstract bool DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList);

		public bool DeepSave(TList<Entity> entities)
		{
			return DeepSave(null, entities, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}

		public bool DeepSave(TransactionManager transactionManager, TList<Entity> entities, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			return DeepSave(transactionManager, entities, deepSaveType, childTypes, new DeepSession(childTypes));
		}

		public bool DeepSave(TransactionManager transactionManager, TList<Entity> entities, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			bool result = true;
			foreach (Entity entity in entities)
				result &= DeepSave(transactionManager, entity, deepSaveType, childTypes, innerList);
			return result;
		}

		/// <summary>
		/// Whether the relation named by <paramref name="key"/> is to be saved for
		/// <paramref name="item"/> (the child entity or list): it must be there, its type wanted
		/// as for loading, and not saved yet in this session.
		/// </summary>
		protected bool CanDeepSave(object item, string key, DeepSaveType deepSaveType, DeepSession innerList)
		{
			if (item == null)
				return false;
			if (!IsWanted(key, deepSaveType == DeepSaveType.IncludeChildren, innerList))
				return false;
			return innerList.Add("Save|" + System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(item) + "|" + key);
		}

		#endregion

		private static bool IsWanted(string key, bool include, DeepSession innerList)
		{
			string typeName = key.Split('|')[0];
			// While a parent row is loaded for its child, the parent's own child lists are not.
			if (innerList.SkipChildren && typeName.StartsWith("List<", StringComparison.Ordinal))
				return false;
			// No child types named: every relation is followed.
			if (innerList.ChildTypes.Length == 0)
				return true;
			bool named = false;
			foreach (Type type in innerList.ChildTypes)
			{
				if (NameOf(type) == typeName)
				{
					named = true;
					break;
				}
			}
			return include ? named : !named;
		}

		/// <summary>"List&lt;Child&gt;" for a list of children, else the type's name.</summary>
		private static string NameOf(Type type)
		{
			if (type.IsGenericType && type.GetGenericArguments().Length == 1)
				return "List<" + type.GetGenericArguments()[0].Name + ">";
			return type.Name;
		}
	}

	/// <summary>The base of each table's provider base.</summary>
	public abstract class EntityProviderBase<Entity, EntityKey> : EntityProviderBaseCore<Entity, EntityKey>
		where Entity : IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
	}
}
