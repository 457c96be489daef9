using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	public partial class SqlDiscoveryDataProviderBase : GenericClient.GenericDiscoveryDataProviderBase
	{
		#region Private members.

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#endregion

		#region Constructors.

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDiscoveryDataProviderBase"/> class.
		/// </summary>
		public SqlDiscoveryDataProviderBase() : base(){}	
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDiscoveryDataProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to true [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlDiscoveryDataProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
			_connectionString = connectionString;	
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion		
		
		#region Properties.
		
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}

		/// <summary>
		/// Gets or sets the use stored procedure.
		/// </summary>
		/// <value>The use stored procedure.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
        /// <summary>
        /// Gets or sets the provider invariant name.
        /// </summary>
        /// <value>The provider invariant name.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}		
		#endregion	

	    #region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.Bases.TransactionManager"/> object.</param>
		/// <param name="primKey">Key: Prim_key</param>
		/// <remarks>This method will call the stored procedure or the dynamic query.</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			// Each call builds its own SqlDatabase from the current connection string, so a change
			// to ConnectionString applies from the next delete onward.
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// The flag chooses between calling the stored procedure by name and running the
			// equivalent dynamic query.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;

			// With a transaction manager the delete joins the caller's transaction; without one it
			// runs on its own connection.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Tracking is stopped after the command runs, so a failed command that throws leaves
			// the entity still tracked.
			if(DataRepository.Provider.EnableEntityTracking)
			EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryData), primKey));
			
			// Listeners receive the same command object as in the requesting event, after it has
			// run.
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			// Zero rows affected means no record had that key, which is reported as false, not as
			// an error.
			if (results == 0) return false;
			
			commandWrapper = null;
			// Any nonzero row count becomes true.
			return Convert.ToBoolean(results);
		}
	
		#endregion
	
	}
}
