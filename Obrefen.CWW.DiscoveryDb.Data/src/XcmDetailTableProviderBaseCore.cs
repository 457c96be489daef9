using System;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="XcmDetailTableProviderBaseCore"/> implementation.
	/// It exposes predefined Select methods that return <see cref="XcmDetailTable"/> entities using 
	/// various filter expressions.	
	///</summary>
	public abstract partial class XcmDetailTableProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable, Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTableKey>
	{		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the first-level child propeties and then make your own custom 
		/// call to the child entities's Provider's DeepLoad() method to load the rest of the object graph.
		/// Internally the <see cref="TransactionManager"/> object is passed for all data access subsequent operations.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable"/> object to load. Must be a valid entity that already exists in the datasource.</param>
		/// <param name="deep">
		///     <c>true</c> to recursively deep load child types objects.
		///     <c>false</c> does not load child types of objects.
		/// </param>
		/// <param name="deepLoadType">
		/// 	<see cref="DeepLoadType.IncludeChildren"/> to deep load only the given child types.
		/// 	<see cref="DeepLoadType.ExcludeChildren"/> to deep load all but the given child types.
		/// </param>
		/// <param name="childTypes">Type of child object to load.</param>
		/// <param name="innerList">The <see cref="DeepSession"/> of the current load.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op, so callers can pass an unloaded reference without checking
			// it first.
			if (entity == null)
			{
				return;
			}
		
			#region DiscoveryDataFKSource
			// The parent is only fetched when it is still empty, so a parent that is already
			// attached, possibly with unsaved edits, is never replaced.
			if (CanDeepLoad(entity, "DiscoveryData|DiscoveryDataFKSource", deepLoadType, innerList) 
				&& entity.DiscoveryDataFKSource == null)
			{
				// The key array holds the single foreign key value, so the tracked parent is
				// looked up under the same key shape as a DiscoveryData primary key.
				object[] pkItems = new object[1];
				pkItems[0] = entity.DiscoveryDataFK;
				Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData), pkItems), DataRepository.Provider.EnableEntityTracking);
				// Prefer an instance already tracked by the entity manager, so each parent row has
				// one object; only on a miss is the database queried.
				if (tmpEntity != null)
					entity.DiscoveryDataFKSource = tmpEntity;
				else
					entity.DiscoveryDataFKSource = DataRepository.DiscoveryDataProvider.GetByPrimKey(transactionManager, entity.DiscoveryDataFK);		
				
				#region Deep load
				// GetByPrimKey can return null when no parent row exists, so the recursive load is
				// guarded against that.
				if (deep && entity.DiscoveryDataFKSource != null)
				{
					// SkipChildren is set around the parent's own deep load and cleared
					// afterwards; if that load throws, the flag stays set on the shared session.
					innerList.SkipChildren = true;
					DataRepository.DiscoveryDataProvider.DeepLoad(transactionManager, entity.DiscoveryDataFKSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
        			}
				#endregion 
			}
			#endregion
		}
		
		#endregion
	
		#region DeepSave Methods
		
		/// <summary>
		/// Save data from the provided <see cref="IEntity"/> and its parent entity.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Internally the <see cref="TransactionManager"/> object is passed for all data access subsequent operations.
		/// </para>
		/// <para>
		/// The <see cref="IEntity"/> object is saved even if it has not changed since the last Save.
		/// </para>	
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="IEntity"/> to save to the current datasource.</param>
		/// <param name="deepSaveType">including type of deepsave to child</param>
		/// <param name="childTypes">
		/// <para>If <paramref name="deepSaveType"/> is set to <see cref="DeepSaveType.IncludeChildren"/>, then it set which child type are to saved. ex: <c>typeof(TList&lt;Type&gt;)</c>
		/// If <paramref name="deepSaveType"/> is set to <see cref="DeepSaveType.ExcludeChildren"/>, then it set which child type are not to be saved. 
		/// </para>	
		/// </param>
		/// <param name="innerList">The <see cref="DeepSession"/> of the current save.</param>
		/// <returns>
		/// <para>
		///		<c>true</c> if the entity has been saved to the datasource; <c>false</c> if the entity is null.
		/// </para>
		/// </returns>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity reports false and writes nothing.
			if (entity == null)
			{
				return false;
			}

			#region DiscoveryDataFKSource
			// The parent is saved before the detail row so that its primary key exists before it
			// is copied into the foreign key.
			if (CanDeepSave(entity, "DiscoveryData|DiscoveryDataFKSource", deepSaveType, innerList) 
				&& entity.DiscoveryDataFKSource != null)
			{
				DataRepository.DiscoveryDataProvider.Save(transactionManager, entity.DiscoveryDataFKSource);
				// Copy the parent's key back, since saving a new parent can produce a key the
				// detail row does not yet hold.
				entity.DiscoveryDataFK = entity.DiscoveryDataFKSource.PrimKey;
			}
			#endregion 

			// The detail row is saved on every call, whether or not the parent branch ran.
			Save(transactionManager, entity);
						
			return true;
		}
		#endregion	
	}
}
