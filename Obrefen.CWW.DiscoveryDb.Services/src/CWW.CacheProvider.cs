#region Using Directives
using System;
using System.ComponentModel;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{		
	///<summary>
	/// Base service class for the DiscoveryData Entity.
	/// </summary>
	/// <remarks>
	///	This class should be used in the Business Logic Layer to get the data from the database.
	/// </remarks>
	/// <seealso cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData"/>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class DiscoveryDataServiceBase : ServiceBase<DiscoveryData, DiscoveryDataKey>
	{
		#region Fields
		/// <summary>
		/// One security context is shared by every instance of this service, because the field and
		/// its property are static.
		/// </summary>
		private static SecurityContext<DiscoveryData> securityContext = new SecurityContext<DiscoveryData>();
		/// <summary>
		/// This policy name goes to DomainUtil.HandleException in every catch block. The exception
		/// is rethrown only when that call returns true. Otherwise the method falls through and
		/// returns its default: null for lists and entities, false for bools, or the unchanged
		/// collection.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Read methods pass this flag to ValidateOrCreateTransaction. Write methods use the
		/// parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This is the page length used by every overload that takes no paging arguments. Those
		/// overloads return at most 10000 rows from offset 0, while totalCount can still report a
		/// larger figure.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion

		#region Constructors
		/// <summary>
		/// Holds no state of its own. Data access goes through ConnectionScope.Current.
		/// </summary>
		public DiscoveryDataServiceBase()
		{
		}
		#endregion

		#region Entity Factory
		/// <summary>
		/// Builds an unsaved entity by copying each argument into the property of the same role.
		/// Nothing is validated here, so IsValid is first checked when the entity reaches Insert,
		/// Update, Save, Delete or DeepSave.
		/// </summary>
		public static DiscoveryData CreateDiscoveryData(byte[] ipAddressInt, string ipAddressDecimal, int deviceType, string mACAddress, string sysDescr, string sysObjectID, string sysName, string sysLocation, string sysContact, DateTime? sysUptime, int? hrDeviceStatus, int? hrPrinterStatus, int? hrPrinterDetectedErrorState, string hrDeviceDescr, int? hrDeviceIndex, int hrMemSize, int fixedDiskPresent, long fixedDiskSize, DateTime? discoveryDate, DateTime? lastCommunication, string getCommunityString, string setCommunityString, string trapCommunityString, string subnet, bool hasBeenImported, int importReason, int postProcessReason, int colorSupport, int ppm, long pageCount, int pageCountUnit, int duplexsupport, string prtMibLang, string prtMibCountry, string prtConsoleLang, string prtConsoleCountry, long prtPowerOnCnt, int prtMarkerMarkTech, string ifDescr, string iPXNetwork, string iPXAddress, string iPXServiceName, int? manufacturer, string model, string serialNumber, string serviceTag, string firmware, string timeZone, string dNSName, int webEnabled, int httpsEnabled, int advFinisherInstalled, int? advFinisherProperties, int scanInstalled, int scanFileCapable, int scanEmailCapable, int scanLanFaxCapable, int scanIFaxCapable, int faxInstalled, int faxCapable, string faxDescr, string faxPhoneNumber, int? faxStatus, int trapsInstalled, int trapsCapable, int trapsErrorCode, int detailUsageCntSupported, DateTime? lastDataRetrieval, int? colorPPM, string subnetMask, bool? subnetMaskCalc, string gatewayAddress, string customerAssetNumber, string obrefenAssetNumber, bool? useSnmpV3, int? discoveryProtocol, int? scanStatus, string scanDescr, int ipAddressSource, string oldMacAddress, bool macAddressChanged, Guid printerUID, int jBAConfigured, long timeOutCount, string nicFirmware, string nicModel, int? actingAsRouter, string iPv4, string lastKnownIPv4, string iPv6, string lastKnownIPv6, int iPv6Prefix, string iPv6NetworkAddress, int firmWareUpgradeEnabled, DateTime? basicMeterReadDate, int pagePackPINCapable, int pagePackPINEnabled, int pagePackPINService, bool? dnsReverseLookupSucceeded, string faxPhoneNumber2, string prtLUIKeyboardLang, int prtAllowFeatureInstallationFile, int prtBillingConfiguration, int prtBillingImpressions, int RemoteConsolePanelValue, int CloneFileEnabled, string FirmwarePatchVersion)
		{
			DiscoveryData newEntity = new DiscoveryData
			{
				IpAddressInt = ipAddressInt,
				IpAddressDecimal = ipAddressDecimal,
				DeviceType = deviceType,
				MACAddress = mACAddress,
				SysDescr = sysDescr,
				SysObjectID = sysObjectID,
				SysName = sysName,
				SysLocation = sysLocation,
				SysContact = sysContact,
				SysUptime = sysUptime,
				HrDeviceStatus = hrDeviceStatus,
				HrPrinterStatus = hrPrinterStatus,
				HrPrinterDetectedErrorState = hrPrinterDetectedErrorState,
				HrDeviceDescr = hrDeviceDescr,
				HrDeviceIndex = hrDeviceIndex,
				HrMemSize = hrMemSize,
				FixedDiskPresent = fixedDiskPresent,
				FixedDiskSize = fixedDiskSize,
				DiscoveryDate = discoveryDate,
				LastCommunication = lastCommunication,
				GetCommunityString = getCommunityString,
				SetCommunityString = setCommunityString,
				TrapCommunityString = trapCommunityString,
				Subnet = subnet,
				HasBeenImported = hasBeenImported,
				ImportReason = importReason,
				PostProcessReason = postProcessReason,
				ColorSupport = colorSupport,
				PPM = ppm,
				PageCount = pageCount,
				PageCountUnit = pageCountUnit,
				Duplexsupport = duplexsupport,
				PrtMibLang = prtMibLang,
				PrtMibCountry = prtMibCountry,
				PrtConsoleLang = prtConsoleLang,
				PrtConsoleCountry = prtConsoleCountry,
				PrtPowerOnCnt = prtPowerOnCnt,
				PrtMarkerMarkTech = prtMarkerMarkTech,
				IfDescr = ifDescr,
				IPXNetwork = iPXNetwork,
				IPXAddress = iPXAddress,
				IPXServiceName = iPXServiceName,
				Manufacturer = manufacturer,
				Model = model,
				SerialNumber = serialNumber,
				ServiceTag = serviceTag,
				Firmware = firmware,
				TimeZone = timeZone,
				DNSName = dNSName,
				WebEnabled = webEnabled,
				HttpsEnabled = httpsEnabled,
				AdvFinisherInstalled = advFinisherInstalled,
				AdvFinisherProperties = advFinisherProperties,
				ScanInstalled = scanInstalled,
				ScanFileCapable = scanFileCapable,
				ScanEmailCapable = scanEmailCapable,
				ScanLanFaxCapable = scanLanFaxCapable,
				ScanIFaxCapable = scanIFaxCapable,
				FaxInstalled = faxInstalled,
				FaxCapable = faxCapable,
				FaxDescr = faxDescr,
				FaxPhoneNumber = faxPhoneNumber,
				FaxStatus = faxStatus,
				TrapsInstalled = trapsInstalled,
				TrapsCapable = trapsCapable,
				TrapsErrorCode = trapsErrorCode,
				DetailUsageCntSupported = detailUsageCntSupported,
				LastDataRetrieval = lastDataRetrieval,
				ColorPPM = colorPPM,
				SubnetMask = subnetMask,
				SubnetMaskCalc = subnetMaskCalc,
				GatewayAddress = gatewayAddress,
				CustomerAssetNumber = customerAssetNumber,
				ObrefenAssetNumber = obrefenAssetNumber,
				UseSnmpV3 = useSnmpV3,
				DiscoveryProtocol = discoveryProtocol,
				ScanStatus = scanStatus,
				ScanDescr = scanDescr,
				IpAddressSource = ipAddressSource,
				OldMacAddress = oldMacAddress,
				MacAddressChanged = macAddressChanged,
				PrinterUID = printerUID,
				JBAConfigured = jBAConfigured,
				TimeOutCount = timeOutCount,
				NicFirmware = nicFirmware,
				NicModel = nicModel,
				ActingAsRouter = actingAsRouter,
				IPv4 = iPv4,
				LastKnownIPv4 = lastKnownIPv4,
				IPv6 = iPv6,
				LastKnownIPv6 = lastKnownIPv6,
				IPv6Prefix = iPv6Prefix,
				IPv6NetworkAddress = iPv6NetworkAddress,
				FirmWareUpgradeEnabled = firmWareUpgradeEnabled,
				BasicMeterReadDate = basicMeterReadDate,
				PagePackPINCapable = pagePackPINCapable,
				PagePackPINEnabled = pagePackPINEnabled,
				PagePackPINService = pagePackPINService,
				DnsReverseLookupSucceeded = dnsReverseLookupSucceeded,
				FaxPhoneNumber2 = faxPhoneNumber2,
				PrtLUIKeyboardLang = prtLUIKeyboardLang,
				PrtAllowFeatureInstallationFile = prtAllowFeatureInstallationFile,
				prtBillingConfiguration = prtBillingConfiguration,
				prtBillingImpressions = prtBillingImpressions,
				RemoteConsolePanelValue = RemoteConsolePanelValue,
				CloneFileEnabled = CloneFileEnabled,
				FirmwarePatchVersion = FirmwarePatchVersion
			};
			// The entity has not touched the database yet. Pass it to Insert or Save to persist
			// it.
			return newEntity;
		}
		#endregion

		#region Security
		/// <summary>
		/// Every public operation below calls IsAuthorized on this context with its own operation
		/// name before doing any data access.
		/// </summary>
		public static SecurityContext<DiscoveryData> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion

		#region Get By Index Functions
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByManufacturer(int? manufacturer)
		{
			// Starts at -1 and is discarded. The paged overload sets it through its out parameter.
			int totalCount = -1;
			// Reads the first page of up to defaultMaxRecords rows. For example, with 12000
			// matches only 10000 are returned.
			return GetByManufacturer(manufacturer, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByManufacturer(int? manufacturer, int start, int pageLength, out int totalCount)
		{
			// The authorization check runs before any transaction is opened, so nothing needs
			// rolling back if it throws.
			SecurityContext.IsAuthorized("GetByManufacturer");
			TList<DiscoveryData> list = null;
			// If the provider throws and the policy swallows the exception, the caller sees
			// totalCount as -1 and a null list.
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				// Passing noTranByDefault lets a read join an open transaction or run without
				// starting one. This read never commits.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider result is wrapped in a new TList.
				list = new TList<DiscoveryData>(ConnectionScope.Current.DataProvider.DiscoveryDataProvider.GetByManufacturer(transactionManager, manufacturer, start, pageLength, out totalCount));
			}
			catch (Exception exc)
			{
				// A transaction may still be null here if ValidateOrCreateTransaction itself
				// threw. The IsOpen check avoids rolling back one that is already closed. A
				// transaction borrowed from the caller is rolled back too.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				// Returns true when the policy wants the original exception rethrown. The bare
				// throw keeps its stack trace.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DiscoveryData Get(DiscoveryDataKey key)
		{
			// Reads key.PrimKey, so a null key throws before authorization is checked.
			return GetByPrimKey(key.PrimKey);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByIpAddressInt(byte[] ipAddressInt)
		{
			int totalCount = -1;
			// Uses the same first-page cap of defaultMaxRecords as the other unpaged lookups.
			return GetByIpAddressInt(ipAddressInt, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByIpAddressInt(byte[] ipAddressInt, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByIpAddressInt");
			totalCount = -1;
			TList<DiscoveryData> list = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The byte array is handed to the provider as given. A lookup can return several
				// records, so the result is a list.
				list = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.GetByIpAddressInt(transactionManager, ipAddressInt, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByIpAddressDecimal(string ipAddressDecimal)
		{
			int totalCount = -1;
			return GetByIpAddressDecimal(ipAddressDecimal, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByIpAddressDecimal(string ipAddressDecimal, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByIpAddressDecimal");
			totalCount = -1;
			TList<DiscoveryData> list = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Matches on the decimal text form of the address as stored.
				list = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.GetByIpAddressDecimal(transactionManager, ipAddressDecimal, start, pageLength, out totalCount);
			}
			catch (ArgumentException exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByIPv4(string iPv4)
		{
			int totalCount = -1;
			return GetByIPv4(iPv4, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByIPv4(string iPv4, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByIPv4");
			totalCount = -1;
			TList<DiscoveryData> list = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// A device may be recorded more than once for the same IPv4 text, hence a list.
				list = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.GetByIPv4(transactionManager, iPv4, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByIPv6(string iPv6)
		{
			int totalCount = -1;
			return GetByIPv6(iPv6, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByIPv6(string iPv6, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByIPv6");
			totalCount = -1;
			TList<DiscoveryData> list = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				list = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.GetByIPv6(transactionManager, iPv6, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByIPXAddress(string iPXAddress)
		{
			int totalCount = -1;
			return GetByIPXAddress(iPXAddress, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByIPXAddress(string iPXAddress, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByIPXAddress");
			totalCount = -1;
			TList<DiscoveryData> list = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				list = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.GetByIPXAddress(transactionManager, iPXAddress, start, pageLength, out totalCount);
			}
			catch (ArgumentException exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByMACAddress(string mACAddress)
		{
			int totalCount = -1;
			return GetByMACAddress(mACAddress, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByMACAddress(string mACAddress, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByMACAddress");
			totalCount = -1;
			TList<DiscoveryData> list = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// A hardware address can match several stored records, so the result is a list.
				list = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.GetByMACAddress(transactionManager, mACAddress, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByPrinterUID(Guid printerUID)
		{
			int totalCount = -1;
			return GetByPrinterUID(printerUID, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> GetByPrinterUID(Guid printerUID, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPrinterUID");
			totalCount = -1;
			TList<DiscoveryData> list = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Returned as a list even though the argument is a Guid.
				list = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.GetByPrinterUID(transactionManager, printerUID, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DiscoveryData GetByPrimKey(int primKey)
		{
			int totalCount = -1;
			// Returns a single entity. The start and page length are still forwarded to the
			// provider.
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out totalCount);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DiscoveryData GetByPrimKey(int primKey, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPrimKey");
			totalCount = -1;
			DiscoveryData entity = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The result is null when nothing matches. DeepLoadByPrimKey depends on that null
				// check.
				entity = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);
			}
			catch (ArgumentException exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		#endregion

		#region GetAll / GetPaged / Find
		public override TList<DiscoveryData> GetAll()
		{
			int totalCount = -1;
			// Returns at most defaultMaxRecords rows. Use the paged overload to read further.
			return GetAll(0, defaultMaxRecords, out totalCount);
		}

		public virtual TList<DiscoveryData> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<DiscoveryData> list = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				list = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		public virtual TList<DiscoveryData> GetPaged(out int totalCount)
		{
			// Null where and order clauses mean no filter and the provider's default order.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		public virtual TList<DiscoveryData> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		public override TList<DiscoveryData> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			TList<DiscoveryData> list = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The where and order strings are passed to the provider unchanged.
				list = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		/// <summary>
		/// Learns the count by running a full GetPaged for up to defaultMaxRecords rows and then
		/// discarding them. Only totalCount is used.
		/// </summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// If the exception policy swallowed a failure, this returns -1.
			return totalCount;
		}

		public virtual TList<DiscoveryData> Find(string whereClause)
		{
			int totalCount = -1;
			// The where clause is forwarded as raw text, up to defaultMaxRecords rows.
			return Find(whereClause, 0, defaultMaxRecords, out totalCount);
		}

		public override TList<DiscoveryData> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			TList<DiscoveryData> list = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				list = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		public virtual TList<DiscoveryData> Find(SqlFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload rather than another overload that also
			// takes a null second argument.
			return Find(parameters, (string)null);
		}

		public virtual TList<DiscoveryData> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// The count is overwritten by the paged overload and then discarded.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}

		public virtual TList<DiscoveryData> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<DiscoveryData> list = null;
			// Stays -1 if the provider fails and the exception is swallowed.
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// This filters by a parameter collection instead of a raw where string.
				list = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}
		#endregion

		#region Insert
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DiscoveryData entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs outside the try block. An invalid entity throws
			// EntityNotValidException straight to the caller, before any transaction is opened and
			// without passing through the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);

			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				// This must be read before ValidateOrCreateTransaction. After that call a
				// transaction always exists, so a later check could not tell whether this method
				// started it.
				bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				// The parameterless overload makes sure a write always runs inside a transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.Insert(transactionManager, entity);

				// Commits only a transaction this method started. A caller's transaction is left
				// open for the caller to commit.
				if (!isBorrowedTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				// On failure, any open transaction is rolled back, including one borrowed from the
				// caller. The caller's later work then finds it closed.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// Stays false if the insert threw and the policy swallowed the exception.
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DiscoveryData> Insert(TList<DiscoveryData> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole collection must be valid. One invalid entity rejects the batch, and the
			// message combines every entity's errors.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DiscoveryData>(entityCollection));

			TransactionManager transactionManager = null;
			try
			{
				// Read before the transaction is created, so the commit below only closes a
				// transaction opened here.
				bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All entities are inserted in one transaction. A failure rolls back the whole
				// batch.
				ConnectionScope.Current.DataProvider.DiscoveryDataProvider.Insert(transactionManager, entityCollection);

				if (!isBorrowedTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// Returns the same collection instance that was passed in, whether or not the insert
			// succeeded.
			return entityCollection;
		}
		#endregion

		#region Update
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DiscoveryData entity)
		{
			SecurityContext.IsAuthorized("Update");
			// Thrown before a transaction starts, so an invalid entity never reaches the provider.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);

			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				// Same ownership check as Insert: the commit happens only when no transaction
				// existed on entry.
				bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.Update(transactionManager, entity);

				if (!isBorrowedTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// The provider's result, or false when a swallowed exception interrupted the update.
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DiscoveryData> Update(TList<DiscoveryData> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			// One invalid entity rejects the entire batch before any row is written.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DiscoveryData>(entityCollection));

			TransactionManager transactionManager = null;
			try
			{
				bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Updates every entity under one transaction. A failure undoes all of them.
				ConnectionScope.Current.DataProvider.DiscoveryDataProvider.Update(transactionManager, entityCollection);

				if (!isBorrowedTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		#endregion

		#region Save
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DiscoveryData Save(DiscoveryData entity)
		{
			SecurityContext.IsAuthorized("Save");
			// Save checks validity the same way Insert and Update do.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);

			TransactionManager transactionManager = null;
			try
			{
				bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider decides per entity what to write. The entity is then returned as
				// the result.
				ConnectionScope.Current.DataProvider.DiscoveryDataProvider.Save(transactionManager, entity);

				if (!isBorrowedTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// Returns the argument itself. A swallowed failure still returns it, so the return
			// value does not show success.
			return entity;
		}

		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DiscoveryData> Save(TList<DiscoveryData> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			// One invalid entity aborts saving the whole collection.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DiscoveryData>(entityCollection));

			TransactionManager transactionManager = null;
			try
			{
				bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.DiscoveryDataProvider.Save(transactionManager, entityCollection);

				if (!isBorrowedTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// Returns the passed-in collection even when the save was rolled back and the
			// exception swallowed.
			return entityCollection;
		}
		#endregion

		#region Delete
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DiscoveryData entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// The entity must pass validation even to be deleted.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);

			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				// Captured before the transaction exists, so a caller's transaction is not
				// committed here.
				bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.Delete(transactionManager, entity);

				if (!isBorrowedTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DiscoveryData> Delete(TList<DiscoveryData> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DiscoveryData>(entityCollection));

			TransactionManager transactionManager = null;
			try
			{
				bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All deletes share one transaction, so a failure removes none of them.
				ConnectionScope.Current.DataProvider.DiscoveryDataProvider.Delete(transactionManager, entityCollection);

				if (!isBorrowedTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		public bool Delete(DiscoveryDataKey key)
		{
			// Reads key.PrimKey, so a null key throws before authorization is checked.
			return Delete(key.PrimKey);
		}

		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int primKey)
		{
			SecurityContext.IsAuthorized("Delete");
			bool result = false;
			TransactionManager transactionManager = null;
			try
			{
				bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's result is passed back as returned. It stays false if the
				// exception was swallowed.
				result = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.Delete(transactionManager, primKey);

				if (!isBorrowedTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		#endregion

		#region DeepLoad By Index
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> DeepLoadByIpAddressInt(byte[] ipAddressInt, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Authorizes this operation, and GetByIpAddressInt then checks its own operation as
			// well. The caller needs both rights.
			SecurityContext.IsAuthorized("DeepLoadByIpAddressInt");
			bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
			// Loads at most defaultMaxRecords parent rows before their children are loaded.
			TList<DiscoveryData> list = GetByIpAddressInt(ipAddressInt);
			// The list is null when the lookup failed and the policy swallowed the exception. Deep
			// loading is skipped in that case.
			if (list != null)
				DeepLoad(list, deep, deepLoadType, childTypes);
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> DeepLoadByIpAddressDecimal(string ipAddressDecimal, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByIpAddressDecimal");
			bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
			// Goes through the public lookup, so it is capped and authorized like a direct call.
			TList<DiscoveryData> list = GetByIpAddressDecimal(ipAddressDecimal);
			if (list != null)
				DeepLoad(list, deep, deepLoadType, childTypes);
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> DeepLoadByIPv4(string iPv4, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByIPv4");
			bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
			// Uses the unpaged lookup, so at most defaultMaxRecords rows get children loaded.
			TList<DiscoveryData> list = GetByIPv4(iPv4);
			if (list != null)
				DeepLoad(list, deep, deepLoadType, childTypes);
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> DeepLoadByIPv6(string iPv6, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByIPv6");
			bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
			// A null list means the lookup failed quietly, and null is returned as is.
			TList<DiscoveryData> list = GetByIPv6(iPv6);
			if (list != null)
				DeepLoad(list, deep, deepLoadType, childTypes);
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> DeepLoadByIPXAddress(string iPXAddress, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByIPXAddress");
			bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
			// The lookup applies its own authorization check and row cap.
			TList<DiscoveryData> list = GetByIPXAddress(iPXAddress);
			if (list != null)
				DeepLoad(list, deep, deepLoadType, childTypes);
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> DeepLoadByMACAddress(string mACAddress, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByMACAddress");
			bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
			// Every matching record has its children loaded in one DeepLoad call.
			TList<DiscoveryData> list = GetByMACAddress(mACAddress);
			if (list != null)
				DeepLoad(list, deep, deepLoadType, childTypes);
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryData> DeepLoadByPrinterUID(Guid printerUID, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPrinterUID");
			bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
			// Uses the same null guard as the other index-based deep loads.
			TList<DiscoveryData> list = GetByPrinterUID(printerUID);
			if (list != null)
				DeepLoad(list, deep, deepLoadType, childTypes);
			return list;
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DiscoveryData DeepLoadByPrimKey(int primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
			bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
			// Null when no record has this key, so DeepLoad is only called for a found entity.
			DiscoveryData entity = GetByPrimKey(primKey);
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		#endregion

		#region DeepLoad
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscoveryData entity)
		{
			// The defaults are shallow, ExcludeChildren and no child types.
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscoveryData entity, bool deep)
		{
			// Only the depth flag varies. The load type and child types keep their defaults.
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscoveryData entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				// Deep loads are reads, so they use the non-forcing transaction flag like the Get
				// methods.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Fills related objects on the given entity in place. Nothing is returned.
				ConnectionScope.Current.DataProvider.DiscoveryDataProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DiscoveryData> entityCollection)
		{
			// The collection gets the same shallow defaults as the single-entity overload.
			DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DiscoveryData> entityCollection, bool deep)
		{
			// Forwards the depth flag with no child type filter.
			DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DiscoveryData> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The entities in the collection are filled in place with one provider call.
				ConnectionScope.Current.DataProvider.DiscoveryDataProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}
		#endregion

		#region DeepSave
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DiscoveryData entity)
		{
			// The defaults are ExcludeChildren and an empty child type list.
			return DeepSave(entity, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}

		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DiscoveryData entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Unlike Save, no error text is attached to the exception here.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");

			bool result = false;
			TransactionManager transactionManager = null;
			try
			{
				// Read first, so a caller's transaction stays uncommitted and the caller keeps
				// control of it.
				bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The entity and its selected children are saved in one transaction, so a failure
				// rolls back all of them together.
				result = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				if (!isBorrowedTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// False if the save threw and the policy swallowed the exception.
			return result;
		}

		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DiscoveryData> entityCollection)
		{
			// Uses the same defaults as the single-entity DeepSave.
			return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}

		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DiscoveryData> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// The whole collection must pass validation before anything is saved.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");

			bool result = false;
			TransactionManager transactionManager = null;
			try
			{
				bool isBorrowedTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The collection and its children are saved in one transaction and succeed or roll
				// back together.
				result = ConnectionScope.Current.DataProvider.DiscoveryDataProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				if (!isBorrowedTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		#endregion
	}
}
