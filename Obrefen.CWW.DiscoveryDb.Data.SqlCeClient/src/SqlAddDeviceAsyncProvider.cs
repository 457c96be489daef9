/*
 * Declares a concrete provider with no members of its own, so all data access runs in
 * SqlAddDeviceAsyncProviderBase.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;


namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	/// <summary>
	/// 이 클래스는 데이터 액세스 계층과 응용 프로그램 사이에 존재하는 다른 클래스에 '연결'됩니다.
	/// 무상태 SQL Server Compact CE 데이터베이스와 상호 작용하기위한 구현의 메서드가 포함되어 있습니다. 
	/// </summary>	
	[CLSCompliant(true)]
	[DataObject]
	public class SqlAddDeviceAsyncProvider : SqlAddDeviceAsyncProviderBase
	{	
		/// <summary>
		/// Passes all three arguments to the base constructor unchanged and checks none of them, so
		/// null or empty values reach the base as given.
		/// </summary>
		public SqlAddDeviceAsyncProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}	
} // end namespace
