using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// The reads of the generic DiscoveryData provider: the whole table, a page, a filtered search
	/// and the lookups by each index, each through the named command of the provider's
	/// procedure set, as the other generic providers do.
	/// </summary>
	public partial class GenericDiscoveryDataProviderBase
	{
		private TList<DiscoveryData> Read(TransactionManager transactionManager, GenericDatabase database, DbCommand commandWrapper, int start, int pageLength, out int count)
		{
			IDataReader reader = null;
			TList<DiscoveryData> recordsList = new TList<DiscoveryData>();
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
				DiscoveryDataProviderBase.Fill(reader, recordsList, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return recordsList;
		}

		public override TList<DiscoveryData> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_Get_List", _useStoredProcedure, _providerInvariantName);
			return Read(transactionManager, database, commandWrapper, start, pageLength, out count);
		}

		public override TList<DiscoveryData> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			int ignored;
			TList<DiscoveryData> recordsList = Read(transactionManager, database, commandWrapper, 0, int.MaxValue, out ignored);

			DbCommand countWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(countWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(countWrapper, "@OrderBy", DbType.String, orderBy);
			object rowCount = transactionManager != null ? Utility.ExecuteScalar(transactionManager, countWrapper) : Utility.ExecuteScalar(database, countWrapper);
			count = Convert.ToInt32(rowCount);
			return recordsList;
		}

		public override TList<DiscoveryData> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_Find_Dynamic", typeof(DiscoveryDataColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
			}
			int rows;
			TList<DiscoveryData> recordsList = Read(transactionManager, database, commandWrapper, 0, int.MaxValue, out rows);
			count = rows == -1 ? recordsList.Count : rows;
			return recordsList;
		}

		public override TList<DiscoveryData> GetByManufacturer(TransactionManager transactionManager, System.Nullable<System.Int32> manufacturer, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByManufacturer", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Manufacturer", DbType.Int32, manufacturer.HasValue ? (object)manufacturer.Value : DBNull.Value);
			return Read(transactionManager, database, commandWrapper, start, pageLength, out count);
		}

		public override TList<DiscoveryData> GetByIpAddressInt(TransactionManager transactionManager, System.Byte[] ipAddressInt, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByIpAddressInt", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@ipAddressInt", DbType.Binary, ipAddressInt);
			return Read(transactionManager, database, commandWrapper, start, pageLength, out count);
		}

		public override TList<DiscoveryData> GetByIpAddressDecimal(TransactionManager transactionManager, System.String ipAddressDecimal, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByIpAddressDecimal", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@ipAddressDecimal", DbType.AnsiString, ipAddressDecimal);
			return Read(transactionManager, database, commandWrapper, start, pageLength, out count);
		}

		public override TList<DiscoveryData> GetByIPv4(TransactionManager transactionManager, System.String iPv4, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByIPv4", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@IPv4", DbType.AnsiString, iPv4);
			return Read(transactionManager, database, commandWrapper, start, pageLength, out count);
		}

		public override TList<DiscoveryData> GetByIPv6(TransactionManager transactionManager, System.String iPv6, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByIPv6", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@IPv6", DbType.AnsiString, iPv6);
			return Read(transactionManager, database, commandWrapper, start, pageLength, out count);
		}

		public override TList<DiscoveryData> GetByIPXAddress(TransactionManager transactionManager, System.String iPXAddress, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByIPXAddress", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@IPXAddress", DbType.AnsiString, iPXAddress);
			return Read(transactionManager, database, commandWrapper, start, pageLength, out count);
		}

		public override TList<DiscoveryData> GetByMACAddress(TransactionManager transactionManager, System.String mACAddress, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByMACAddress", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@MACAddress", DbType.AnsiString, mACAddress);
			return Read(transactionManager, database, commandWrapper, start, pageLength, out count);
		}

		public override TList<DiscoveryData> GetByPrinterUID(TransactionManager transactionManager, System.Guid printerUID, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByPrinterUID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrinterUID", DbType.Guid, printerUID);
			return Read(transactionManager, database, commandWrapper, start, pageLength, out count);
		}

		public override DiscoveryData GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			TList<DiscoveryData> recordsList = Read(transactionManager, database, commandWrapper, start, pageLength, out count);
			if (recordsList.Count == 1)
				return recordsList[0];
			if (recordsList.Count == 0)
				return null;
			throw new DataException("Cannot find the unique instance of the class.");
		}
	}
}
