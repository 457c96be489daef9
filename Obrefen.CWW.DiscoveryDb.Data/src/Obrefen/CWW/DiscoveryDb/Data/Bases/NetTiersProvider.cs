using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// The data provider the DataRepository hands out: one provider per table, transactions and
	/// raw commands. Which client (SQL Server, SQL Server Compact, generic) is chosen by the
	/// netTiersService configuration section. Its settings: enableEntityTracking,
	/// entityFactoryType (a type implementing IEntityFactory) and useEntityFactory.
	/// </summary>
	public abstract class NetTiersProvider : ProviderBase
	{
		private bool enableEntityTracking;
		private bool useEntityFactory;
		private Type entityCreationalFactoryType;

		public override void Initialize(string name, NameValueCollection config)
		{
			if (config == null)
				throw new ArgumentNullException("config");

			string tracking = config["enableEntityTracking"];
			config.Remove("enableEntityTracking");
			enableEntityTracking = !string.IsNullOrEmpty(tracking) && Convert.ToBoolean(tracking);

			string useFactory = config["useEntityFactory"];
			config.Remove("useEntityFactory");
			useEntityFactory = !string.IsNullOrEmpty(useFactory) && Convert.ToBoolean(useFactory);

			string factoryType = config["entityFactoryType"];
			config.Remove("entityFactoryType");
			if (!string.IsNullOrEmpty(factoryType))
			{
				entityCreationalFactoryType = Type.GetType(factoryType, false);
				if (entityCreationalFactoryType == null)
					throw new ProviderException("Unable to load entity factory type " + factoryType);
			}

			string loadPolicy = config["defaultLoadPolicy"];
			config.Remove("defaultLoadPolicy");
			if (!string.IsNullOrEmpty(loadPolicy))
				currentLoadPolicy = (LoadPolicy)Enum.Parse(typeof(LoadPolicy), loadPolicy, true);

			base.Initialize(name, config);
		}

		/// <summary>Whether rows read twice come back as the same tracked entity.</summary>
		public bool EnableEntityTracking
		{
			get { return enableEntityTracking; }
			set { enableEntityTracking = value; }
		}

		/// <summary>Whether entities are made by <see cref="EntityCreationalFactoryType"/>.</summary>
		public bool UseEntityFactory
		{
			get { return useEntityFactory; }
			set { useEntityFactory = value; }
		}

		/// <summary>The factory type that makes entities; null for new T().</summary>
		public Type EntityCreationalFactoryType
		{
			get { return useEntityFactory ? entityCreationalFactoryType : null; }
			set { entityCreationalFactoryType = value; }
		}

		private LoadPolicy currentLoadPolicy = LoadPolicy.DiscardChanges;

		/// <summary>How rows read again treat tracked entities.</summary>
		public LoadPolicy CurrentLoadPolicy
		{
			get { return currentLoadPolicy; }
			set { currentLoadPolicy = value; }
		}

		public abstract TransactionManager CreateTransaction();

		public virtual bool IsTransactionSupported
		{
			get { return false; }
		}

		public abstract ManufacturerProviderBase ManufacturerProvider { get; }

		public abstract PortTypeEnumProviderBase PortTypeEnumProvider { get; }

		public abstract DiscoveryDataProviderBase DiscoveryDataProvider { get; }

		public abstract PrinterAdminProviderBase PrinterAdminProvider { get; }

		public abstract PortScanSettingsProviderBase PortScanSettingsProvider { get; }

		public abstract OpenPortsProviderBase OpenPortsProvider { get; }

		public abstract NonCompliantPrinterSysObjectIDsProviderBase NonCompliantPrinterSysObjectIDsProvider { get; }

		public abstract ModelProviderBase ModelProvider { get; }

		public abstract ModelCapabilityProviderBase ModelCapabilityProvider { get; }

		public abstract ModelCapabilityDataXferProviderBase ModelCapabilityDataXferProvider { get; }

		public abstract ModelCapabilityXrefProviderBase ModelCapabilityXrefProvider { get; }

		public abstract ProtocolSupportedSysObjectIDsProviderBase ProtocolSupportedSysObjectIDsProvider { get; }

		public abstract ModelCapabilityDataProviderBase ModelCapabilityDataProvider { get; }

		public abstract ProtocolTypeEnumProviderBase ProtocolTypeEnumProvider { get; }

		public abstract PrtAlertCodeProviderBase PrtAlertCodeProvider { get; }

		public abstract TypeEnumProviderBase TypeEnumProvider { get; }

		public abstract XcmDetailTableProviderBase XcmDetailTableProvider { get; }

		public abstract XcmDevDetailTableProviderBase XcmDevDetailTableProvider { get; }

		public abstract AddDeviceAsyncProviderBase AddDeviceAsyncProvider { get; }

		public abstract TrapSubscribersProviderBase TrapSubscribersProvider { get; }

		public abstract TrapCurrentSettingsProviderBase TrapCurrentSettingsProvider { get; }

		public abstract SystemDefaultsProviderBase SystemDefaultsProvider { get; }

		public abstract PrtAlertGroupProviderBase PrtAlertGroupProvider { get; }

		public abstract PrtMarkerColorantTableProviderBase PrtMarkerColorantTableProvider { get; }

		public abstract SNMPv3SettingsProviderBase SNMPv3SettingsProvider { get; }

		public abstract SweepSettingsProviderBase SweepSettingsProvider { get; }

		public abstract MethodSettingsSweepSettingsProviderBase MethodSettingsSweepSettingsProvider { get; }

		public abstract BucketSettingsProviderBase BucketSettingsProvider { get; }

		public abstract DiscAppSettingsProviderBase DiscAppSettingsProvider { get; }

		public abstract ComputerDomainStatusStatesProviderBase ComputerDomainStatusStatesProvider { get; }

		public abstract ComputerDomainsProviderBase ComputerDomainsProvider { get; }

		public abstract MethodSettingsProviderBase MethodSettingsProvider { get; }

		public abstract DeviceTypesProviderBase DeviceTypesProvider { get; }

		public abstract CommunityStringsProviderBase CommunityStringsProvider { get; }

		public abstract ComputerOSTypesProviderBase ComputerOSTypesProvider { get; }

		public abstract DiscoveryComputersProviderBase DiscoveryComputersProvider { get; }

		public abstract ComputerNamesInDomainProviderBase ComputerNamesInDomainProvider { get; }

		public abstract DiscoveryStatisticsProviderBase DiscoveryStatisticsProvider { get; }

		public abstract ComputerDiscoveredByProviderBase ComputerDiscoveredByProvider { get; }

		public abstract XcmSvcMonServiceTableProviderBase XcmSvcMonServiceTableProvider { get; }

		public abstract ApplicationsProviderBase ApplicationsProvider { get; }

		public abstract BroadcastSettingsProviderBase BroadcastSettingsProvider { get; }

		public abstract AppRequestsProviderBase AppRequestsProvider { get; }

		public abstract MaintenanceAssistantProviderBase MaintenanceAssistantProvider { get; }

		public abstract IPXServersProviderBase IPXServersProvider { get; }

		public abstract IPSubnetsProviderBase IPSubnetsProvider { get; }

		public abstract DiscoveryTypeSettingsProviderBase DiscoveryTypeSettingsProvider { get; }

		public abstract EventsProviderBase EventsProvider { get; }

		public abstract ExclusionSettingsProviderBase ExclusionSettingsProvider { get; }

		public abstract IANAPortInfoProviderBase IANAPortInfoProvider { get; }

		public abstract InvalidSerialNumbersProviderBase InvalidSerialNumbersProvider { get; }

		public abstract DiscoveredByProviderBase DiscoveredByProvider { get; }

		#region Commands

		public abstract int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues);
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract void ExecuteNonQuery(DbCommand commandWrapper);
		public abstract void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract int ExecuteNonQuery(CommandType commandType, string commandText);
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText);
		public abstract IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract IDataReader ExecuteReader(DbCommand commandWrapper);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract IDataReader ExecuteReader(CommandType commandType, string commandText);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText);
		public abstract DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract DataSet ExecuteDataSet(DbCommand commandWrapper);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract DataSet ExecuteDataSet(CommandType commandType, string commandText);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText);
		public abstract object ExecuteScalar(string storedProcedureName, params object[] parameterValues);
		public abstract object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract object ExecuteScalar(DbCommand commandWrapper);
		public abstract object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract object ExecuteScalar(CommandType commandType, string commandText);
		public abstract object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText);

		#endregion
	}

	/// <summary>The configured providers, by name.</summary>
	public class NetTiersProviderCollection : ProviderCollection
	{
		public new NetTiersProvider this[string name]
		{
			get { return (NetTiersProvider)base[name]; }
		}

		public override void Add(ProviderBase provider)
		{
			if (provider == null)
				throw new ArgumentNullException("provider");
			if (!(provider is NetTiersProvider))
				throw new ArgumentException("Invalid provider type", "provider");
			base.Add(provider);
		}
	}

	/// <summary>
	/// The netTiersService configuration section: the providers and the default one's name.
	/// </summary>
	public class NetTiersServiceSection : ConfigurationSection
	{
		[ConfigurationProperty("providers")]
		public ProviderSettingsCollection Providers
		{
			get { return (ProviderSettingsCollection)base["providers"]; }
		}

		[ConfigurationProperty("defaultProvider")]
		public string DefaultProvider
		{
			get { return (string)base["defaultProvider"]; }
			set { base["defaultProvider"] = value; }
		}

		public override bool IsReadOnly()
		{
			return false;
		}
	}
}
