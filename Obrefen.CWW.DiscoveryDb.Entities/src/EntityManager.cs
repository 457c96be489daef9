using System;
using System.Collections.Generic;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Keeps one live instance per entity key while tracking is on, so rows read twice come back as
	/// the same object. Entities are held weakly and leave when collected or stopped.
	/// </summary>
	public static class EntityManager
	{
		private static readonly Dictionary<string, WeakReference> tracked = new Dictionary<string, WeakReference>();
		private static readonly object syncRoot = new object();
		private static bool trackChangedEntities;

		/// <summary>Whether an entity stays tracked once it is edited.</summary>
		public static bool TrackChangedEntities
		{
			get { return trackChangedEntities; }
			set { trackChangedEntities = value; }
		}

		/// <summary>
		/// The tracked entity under <paramref name="key"/>, else a new one made by the entity
		/// factory type (or new T()), tracked when <paramref name="isLocatorEnabled"/>.
		/// </summary>
		public static T LocateOrCreate<T>(string key, string typeString, Type entityFactoryType, bool isLocatorEnabled)
			where T : class, IEntity, new()
		{
			if (isLocatorEnabled && key != null)
			{
				T found = LocateEntity<T>(key, true);
				if (found != null)
					return found;
			}

			T entity = null;
			if (entityFactoryType != null)
			{
				IEntityFactory factory = Activator.CreateInstance(entityFactoryType) as IEntityFactory;
				if (factory != null)
					entity = factory.CreateEntity(typeString, typeof(T)) as T;
			}
			if (entity == null)
				entity = new T();

			if (isLocatorEnabled && key != null)
			{
				lock (syncRoot)
				{
					tracked[key] = new WeakReference(entity);
				}
				entity.IsEntityTracked = true;
				entity.EntityTrackingKey = key;
			}
			return entity;
		}

		/// <summary>The live tracked entity under <paramref name="key"/>, or null.</summary>
		public static T LocateEntity<T>(string key, bool isLocatorEnabled) where T : class, IEntity, new()
		{
			if (!isLocatorEnabled || key == null)
				return null;
			lock (syncRoot)
			{
				WeakReference reference;
				if (tracked.TryGetValue(key, out reference))
				{
					T entity = reference.Target as T;
					if (entity != null)
						return entity;
					tracked.Remove(key);
				}
			}
			return null;
		}

		/// <summary>Stops tracking the entity under <paramref name="key"/>; true if it was tracked.</summary>
		public static bool StopTracking(string key)
		{
			if (key == null)
				return false;
			lock (syncRoot)
			{
				WeakReference reference;
				if (tracked.TryGetValue(key, out reference))
				{
					tracked.Remove(key);
					IEntity entity = reference.Target as IEntity;
					if (entity != null)
						entity.IsEntityTracked = false;
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>Builds the tracking key of an entity type from its primary key values.</summary>
	public static class EntityLocator
	{
		public static string ConstructKeyFromPkItems(Type entityType, params object[] pkItems)
		{
			System.Text.StringBuilder key = new System.Text.StringBuilder(entityType.Name);
			if (pkItems != null)
			{
				foreach (object item in pkItems)
					key.Append("|").Append(item);
			}
			return key.ToString();
		}
	}
}
