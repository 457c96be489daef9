using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class represent the data source implementation for the <see cref='GenericDiscoveryDataProvider'/> class.
	/// It offers the ability to communicate with the current Data Source
	/// </summary>
	public partial class GenericDiscoveryDataProviderBase : DiscoveryDataProviderBase
	{
		#region Variable Declaration


		private string _connectionString = null; 

		private bool _useStoredProcedure = false; 

		private string _providerInvariantName = null; 

		private System.Data.Common.DbProviderFactory _providerFactory = null;

		#endregion Variable Declaration

		#region Constructors

		///<summary>
		/// Default Constructor. 
		///</summary>
		public GenericDiscoveryDataProviderBase()
		{
		}//End Constructor

		
		///<summary>
		/// This overloaded constructor can be used at run-time to assign a different connectionstring.
		///</summary>
		public GenericDiscoveryDataProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}//End Constructor

		#endregion Constructors 

		#region Properties

		/// <summary>
		/// Gets or sets the ConnectionString.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value;}
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value;}
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value);}
		}
		#endregion Properties
		
		#region Methods
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Identity column. </param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			// A new database object is built per call from the current connection string and the
			// current factory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryData_Delete",_useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			int results = 0;
			// A non-null manager runs the delete inside its transaction; otherwise the command
			// runs on its own.
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking stops whether or not a row was deleted, so a key with no matching row is
			// still dropped from the entity cache.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				// The key is built from the entity type and primary key, matching how tracked
				// DiscoveryData items are keyed.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryData), primKey));
			}

				// Any non-zero count returns true, for example 1 or 3 affected rows; zero rows
				// means no record had that key.
				if(results == 0)
				{
					return false;
				}
				else
				{
					return Convert.ToBoolean(results);
				}

		} //End Method.

		#endregion Delete Methods 
		
		#endregion Methods
	}//End Class 
	
}//End namespace 
