using System;
using System.Data.Common;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// Runs the providers' result sets, like <see cref="Utility"/> runs their readers: inside the
	/// open transaction where there is one, else on the database's shared connection.
	/// </summary>
	internal static class SqlCeUtility
	{
		public static SqlCeResultSet ExecuteResultSet(TransactionManager transactionManager, SqlCeDatabase database, DbCommand command, ResultSetOptions options, params DbParameter[] parameters)
		{
			return transactionManager != null
				? database.ExecuteResultSet(command, transactionManager.TransactionObject, options, parameters)
				: database.ExecuteResultSet(command, options, parameters);
		}

		/// <summary>
		/// Runs a <c>SELECT COUNT(*)</c> command through <see cref="Utility"/>, inside the open
		/// transaction where there is one, and returns the number of rows matching its criteria.
		/// </summary>
		public static int ExecuteCount(TransactionManager transactionManager, Database database, SqlCeCommand countCommand)
		{
			return Convert.ToInt32(transactionManager != null
				? Utility.ExecuteScalar(transactionManager, countCommand)
				: Utility.ExecuteScalar(database, countCommand));
		}
	}
}
