using System;
using System.Configuration.Provider;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class represent the SqlServer Provider implementation of the NetTiers.NetTiersProvider base class.
	/// </summary>
	/// <remarks>
	/// The actual ADO.NET Data Access code is provided by SqlClient using the SqlDatabase object
	/// (defined in the Microsoft Data Access Application Block for .NET)
	/// In order to use this provider, you will need to download MS DAAB (Sql Helper) from :
	/// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dnbda/html/daab-rm.asp
	/// </remarks>
	public sealed class SqlNetTiersProvider : NetTiersProvider
	{
		private string _applicationName;
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		/// <summary>
		/// Contructor provider
		/// </summary>
		public SqlNetTiersProvider()
		{
		}
		
		/// <summary>
		/// Initialize provider
		/// </summary>
		/// <param name="name">provider name</param>
		/// <param name="config">provider config</param>
		public override void Initialize(string name, NameValueCollection config)
		{
			// A null collection is rejected before anything else reads it, so every later lookup
			// can index config directly.
			if(config == null) 
			{
				throw new ArgumentNullException("config");
			}

			// An empty or null provider name falls back to the class name, so base.Initialize
			// always gets a non-empty name.
			if (String.IsNullOrEmpty(name)) name = "SqlNetTiersProvider";
			
			// The default description has to be in place before base.Initialize runs, because that
			// call reads the description from the same collection.
			if (String.IsNullOrEmpty(config["description"]))
			{
				// Remove before Add so a key that exists with an empty value is replaced rather
				// than given a second value.
				config.Remove("description");
				config.Add("description", "NetTiers Sql provider");
			}

			// Initialize the abstract base class.
			base.Initialize(name, config);
			
			// Initialize _applicationName
			_applicationName = config["applicationName"];
			
			// A missing or empty applicationName becomes "/", so _applicationName is never null or
			// empty after initialization.
			if (String.IsNullOrEmpty(_applicationName)) 
				_applicationName = "/";
			
	// Each consumed key is removed from config once it has been read, after base.Initialize has
	// already seen the full collection.
	config.Remove("applicationName");

			// Initialize _useStoredProcedure
			if (String.IsNullOrEmpty(config["useStoredProcedure"]))
				throw new ProviderException("Empty or missing useStoredProcedure");
			// Convert.ToBoolean parses "true" or "false" in any letter case; any other non-empty
			// text throws a FormatException here instead of a ProviderException.
			_useStoredProcedure = Convert.ToBoolean(config["useStoredProcedure"]);
			// The key is removed only after parsing succeeds, so a failed parse leaves it in
			// config.
			config.Remove("useStoredProcedure");

			// Initialize _connectionString
			_connectionString = config["connectionString"];
			// Both connection keys are read and removed up front, whichever one ends up being
			// used.
			config.Remove("connectionString");
			
			// The named connection string is only a fallback; a non-empty connectionString always
			// wins and the name is then ignored, even if it is invalid.
			string connect = config["connectionStringName"];
			config.Remove("connectionStringName");
			
			// Without a direct connection string a connectionStringName becomes mandatory, and it
			// must name an entry in DataRepository.ConnectionStrings.
			if (String.IsNullOrEmpty(_connectionString))
			{
				if (String.IsNullOrEmpty(connect))
					throw new ProviderException("Empty or missing connectionStringName");
			
				// A name that does not match any registered entry fails here rather than with a
				// NullReferenceException on the next line.
				if (DataRepository.ConnectionStrings[connect] == null)
						throw new ProviderException("Missing connection string");
			
				_connectionString = DataRepository.ConnectionStrings[connect].ConnectionString;
			}

			// This check also catches a named entry that exists but holds an empty connection
			// string, so _connectionString is non-empty once Initialize returns.
			if (String.IsNullOrEmpty(_connectionString)) 
				throw new ProviderException("Empty connection string");

			// Initialize _providerInvariantName
			_providerInvariantName = config["providerInvariantName"];
			// providerInvariantName is required with no default; it is checked after the
			// connection string, so a config missing both reports the connection problem first.
			if (String.IsNullOrEmpty(_providerInvariantName))
				throw new ProviderException("Empty or missing providerInvariantName");
			// The key is removed only when validation passes, so on failure it stays in config.
			config.Remove("providerInvariantName");
		}

		/// <summary>
		/// One static lock is shared by every instance and by every table provider getter below, so
		/// the first creation of any table provider serializes against all the others.
		/// </summary>
		private static object syncRoot = new Object();

		/// <summary>
		/// Create Transaction
		/// </summary>
		/// <returns>TransactionManager object</returns>
		public override TransactionManager CreateTransaction()
		{
			// Each call returns a new TransactionManager built from the current connection string;
			// nothing here shares or caches transactions between callers.
			return new TransactionManager(_connectionString);
		}

		#region Public properties

		/// <summary>
		/// Indicates whether the generated providers use stored procedures.
		/// </summary>
		public bool UseStoredProcedure
		{
			// Changing this after a table provider has been created has no effect on that
			// provider, because each one receives the value only when it is constructed.
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}		

		/// <summary>
		/// The data source name containing either connection information or otherwise.
		/// </summary>
		/// <remarks>
		/// Use this setting to further define the underlying DataSource/ConnectionString.
		/// </remarks>
		public string ConnectionString
		{
			// Changing the connection string affects table providers created later,
			// CreateTransaction and every Execute method below, but not table providers that
			// already exist.
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// The invariant name of the underlying data provider.
		/// </summary>
		/// <remarks>
		/// Use this setting to define what data provider to use for the generated code output.
		/// </remarks>
		public string ProviderInvariantName
		{
			// As with the other settings, the invariant name is handed to a table provider only at
			// construction, so later changes reach only providers not yet created.
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		/// <summary>
		/// Indicating if the underlying DataProvider used support a transaction mechanism
		/// </summary>
		/// <remarks>If the provider is builded upon TransactionManager then this should return True</remarks>
		public override bool IsTransactionSupported
		{
			get 
			{
				// Always true, since transactions are created through TransactionManager by
				// CreateTransaction.
				return true;
			}
		}
		#endregion

		#region Members

		/// <summary>
		/// Each table has one lazily created provider per SqlNetTiersProvider instance; the getters
		/// below repeat the same pattern for every table.
		/// </summary>
		private SqlManufacturerProvider innerSqlManufacturerProvider;
		/// <summary>
		/// Gets the current SqlManufacturerProvider
		/// </summary>
		public override ManufacturerProviderBase ManufacturerProvider
		{
			get
			{
				// The unlocked null check lets callers skip the lock once the provider exists.
				if (innerSqlManufacturerProvider == null)
				{
					// Entering the lock and checking again makes sure two threads that both saw
					// null create only one provider and both get the same instance back.
					lock (syncRoot)
					{
						// The provider captures the connection string, stored-procedure flag and
						// invariant name as they are at this moment.
						if (innerSqlManufacturerProvider == null)
							innerSqlManufacturerProvider = new SqlManufacturerProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				// After the first successful call this always returns the same instance.
				return innerSqlManufacturerProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlManufacturerProvider
		/// </summary>
		public SqlManufacturerProvider SqlManufacturerProvider
		{
			// The getter always stores a SqlManufacturerProvider, so this cast does not yield null
			// from the code shown; it exists to expose the SQL-specific type without casting at
			// each call site.
			get {return ManufacturerProvider as SqlManufacturerProvider;}
		}

		/// <summary>
		/// Same lazy, lock-guarded creation as ManufacturerProvider.
		/// </summary>
		private SqlPortTypeEnumProvider innerSqlPortTypeEnumProvider;
		/// <summary>
		/// Gets the current SqlPortTypeEnumProvider
		/// </summary>
		public override PortTypeEnumProviderBase PortTypeEnumProvider
		{
			get
			{
				if (innerSqlPortTypeEnumProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlPortTypeEnumProvider == null)
							innerSqlPortTypeEnumProvider = new SqlPortTypeEnumProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlPortTypeEnumProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlPortTypeEnumProvider
		/// </summary>
		public SqlPortTypeEnumProvider SqlPortTypeEnumProvider
		{
			get {return PortTypeEnumProvider as SqlPortTypeEnumProvider;}
		}

		/// <summary>
		/// Same lazy, lock-guarded creation as ManufacturerProvider.
		/// </summary>
		private SqlDiscoveryDataProvider innerSqlDiscoveryDataProvider;
		/// <summary>
		/// Gets the current SqlDiscoveryDataProvider
		/// </summary>
		public override DiscoveryDataProviderBase DiscoveryDataProvider
		{
			get
			{
				if (innerSqlDiscoveryDataProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlDiscoveryDataProvider == null)
							innerSqlDiscoveryDataProvider = new SqlDiscoveryDataProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlDiscoveryDataProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlDiscoveryDataProvider
		/// </summary>
		public SqlDiscoveryDataProvider SqlDiscoveryDataProvider
		{
			get {return DiscoveryDataProvider as SqlDiscoveryDataProvider;}
		}

		/// <summary>
		/// Same lazy, lock-guarded creation as ManufacturerProvider.
		/// </summary>
		private SqlPrinterAdminProvider innerSqlPrinterAdminProvider;
		/// <summary>
		/// Gets the current SqlPrinterAdminProvider
		/// </summary>
		public override PrinterAdminProviderBase PrinterAdminProvider
		{
			get
			{
				if (innerSqlPrinterAdminProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlPrinterAdminProvider == null)
							innerSqlPrinterAdminProvider = new SqlPrinterAdminProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlPrinterAdminProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlPrinterAdminProvider
		/// </summary>
		public SqlPrinterAdminProvider SqlPrinterAdminProvider
		{
			get {return PrinterAdminProvider as SqlPrinterAdminProvider;}
		}

		/// <summary>
		/// Same lazy, lock-guarded creation as ManufacturerProvider.
		/// </summary>
		private SqlPortScanSettingsProvider innerSqlPortScanSettingsProvider;
		/// <summary>
		/// Gets the current SqlPortScanSettingsProvider
		/// </summary>
		public override PortScanSettingsProviderBase PortScanSettingsProvider
		{
			get
			{
				if (innerSqlPortScanSettingsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlPortScanSettingsProvider == null)
							innerSqlPortScanSettingsProvider = new SqlPortScanSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlPortScanSettingsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlPortScanSettingsProvider
		/// </summary>
		public SqlPortScanSettingsProvider SqlPortScanSettingsProvider
		{
			get {return PortScanSettingsProvider as SqlPortScanSettingsProvider;}
		}

		/// <summary>
		/// Same lazy, lock-guarded creation as ManufacturerProvider.
		/// </summary>
		private SqlOpenPortsProvider innerSqlOpenPortsProvider;
		/// <summary>
		/// Gets the current SqlOpenPortsProvider
		/// </summary>
		public override OpenPortsProviderBase OpenPortsProvider
		{
			get
			{
				if (innerSqlOpenPortsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlOpenPortsProvider == null)
							innerSqlOpenPortsProvider = new SqlOpenPortsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlOpenPortsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlOpenPortsProvider
		/// </summary>
		public SqlOpenPortsProvider SqlOpenPortsProvider
		{
			get {return OpenPortsProvider as SqlOpenPortsProvider;}
		}

		/// <summary>
		/// Same lazy, lock-guarded creation as ManufacturerProvider.
		/// </summary>
		private SqlNonCompliantPrinterSysObjectIDsProvider innerSqlNonCompliantPrinterSysObjectIDsProvider;
		/// <summary>
		/// Gets the current SqlNonCompliantPrinterSysObjectIDsProvider
		/// </summary>
		public override NonCompliantPrinterSysObjectIDsProviderBase NonCompliantPrinterSysObjectIDsProvider
		{
			get
			{
				if (innerSqlNonCompliantPrinterSysObjectIDsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlNonCompliantPrinterSysObjectIDsProvider == null)
							innerSqlNonCompliantPrinterSysObjectIDsProvider = new SqlNonCompliantPrinterSysObjectIDsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlNonCompliantPrinterSysObjectIDsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlNonCompliantPrinterSysObjectIDsProvider
		/// </summary>
		public SqlNonCompliantPrinterSysObjectIDsProvider SqlNonCompliantPrinterSysObjectIDsProvider
		{
			get {return NonCompliantPrinterSysObjectIDsProvider as SqlNonCompliantPrinterSysObjectIDsProvider;}
		}

		/// <summary>
		/// Same lazy, lock-guarded creation as ManufacturerProvider.
		/// </summary>
		private SqlModelProvider innerSqlModelProvider;
		/// <summary>
		/// Gets the current SqlModelProvider
		/// </summary>
		public override ModelProviderBase ModelProvider
		{
			get
			{
				if (innerSqlModelProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlModelProvider == null)
							innerSqlModelProvider = new SqlModelProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlModelProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlModelProvider
		/// </summary>
		public SqlModelProvider SqlModelProvider
		{
			get {return ModelProvider as SqlModelProvider;}
		}

		private SqlModelCapabilityProvider innerSqlModelCapabilityProvider;
		/// <summary>
		/// Gets the current SqlModelCapabilityProvider
		/// </summary>
		public override ModelCapabilityProviderBase ModelCapabilityProvider
		{
			get
			{
				if (innerSqlModelCapabilityProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlModelCapabilityProvider == null)
							innerSqlModelCapabilityProvider = new SqlModelCapabilityProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlModelCapabilityProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlModelCapabilityProvider
		/// </summary>
		public SqlModelCapabilityProvider SqlModelCapabilityProvider
		{
			get {return ModelCapabilityProvider as SqlModelCapabilityProvider;}
		}

		private SqlModelCapabilityDataXferProvider innerSqlModelCapabilityDataXferProvider;
		/// <summary>
		/// Gets the current SqlModelCapabilityDataXferProvider
		/// </summary>
		public override ModelCapabilityDataXferProviderBase ModelCapabilityDataXferProvider
		{
			get
			{
				if (innerSqlModelCapabilityDataXferProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlModelCapabilityDataXferProvider == null)
							innerSqlModelCapabilityDataXferProvider = new SqlModelCapabilityDataXferProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlModelCapabilityDataXferProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlModelCapabilityDataXferProvider
		/// </summary>
		public SqlModelCapabilityDataXferProvider SqlModelCapabilityDataXferProvider
		{
			get {return ModelCapabilityDataXferProvider as SqlModelCapabilityDataXferProvider;}
		}

		private SqlModelCapabilityXrefProvider innerSqlModelCapabilityXrefProvider;
		/// <summary>
		/// Gets the current SqlModelCapabilityXrefProvider
		/// </summary>
		public override ModelCapabilityXrefProviderBase ModelCapabilityXrefProvider
		{
			get
			{
				if (innerSqlModelCapabilityXrefProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlModelCapabilityXrefProvider == null)
							innerSqlModelCapabilityXrefProvider = new SqlModelCapabilityXrefProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlModelCapabilityXrefProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlModelCapabilityXrefProvider
		/// </summary>
		public SqlModelCapabilityXrefProvider SqlModelCapabilityXrefProvider
		{
			get {return ModelCapabilityXrefProvider as SqlModelCapabilityXrefProvider;}
		}

		private SqlProtocolSupportedSysObjectIDsProvider innerSqlProtocolSupportedSysObjectIDsProvider;
		/// <summary>
		/// Gets the current SqlProtocolSupportedSysObjectIDsProvider
		/// </summary>
		public override ProtocolSupportedSysObjectIDsProviderBase ProtocolSupportedSysObjectIDsProvider
		{
			get
			{
				if (innerSqlProtocolSupportedSysObjectIDsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlProtocolSupportedSysObjectIDsProvider == null)
							innerSqlProtocolSupportedSysObjectIDsProvider = new SqlProtocolSupportedSysObjectIDsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlProtocolSupportedSysObjectIDsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlProtocolSupportedSysObjectIDsProvider
		/// </summary>
		public SqlProtocolSupportedSysObjectIDsProvider SqlProtocolSupportedSysObjectIDsProvider
		{
			get {return ProtocolSupportedSysObjectIDsProvider as SqlProtocolSupportedSysObjectIDsProvider;}
		}

		private SqlModelCapabilityDataProvider innerSqlModelCapabilityDataProvider;
		/// <summary>
		/// Gets the current SqlModelCapabilityDataProvider
		/// </summary>
		public override ModelCapabilityDataProviderBase ModelCapabilityDataProvider
		{
			get
			{
				if (innerSqlModelCapabilityDataProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlModelCapabilityDataProvider == null)
							innerSqlModelCapabilityDataProvider = new SqlModelCapabilityDataProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlModelCapabilityDataProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlModelCapabilityDataProvider
		/// </summary>
		public SqlModelCapabilityDataProvider SqlModelCapabilityDataProvider
		{
			get {return ModelCapabilityDataProvider as SqlModelCapabilityDataProvider;}
		}

		private SqlProtocolTypeEnumProvider innerSqlProtocolTypeEnumProvider;
		/// <summary>
		/// Gets the current SqlProtocolTypeEnumProvider
		/// </summary>
		public override ProtocolTypeEnumProviderBase ProtocolTypeEnumProvider
		{
			get
			{
				if (innerSqlProtocolTypeEnumProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlProtocolTypeEnumProvider == null)
							innerSqlProtocolTypeEnumProvider = new SqlProtocolTypeEnumProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlProtocolTypeEnumProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlProtocolTypeEnumProvider
		/// </summary>
		public SqlProtocolTypeEnumProvider SqlProtocolTypeEnumProvider
		{
			get {return ProtocolTypeEnumProvider as SqlProtocolTypeEnumProvider;}
		}

		private SqlPrtAlertCodeProvider innerSqlPrtAlertCodeProvider;
		/// <summary>
		/// Gets the current SqlPrtAlertCodeProvider
		/// </summary>
		public override PrtAlertCodeProviderBase PrtAlertCodeProvider
		{
			get
			{
				if (innerSqlPrtAlertCodeProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlPrtAlertCodeProvider == null)
							innerSqlPrtAlertCodeProvider = new SqlPrtAlertCodeProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlPrtAlertCodeProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlPrtAlertCodeProvider
		/// </summary>
		public SqlPrtAlertCodeProvider SqlPrtAlertCodeProvider
		{
			get {return PrtAlertCodeProvider as SqlPrtAlertCodeProvider;}
		}

		private SqlTypeEnumProvider innerSqlTypeEnumProvider;
		/// <summary>
		/// Gets the current SqlTypeEnumProvider
		/// </summary>
		public override TypeEnumProviderBase TypeEnumProvider
		{
			get
			{
				if (innerSqlTypeEnumProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlTypeEnumProvider == null)
							innerSqlTypeEnumProvider = new SqlTypeEnumProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlTypeEnumProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlTypeEnumProvider
		/// </summary>
		public SqlTypeEnumProvider SqlTypeEnumProvider
		{
			get {return TypeEnumProvider as SqlTypeEnumProvider;}
		}

		private SqlXcmDetailTableProvider innerSqlXcmDetailTableProvider;
		/// <summary>
		/// Gets the current SqlXcmDetailTableProvider
		/// </summary>
		public override XcmDetailTableProviderBase XcmDetailTableProvider
		{
			get
			{
				if (innerSqlXcmDetailTableProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlXcmDetailTableProvider == null)
							innerSqlXcmDetailTableProvider = new SqlXcmDetailTableProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlXcmDetailTableProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlXcmDetailTableProvider
		/// </summary>
		public SqlXcmDetailTableProvider SqlXcmDetailTableProvider
		{
			get {return XcmDetailTableProvider as SqlXcmDetailTableProvider;}
		}

		private SqlXcmDevDetailTableProvider innerSqlXcmDevDetailTableProvider;
		/// <summary>
		/// Gets the current SqlXcmDevDetailTableProvider
		/// </summary>
		public override XcmDevDetailTableProviderBase XcmDevDetailTableProvider
		{
			get
			{
				if (innerSqlXcmDevDetailTableProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlXcmDevDetailTableProvider == null)
							innerSqlXcmDevDetailTableProvider = new SqlXcmDevDetailTableProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlXcmDevDetailTableProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlXcmDevDetailTableProvider
		/// </summary>
		public SqlXcmDevDetailTableProvider SqlXcmDevDetailTableProvider
		{
			get {return XcmDevDetailTableProvider as SqlXcmDevDetailTableProvider;}
		}

		private SqlAddDeviceAsyncProvider innerSqlAddDeviceAsyncProvider;
		/// <summary>
		/// Gets the current SqlAddDeviceAsyncProvider
		/// </summary>
		public override AddDeviceAsyncProviderBase AddDeviceAsyncProvider
		{
			get
			{
				if (innerSqlAddDeviceAsyncProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlAddDeviceAsyncProvider == null)
							innerSqlAddDeviceAsyncProvider = new SqlAddDeviceAsyncProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlAddDeviceAsyncProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlAddDeviceAsyncProvider
		/// </summary>
		public SqlAddDeviceAsyncProvider SqlAddDeviceAsyncProvider
		{
			get {return AddDeviceAsyncProvider as SqlAddDeviceAsyncProvider;}
		}

		private SqlTrapSubscribersProvider innerSqlTrapSubscribersProvider;
		/// <summary>
		/// Gets the current SqlTrapSubscribersProvider
		/// </summary>
		public override TrapSubscribersProviderBase TrapSubscribersProvider
		{
			get
			{
				if (innerSqlTrapSubscribersProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlTrapSubscribersProvider == null)
							innerSqlTrapSubscribersProvider = new SqlTrapSubscribersProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlTrapSubscribersProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlTrapSubscribersProvider
		/// </summary>
		public SqlTrapSubscribersProvider SqlTrapSubscribersProvider
		{
			get {return TrapSubscribersProvider as SqlTrapSubscribersProvider;}
		}

		private SqlTrapCurrentSettingsProvider innerSqlTrapCurrentSettingsProvider;
		/// <summary>
		/// Gets the current SqlTrapCurrentSettingsProvider
		/// </summary>
		public override TrapCurrentSettingsProviderBase TrapCurrentSettingsProvider
		{
			get
			{
				if (innerSqlTrapCurrentSettingsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlTrapCurrentSettingsProvider == null)
							innerSqlTrapCurrentSettingsProvider = new SqlTrapCurrentSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlTrapCurrentSettingsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlTrapCurrentSettingsProvider
		/// </summary>
		public SqlTrapCurrentSettingsProvider SqlTrapCurrentSettingsProvider
		{
			get {return TrapCurrentSettingsProvider as SqlTrapCurrentSettingsProvider;}
		}

		private SqlSystemDefaultsProvider innerSqlSystemDefaultsProvider;
		/// <summary>
		/// Gets the current SqlSystemDefaultsProvider
		/// </summary>
		public override SystemDefaultsProviderBase SystemDefaultsProvider
		{
			get
			{
				if (innerSqlSystemDefaultsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlSystemDefaultsProvider == null)
							innerSqlSystemDefaultsProvider = new SqlSystemDefaultsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlSystemDefaultsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlSystemDefaultsProvider
		/// </summary>
		public SqlSystemDefaultsProvider SqlSystemDefaultsProvider
		{
			get {return SystemDefaultsProvider as SqlSystemDefaultsProvider;}
		}

		private SqlPrtAlertGroupProvider innerSqlPrtAlertGroupProvider;
		/// <summary>
		/// Gets the current SqlPrtAlertGroupProvider
		/// </summary>
		public override PrtAlertGroupProviderBase PrtAlertGroupProvider
		{
			get
			{
				if (innerSqlPrtAlertGroupProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlPrtAlertGroupProvider == null)
							innerSqlPrtAlertGroupProvider = new SqlPrtAlertGroupProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlPrtAlertGroupProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlPrtAlertGroupProvider
		/// </summary>
		public SqlPrtAlertGroupProvider SqlPrtAlertGroupProvider
		{
			get {return PrtAlertGroupProvider as SqlPrtAlertGroupProvider;}
		}

		private SqlPrtMarkerColorantTableProvider innerSqlPrtMarkerColorantTableProvider;
		/// <summary>
		/// Gets the current SqlPrtMarkerColorantTableProvider
		/// </summary>
		public override PrtMarkerColorantTableProviderBase PrtMarkerColorantTableProvider
		{
			get
			{
				if (innerSqlPrtMarkerColorantTableProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlPrtMarkerColorantTableProvider == null)
							innerSqlPrtMarkerColorantTableProvider = new SqlPrtMarkerColorantTableProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlPrtMarkerColorantTableProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlPrtMarkerColorantTableProvider
		/// </summary>
		public SqlPrtMarkerColorantTableProvider SqlPrtMarkerColorantTableProvider
		{
			get {return PrtMarkerColorantTableProvider as SqlPrtMarkerColorantTableProvider;}
		}

		private SqlSNMPv3SettingsProvider innerSqlSNMPv3SettingsProvider;
		/// <summary>
		/// Gets the current SqlSNMPv3SettingsProvider
		/// </summary>
		public override SNMPv3SettingsProviderBase SNMPv3SettingsProvider
		{
			get
			{
				if (innerSqlSNMPv3SettingsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlSNMPv3SettingsProvider == null)
							innerSqlSNMPv3SettingsProvider = new SqlSNMPv3SettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlSNMPv3SettingsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlSNMPv3SettingsProvider
		/// </summary>
		public SqlSNMPv3SettingsProvider SqlSNMPv3SettingsProvider
		{
			get {return SNMPv3SettingsProvider as SqlSNMPv3SettingsProvider;}
		}

		private SqlSweepSettingsProvider innerSqlSweepSettingsProvider;
		/// <summary>
		/// Gets the current SqlSweepSettingsProvider
		/// </summary>
		public override SweepSettingsProviderBase SweepSettingsProvider
		{
			get
			{
				if (innerSqlSweepSettingsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlSweepSettingsProvider == null)
							innerSqlSweepSettingsProvider = new SqlSweepSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlSweepSettingsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlSweepSettingsProvider
		/// </summary>
		public SqlSweepSettingsProvider SqlSweepSettingsProvider
		{
			get {return SweepSettingsProvider as SqlSweepSettingsProvider;}
		}

		private SqlMethodSettingsSweepSettingsProvider innerSqlMethodSettingsSweepSettingsProvider;
		/// <summary>
		/// Gets the current SqlMethodSettingsSweepSettingsProvider
		/// </summary>
		public override MethodSettingsSweepSettingsProviderBase MethodSettingsSweepSettingsProvider
		{
			get
			{
				if (innerSqlMethodSettingsSweepSettingsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlMethodSettingsSweepSettingsProvider == null)
							innerSqlMethodSettingsSweepSettingsProvider = new SqlMethodSettingsSweepSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlMethodSettingsSweepSettingsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlMethodSettingsSweepSettingsProvider
		/// </summary>
		public SqlMethodSettingsSweepSettingsProvider SqlMethodSettingsSweepSettingsProvider
		{
			get {return MethodSettingsSweepSettingsProvider as SqlMethodSettingsSweepSettingsProvider;}
		}

		private SqlBucketSettingsProvider innerSqlBucketSettingsProvider;
		/// <summary>
		/// Gets the current SqlBucketSettingsProvider
		/// </summary>
		public override BucketSettingsProviderBase BucketSettingsProvider
		{
			get
			{
				if (innerSqlBucketSettingsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlBucketSettingsProvider == null)
							innerSqlBucketSettingsProvider = new SqlBucketSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlBucketSettingsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlBucketSettingsProvider
		/// </summary>
		public SqlBucketSettingsProvider SqlBucketSettingsProvider
		{
			get {return BucketSettingsProvider as SqlBucketSettingsProvider;}
		}

		private SqlDiscAppSettingsProvider innerSqlDiscAppSettingsProvider;
		/// <summary>
		/// Gets the current SqlDiscAppSettingsProvider
		/// </summary>
		public override DiscAppSettingsProviderBase DiscAppSettingsProvider
		{
			get
			{
				if (innerSqlDiscAppSettingsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlDiscAppSettingsProvider == null)
							innerSqlDiscAppSettingsProvider = new SqlDiscAppSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlDiscAppSettingsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlDiscAppSettingsProvider
		/// </summary>
		public SqlDiscAppSettingsProvider SqlDiscAppSettingsProvider
		{
			get {return DiscAppSettingsProvider as SqlDiscAppSettingsProvider;}
		}

		private SqlComputerDomainStatusStatesProvider innerSqlComputerDomainStatusStatesProvider;
		/// <summary>
		/// Gets the current SqlComputerDomainStatusStatesProvider
		/// </summary>
		public override ComputerDomainStatusStatesProviderBase ComputerDomainStatusStatesProvider
		{
			get
			{
				if (innerSqlComputerDomainStatusStatesProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlComputerDomainStatusStatesProvider == null)
							innerSqlComputerDomainStatusStatesProvider = new SqlComputerDomainStatusStatesProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlComputerDomainStatusStatesProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlComputerDomainStatusStatesProvider
		/// </summary>
		public SqlComputerDomainStatusStatesProvider SqlComputerDomainStatusStatesProvider
		{
			get {return ComputerDomainStatusStatesProvider as SqlComputerDomainStatusStatesProvider;}
		}

		private SqlComputerDomainsProvider innerSqlComputerDomainsProvider;
		/// <summary>
		/// Gets the current SqlComputerDomainsProvider
		/// </summary>
		public override ComputerDomainsProviderBase ComputerDomainsProvider
		{
			get
			{
				if (innerSqlComputerDomainsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlComputerDomainsProvider == null)
							innerSqlComputerDomainsProvider = new SqlComputerDomainsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlComputerDomainsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlComputerDomainsProvider
		/// </summary>
		public SqlComputerDomainsProvider SqlComputerDomainsProvider
		{
			get {return ComputerDomainsProvider as SqlComputerDomainsProvider;}
		}

		private SqlMethodSettingsProvider innerSqlMethodSettingsProvider;
		/// <summary>
		/// Gets the current SqlMethodSettingsProvider
		/// </summary>
		public override MethodSettingsProviderBase MethodSettingsProvider
		{
			get
			{
				if (innerSqlMethodSettingsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlMethodSettingsProvider == null)
							innerSqlMethodSettingsProvider = new SqlMethodSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlMethodSettingsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlMethodSettingsProvider
		/// </summary>
		public SqlMethodSettingsProvider SqlMethodSettingsProvider
		{
			get {return MethodSettingsProvider as SqlMethodSettingsProvider;}
		}

		private SqlDeviceTypesProvider innerSqlDeviceTypesProvider;
		/// <summary>
		/// Gets the current SqlDeviceTypesProvider
		/// </summary>
		public override DeviceTypesProviderBase DeviceTypesProvider
		{
			get
			{
				if (innerSqlDeviceTypesProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlDeviceTypesProvider == null)
							innerSqlDeviceTypesProvider = new SqlDeviceTypesProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlDeviceTypesProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlDeviceTypesProvider
		/// </summary>
		public SqlDeviceTypesProvider SqlDeviceTypesProvider
		{
			get {return DeviceTypesProvider as SqlDeviceTypesProvider;}
		}

		private SqlCommunityStringsProvider innerSqlCommunityStringsProvider;
		/// <summary>
		/// Gets the current SqlCommunityStringsProvider
		/// </summary>
		public override CommunityStringsProviderBase CommunityStringsProvider
		{
			get
			{
				if (innerSqlCommunityStringsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlCommunityStringsProvider == null)
							innerSqlCommunityStringsProvider = new SqlCommunityStringsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlCommunityStringsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlCommunityStringsProvider
		/// </summary>
		public SqlCommunityStringsProvider SqlCommunityStringsProvider
		{
			get {return CommunityStringsProvider as SqlCommunityStringsProvider;}
		}

		private SqlComputerOSTypesProvider innerSqlComputerOSTypesProvider;
		/// <summary>
		/// Gets the current SqlComputerOSTypesProvider
		/// </summary>
		public override ComputerOSTypesProviderBase ComputerOSTypesProvider
		{
			get
			{
				if (innerSqlComputerOSTypesProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlComputerOSTypesProvider == null)
							innerSqlComputerOSTypesProvider = new SqlComputerOSTypesProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlComputerOSTypesProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlComputerOSTypesProvider
		/// </summary>
		public SqlComputerOSTypesProvider SqlComputerOSTypesProvider
		{
			get {return ComputerOSTypesProvider as SqlComputerOSTypesProvider;}
		}

		private SqlDiscoveryComputersProvider innerSqlDiscoveryComputersProvider;
		/// <summary>
		/// Gets the current SqlDiscoveryComputersProvider
		/// </summary>
		public override DiscoveryComputersProviderBase DiscoveryComputersProvider
		{
			get
			{
				if (innerSqlDiscoveryComputersProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlDiscoveryComputersProvider == null)
							innerSqlDiscoveryComputersProvider = new SqlDiscoveryComputersProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlDiscoveryComputersProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlDiscoveryComputersProvider
		/// </summary>
		public SqlDiscoveryComputersProvider SqlDiscoveryComputersProvider
		{
			get {return DiscoveryComputersProvider as SqlDiscoveryComputersProvider;}
		}

		private SqlComputerNamesInDomainProvider innerSqlComputerNamesInDomainProvider;
		/// <summary>
		/// Gets the current SqlComputerNamesInDomainProvider
		/// </summary>
		public override ComputerNamesInDomainProviderBase ComputerNamesInDomainProvider
		{
			get
			{
				if (innerSqlComputerNamesInDomainProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlComputerNamesInDomainProvider == null)
							innerSqlComputerNamesInDomainProvider = new SqlComputerNamesInDomainProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlComputerNamesInDomainProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlComputerNamesInDomainProvider
		/// </summary>
		public SqlComputerNamesInDomainProvider SqlComputerNamesInDomainProvider
		{
			get {return ComputerNamesInDomainProvider as SqlComputerNamesInDomainProvider;}
		}

		private SqlDiscoveryStatisticsProvider innerSqlDiscoveryStatisticsProvider;
		/// <summary>
		/// Gets the current SqlDiscoveryStatisticsProvider
		/// </summary>
		public override DiscoveryStatisticsProviderBase DiscoveryStatisticsProvider
		{
			get
			{
				if (innerSqlDiscoveryStatisticsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlDiscoveryStatisticsProvider == null)
							innerSqlDiscoveryStatisticsProvider = new SqlDiscoveryStatisticsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlDiscoveryStatisticsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlDiscoveryStatisticsProvider
		/// </summary>
		public SqlDiscoveryStatisticsProvider SqlDiscoveryStatisticsProvider
		{
			get {return DiscoveryStatisticsProvider as SqlDiscoveryStatisticsProvider;}
		}

		private SqlComputerDiscoveredByProvider innerSqlComputerDiscoveredByProvider;
		/// <summary>
		/// Gets the current SqlComputerDiscoveredByProvider
		/// </summary>
		public override ComputerDiscoveredByProviderBase ComputerDiscoveredByProvider
		{
			get
			{
				if (innerSqlComputerDiscoveredByProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlComputerDiscoveredByProvider == null)
							innerSqlComputerDiscoveredByProvider = new SqlComputerDiscoveredByProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlComputerDiscoveredByProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlComputerDiscoveredByProvider
		/// </summary>
		public SqlComputerDiscoveredByProvider SqlComputerDiscoveredByProvider
		{
			get {return ComputerDiscoveredByProvider as SqlComputerDiscoveredByProvider;}
		}

		private SqlXcmSvcMonServiceTableProvider innerSqlXcmSvcMonServiceTableProvider;
		/// <summary>
		/// Gets the current SqlXcmSvcMonServiceTableProvider
		/// </summary>
		public override XcmSvcMonServiceTableProviderBase XcmSvcMonServiceTableProvider
		{
			get
			{
				if (innerSqlXcmSvcMonServiceTableProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlXcmSvcMonServiceTableProvider == null)
							innerSqlXcmSvcMonServiceTableProvider = new SqlXcmSvcMonServiceTableProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlXcmSvcMonServiceTableProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlXcmSvcMonServiceTableProvider
		/// </summary>
		public SqlXcmSvcMonServiceTableProvider SqlXcmSvcMonServiceTableProvider
		{
			get {return XcmSvcMonServiceTableProvider as SqlXcmSvcMonServiceTableProvider;}
		}

		private SqlApplicationsProvider innerSqlApplicationsProvider;
		/// <summary>
		/// Gets the current SqlApplicationsProvider
		/// </summary>
		public override ApplicationsProviderBase ApplicationsProvider
		{
			get
			{
				if (innerSqlApplicationsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlApplicationsProvider == null)
							innerSqlApplicationsProvider = new SqlApplicationsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlApplicationsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlApplicationsProvider
		/// </summary>
		public SqlApplicationsProvider SqlApplicationsProvider
		{
			get {return ApplicationsProvider as SqlApplicationsProvider;}
		}

		private SqlBroadcastSettingsProvider innerSqlBroadcastSettingsProvider;
		/// <summary>
		/// Gets the current SqlBroadcastSettingsProvider
		/// </summary>
		public override BroadcastSettingsProviderBase BroadcastSettingsProvider
		{
			get
			{
				if (innerSqlBroadcastSettingsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlBroadcastSettingsProvider == null)
							innerSqlBroadcastSettingsProvider = new SqlBroadcastSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlBroadcastSettingsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlBroadcastSettingsProvider
		/// </summary>
		public SqlBroadcastSettingsProvider SqlBroadcastSettingsProvider
		{
			get {return BroadcastSettingsProvider as SqlBroadcastSettingsProvider;}
		}

		private SqlAppRequestsProvider innerSqlAppRequestsProvider;
		/// <summary>
		/// Gets the current SqlAppRequestsProvider
		/// </summary>
		public override AppRequestsProviderBase AppRequestsProvider
		{
			get
			{
				if (innerSqlAppRequestsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlAppRequestsProvider == null)
							innerSqlAppRequestsProvider = new SqlAppRequestsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlAppRequestsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlAppRequestsProvider
		/// </summary>
		public SqlAppRequestsProvider SqlAppRequestsProvider
		{
			get {return AppRequestsProvider as SqlAppRequestsProvider;}
		}

		private SqlMaintenanceAssistantProvider innerSqlMaintenanceAssistantProvider;
		/// <summary>
		/// Gets the current SqlMaintenanceAssistantProvider
		/// </summary>
		public override MaintenanceAssistantProviderBase MaintenanceAssistantProvider
		{
			get
			{
				if (innerSqlMaintenanceAssistantProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlMaintenanceAssistantProvider == null)
							innerSqlMaintenanceAssistantProvider = new SqlMaintenanceAssistantProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlMaintenanceAssistantProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlMaintenanceAssistantProvider
		/// </summary>
		public SqlMaintenanceAssistantProvider SqlMaintenanceAssistantProvider
		{
			get {return MaintenanceAssistantProvider as SqlMaintenanceAssistantProvider;}
		}

		private SqlIPXServersProvider innerSqlIPXServersProvider;
		/// <summary>
		/// Gets the current SqlIPXServersProvider
		/// </summary>
		public override IPXServersProviderBase IPXServersProvider
		{
			get
			{
				if (innerSqlIPXServersProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlIPXServersProvider == null)
							innerSqlIPXServersProvider = new SqlIPXServersProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlIPXServersProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlIPXServersProvider
		/// </summary>
		public SqlIPXServersProvider SqlIPXServersProvider
		{
			get {return IPXServersProvider as SqlIPXServersProvider;}
		}

		private SqlIPSubnetsProvider innerSqlIPSubnetsProvider;
		/// <summary>
		/// Gets the current SqlIPSubnetsProvider
		/// </summary>
		public override IPSubnetsProviderBase IPSubnetsProvider
		{
			get
			{
				if (innerSqlIPSubnetsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlIPSubnetsProvider == null)
							innerSqlIPSubnetsProvider = new SqlIPSubnetsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlIPSubnetsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlIPSubnetsProvider
		/// </summary>
		public SqlIPSubnetsProvider SqlIPSubnetsProvider
		{
			get {return IPSubnetsProvider as SqlIPSubnetsProvider;}
		}

		private SqlDiscoveryTypeSettingsProvider innerSqlDiscoveryTypeSettingsProvider;
		/// <summary>
		/// Gets the current SqlDiscoveryTypeSettingsProvider
		/// </summary>
		public override DiscoveryTypeSettingsProviderBase DiscoveryTypeSettingsProvider
		{
			get
			{
				if (innerSqlDiscoveryTypeSettingsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlDiscoveryTypeSettingsProvider == null)
							innerSqlDiscoveryTypeSettingsProvider = new SqlDiscoveryTypeSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlDiscoveryTypeSettingsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlDiscoveryTypeSettingsProvider
		/// </summary>
		public SqlDiscoveryTypeSettingsProvider SqlDiscoveryTypeSettingsProvider
		{
			get {return DiscoveryTypeSettingsProvider as SqlDiscoveryTypeSettingsProvider;}
		}

		private SqlEventsProvider innerSqlEventsProvider;
		/// <summary>
		/// Gets the current SqlEventsProvider
		/// </summary>
		public override EventsProviderBase EventsProvider
		{
			get
			{
				if (innerSqlEventsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlEventsProvider == null)
							innerSqlEventsProvider = new SqlEventsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlEventsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlEventsProvider
		/// </summary>
		public SqlEventsProvider SqlEventsProvider
		{
			get {return EventsProvider as SqlEventsProvider;}
		}

		private SqlExclusionSettingsProvider innerSqlExclusionSettingsProvider;
		/// <summary>
		/// Gets the current SqlExclusionSettingsProvider
		/// </summary>
		public override ExclusionSettingsProviderBase ExclusionSettingsProvider
		{
			get
			{
				if (innerSqlExclusionSettingsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlExclusionSettingsProvider == null)
							innerSqlExclusionSettingsProvider = new SqlExclusionSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlExclusionSettingsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlExclusionSettingsProvider
		/// </summary>
		public SqlExclusionSettingsProvider SqlExclusionSettingsProvider
		{
			get {return ExclusionSettingsProvider as SqlExclusionSettingsProvider;}
		}

		private SqlIANAPortInfoProvider innerSqlIANAPortInfoProvider;
		/// <summary>
		/// Gets the current SqlIANAPortInfoProvider
		/// </summary>
		public override IANAPortInfoProviderBase IANAPortInfoProvider
		{
			get
			{
				if (innerSqlIANAPortInfoProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlIANAPortInfoProvider == null)
							innerSqlIANAPortInfoProvider = new SqlIANAPortInfoProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlIANAPortInfoProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlIANAPortInfoProvider
		/// </summary>
		public SqlIANAPortInfoProvider SqlIANAPortInfoProvider
		{
			get {return IANAPortInfoProvider as SqlIANAPortInfoProvider;}
		}

		private SqlInvalidSerialNumbersProvider innerSqlInvalidSerialNumbersProvider;
		/// <summary>
		/// Gets the current SqlInvalidSerialNumbersProvider
		/// </summary>
		public override InvalidSerialNumbersProviderBase InvalidSerialNumbersProvider
		{
			get
			{
				if (innerSqlInvalidSerialNumbersProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlInvalidSerialNumbersProvider == null)
							innerSqlInvalidSerialNumbersProvider = new SqlInvalidSerialNumbersProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlInvalidSerialNumbersProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlInvalidSerialNumbersProvider
		/// </summary>
		public SqlInvalidSerialNumbersProvider SqlInvalidSerialNumbersProvider
		{
			get {return InvalidSerialNumbersProvider as SqlInvalidSerialNumbersProvider;}
		}

		private SqlDiscoveredByProvider innerSqlDiscoveredByProvider;
		/// <summary>
		/// Gets the current SqlDiscoveredByProvider
		/// </summary>
		public override DiscoveredByProviderBase DiscoveredByProvider
		{
			get
			{
				if (innerSqlDiscoveredByProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlDiscoveredByProvider == null)
							innerSqlDiscoveredByProvider = new SqlDiscoveredByProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlDiscoveredByProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlDiscoveredByProvider
		/// </summary>
		public SqlDiscoveredByProvider SqlDiscoveredByProvider
		{
			get {return DiscoveredByProvider as SqlDiscoveredByProvider;}
		}

		#endregion
		
		#region Get generic Data functions
		#region ExecuteNonQuery
		/// <summary>
		/// Executes a Transact-SQL statement against a connection and returns the number of rows affected.
		/// Generally used for non-SELECT queries, however the number of rows affected will also be returned for SELECT. This is the preferred method if return values are not needed.
		/// </summary>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects that is used to pass values into stored procedure parameters.</param>
		/// <returns>An Int32 value that represents the number of rows affected.</returns>
		public override int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{
			// Each call without a transaction builds a new SqlDatabase from the current connection
			// string, so nothing carries over between calls.
			Database _currentDatabase = new SqlDatabase(_connectionString);
			// Enterprise Library discovers the procedure's parameters and assigns parameterValues
			// to them by position, so the count and order must match the procedure's parameters.
			return _currentDatabase.ExecuteNonQuery(storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes a Transact-SQL statement that does not return results. 
		/// This is the preferred method of execution if return values are not needed. 
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the open
		///transaction to use for the command.</param>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects that is used to pass values into stored procedure parameters.</param>
		/// <returns>An Int32 value that represents the number of rows affected.</returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// The command runs on the connection and transaction held by transactionManager, which
			// must be non-null and open; a new SqlDatabase is created only to issue the call.
			Database _currentDatabase = new SqlDatabase(_connectionString);
			// Values are matched to the stored procedure's parameters by position, exactly as in
			// the overload without a transaction.
			return _currentDatabase.ExecuteNonQuery(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes a Transact-SQL statement using the passed DbCommand. Generally used for 
		/// non-SELECT queries, however the number of rows affected will also be returned for SELECT. 
		/// This is the preferred method if return values are not needed.
		/// </summary>
		/// <param name="commandWrapper">The command we want to execute</param>
		public override void ExecuteNonQuery(DbCommand commandWrapper)
		{
			// The caller builds and owns commandWrapper; the rows affected are discarded by this
			// overload.
			Database _currentDatabase = new SqlDatabase(_connectionString);
			_currentDatabase.ExecuteNonQuery(commandWrapper);
		}

		/// <summary>
		/// Executes a Transact-SQL statement using the passed DbCommand that does not return results. 
		/// This is the preferred method of execution if return values are not needed. 
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents an open transaction to use for the command.</param>
		/// <param name="commandWrapper">The command we want to execute</param>
		public override void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			Database _currentDatabase = new SqlDatabase(_connectionString);
			// Note the argument order: the command comes first and the transaction second, the
			// reverse of the stored-procedure overloads.
			_currentDatabase.ExecuteNonQuery(commandWrapper, transactionManager.TransactionObject);
		}
		
		/// <summary>
		/// Executes a Transact-SQL statement against a connection and returns the number of rows affected.
		/// Generally used for non-SELECT queries, however the number of rows affected will also be returned for SELECT. This is the preferred method if return values are not needed.
		/// </summary>
		/// <param name="commandType">Specifies how a command string is interpreted.</param>
		/// <param name="commandText">The Transact-SQL command, table name or stored procedure.</param>
		/// <returns>An Int32 value that represents the number of rows affected.</returns>
		public override int ExecuteNonQuery(CommandType commandType, string commandText)
		{
			Database _currentDatabase = new SqlDatabase(_connectionString);
			return _currentDatabase.ExecuteNonQuery(commandType, commandText);
		}

		/// <summary>
		/// Executes a Transact-SQL statement that does not return results. 
		/// This is the preferred method of execution if return values are not needed. 
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the open transaction to use for the command.</param>
		/// <param name="commandType">Specifies how a command string is interpreted.</param>
		/// <param name="commandText">The Transact-SQL command, table name or stored procedure.</param>
		/// <returns>An Int32 value that represents the number of rows affected.</returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// This overload uses the Database held by transactionManager rather than creating a
			// new SqlDatabase.
			return transactionManager.Database.ExecuteNonQuery(transactionManager.TransactionObject, commandType, commandText);
		}

		/// <summary>
		/// Executes a Transact-SQL statement and builds an IDataReader.
		/// </summary>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects that is used to pass values into stored procedure parameters.</param>
		/// <returns>An IDataReader with the results of the query</returns>
		public override IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			Database _currentDatabase = new SqlDatabase(_connectionString);
			// The caller must close or dispose the returned reader; without a transaction the
			// connection stays open until the reader is closed.
			return _currentDatabase.ExecuteReader(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a Transact-SQL statement and builds an IDataReader.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the open transaction to use for the command.</param>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects that is used to pass values into stored procedure parameters.</param>
		/// <returns>An IDataReader with the results of the query</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// The reader runs inside the caller's transaction, so the transaction's connection
			// stays open for as long as the reader is in use, and the transaction should not be
			// committed or rolled back while the reader is still open.
			return transactionManager.Database.ExecuteReader(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes a Transact-SQL statement using the passed DbCommand and builds an IDataReader
		/// </summary>
		/// <param name="commandWrapper">The command we want to execute</param>
		/// <returns>An IDataReader with the results of the query</returns>
		public override IDataReader ExecuteReader(DbCommand commandWrapper)
		{
			Database _currentDatabase = new SqlDatabase(_connectionString);
			// The connection is opened for this reader and is released when the caller closes the
			// reader.
			return _currentDatabase.ExecuteReader(commandWrapper);
		}

		/// <summary>
		/// Executes a Transact-SQL statement using the passed DbCommand and builds an IDataReader
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents an open transaction to use for the command.</param>
		/// <param name="commandWrapper">The command we want to execute</param>
		/// <returns>An IDataReader with the results of the query</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			// The transaction stays owned by transactionManager; closing the reader does not end
			// it.
			return transactionManager.Database.ExecuteReader(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Executes a Transact-SQL statement and builds an IDataReader.
		/// </summary>
		/// <param name="commandType">Specifies how a command string is interpreted.</param>
		/// <param name="commandText">The Transact-SQL command, table name or stored procedure.</param>
		/// <returns>An IDataReader with the results of the query</returns>
		public override IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			Database _currentDatabase = new SqlDatabase(_connectionString);
			return _currentDatabase.ExecuteReader(commandType, commandText);
		}

		/// <summary>
		/// Executes a Transact-SQL statement and builds an IDataReader.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the open transaction to use for the command.</param>
		/// <param name="commandType">Specifies how a command string is interpreted.</param>
		/// <param name="commandText">The Transact-SQL command, table name or stored procedure.</param>
		/// <returns>An IDataReader with the results of the query</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			return transactionManager.Database.ExecuteReader(transactionManager.TransactionObject, commandType, commandText);
		}

		/// <summary>
		/// Executes a Transact-SQL statement and returns a DataSet.
		/// </summary>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects that is used to pass values into stored procedure parameters.</param>
		/// <returns>A DataSet with the results of the query</returns>
		public override DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			Database _currentDatabase = new SqlDatabase(_connectionString);
			// The whole result set is loaded into memory and the connection is released before
			// this returns.
			return _currentDatabase.ExecuteDataSet(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a Transact-SQL statement and returns a DataSet.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the open transaction to use for the command.</param>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects that is used to pass values into stored procedure parameters.</param>
		/// <returns>A DataSet object that contains the result of the query.</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// Values are matched to the procedure's parameters by position, inside the caller's
			// open transaction.
			return transactionManager.Database.ExecuteDataSet(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a Transact-SQL statement using the passed DbCommand
		/// </summary>
		/// <param name="commandWrapper">The command we want to execute.</param>
		/// <returns>A DataSet with the results of the query</returns>
		public override DataSet ExecuteDataSet(DbCommand commandWrapper)
		{
			Database _currentDatabase = new SqlDatabase(_connectionString);
			// The command is run on a new SqlDatabase; the caller keeps ownership of
			// commandWrapper.
			return _currentDatabase.ExecuteDataSet(commandWrapper);
		}
		
		/// <summary>
		/// Executes a Transact-SQL statement using the passed DbCommand and returns a DataSet.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents an open transaction to use for the command.</param>
		/// <param name="commandWrapper">The command we want to execute.</param>
		/// <returns>A DataSet object that contains the result of the query.</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			return transactionManager.Database.ExecuteDataSet(commandWrapper, transactionManager.TransactionObject);
		}
		
		/// <summary>
		/// Executes a Transact-SQL statement and returns a DataSet.
		/// </summary>
		/// <param name="commandType">Specifies how a command string is interpreted.</param>
		/// <param name="commandText">The Transact-SQL command, table name or stored procedure.</param>
		/// <returns>A DataSet with the results of the query</returns>
		public override DataSet ExecuteDataSet(CommandType commandType, string commandText)
		{
			Database _currentDatabase = new SqlDatabase(_connectionString);
			return _currentDatabase.ExecuteDataSet(commandType, commandText);
		}

		/// <summary>
		/// Executes a Transact-SQL statement and returns a DataSet.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the open transaction to use for the command.</param>
		/// <param name="commandType">Specifies how a command string is interpreted.</param>
		/// <param name="commandText">The Transact-SQL command, table name or stored procedure.</param>
		/// <returns>A DataSet object that contains the result of the query.</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			return transactionManager.Database.ExecuteDataSet(transactionManager.TransactionObject, commandType, commandText);
		}

		/// <summary>
		/// Executes a Transact-SQL statement and returns the first column of the first row in the resultset returned by the statement. Extra columns or rows are ignored.
		/// </summary>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects that is used to pass values into stored procedure parameters.</param>
		/// <returns>An Object that represents the value of the first column of the first row in the resultset from the Transact-SQL statement.</returns>
		public override Object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			Database _currentDatabase = new SqlDatabase(_connectionString);
			// Returns the first column of the first row; this is null when the result set has no
			// rows, and DBNull.Value when that cell holds a database null.
			return _currentDatabase.ExecuteScalar(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a Transact-SQL statement and returns the first column of the first row in the resultset returned by the statement. Extra columns or rows are ignored.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the open transaction to use for the command.</param>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of objects that is used to pass values into stored procedure parameters.</param>
		/// <returns>An Object that represents the value of the first column of the first row in the resultset from the Transact-SQL statement.</returns>
		public override Object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// Same first-cell rule as above, evaluated inside the caller's transaction.
			return transactionManager.Database.ExecuteScalar(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a Transact-SQL statement using the passed DbCommand
		/// </summary>
		/// <param name="commandWrapper">The command we want to execute.</param>
		/// <returns>An Object that represents the value of the first column of the first row in the resultset from the Transact-SQL statement.</returns>
		public override Object ExecuteScalar(DbCommand commandWrapper)
		{
			Database _currentDatabase = new SqlDatabase(_connectionString);
			return _currentDatabase.ExecuteScalar(commandWrapper);
		}

		/// <summary>
		/// Executes the DbCommand and returns the first column of the first row in the resultset returned by the DbCommand. Extra columns or rows are ignored.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the open transaction to use for the command.</param>
		/// <param name="commandWrapper">The command we want to execute.</param>
		/// <returns>An Object that represents the value of the first column of the first row in the resultset from the Transact-SQL statement.</returns>
		public override Object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			// The command is passed first and the transaction second, matching the other DbCommand
			// overloads.
			return transactionManager.Database.ExecuteScalar(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Executes a Transact-SQL statement and returns the first column of the first row in the resultset returned by the statement. Extra columns or rows are ignored.
		/// </summary>
		/// <param name="commandType">Specifies how a command string is interpreted.</param>
		/// <param name="commandText">The Transact-SQL command, table name or stored procedure.</param>
		/// <returns>An Object that represents the value of the first column of the first row in the resultset from the Transact-SQL statement.</returns>
		public override Object ExecuteScalar(CommandType commandType, string commandText)
		{
			Database _currentDatabase = new SqlDatabase(_connectionString);
			return _currentDatabase.ExecuteScalar(commandType, commandText);
		}

		/// <summary>
		/// Executes a Transact-SQL statement and returns the first column of the first row in the resultset returned by the statement. Extra columns or rows are ignored.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the open transaction to use for the command.</param>
		/// <param name="commandType">Specifies how a command string is interpreted.</param>
		/// <param name="commandText">The Transact-SQL command, table name or stored procedure.</param>
		/// <returns>An Object that represents the value of the first column of the first row in the resultset from the Transact-SQL statement.</returns>
		public override Object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// Uses the Database held by transactionManager, as the other transaction overloads
			// taking commandType do.
			return transactionManager.Database.ExecuteScalar(transactionManager.TransactionObject, commandType, commandText);
		}
		#endregion
		#endregion
	}
}
