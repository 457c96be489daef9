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
	/// The service for the <see cref="PortTypeEnum"/> entity: reads, writes and deep loads/saves through the
	/// data provider of the current <see cref="ConnectionScope"/>. Port types name the kinds of open port a discovery reports.
	///</summary>
	[DataObject]
	[CLSCompliant(true)]
	public class PortTypeEnumServiceBase : ServiceBase<PortTypeEnum, PortTypeEnumKey>
	{
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		private static readonly bool noTranByDefault = false;
		private static readonly int defaultMaxRecords = 10000;

		private static SecurityContext<PortTypeEnum> securityContext = new SecurityContext<PortTypeEnum>();

		public static SecurityContext<PortTypeEnum> SecurityContext
		{
			get { return securityContext; }
		}

		public PortTypeEnumServiceBase()
		{
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public override PortTypeEnum Get(PortTypeEnumKey key)
		{
			return GetByPortTypeID(key.PortTypeID);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PortTypeEnum GetByPortTypeID(int portTypeID)
		{
			int count = -1;
			return GetByPortTypeID(portTypeID, 0, defaultMaxRecords, out count);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PortTypeEnum GetByPortTypeID(int portTypeID, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPortTypeID");
			totalCount = -1;
			PortTypeEnum result = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				result = ConnectionScope.Current.DataProvider.PortTypeEnumProvider.GetByPortTypeID(tm, portTypeID, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public override TList<PortTypeEnum> GetAll()
		{
			int totalCount = -1;
			return GetAll(0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<PortTypeEnum> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<PortTypeEnum> result = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				result = ConnectionScope.Current.DataProvider.PortTypeEnumProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<PortTypeEnum> GetPaged(out int totalCount)
		{
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<PortTypeEnum> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public override TList<PortTypeEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<PortTypeEnum> result = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				result = ConnectionScope.Current.DataProvider.PortTypeEnumProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<PortTypeEnum> Find(string whereClause)
		{
			int totalCount = -1;
			return Find(whereClause, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public override TList<PortTypeEnum> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<PortTypeEnum> result = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				result = ConnectionScope.Current.DataProvider.PortTypeEnumProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<PortTypeEnum> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<PortTypeEnum> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			int count = -1;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<PortTypeEnum> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			count = -1;
			TList<PortTypeEnum> result = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				result = ConnectionScope.Current.DataProvider.PortTypeEnumProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(PortTypeEnum entity)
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
				result = ConnectionScope.Current.DataProvider.PortTypeEnumProvider.Insert(tm, entity);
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
		public virtual TList<PortTypeEnum> Insert(TList<PortTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager tm = null;
			TList<PortTypeEnum> result = entityCollection;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				foreach (PortTypeEnum entity in entityCollection) ConnectionScope.Current.DataProvider.PortTypeEnumProvider.Insert(tm, entity);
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
		public override bool Update(PortTypeEnum entity)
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
				result = ConnectionScope.Current.DataProvider.PortTypeEnumProvider.Update(tm, entity);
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
		public virtual TList<PortTypeEnum> Update(TList<PortTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager tm = null;
			TList<PortTypeEnum> result = entityCollection;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				foreach (PortTypeEnum entity in entityCollection) ConnectionScope.Current.DataProvider.PortTypeEnumProvider.Update(tm, entity);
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
		public override bool Delete(PortTypeEnum entity)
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
				result = ConnectionScope.Current.DataProvider.PortTypeEnumProvider.Delete(tm, entity);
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
		public virtual TList<PortTypeEnum> Delete(TList<PortTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager tm = null;
			TList<PortTypeEnum> result = entityCollection;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				foreach (PortTypeEnum entity in entityCollection) ConnectionScope.Current.DataProvider.PortTypeEnumProvider.Delete(tm, entity);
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
		public virtual bool Delete(int portTypeID)
		{
			SecurityContext.IsAuthorized("Delete");
			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.PortTypeEnumProvider.Delete(tm, portTypeID);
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
		public override PortTypeEnum Save(PortTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			TransactionManager tm = null;
			PortTypeEnum result = entity;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.PortTypeEnumProvider.Save(tm, entity);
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
		public virtual TList<PortTypeEnum> Save(TList<PortTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager tm = null;
			TList<PortTypeEnum> result = entityCollection;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.PortTypeEnumProvider.Save(tm, entityCollection);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		public virtual void DeepLoad(PortTypeEnum entity)
		{
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		public virtual void DeepLoad(PortTypeEnum entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		public virtual void DeepLoad(PortTypeEnum entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.PortTypeEnumProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}

		public virtual void DeepLoad(TList<PortTypeEnum> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		public virtual void DeepLoad(TList<PortTypeEnum> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		public override void DeepLoad(TList<PortTypeEnum> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.PortTypeEnumProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}

		public override bool DeepSave(PortTypeEnum entity)
		{
			return DeepSave(entity, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}

		public override bool DeepSave(PortTypeEnum entity, DeepSaveType deepSaveType, params Type[] childTypes)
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
				result = ConnectionScope.Current.DataProvider.PortTypeEnumProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		public virtual bool DeepSave(TList<PortTypeEnum> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}

		public override bool DeepSave(TList<PortTypeEnum> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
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
				result = ConnectionScope.Current.DataProvider.PortTypeEnumProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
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
