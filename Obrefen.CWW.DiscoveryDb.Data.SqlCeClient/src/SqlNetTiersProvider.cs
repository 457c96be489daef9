#region Using Directives

using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	///	The SqlCe Provider.
	/// </summary>
	public sealed class SqlNetTiersProvider : NetTiersProvider
	{
		#region Declarations

		private string _applicationName;
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		
		
		
		private SqlManufacturerProvider innerSqlManufacturerProvider;
			
		
		
		private SqlPortTypeEnumProvider innerSqlPortTypeEnumProvider;
			
		
		
		private SqlDiscoveryDataProvider innerSqlDiscoveryDataProvider;
			
		
		
		private SqlPrinterAdminProvider innerSqlPrinterAdminProvider;
			
		
		
		private SqlPortScanSettingsProvider innerSqlPortScanSettingsProvider;
			
		
		
		private SqlOpenPortsProvider innerSqlOpenPortsProvider;
			
		
		
		private SqlNonCompliantPrinterSysObjectIDsProvider innerSqlNonCompliantPrinterSysObjectIDsProvider;
			
		
		
		private SqlModelProvider innerSqlModelProvider;
			
		
		
		private SqlModelCapabilityProvider innerSqlModelCapabilityProvider;
			
		
		
		private SqlModelCapabilityDataXferProvider innerSqlModelCapabilityDataXferProvider;
			
		
		
		private SqlModelCapabilityXrefProvider innerSqlModelCapabilityXrefProvider;
			
		
		
		private SqlProtocolSupportedSysObjectIDsProvider innerSqlProtocolSupportedSysObjectIDsProvider;
			
		
		
		private SqlModelCapabilityDataProvider innerSqlModelCapabilityDataProvider;
			
		
		
		private SqlProtocolTypeEnumProvider innerSqlProtocolTypeEnumProvider;
			
		
		
		private SqlPrtAlertCodeProvider innerSqlPrtAlertCodeProvider;
			
		
		
		private SqlTypeEnumProvider innerSqlTypeEnumProvider;
			
		
		
		private SqlXcmDetailTableProvider innerSqlXcmDetailTableProvider;
			
		
		
		private SqlXcmDevDetailTableProvider innerSqlXcmDevDetailTableProvider;
			
		
		
		private SqlAddDeviceAsyncProvider innerSqlAddDeviceAsyncProvider;
			
		
		
		private SqlTrapSubscribersProvider innerSqlTrapSubscribersProvider;
			
		
		
		private SqlTrapCurrentSettingsProvider innerSqlTrapCurrentSettingsProvider;
			
		
		
		private SqlSystemDefaultsProvider innerSqlSystemDefaultsProvider;
			
		
		
		private SqlPrtAlertGroupProvider innerSqlPrtAlertGroupProvider;
			
		
		
		private SqlPrtMarkerColorantTableProvider innerSqlPrtMarkerColorantTableProvider;
			
		
		
		private SqlSNMPv3SettingsProvider innerSqlSNMPv3SettingsProvider;
			
		
		
		private SqlSweepSettingsProvider innerSqlSweepSettingsProvider;
			
		
		
		private SqlMethodSettingsSweepSettingsProvider innerSqlMethodSettingsSweepSettingsProvider;
			
		
		
		private SqlBucketSettingsProvider innerSqlBucketSettingsProvider;
			
		
		
		private SqlDiscAppSettingsProvider innerSqlDiscAppSettingsProvider;
			
		
		
		private SqlComputerDomainStatusStatesProvider innerSqlComputerDomainStatusStatesProvider;
			
		
		
		private SqlComputerDomainsProvider innerSqlComputerDomainsProvider;
			
		
		
		private SqlMethodSettingsProvider innerSqlMethodSettingsProvider;
			
		
		
		private SqlDeviceTypesProvider innerSqlDeviceTypesProvider;
			
		
		
		private SqlCommunityStringsProvider innerSqlCommunityStringsProvider;
			
		
		
		private SqlComputerOSTypesProvider innerSqlComputerOSTypesProvider;
			
		
		
		private SqlDiscoveryComputersProvider innerSqlDiscoveryComputersProvider;
			
		
		
		private SqlComputerNamesInDomainProvider innerSqlComputerNamesInDomainProvider;
			
		
		
		private SqlDiscoveryStatisticsProvider innerSqlDiscoveryStatisticsProvider;
			
		
		
		private SqlComputerDiscoveredByProvider innerSqlComputerDiscoveredByProvider;
			
		
		
		private SqlXcmSvcMonServiceTableProvider innerSqlXcmSvcMonServiceTableProvider;
			
		
		
		private SqlApplicationsProvider innerSqlApplicationsProvider;
			
		
		
		private SqlBroadcastSettingsProvider innerSqlBroadcastSettingsProvider;
			
		
		
		private SqlAppRequestsProvider innerSqlAppRequestsProvider;
			
		
		
		private SqlMaintenanceAssistantProvider innerSqlMaintenanceAssistantProvider;
			
		
		
		private SqlIPXServersProvider innerSqlIPXServersProvider;
			
		
		
		private SqlIPSubnetsProvider innerSqlIPSubnetsProvider;
			
		
		
		private SqlDiscoveryTypeSettingsProvider innerSqlDiscoveryTypeSettingsProvider;
			
		
		
		private SqlEventsProvider innerSqlEventsProvider;
			
		
		
		private SqlExclusionSettingsProvider innerSqlExclusionSettingsProvider;
			
		
		
		private SqlIANAPortInfoProvider innerSqlIANAPortInfoProvider;
			
		
		
		private SqlInvalidSerialNumbersProvider innerSqlInvalidSerialNumbersProvider;
			
		
		
		private SqlDiscoveredByProvider innerSqlDiscoveredByProvider;
			
		

		#endregion
		
		#region Constructors

		/// <summary>
		///	Initializes a new instance of the <see cref="SqlNetTiersProvider"/> class.
		/// </summary>
		public SqlNetTiersProvider()
		{
		}	
		
		#endregion
		
		#region Initialize level Methods
		
		/// <summary>
		/// Initializes the provider.
		/// </summary>
		/// <param name="name">The friendly name of the provider.</param>
		/// <param name="config">A collection of the name/value pairs representing the provider-specific attributes specified in the configuration for this provider.</param>
		/// <exception cref="ArgumentNullException">config</exception>
		public override void Initialize(string name, NameValueCollection config)
		{
			// A provider cannot be configured without its attribute collection, so a null config
			// fails fast.
			if (config == null)
				throw new ArgumentNullException("config");

			// Falls back to a fixed name so the base class always receives a non-empty provider
			// name.
			if (string.IsNullOrEmpty(name))
				name = "SqlNetTiersProvider";

			// Add a default "description" attribute to config if the
			// attribute doesn't exist or is empty
			if (string.IsNullOrEmpty(config["description"]))
			{
				// Remove comes before Add because NameValueCollection.Add appends to an existing
				// key instead of replacing it. An empty "description" entry would otherwise become
				// a comma-joined value.
				config.Remove("description");
				config.Add("description", "NetTiers SqlCe provider");
			}
			
			// Call the base class's Initialize method
			base.Initialize(name, config);


			// Initialize _applicationName
			_applicationName = config["applicationName"];
			
			// A missing or empty applicationName becomes "/".
			if (string.IsNullOrEmpty(_applicationName))
				_applicationName = "/";
			
			// Each consumed attribute is removed from config, so only keys this method did not
			// read stay in the collection.
			config.Remove("applicationName");



			// Initialize _useStoredProcedure
			string useStoredProcedureString = config["useStoredProcedure"];

			// The attribute must be present and non-empty or initialization fails. Its text is not
			// parsed further.
			if (string.IsNullOrEmpty(useStoredProcedureString))
				throw new ProviderException("Empty or missing useStoredProcedure");
				
			_useStoredProcedure = false;

			config.Remove("useStoredProcedure");

			
			
			// Initialize _connectionString
			_connectionString = config["connectionString"];

			// An inline connectionString takes precedence. connectionStringName is read and
			// removed either way, but it is only consulted when the inline value is empty.
			config.Remove("connectionString");
			
			string connect = config["connectionStringName"];

			config.Remove("connectionStringName");
			

			if (string.IsNullOrEmpty(_connectionString))
			{
				if (String.IsNullOrEmpty(connect))
					throw new ProviderException("Empty or missing connectionStringName");
	
				// The name must resolve to an entry in DataRepository.ConnectionStrings. An
				// unknown name fails here rather than at first query.
				if (DataRepository.ConnectionStrings[connect] == null)
					throw new ProviderException("Missing connection string");

				_connectionString = DataRepository.ConnectionStrings[connect].ConnectionString;	
			}
			
			// Catches a named entry whose connection string is itself empty, so no accessor is
			// ever built with an empty string.
			if (string.IsNullOrEmpty(_connectionString))
				throw new ProviderException("Empty connection string");


			// Initialize _providerInvariantName
			_providerInvariantName = config["providerInvariantName"];

			// providerInvariantName is required and is passed to every accessor. Initialization
			// fails if it is missing or empty.
			if (String.IsNullOrEmpty(_providerInvariantName))
				throw new ProviderException("Empty or missing providerInvariantName");

			config.Remove("providerInvariantName");
		}
		
		#endregion
		
		/// <summary>
		/// Each call builds a fresh SqlCeDatabase and hands both it and the connection string to a
		/// new CompactTransactionManager. The transactional overloads below run against that
		/// manager's Database and TransactionObject.
		/// </summary>
		public override TransactionManager CreateTransaction()
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return new CompactTransactionManager(_connectionString, db);
		}

        #region Properties

		public bool UseStoredProcedure
		{ 
			get {return false;}
			set {_useStoredProcedure = false; }
		}
		
		public string ConnectionString
		{ 
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		public string ProviderInvariantName
		{ 
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}

		/// <summary>
		/// Always true, so callers may rely on CreateTransaction and the TransactionManager
		/// overloads.
		/// </summary>
		public override bool IsTransactionSupported
		{
			get { return true; }
		}

		public override ManufacturerProviderBase ManufacturerProvider
		{
			get
			{
				// The accessor is created on first use. This outer check lets later calls return
				// the existing instance without taking the lock. Every per-table property below
				// follows the same two-check pattern.
				if (innerSqlManufacturerProvider == null)
				{
					 lock (syncRoot)
					 {
						  // Checked again inside the lock so that when two threads both pass the
						  // outer check, only the first creates the accessor and the second reuses
						  // it.
						  if (innerSqlManufacturerProvider == null)
						  {
								// The accessor takes the connection settings read in Initialize at
								// the moment it is created. Changing ConnectionString or
								// ProviderInvariantName later does not reach accessors that
								// already exist.
								innerSqlManufacturerProvider = new SqlManufacturerProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlManufacturerProvider;
			}
		}
		
		/// <summary>
		/// Typed view of ManufacturerProvider. The "as" cast yields null rather than throwing if
		/// the base property ever returns another type. The other Sql-prefixed properties below
		/// work the same way.
		/// </summary>
		public SqlManufacturerProvider SqlManufacturerProvider
		{
			get {return ManufacturerProvider as SqlManufacturerProvider;}
		}
		
		public override PortTypeEnumProviderBase PortTypeEnumProvider
		{
			get
			{
				if (innerSqlPortTypeEnumProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlPortTypeEnumProvider == null)
						  {
								innerSqlPortTypeEnumProvider = new SqlPortTypeEnumProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlPortTypeEnumProvider;
			}
		}
		
		public SqlPortTypeEnumProvider SqlPortTypeEnumProvider
		{
			get {return PortTypeEnumProvider as SqlPortTypeEnumProvider;}
		}
		
		public override DiscoveryDataProviderBase DiscoveryDataProvider
		{
			get
			{
				if (innerSqlDiscoveryDataProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlDiscoveryDataProvider == null)
						  {
								innerSqlDiscoveryDataProvider = new SqlDiscoveryDataProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlDiscoveryDataProvider;
			}
		}
		
		public SqlDiscoveryDataProvider SqlDiscoveryDataProvider
		{
			get {return DiscoveryDataProvider as SqlDiscoveryDataProvider;}
		}
		
		public override PrinterAdminProviderBase PrinterAdminProvider
		{
			get
			{
				if (innerSqlPrinterAdminProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlPrinterAdminProvider == null)
						  {
								innerSqlPrinterAdminProvider = new SqlPrinterAdminProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlPrinterAdminProvider;
			}
		}
		
		public SqlPrinterAdminProvider SqlPrinterAdminProvider
		{
			get {return PrinterAdminProvider as SqlPrinterAdminProvider;}
		}
		
		public override PortScanSettingsProviderBase PortScanSettingsProvider
		{
			get
			{
				if (innerSqlPortScanSettingsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlPortScanSettingsProvider == null)
						  {
								innerSqlPortScanSettingsProvider = new SqlPortScanSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlPortScanSettingsProvider;
			}
		}
		
		public SqlPortScanSettingsProvider SqlPortScanSettingsProvider
		{
			get {return PortScanSettingsProvider as SqlPortScanSettingsProvider;}
		}
		
		public override OpenPortsProviderBase OpenPortsProvider
		{
			get
			{
				if (innerSqlOpenPortsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlOpenPortsProvider == null)
						  {
								innerSqlOpenPortsProvider = new SqlOpenPortsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlOpenPortsProvider;
			}
		}
		
		public SqlOpenPortsProvider SqlOpenPortsProvider
		{
			get {return OpenPortsProvider as SqlOpenPortsProvider;}
		}
		
		public override NonCompliantPrinterSysObjectIDsProviderBase NonCompliantPrinterSysObjectIDsProvider
		{
			get
			{
				if (innerSqlNonCompliantPrinterSysObjectIDsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlNonCompliantPrinterSysObjectIDsProvider == null)
						  {
								innerSqlNonCompliantPrinterSysObjectIDsProvider = new SqlNonCompliantPrinterSysObjectIDsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlNonCompliantPrinterSysObjectIDsProvider;
			}
		}
		
		public SqlNonCompliantPrinterSysObjectIDsProvider SqlNonCompliantPrinterSysObjectIDsProvider
		{
			get {return NonCompliantPrinterSysObjectIDsProvider as SqlNonCompliantPrinterSysObjectIDsProvider;}
		}
		
		public override ModelProviderBase ModelProvider
		{
			get
			{
				if (innerSqlModelProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlModelProvider == null)
						  {
								innerSqlModelProvider = new SqlModelProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlModelProvider;
			}
		}
		
		public SqlModelProvider SqlModelProvider
		{
			get {return ModelProvider as SqlModelProvider;}
		}
		
		public override ModelCapabilityProviderBase ModelCapabilityProvider
		{
			get
			{
				if (innerSqlModelCapabilityProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlModelCapabilityProvider == null)
						  {
								innerSqlModelCapabilityProvider = new SqlModelCapabilityProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlModelCapabilityProvider;
			}
		}
		
		public SqlModelCapabilityProvider SqlModelCapabilityProvider
		{
			get {return ModelCapabilityProvider as SqlModelCapabilityProvider;}
		}
		
		public override ModelCapabilityDataXferProviderBase ModelCapabilityDataXferProvider
		{
			get
			{
				if (innerSqlModelCapabilityDataXferProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlModelCapabilityDataXferProvider == null)
						  {
								innerSqlModelCapabilityDataXferProvider = new SqlModelCapabilityDataXferProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlModelCapabilityDataXferProvider;
			}
		}
		
		public SqlModelCapabilityDataXferProvider SqlModelCapabilityDataXferProvider
		{
			get {return ModelCapabilityDataXferProvider as SqlModelCapabilityDataXferProvider;}
		}
		
		public override ModelCapabilityXrefProviderBase ModelCapabilityXrefProvider
		{
			get
			{
				if (innerSqlModelCapabilityXrefProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlModelCapabilityXrefProvider == null)
						  {
								innerSqlModelCapabilityXrefProvider = new SqlModelCapabilityXrefProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlModelCapabilityXrefProvider;
			}
		}
		
		public SqlModelCapabilityXrefProvider SqlModelCapabilityXrefProvider
		{
			get {return ModelCapabilityXrefProvider as SqlModelCapabilityXrefProvider;}
		}
		
		public override ProtocolSupportedSysObjectIDsProviderBase ProtocolSupportedSysObjectIDsProvider
		{
			get
			{
				if (innerSqlProtocolSupportedSysObjectIDsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlProtocolSupportedSysObjectIDsProvider == null)
						  {
								innerSqlProtocolSupportedSysObjectIDsProvider = new SqlProtocolSupportedSysObjectIDsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlProtocolSupportedSysObjectIDsProvider;
			}
		}
		
		public SqlProtocolSupportedSysObjectIDsProvider SqlProtocolSupportedSysObjectIDsProvider
		{
			get {return ProtocolSupportedSysObjectIDsProvider as SqlProtocolSupportedSysObjectIDsProvider;}
		}
		
		public override ModelCapabilityDataProviderBase ModelCapabilityDataProvider
		{
			get
			{
				if (innerSqlModelCapabilityDataProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlModelCapabilityDataProvider == null)
						  {
								innerSqlModelCapabilityDataProvider = new SqlModelCapabilityDataProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlModelCapabilityDataProvider;
			}
		}
		
		public SqlModelCapabilityDataProvider SqlModelCapabilityDataProvider
		{
			get {return ModelCapabilityDataProvider as SqlModelCapabilityDataProvider;}
		}
		
		public override ProtocolTypeEnumProviderBase ProtocolTypeEnumProvider
		{
			get
			{
				if (innerSqlProtocolTypeEnumProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlProtocolTypeEnumProvider == null)
						  {
								innerSqlProtocolTypeEnumProvider = new SqlProtocolTypeEnumProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlProtocolTypeEnumProvider;
			}
		}
		
		public SqlProtocolTypeEnumProvider SqlProtocolTypeEnumProvider
		{
			get {return ProtocolTypeEnumProvider as SqlProtocolTypeEnumProvider;}
		}
		
		public override PrtAlertCodeProviderBase PrtAlertCodeProvider
		{
			get
			{
				if (innerSqlPrtAlertCodeProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlPrtAlertCodeProvider == null)
						  {
								innerSqlPrtAlertCodeProvider = new SqlPrtAlertCodeProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlPrtAlertCodeProvider;
			}
		}
		
		public SqlPrtAlertCodeProvider SqlPrtAlertCodeProvider
		{
			get {return PrtAlertCodeProvider as SqlPrtAlertCodeProvider;}
		}
		
		public override TypeEnumProviderBase TypeEnumProvider
		{
			get
			{
				if (innerSqlTypeEnumProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlTypeEnumProvider == null)
						  {
								innerSqlTypeEnumProvider = new SqlTypeEnumProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlTypeEnumProvider;
			}
		}
		
		public SqlTypeEnumProvider SqlTypeEnumProvider
		{
			get {return TypeEnumProvider as SqlTypeEnumProvider;}
		}
		
		public override XcmDetailTableProviderBase XcmDetailTableProvider
		{
			get
			{
				if (innerSqlXcmDetailTableProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlXcmDetailTableProvider == null)
						  {
								innerSqlXcmDetailTableProvider = new SqlXcmDetailTableProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlXcmDetailTableProvider;
			}
		}
		
		public SqlXcmDetailTableProvider SqlXcmDetailTableProvider
		{
			get {return XcmDetailTableProvider as SqlXcmDetailTableProvider;}
		}
		
		public override XcmDevDetailTableProviderBase XcmDevDetailTableProvider
		{
			get
			{
				if (innerSqlXcmDevDetailTableProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlXcmDevDetailTableProvider == null)
						  {
								innerSqlXcmDevDetailTableProvider = new SqlXcmDevDetailTableProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlXcmDevDetailTableProvider;
			}
		}
		
		public SqlXcmDevDetailTableProvider SqlXcmDevDetailTableProvider
		{
			get {return XcmDevDetailTableProvider as SqlXcmDevDetailTableProvider;}
		}
		
		public override AddDeviceAsyncProviderBase AddDeviceAsyncProvider
		{
			get
			{
				if (innerSqlAddDeviceAsyncProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlAddDeviceAsyncProvider == null)
						  {
								innerSqlAddDeviceAsyncProvider = new SqlAddDeviceAsyncProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlAddDeviceAsyncProvider;
			}
		}
		
		public SqlAddDeviceAsyncProvider SqlAddDeviceAsyncProvider
		{
			get {return AddDeviceAsyncProvider as SqlAddDeviceAsyncProvider;}
		}
		
		public override TrapSubscribersProviderBase TrapSubscribersProvider
		{
			get
			{
				if (innerSqlTrapSubscribersProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlTrapSubscribersProvider == null)
						  {
								innerSqlTrapSubscribersProvider = new SqlTrapSubscribersProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlTrapSubscribersProvider;
			}
		}
		
		public SqlTrapSubscribersProvider SqlTrapSubscribersProvider
		{
			get {return TrapSubscribersProvider as SqlTrapSubscribersProvider;}
		}
		
		public override TrapCurrentSettingsProviderBase TrapCurrentSettingsProvider
		{
			get
			{
				if (innerSqlTrapCurrentSettingsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlTrapCurrentSettingsProvider == null)
						  {
								innerSqlTrapCurrentSettingsProvider = new SqlTrapCurrentSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlTrapCurrentSettingsProvider;
			}
		}
		
		public SqlTrapCurrentSettingsProvider SqlTrapCurrentSettingsProvider
		{
			get {return TrapCurrentSettingsProvider as SqlTrapCurrentSettingsProvider;}
		}
		
		public override SystemDefaultsProviderBase SystemDefaultsProvider
		{
			get
			{
				if (innerSqlSystemDefaultsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlSystemDefaultsProvider == null)
						  {
								innerSqlSystemDefaultsProvider = new SqlSystemDefaultsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlSystemDefaultsProvider;
			}
		}
		
		public SqlSystemDefaultsProvider SqlSystemDefaultsProvider
		{
			get {return SystemDefaultsProvider as SqlSystemDefaultsProvider;}
		}
		
		public override PrtAlertGroupProviderBase PrtAlertGroupProvider
		{
			get
			{
				if (innerSqlPrtAlertGroupProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlPrtAlertGroupProvider == null)
						  {
								innerSqlPrtAlertGroupProvider = new SqlPrtAlertGroupProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlPrtAlertGroupProvider;
			}
		}
		
		public SqlPrtAlertGroupProvider SqlPrtAlertGroupProvider
		{
			get {return PrtAlertGroupProvider as SqlPrtAlertGroupProvider;}
		}
		
		public override PrtMarkerColorantTableProviderBase PrtMarkerColorantTableProvider
		{
			get
			{
				if (innerSqlPrtMarkerColorantTableProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlPrtMarkerColorantTableProvider == null)
						  {
								innerSqlPrtMarkerColorantTableProvider = new SqlPrtMarkerColorantTableProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlPrtMarkerColorantTableProvider;
			}
		}
		
		public SqlPrtMarkerColorantTableProvider SqlPrtMarkerColorantTableProvider
		{
			get {return PrtMarkerColorantTableProvider as SqlPrtMarkerColorantTableProvider;}
		}
		
		public override SNMPv3SettingsProviderBase SNMPv3SettingsProvider
		{
			get
			{
				if (innerSqlSNMPv3SettingsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlSNMPv3SettingsProvider == null)
						  {
								innerSqlSNMPv3SettingsProvider = new SqlSNMPv3SettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlSNMPv3SettingsProvider;
			}
		}
		
		public SqlSNMPv3SettingsProvider SqlSNMPv3SettingsProvider
		{
			get {return SNMPv3SettingsProvider as SqlSNMPv3SettingsProvider;}
		}
		
		public override SweepSettingsProviderBase SweepSettingsProvider
		{
			get
			{
				if (innerSqlSweepSettingsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlSweepSettingsProvider == null)
						  {
								innerSqlSweepSettingsProvider = new SqlSweepSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlSweepSettingsProvider;
			}
		}
		
		public SqlSweepSettingsProvider SqlSweepSettingsProvider
		{
			get {return SweepSettingsProvider as SqlSweepSettingsProvider;}
		}
		
		public override MethodSettingsSweepSettingsProviderBase MethodSettingsSweepSettingsProvider
		{
			get
			{
				if (innerSqlMethodSettingsSweepSettingsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlMethodSettingsSweepSettingsProvider == null)
						  {
								innerSqlMethodSettingsSweepSettingsProvider = new SqlMethodSettingsSweepSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlMethodSettingsSweepSettingsProvider;
			}
		}
		
		public SqlMethodSettingsSweepSettingsProvider SqlMethodSettingsSweepSettingsProvider
		{
			get {return MethodSettingsSweepSettingsProvider as SqlMethodSettingsSweepSettingsProvider;}
		}
		
		public override BucketSettingsProviderBase BucketSettingsProvider
		{
			get
			{
				if (innerSqlBucketSettingsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlBucketSettingsProvider == null)
						  {
								innerSqlBucketSettingsProvider = new SqlBucketSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlBucketSettingsProvider;
			}
		}
		
		public SqlBucketSettingsProvider SqlBucketSettingsProvider
		{
			get {return BucketSettingsProvider as SqlBucketSettingsProvider;}
		}
		
		public override DiscAppSettingsProviderBase DiscAppSettingsProvider
		{
			get
			{
				if (innerSqlDiscAppSettingsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlDiscAppSettingsProvider == null)
						  {
								innerSqlDiscAppSettingsProvider = new SqlDiscAppSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlDiscAppSettingsProvider;
			}
		}
		
		public SqlDiscAppSettingsProvider SqlDiscAppSettingsProvider
		{
			get {return DiscAppSettingsProvider as SqlDiscAppSettingsProvider;}
		}
		
		public override ComputerDomainStatusStatesProviderBase ComputerDomainStatusStatesProvider
		{
			get
			{
				if (innerSqlComputerDomainStatusStatesProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlComputerDomainStatusStatesProvider == null)
						  {
								innerSqlComputerDomainStatusStatesProvider = new SqlComputerDomainStatusStatesProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlComputerDomainStatusStatesProvider;
			}
		}
		
		public SqlComputerDomainStatusStatesProvider SqlComputerDomainStatusStatesProvider
		{
			get {return ComputerDomainStatusStatesProvider as SqlComputerDomainStatusStatesProvider;}
		}
		
		public override ComputerDomainsProviderBase ComputerDomainsProvider
		{
			get
			{
				if (innerSqlComputerDomainsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlComputerDomainsProvider == null)
						  {
								innerSqlComputerDomainsProvider = new SqlComputerDomainsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlComputerDomainsProvider;
			}
		}
		
		public SqlComputerDomainsProvider SqlComputerDomainsProvider
		{
			get {return ComputerDomainsProvider as SqlComputerDomainsProvider;}
		}
		
		public override MethodSettingsProviderBase MethodSettingsProvider
		{
			get
			{
				if (innerSqlMethodSettingsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlMethodSettingsProvider == null)
						  {
								innerSqlMethodSettingsProvider = new SqlMethodSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlMethodSettingsProvider;
			}
		}
		
		public SqlMethodSettingsProvider SqlMethodSettingsProvider
		{
			get {return MethodSettingsProvider as SqlMethodSettingsProvider;}
		}
		
		public override DeviceTypesProviderBase DeviceTypesProvider
		{
			get
			{
				if (innerSqlDeviceTypesProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlDeviceTypesProvider == null)
						  {
								innerSqlDeviceTypesProvider = new SqlDeviceTypesProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlDeviceTypesProvider;
			}
		}
		
		public SqlDeviceTypesProvider SqlDeviceTypesProvider
		{
			get {return DeviceTypesProvider as SqlDeviceTypesProvider;}
		}
		
		public override CommunityStringsProviderBase CommunityStringsProvider
		{
			get
			{
				if (innerSqlCommunityStringsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlCommunityStringsProvider == null)
						  {
								innerSqlCommunityStringsProvider = new SqlCommunityStringsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlCommunityStringsProvider;
			}
		}
		
		public SqlCommunityStringsProvider SqlCommunityStringsProvider
		{
			get {return CommunityStringsProvider as SqlCommunityStringsProvider;}
		}
		
		public override ComputerOSTypesProviderBase ComputerOSTypesProvider
		{
			get
			{
				if (innerSqlComputerOSTypesProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlComputerOSTypesProvider == null)
						  {
								innerSqlComputerOSTypesProvider = new SqlComputerOSTypesProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlComputerOSTypesProvider;
			}
		}
		
		public SqlComputerOSTypesProvider SqlComputerOSTypesProvider
		{
			get {return ComputerOSTypesProvider as SqlComputerOSTypesProvider;}
		}
		
		public override DiscoveryComputersProviderBase DiscoveryComputersProvider
		{
			get
			{
				if (innerSqlDiscoveryComputersProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlDiscoveryComputersProvider == null)
						  {
								innerSqlDiscoveryComputersProvider = new SqlDiscoveryComputersProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlDiscoveryComputersProvider;
			}
		}
		
		public SqlDiscoveryComputersProvider SqlDiscoveryComputersProvider
		{
			get {return DiscoveryComputersProvider as SqlDiscoveryComputersProvider;}
		}
		
		public override ComputerNamesInDomainProviderBase ComputerNamesInDomainProvider
		{
			get
			{
				if (innerSqlComputerNamesInDomainProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlComputerNamesInDomainProvider == null)
						  {
								innerSqlComputerNamesInDomainProvider = new SqlComputerNamesInDomainProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlComputerNamesInDomainProvider;
			}
		}
		
		public SqlComputerNamesInDomainProvider SqlComputerNamesInDomainProvider
		{
			get {return ComputerNamesInDomainProvider as SqlComputerNamesInDomainProvider;}
		}
		
		public override DiscoveryStatisticsProviderBase DiscoveryStatisticsProvider
		{
			get
			{
				if (innerSqlDiscoveryStatisticsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlDiscoveryStatisticsProvider == null)
						  {
								innerSqlDiscoveryStatisticsProvider = new SqlDiscoveryStatisticsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlDiscoveryStatisticsProvider;
			}
		}
		
		public SqlDiscoveryStatisticsProvider SqlDiscoveryStatisticsProvider
		{
			get {return DiscoveryStatisticsProvider as SqlDiscoveryStatisticsProvider;}
		}
		
		public override ComputerDiscoveredByProviderBase ComputerDiscoveredByProvider
		{
			get
			{
				if (innerSqlComputerDiscoveredByProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlComputerDiscoveredByProvider == null)
						  {
								innerSqlComputerDiscoveredByProvider = new SqlComputerDiscoveredByProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlComputerDiscoveredByProvider;
			}
		}
		
		public SqlComputerDiscoveredByProvider SqlComputerDiscoveredByProvider
		{
			get {return ComputerDiscoveredByProvider as SqlComputerDiscoveredByProvider;}
		}
		
		public override XcmSvcMonServiceTableProviderBase XcmSvcMonServiceTableProvider
		{
			get
			{
				if (innerSqlXcmSvcMonServiceTableProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlXcmSvcMonServiceTableProvider == null)
						  {
								innerSqlXcmSvcMonServiceTableProvider = new SqlXcmSvcMonServiceTableProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlXcmSvcMonServiceTableProvider;
			}
		}
		
		public SqlXcmSvcMonServiceTableProvider SqlXcmSvcMonServiceTableProvider
		{
			get {return XcmSvcMonServiceTableProvider as SqlXcmSvcMonServiceTableProvider;}
		}
		
		public override ApplicationsProviderBase ApplicationsProvider
		{
			get
			{
				if (innerSqlApplicationsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlApplicationsProvider == null)
						  {
								innerSqlApplicationsProvider = new SqlApplicationsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlApplicationsProvider;
			}
		}
		
		public SqlApplicationsProvider SqlApplicationsProvider
		{
			get {return ApplicationsProvider as SqlApplicationsProvider;}
		}
		
		public override BroadcastSettingsProviderBase BroadcastSettingsProvider
		{
			get
			{
				if (innerSqlBroadcastSettingsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlBroadcastSettingsProvider == null)
						  {
								innerSqlBroadcastSettingsProvider = new SqlBroadcastSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlBroadcastSettingsProvider;
			}
		}
		
		public SqlBroadcastSettingsProvider SqlBroadcastSettingsProvider
		{
			get {return BroadcastSettingsProvider as SqlBroadcastSettingsProvider;}
		}
		
		public override AppRequestsProviderBase AppRequestsProvider
		{
			get
			{
				if (innerSqlAppRequestsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlAppRequestsProvider == null)
						  {
								innerSqlAppRequestsProvider = new SqlAppRequestsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlAppRequestsProvider;
			}
		}
		
		public SqlAppRequestsProvider SqlAppRequestsProvider
		{
			get {return AppRequestsProvider as SqlAppRequestsProvider;}
		}
		
		public override MaintenanceAssistantProviderBase MaintenanceAssistantProvider
		{
			get
			{
				if (innerSqlMaintenanceAssistantProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlMaintenanceAssistantProvider == null)
						  {
								innerSqlMaintenanceAssistantProvider = new SqlMaintenanceAssistantProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlMaintenanceAssistantProvider;
			}
		}
		
		public SqlMaintenanceAssistantProvider SqlMaintenanceAssistantProvider
		{
			get {return MaintenanceAssistantProvider as SqlMaintenanceAssistantProvider;}
		}
		
		public override IPXServersProviderBase IPXServersProvider
		{
			get
			{
				if (innerSqlIPXServersProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlIPXServersProvider == null)
						  {
								innerSqlIPXServersProvider = new SqlIPXServersProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlIPXServersProvider;
			}
		}
		
		public SqlIPXServersProvider SqlIPXServersProvider
		{
			get {return IPXServersProvider as SqlIPXServersProvider;}
		}
		
		public override IPSubnetsProviderBase IPSubnetsProvider
		{
			get
			{
				if (innerSqlIPSubnetsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlIPSubnetsProvider == null)
						  {
								innerSqlIPSubnetsProvider = new SqlIPSubnetsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlIPSubnetsProvider;
			}
		}
		
		public SqlIPSubnetsProvider SqlIPSubnetsProvider
		{
			get {return IPSubnetsProvider as SqlIPSubnetsProvider;}
		}
		
		public override DiscoveryTypeSettingsProviderBase DiscoveryTypeSettingsProvider
		{
			get
			{
				if (innerSqlDiscoveryTypeSettingsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlDiscoveryTypeSettingsProvider == null)
						  {
								innerSqlDiscoveryTypeSettingsProvider = new SqlDiscoveryTypeSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlDiscoveryTypeSettingsProvider;
			}
		}
		
		public SqlDiscoveryTypeSettingsProvider SqlDiscoveryTypeSettingsProvider
		{
			get {return DiscoveryTypeSettingsProvider as SqlDiscoveryTypeSettingsProvider;}
		}
		
		public override EventsProviderBase EventsProvider
		{
			get
			{
				if (innerSqlEventsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlEventsProvider == null)
						  {
								innerSqlEventsProvider = new SqlEventsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlEventsProvider;
			}
		}
		
		public SqlEventsProvider SqlEventsProvider
		{
			get {return EventsProvider as SqlEventsProvider;}
		}
		
		public override ExclusionSettingsProviderBase ExclusionSettingsProvider
		{
			get
			{
				if (innerSqlExclusionSettingsProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlExclusionSettingsProvider == null)
						  {
								innerSqlExclusionSettingsProvider = new SqlExclusionSettingsProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlExclusionSettingsProvider;
			}
		}
		
		public SqlExclusionSettingsProvider SqlExclusionSettingsProvider
		{
			get {return ExclusionSettingsProvider as SqlExclusionSettingsProvider;}
		}
		
		public override IANAPortInfoProviderBase IANAPortInfoProvider
		{
			get
			{
				if (innerSqlIANAPortInfoProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlIANAPortInfoProvider == null)
						  {
								innerSqlIANAPortInfoProvider = new SqlIANAPortInfoProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlIANAPortInfoProvider;
			}
		}
		
		public SqlIANAPortInfoProvider SqlIANAPortInfoProvider
		{
			get {return IANAPortInfoProvider as SqlIANAPortInfoProvider;}
		}
		
		public override InvalidSerialNumbersProviderBase InvalidSerialNumbersProvider
		{
			get
			{
				if (innerSqlInvalidSerialNumbersProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlInvalidSerialNumbersProvider == null)
						  {
								innerSqlInvalidSerialNumbersProvider = new SqlInvalidSerialNumbersProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlInvalidSerialNumbersProvider;
			}
		}
		
		public SqlInvalidSerialNumbersProvider SqlInvalidSerialNumbersProvider
		{
			get {return InvalidSerialNumbersProvider as SqlInvalidSerialNumbersProvider;}
		}
		
		public override DiscoveredByProviderBase DiscoveredByProvider
		{
			get
			{
				if (innerSqlDiscoveredByProvider == null)
				{
					 lock (syncRoot)
					 {
						  if (innerSqlDiscoveredByProvider == null)
						  {
								innerSqlDiscoveredByProvider = new SqlDiscoveredByProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						  }
					 }
				}
				return innerSqlDiscoveredByProvider;
			}
		}
		
		public SqlDiscoveredByProvider SqlDiscoveredByProvider
		{
			get {return DiscoveredByProvider as SqlDiscoveredByProvider;}
		}
		
		#endregion
		
		#region ExecuteNonQuery
		/// <summary>
		/// Runs a stored procedure and returns the number of rows affected.
		/// </summary>
		/// <param name="storedProcedureName">A <see cref="System.String"/> object that contains the name of the stored procedure to execute.</param>
		/// <param name="parameterValues">An array of <see cref="System.Object"/> objects that contains the values to be assigned to the stored procedure parameters.</param>
		/// <returns>The number of rows affected.</returns>
		public override int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{
			// The non-transactional overloads create a new SqlCeDatabase from the stored
			// connection string on every call. Nothing is cached between calls.
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return db.ExecuteNonQuery(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Runs a stored procedure and returns the number of rows affected.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the transaction in which to execute the command.</param>
		/// <param name="storedProcedureName">A <see cref="System.String"/> object that contains the name of the stored procedure to execute.</param>
		/// <param name="parameterValues">An array of <see cref="System.Object"/> objects that contains the values to be assigned to the stored procedure parameters.</param>
		/// <returns>The number of rows affected.</returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return db.ExecuteNonQuery(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the database command.
		/// </summary>
		public override void ExecuteNonQuery(DbCommand commandWrapper)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			db.ExecuteNonQuery(commandWrapper);
		}
		
		/// <summary>
		/// Executes the database command.
		/// </summary>
		public override void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			db.ExecuteNonQuery(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Runs the <see cref="CommandType.Text"/> command and returns the number of rows affected.
		/// </summary>
		/// <param name="commandType">The <see cref="CommandType"/>.</param>
		/// <param name="commandText">A <see cref="System.String"/> object that contains the command to execute.</param>
		/// <returns>The number of rows affected.</returns>
		public override int ExecuteNonQuery(CommandType commandType, string commandText)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return db.ExecuteNonQuery(commandType, commandText);
		}

		/// <summary>
		/// Runs the <see cref="CommandType.Text"/> command and returns the number of rows affected.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the transaction in which to execute the command.</param>
		/// <param name="commandType">The <see cref="CommandType"/>.</param>
		/// <param name="commandText">A <see cref="System.String"/> object that contains the command to execute.</param>
		/// <returns>The number of rows affected.</returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// Uses the database held by the transaction manager rather than a new one, so the
			// command runs on the same connection as the transaction. The other transactional
			// overloads that call transactionManager.Database do the same.
			return transactionManager.Database.ExecuteNonQuery(transactionManager.TransactionObject, commandType, commandText);
		}

		#endregion 
		
		#region ExecuteReader

		/// <summary>
		/// Executes a stored procedure and returns a <see cref="System.Data.IDataReader">IDataReader</see> object.
		/// </summary>
		/// <param name="storedProcedureName">A <see cref="System.String"/> object that contains the name of the stored procedure to execute.</param>
		/// <param name="parameterValues">An array of <see cref="System.Object"/> objects that contains the values to be assigned to the stored procedure parameters.</param>
		/// <returns>A <see cref="System.Data.IDataReader">IDataReader</see> object.</returns>
		/// <remarks>The calling method is responsible for closing the reader object.</remarks>
		public override IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			// The reader is returned open. The caller owns it and must close it, and the
			// connection it uses stays busy until then.
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return db.ExecuteReader(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a stored procedure and returns a <see cref="System.Data.IDataReader">IDataReader</see> object.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the transaction in which to execute the command.</param>
		/// <param name="storedProcedureName">A <see cref="System.String"/> object that contains the name of the stored procedure to execute.</param>
		/// <param name="parameterValues">An array of <see cref="System.Object"/> objects that contains the values to be assigned to the stored procedure parameters.</param>
		/// <returns>A <see cref="System.Data.IDataReader">IDataReader</see> object.</returns>
		/// <remarks>The calling method is responsible for closing the reader object.</remarks>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// The reader shares the transaction's connection. Close it before committing or
			// rolling back through the manager.
			return transactionManager.Database.ExecuteReader(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes the database command.
		/// </summary>
		public override IDataReader ExecuteReader(DbCommand commandWrapper)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return db.ExecuteReader(commandWrapper);
		}

		/// <summary>
		/// Executes the database command.
		/// </summary>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			return transactionManager.Database.ExecuteReader(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Runs the <see cref="CommandType.Text"/> command and returns an <see cref="System.Data.IDataReader">IDataReader</see> object.
		/// </summary>
		/// <param name="commandType">The <see cref="CommandType"/>.</param>
		/// <param name="commandText">A <see cref="System.String"/> object that contains the command to execute.</param>
		/// <returns>An <see cref="System.Data.IDataReader">IDataReader</see> object.</returns>
		/// <remarks>The calling method is responsible for closing the reader object.</remarks>
		public override IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return db.ExecuteReader(commandType, commandText);
		}

		/// <summary>
		/// Runs the <see cref="CommandType.Text"/> command and returns an <see cref="System.Data.IDataReader">IDataReader</see> object.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the transaction in which to execute the command.</param>
		/// <param name="commandType">The <see cref="CommandType"/>.</param>
		/// <param name="commandText">A <see cref="System.String"/> object that contains the command to execute.</param>
		/// <returns>An <see cref="System.Data.IDataReader">IDataReader</see> object.</returns>
		/// <remarks>The calling method is responsible for closing the reader object.</remarks>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			return transactionManager.Database.ExecuteReader(transactionManager.TransactionObject, commandType, commandText);
		}

		#endregion ExecuteReader
		
		#region ExecuteDataSet
		/// <summary>
		/// Executes a stored procedure and returns a <see cref="System.Data.DataSet">DataSet</see> object.
		/// </summary>
		/// <param name="storedProcedureName">A <see cref="System.String"/> object that contains the name of the stored procedure to execute.</param>
		/// <param name="parameterValues">An array of <see cref="System.Object"/> objects that contains the values to be assigned to the stored procedure parameters.</param>
		/// <returns>A <see cref="System.Data.DataSet">DataSet</see> object.</returns>
		public override DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return db.ExecuteDataSet(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes a stored procedure and returns a <see cref="System.Data.DataSet">DataSet</see> object.
		/// using transaction.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the transaction in which to execute the command.</param>
		/// <param name="storedProcedureName">A <see cref="System.String"/> object that contains the name of the stored procedure to execute.</param>
		/// <param name="parameterValues">An array of <see cref="System.Object"/> objects that contains the values to be assigned to the stored procedure parameters.</param>
		/// <returns>A <see cref="System.Data.DataSet">DataSet</see> object.</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			return transactionManager.Database.ExecuteDataSet(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes the database command and returns a <see cref="System.Data.DataSet">DataSet</see> object.
		/// </summary>
		public override DataSet ExecuteDataSet(DbCommand commandWrapper)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return db.ExecuteDataSet(commandWrapper);
		}

		/// <summary>
		/// Executes the database command and returns a <see cref="System.Data.DataSet">DataSet</see> object.
		/// using transaction.
		/// </summary>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			return transactionManager.Database.ExecuteDataSet(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Executes a text command and returns a <see cref="System.Data.DataSet">DataSet</see> object.
		/// </summary>
		/// <param name="commandType">The <see cref="CommandType"/>.</param>
		/// <param name="commandText">A <see cref="System.String"/> object that contains the command to execute.</param>
		/// <returns>A <see cref="System.Data.DataSet">DataSet</see> object.</returns>
		public override DataSet ExecuteDataSet(CommandType commandType, string commandText)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return db.ExecuteDataSet(commandType, commandText);
		}

		/// <summary>
		/// Executes a text command and returns a <see cref="System.Data.DataSet">DataSet</see> object.
		/// using transaction.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the transaction in which to execute the command.</param>
		/// <param name="commandType">The <see cref="CommandType"/>.</param>
		/// <param name="commandText">A <see cref="System.String"/> object that contains the command to execute.</param>
		/// <returns>A <see cref="System.Data.DataSet">DataSet</see> object.</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			return transactionManager.Database.ExecuteDataSet(transactionManager.TransactionObject, commandType, commandText);
		}
		#endregion ExecuteDataSet

		#region ExecuteScalar
		/// <summary>
		/// Executes the specified stored procedure and returns the value of the first column of the first row in the resultset returned by the stored procedure.
		/// </summary>
		/// <param name="storedProcedureName">A <see cref="System.String"/> object that contains the name of the stored procedure to execute.</param>
		/// <param name="parameterValues">An array of <see cref="System.Object"/> objects that contains the values to be assigned to the stored procedure parameters.</param>
		/// <returns>An <see cref="Object"/> that represents the value of the first column of the first row in the resultset returned by the stored procedure. </returns>
		public override object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return db.ExecuteScalar(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes the specified stored procedure  and returns the value of the first column of the first row in the resultset returned by the stored procedure.
		/// The stored procedur is executed using the given <see cref="TransactionManager"/> object.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the transaction in which to execute the command.</param>
		/// <param name="storedProcedureName">A <see cref="System.String"/> object that contains the name of the stored procedure to execute.</param>
		/// <param name="parameterValues">An array of <see cref="System.Object"/> objects that contains the values to be assigned to the stored procedure parameters.</param>
		/// <returns>An <see cref="Object"/> that represents the value of the first column of the first row in the resultset returned by the stored procedure. </returns>
		public override object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			return transactionManager.Database.ExecuteScalar(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes the database command.
		/// </summary>
		public override object ExecuteScalar(DbCommand commandWrapper)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return db.ExecuteScalar(commandWrapper);
		}

		/// <summary>
		/// Executes the database command.
		/// </summary>
		public override object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			return transactionManager.Database.ExecuteScalar(commandWrapper, transactionManager.TransactionObject);
		}
		
		/// <summary>
		/// Executes the <see cref="CommandType.Text"/> command  and returns the value of the first column of the first row in the resultset returned by the command.
		/// If an exception occurs, then the command is aborted and the exception is propagated up the call stack.
		/// </summary>
		/// <param name="commandType">The <see cref="CommandType"/>.</param>
		/// <param name="commandText">A <see cref="System.String"/> object that contains the command to execute.</param>
		/// <returns>An <see cref="Object"/> that represents the value of the first column of the first row in the resultset returned by the command. </returns>
		public override object ExecuteScalar(CommandType commandType, string commandText)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase db = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			return db.ExecuteScalar(commandType, commandText);
		}
		
		/// <summary>
		/// Executes the <see cref="CommandType.Text"/> command on the given <see cref="TransactionManager"/> object and returns the value of the first column of the first row in the resultset returned by the command.
		/// If an exception occurs, then the command is aborted and the exception is propagated up the call stack.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object that represents the transaction in which to execute the command.</param>
		/// <param name="commandType">The <see cref="CommandType"/>.</param>
		/// <param name="commandText">A <see cref="System.String"/> object that contains the command to execute.</param>
		/// <returns>An <see cref="Object"/> that represents the value of the first column of the first row in the resultset returned by the command. </returns>
		public override object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			return transactionManager.Database.ExecuteScalar(transactionManager.TransactionObject, commandType, commandText);
		}

		#endregion ExecuteScalar

		#region Provider attributes
			
		/// <summary>
		/// Static lock object shared by every instance of this provider. It serializes the
		/// first-time creation of the per-table accessors across all instances, not just within
		/// one.
		/// </summary>
		static Object syncRoot = new Object();
			
		#endregion
	}
}
