#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	/// The service for the <see cref="SweepSettings"/> entity: reads, writes and deep loads/saves through the
	/// data provider of the current <see cref="ConnectionScope"/>. Sweep settings are the address ranges and names a sweep discovery covers.
	///</summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SweepSettingsServiceBase : ServiceBase<SweepSettings, SweepSettingsKey>
	{
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		private static readonly bool noTranByDefault = false;
		private static readonly int defaultMaxRecords = 10000;

		private static SecurityContext<SweepSettings> securityContext = new SecurityContext<SweepSettings>();

		public static SecurityContext<SweepSettings> SecurityContext
		{
			get { return securityContext; }
		}

		public SweepSettingsServiceBase()
		{
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public override SweepSettings Get(SweepSettingsKey key)
		{
			return GetByPrimKey(key.PrimKey);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SweepSettings GetByPrimKey(int primKey)
		{
			int count = -1;
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out count);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SweepSettings GetByPrimKey(int primKey, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPrimKey");
			totalCount = -1;
			SweepSettings result = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				result = ConnectionScope.Current.DataProvider.SweepSettingsProvider.GetByPrimKey(tm, primKey, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SweepSettings GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(string swpRanIPStart, string swpRanIPEnd, string swpRanIPMask, string swpDnsName)
		{
			int count = -1;
			return GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(swpRanIPStart, swpRanIPEnd, swpRanIPMask, swpDnsName, 0, defaultMaxRecords, out count);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SweepSettings GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(string swpRanIPStart, string swpRanIPEnd, string swpRanIPMask, string swpDnsName, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName");
			totalCount = -1;
			SweepSettings result = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				result = ConnectionScope.Current.DataProvider.SweepSettingsProvider.GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(tm, swpRanIPStart, swpRanIPEnd, swpRanIPMask, swpDnsName, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public override TList<SweepSettings> GetAll()
		{
			int totalCount = -1;
			return GetAll(0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<SweepSettings> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<SweepSettings> result = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				result = ConnectionScope.Current.DataProvider.SweepSettingsProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<SweepSettings> GetPaged(out int totalCount)
		{
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<SweepSettings> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public override TList<SweepSettings> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<SweepSettings> result = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				result = ConnectionScope.Current.DataProvider.SweepSettingsProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<SweepSettings> Find(string whereClause)
		{
			int totalCount = -1;
			return Find(whereClause, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public override TList<SweepSettings> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<SweepSettings> result = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				result = ConnectionScope.Current.DataProvider.SweepSettingsProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<SweepSettings> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<SweepSettings> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			int count = -1;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<SweepSettings> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			count = -1;
			TList<SweepSettings> result = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				result = ConnectionScope.Current.DataProvider.SweepSettingsProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(SweepSettings entity)
		{
			SecurityContext.IsAuthorized("Insert");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.SweepSettingsProvider.Insert(tm, entity);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<SweepSettings> Insert(TList<SweepSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager tm = null;
			TList<SweepSettings> result = entityCollection;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				foreach (SweepSettings entity in entityCollection) ConnectionScope.Current.DataProvider.SweepSettingsProvider.Insert(tm, entity);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(SweepSettings entity)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.SweepSettingsProvider.Update(tm, entity);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<SweepSettings> Update(TList<SweepSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager tm = null;
			TList<SweepSettings> result = entityCollection;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				foreach (SweepSettings entity in entityCollection) ConnectionScope.Current.DataProvider.SweepSettingsProvider.Update(tm, entity);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(SweepSettings entity)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.SweepSettingsProvider.Delete(tm, entity);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<SweepSettings> Delete(TList<SweepSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager tm = null;
			TList<SweepSettings> result = entityCollection;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				foreach (SweepSettings entity in entityCollection) ConnectionScope.Current.DataProvider.SweepSettingsProvider.Delete(tm, entity);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int primKey)
		{
			SecurityContext.IsAuthorized("Delete");
			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.SweepSettingsProvider.Delete(tm, primKey);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Update)]
		public override SweepSettings Save(SweepSettings entity)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			TransactionManager tm = null;
			SweepSettings result = entity;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.SweepSettingsProvider.Save(tm, entity);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<SweepSettings> Save(TList<SweepSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager tm = null;
			TList<SweepSettings> result = entityCollection;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.SweepSettingsProvider.Save(tm, entityCollection);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		public virtual void DeepLoad(SweepSettings entity)
		{
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		public virtual void DeepLoad(SweepSettings entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		public virtual void DeepLoad(SweepSettings entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.SweepSettingsProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}

		public virtual void DeepLoad(TList<SweepSettings> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		public virtual void DeepLoad(TList<SweepSettings> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		public override void DeepLoad(TList<SweepSettings> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.SweepSettingsProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}

		public override bool DeepSave(SweepSettings entity)
		{
			return DeepSave(entity, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}

		public override bool DeepSave(SweepSettings entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave", entity.Error);
			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.SweepSettingsProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		public virtual bool DeepSave(TList<SweepSettings> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}

		public override bool DeepSave(TList<SweepSettings> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.SweepSettingsProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}
	}
}
