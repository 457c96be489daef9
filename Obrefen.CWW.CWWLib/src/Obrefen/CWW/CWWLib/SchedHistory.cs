using System;
using System.EnterpriseServices;
using System.Collections;
using System.Data;
using Microsoft.Win32;

using Obrefen.CWW.Discovery;

namespace Obrefen.CWW.CWWLib
{
	///
	/// SchedHistory contains the Common Web settings for the scheduler
	/// and actions to perform when the interval time occurs.
	///

	[Transaction(TransactionOption.Required, Isolation=TransactionIsolationLevel.ReadCommitted)]
	public class SchedHistory : SchedulerEvent
	{
		/// <summary>
		/// Only this obsolete constructor subscribes the handler to WakeUpEvent; the GlobalSettings
		/// constructors do not, so a wake-up reaches this override only through whatever base
		/// wiring SchedulerEvent provides.
		/// </summary>
		[Obsolete("Don't use SchedHistory(); use SchedHistory( GlobalSettings GS ) instead")]
		public SchedHistory() : base(false)
		{
			WakeUpEvent += new wakeUpDelegate(SchedHistory_WakeUpEvent);
		}
		public SchedHistory(GlobalSettings GS):base(GS, "History", false)
		{
		}

		public SchedHistory(GlobalSettings GS, string eventName):base(GS, eventName, false)
		{
		}

		/// <summary>
		/// Polls the system-default devices first, then computer- and directory-assigned devices,
		/// summing both counts; success turns false if either pass fails, and a failure in one pass
		/// does not skip the other.
		/// </summary>
		protected virtual void SchedHistory_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
		{
			// We did nothing on the first call
			devicesAttempted=0;
			devicesAnswered=0;
			success=true;

			if(Verbose)
			{
				ErrorLog.getInstance().logInfo("SchedHistory wakeUp just started");
			}

			// The sub-counters are reused for both passes; each call overwrites them through its
			// out parameters before they are added.
			int subDevicesAttempted, subDevicesAnswered;

			// On all sysDefaulted
			// NOTE: any member function with an "out" parameter must be called last if using "success" to "and" the results
			if(!updateHistoryOnAllSysDefaultDevices(out subDevicesAttempted, out subDevicesAnswered))
				success = false;
			
			// Added whether or not the pass succeeded, so partial counts from a failed pass still
			// show in the totals.
			devicesAttempted += subDevicesAttempted;
			devicesAnswered += subDevicesAnswered;


			// On all sysDefaulted Computer and Directory Devices.
			// NOTE: any member function with an "out" parameter must be called last if using "success" to "and" the results
			if(!updateHistoryOnAllSysDefaultComputerAndDirectoryDevices(out subDevicesAttempted, out subDevicesAnswered))
				success = false;
			
			devicesAttempted += subDevicesAttempted;
			devicesAnswered += subDevicesAnswered;

			if(Verbose)
			{
				ErrorLog.getInstance().logInfo("SchedHistory wakeUp just finished");
			}
		}

		/// <summary>
		/// DeleteStatistics - we need to prune off all old device statistics that are beyond the required history retain days,
		/// this procedure will be called in each history routine in this file
		/// </summary>
		public void DeleteStatistics()
		{
			// Get all of the devices
			//
			int			retentionTime = 0;
			// Retention interval and its unit come from the global settings; both are read only
			// when retention is non-zero.
			int			rInterval = 0; 
			int			rIntervalType = 0; 
			DateTime	retentionDateTime = System.DateTime.Now;

			// Get the number
			retentionTime = GS.gs_historyRetain;

			// if 0, no pruning
			if( retentionTime != 0)
			{

				// Get specific days
				rInterval = GS.gs_historyRetainInterval; 

				// from value 'day, week, month, year'
				rIntervalType = GS.gs_historyRetainIntervalType;

				// Unit codes are 0 days, 1 weeks, 2 months and 3 years. For example, interval 2
				// with type 1 becomes 14 days, giving a cutoff of now minus 14 days.
				switch(rIntervalType)
				{
					case 0: // days
					{
						retentionDateTime = DateTime.Now.AddDays(0-rInterval);
						break;
					}
					case 1: // weeks
					{
						rInterval *= 7;
						retentionDateTime = DateTime.Now.AddDays(0-rInterval);
						break;
					}
					case 2: // months
					{
						retentionDateTime = DateTime.Now.AddMonths(0-rInterval);
						break;
					}
					case 3: // years
					{
						retentionDateTime = DateTime.Now.AddYears(0-rInterval);
						break;
					}
					// An unknown unit leaves the cutoff at now, so the deletes below then remove
					// every entry dated before the current time.
					default:// do nothing
						break;
				}
				// The same cutoff prunes page counts, alert history, jobs, log entries and print
				// control activity, in this order.
				PageCountHistoryDB	pgDB = new PageCountHistoryDB(GS.Dsn);
				pgDB.deletePageCountHistoryByDate(retentionDateTime);

				HistoricalAlertsDB	hDB = new HistoricalAlertsDB(GS.Dsn);
				hDB.deletePrinterAlertHistoryByDate(retentionDateTime);

				JobDB jDB = new JobDB(GS.Dsn);
				jDB.deletejobsByDate(retentionDateTime);

				LogEntryDB entryDB = new LogEntryDB( Dsn );
				entryDB.DeleteBeforeDateTime( retentionDateTime );

				PrintControlActivityLogManager.ClearEntriesByDate( retentionDateTime );
			}

		}


		/// <summary>
		/// Polls every device from the discovery sweep with duplicates kept and no group filter
		/// (-1). The DFE bit asks for serial and system data, and the Meter bit asks for basic and
		/// detailed volume.
		/// </summary>
		public bool updateHistoryOnAllSysDefaultDevices(out int numAttempted, out int numAnswered)
		{
			numAttempted = 0;
			numAnswered = 0;

			DeviceDB devDB = new DeviceDB(GS.Dsn);

			long	ops=0;
			int	histOps;

			histOps=GS.gs_historySettings;
			if((histOps & (int)HistorySettingsEnum.kHistOp_DFE) > 0)
				ops |= (long)(TalriraDeviceInfoEnum.kOP_PRODUCT_SERIALNUMBER | TalriraDeviceInfoEnum.kOP_SYSTEM);
			if((histOps & (int)HistorySettingsEnum.kHistOp_Meter) > 0)
				ops |= (long)(TalriraDeviceInfoEnum.kOP_VOLUME | TalriraDeviceInfoEnum.kOP_DETAILED_VOLUME);
			// With neither bit set there is nothing to ask a device for, so this reports success
			// without reading any devices.
			if(ops == 0)
				return true;

			bool retVal;
			using(IDataReader dReader = devDB.getPrintersBySelection((int)SweepType.DiscoverySweep, (int)DuplicateFilter.ALL, -1)) {
				retVal = collectHistory(dReader, ops, out numAttempted, out numAnswered);
			}

			return retVal;
		}

		/// <summary>
		/// Reads the device rows and polls networked printers in blocks of up to 1000. Parallel,
		/// USB and local printers get counts estimated from the database instead. Returns false if
		/// any block failed with a WebException.
		/// </summary>
		public bool collectHistory(IDataReader dReader, long ops, out int numAttempted, out int numAnswered)
		{
			numAttempted = 0;
			numAnswered = 0;
			bool retVal = true;

			// Block size. The last block shrinks to the remainder; for example, 2500 devices are
			// polled as 1000, 1000 and 500.
			int arraySize = 1000;
			int a=0;

			int numRecords=0;
			int thisPID=0;
			PrinterType type=PrinterType.Unknown;
			int pID = 0;

			// Refreshed on each call because a failed block may have replaced DeviceInfo on an
			// earlier run.
			DeviceInfo = Common.getDeviceInfo(GS);

			ArrayList pIDList = new ArrayList();
			ArrayList infoList = new ArrayList();
			ArrayList unsupportedList = new ArrayList();

			while (dReader.Read()) 
			{
				type = (PrinterType)getDBInt32(dReader, "p_type");
				pID  = getDBInt32(dReader, "p_printerID");

				// Don't use hostname below because it may be modified from the IP address, and then can't be found in the DB.
				switch (type) 
				{
					case PrinterType.Network:
					{
						DiscoveryInfo info = new DiscoveryInfo();
						info.PrinterID = pID;
						info.IPAddress = getDBString(dReader, "p_ipAddress");
						info.IPXAddress = getIPXAddressString(getDBString(dReader, "p_ipxNetwork"), (string)getDBString(dReader, "p_ipxAddress"));
						info.MACAddr = getDBString(dReader, "p_macAddress");
						info.SysObjID = getDBString(dReader, "p_sysObjectID");

						// Verify we have some kind of IP address...
						if((info.IPAddress != null && info.IPAddress.Length > 0) || 
							(info.IPXAddress != null && info.IPXAddress.Length > 0))
						{
							pIDList.Add(pID);
							infoList.Add(info);
							++numRecords;
						}
						break;
					}
					case PrinterType.Parallel:
					case PrinterType.USB:
					case PrinterType.LocalPrinter:
					{
						// Local printers are estimated only when the ops include bit value 8; they
						// are never included in numAttempted.
						if((ops & 8L) > 0)
						{
							unsupportedList.Add(pID);
							++numRecords;
						}
						break;
					}
					default:
					{
						break;
					}
				}
			}
			dReader.Close();

			// Nothing usable was found; returning here skips the plugin load and the DeviceInfo
			// cleanup.
			if(numRecords == 0)
				return true;

			PluginMeter	pluginObj = null;
			// A plugin that fails with an argument or format error is dropped silently, and
			// polling goes on without it.
			if(Common.isMeterReadPluginEnabled(GS))
			{
				try
				{
					pluginObj = new PluginMeter( GS.Dsn, String.Empty, GS.gs_customMeteringAssemblyName);
					pluginObj.init(string.Format("{0}data", Common.getCWWInstallDirectory()) );	// Get latest version
				}
				catch(ArgumentException)
				{
					pluginObj = null;
				}
				catch(FormatException)
				{
					pluginObj = null;
				}
			}
			else
			{
				pluginObj = null;
			}

			// Only networked devices count as attempted. The unsupported list is added to
			// numRecords but not to this count.
			numAttempted = infoList.Count;
			int	numRet=0;

			int numToDo=infoList.Count;
			bool doneAlready = false;
			while(numToDo > 0 && !doneAlready)
			{
				// Set when the remaining devices fit within one block. When the count is an exact
				// multiple of 1000, the loop ends through doneAlready on a zero-size range or
				// throws; a maintainer changing the block logic should check that boundary.
				if(numToDo < a + arraySize)
				{
					arraySize = numToDo - a;
					doneAlready = true;
				}

				ArrayList pIDSubList = pIDList.GetRange(a, arraySize);
				ArrayList infoSubList = infoList.GetRange(a, arraySize);

				try
				{
					getDeviceHistoryInformation(pIDSubList, infoSubList, arraySize, ops, out numRet);
					numAnswered += numRet;
				}
				catch(System.Threading.ThreadAbortException)
				{
					throw;
				}
				catch(System.Net.WebException e)
				{
					ErrorLog.getInstance().logInfo("SchedHistory.collectHistory() aborting a block of devices\n\n" + e.Source + "\n\n" +	e.Message + "\n\n" + e.StackTrace);
					retVal = false;
				}

				a += arraySize;
			}

			if(unsupportedList.Count > 0)
			{
				getDeviceHistoryInformationUnsupported(unsupportedList);
			}

			//  Clean-up, otherwise we will fill all our memory.
			try
			{
				// Cleanup runs even when some blocks failed, so DeviceInfo resources are released
				// after every collection.
				DeviceInfo.Cleanup();
			}
			catch(System.NotSupportedException e)
			{
				ErrorLog.getInstance().logInfo(e.Message);
			}

			//  Now that we are done with pluginObj, destroy it on this thread, via Uninit().
			if (pluginObj != null)
			{
				pluginObj.uninit();
				pluginObj = null;
			}

			return retVal;
		}

		//=================================================
		//	Get History Information for a group of devices
		//=================================================
		public void getDeviceHistoryInformation(ArrayList aPrinterID, ArrayList aInfo, int intArraySize, long ops, out int numAnswered)
		{
			numAnswered = 0;
			// create a sub array, store the info somewhere, correlate with an id
			// that we'll store as printerID, and we'll give to the discoverDB class
			int i=0;
			Hashtable pIDToInfoList = new Hashtable();
			for(i=0; i<intArraySize; i++)
			{
				ArrayList thing = new ArrayList();
				thing.Add(aInfo[i]);
				pIDToInfoList.Add( aPrinterID[i], thing);
			}

			// Got a bunch of info objects, now query for the data...
			try
			{
				// now call out lib to get the information
				DeviceInfo.GetDeviceInfo(ref pIDToInfoList, ops);
			}
			catch(System.Threading.ThreadAbortException)
			{
				throw;
			}
			catch(System.Net.WebException e)
			{
				ErrorLog.getInstance().logError("Error calling CTalriraDeviceInfo.GetDeviceInfo()\n\n" + e.Source + "\n\n" + e.Message + "\n\n" + e.StackTrace);

				// This portion re-establishes the DeviceInfo data member of the base class
				try
				{
					DeviceInfo.Cleanup();
				}
				catch(System.Net.WebException e2)
				{
					ErrorLog.getInstance().logInfo(e2.Message); 
				}
				DeviceInfo = Common.getDeviceInfo(GS);
			}

			// Update the device attributes with the history for each object
			Device baseDevice = new Device(GS);

			// Every entry left in the table counts as answered, including devices that turn out to
			// be unreachable.
			numAnswered = pIDToInfoList.Count;
			foreach(int devID in pIDToInfoList.Keys)
			{
				ArrayList thingRetrievedFromDevice = (ArrayList)pIDToInfoList[devID];
				System.Diagnostics.Trace.Assert(thingRetrievedFromDevice[0].GetType().Name == "DiscoveryInfo");
				DiscoveryInfo info = (DiscoveryInfo)thingRetrievedFromDevice[0];

				// An unreachable device has its IP address cleared and no history written.
				if(info.Status == CTalriraDevStatus.Unreachable)
				{
					baseDevice.clearIPAddress(devID, null);
					continue;
				}

				baseDevice.updatePrinterHistory( devID, thingRetrievedFromDevice);
			}
		}

		//=========================================================================
		//  Creates estimates for the 2 meter values that aren't supported by OIDs.  
		//=========================================================================
		public void getDeviceHistoryInformationUnsupported(ArrayList aPrinterID)
		{
			DeviceDB devDB	= new DeviceDB(GS.Dsn);
			Device baseDevice = new Device(GS);

			foreach (int devID in aPrinterID)
			{
				// Set Up Basic Meter               
				BasicVolumeAndUsage info0 = new BasicVolumeAndUsage();

				// Set Up Detailed Meter			        
				DetailedVolumeAndUsage info1 = new DetailedVolumeAndUsage();
				info1.ComputedTotalCopies                = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.ComputedTotalCopiesUnit            = eDevDetailUnit.kMul_1;
				info1.ComputedTotalPrints                = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.ComputedTotalPrintsUnit            = eDevDetailUnit.kMul_1;
				info1.ComputedTotalFaxes                 = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.ComputedTotalFaxesUnit             = eDevDetailUnit.kMul_1;
				info1.TotalMarkedPrints_Mono             = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.TotalMarkedPrints_MonoUnit         = eDevDetailUnit.kMul_1;
				info1.TotalMarkedPrints_Color            = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.TotalMarkedPrints_ColorUnit        = eDevDetailUnit.kMul_1;
				info1.TotalMarkedCopies_Mono             = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.TotalMarkedCopies_MonoUnit         = eDevDetailUnit.kMul_1;
				info1.TotalMarkedCopies_Color            = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.TotalMarkedCopies_ColorUnit        = eDevDetailUnit.kMul_1;
				info1.TotalMarkedColorImages             = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.TotalMarkedColorImagesUnit         = eDevDetailUnit.kMul_1;
				info1.TotalMarkedMonoImages              = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.TotalMarkedMonoImagesUnit          = eDevDetailUnit.kMul_1;
				info1.ComputedTotalDuplexCopies          = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.ComputedTotalDuplexCopiesUnit      = eDevDetailUnit.kMul_1;
				info1.ComputedTotalDuplexPrints          = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.ComputedTotalDuplexPrintsUnit      = eDevDetailUnit.kMul_1;
				info1.TotalMarkedDuplexImages            = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.TotalMarkedDuplexImagesUnit        = eDevDetailUnit.kMul_1;
				info1.ScansToFile                        = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.ScansToFileUnit                    = eDevDetailUnit.kMul_1;
				info1.ScansToEmail                       = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.ScansToEmailUnit                   = eDevDetailUnit.kMul_1;
				info1.AnalogFaxPagesSent                 = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.AnalogFaxPagesSentUnit             = eDevDetailUnit.kMul_1;
				info1.FaxImageXferToNet                  = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.FaxImageXferToNetUnit              = eDevDetailUnit.kMul_1;
				info1.TotalInternetFaxImageXferToNet     = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.TotalInternetFaxImageXferToNetUnit = eDevDetailUnit.kMul_1;
				info1.TotalMarkerFaxImages               = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.TotalMarkerFaxImagesUnit           = eDevDetailUnit.kMul_1;
				info1.ImagesSent                         = TalriraDeviceInfoConstants.kDOP_INT64_UNSUPPORTED;
				info1.ImagesSentUnit                     = eDevDetailUnit.kMul_1;
			
				//  Grab appropriate info from db & put in info0 and info1.
				using(IDataReader dRead = devDB.getDeviceByPrinterID(devID)) {
					try 
					{
						if (dRead.Read()) 
						{
							//  Basic             
							info0.prtMarkerLifeCount      = getDBInt64(dRead, "p_pageCount"); 
							info0.prtMarkerCounterUnit    = eMarkerCounterUnit.kHuge;
							info0.TotalImpressions        = getDBInt64(dRead, "p_totalImpressionsCount"); 
							info0.TotalImpressionsUnit    = eDevDetailUnit.kHuge;

							//  Detailed
							info1.ComputedTotalCopies                = getDBInt64(dRead, "p_copyCount");
							info1.ComputedTotalCopiesUnit            = eDevDetailUnit.kHuge;
							info1.ComputedTotalPrints                = getDBInt64(dRead, "p_printCount");
							info1.ComputedTotalPrintsUnit            = eDevDetailUnit.kHuge;
							info1.ComputedTotalFaxes                 = getDBInt64(dRead, "p_faxCount");
							info1.ComputedTotalFaxesUnit             = eDevDetailUnit.kHuge;
							info1.TotalMarkedCopies_Color            = getDBInt64(dRead, "p_copyCountColor");
							info1.TotalMarkedCopies_ColorUnit        = eDevDetailUnit.kHuge;
							info1.TotalMarkedCopies_Mono             = getDBInt64(dRead, "p_copyCountMono");
							info1.TotalMarkedCopies_MonoUnit         = eDevDetailUnit.kHuge;
							info1.ComputedTotalDuplexCopies          = getDBInt64(dRead, "p_copyCountDuplex");
							info1.ComputedTotalDuplexCopiesUnit      = eDevDetailUnit.kHuge;
							info1.TotalMarkedColorImages             = getDBInt64(dRead, "p_pageCountColor");
							info1.TotalMarkedColorImagesUnit         = eDevDetailUnit.kHuge;
							info1.TotalMarkedMonoImages              = getDBInt64(dRead, "p_pageCountMono");
							info1.TotalMarkedMonoImagesUnit          = eDevDetailUnit.kHuge;
							info1.TotalMarkedDuplexImages            = getDBInt64(dRead, "p_pageCountDuplex");
							info1.TotalMarkedDuplexImagesUnit        = eDevDetailUnit.kHuge;
						}
					}
					catch (System.Data.SqlClient.SqlException e) 
					{
						ErrorLog.getInstance().logError("Exception thrown in getDeviceHistoryInformationUnsupported() for PrinterID: " + 
							devID.ToString(), e);
					}
					catch (System.ArgumentException e) 
					{
						ErrorLog.getInstance().logError("Exception thrown in getDeviceHistoryInformationUnsupported() for PrinterID: " + 
							devID.ToString(), e);
					}
					catch (System.FormatException e) 
					{
						ErrorLog.getInstance().logError("Exception thrown in getDeviceHistoryInformationUnsupported() for PrinterID: " + 
							devID.ToString(), e);
					}
					catch (System.NotSupportedException e) 
					{
						ErrorLog.getInstance().logError("Exception thrown in getDeviceHistoryInformationUnsupported() for PrinterID: " + 
							devID.ToString(), e);
					}
				}
				
				//  Update DB
				ArrayList aTemp = new ArrayList();
				// updatePrinterHistory receives the basic meter first, then the detailed meter.
				aTemp.Add(info0);
				aTemp.Add(info1);
				baseDevice.updatePrinterHistory(devID, aTemp);
			}
		}

		/// <summary>
		/// Polls all computer-assigned devices (-1), then all directory-assigned devices, with the
		/// global history settings.
		/// </summary>
		public bool updateHistoryOnAllSysDefaultComputerAndDirectoryDevices(out int numAttempted, out int numAnswered)
		{
			// Set output params
			numAttempted = 0;
			numAnswered = 0;

			// Get the history ops OR'ed together
			long ops = 0;
			int histOps = GS.gs_historySettings;

			if((histOps & (int)HistorySettingsEnum.kHistOp_DFE) > 0)
				ops |= (long)(TalriraDeviceInfoEnum.kOP_PRODUCT_SERIALNUMBER | TalriraDeviceInfoEnum.kOP_SYSTEM);

			if((histOps & (int)HistorySettingsEnum.kHistOp_Meter) > 0)
				ops |= (long)(TalriraDeviceInfoEnum.kOP_VOLUME | TalriraDeviceInfoEnum.kOP_DETAILED_VOLUME);

			// If no operations are specified, no need to do any device polling
			if(ops == 0)
				return true;

			DeviceDB devDB = new DeviceDB(GS.Dsn);
			bool bResult = true;
			using(IDataReader reader = devDB.getPrintersForHistoryPollingByComputerID(-1)) {
				if(reader != null) {
					if(!collectHistory(reader, ops, out numAttempted, out numAnswered))
						bResult = false;
				}
			}
			using(IDataReader reader = devDB.getPrintersForHistoryPollingByDirectoryID(-1)) {
				if(reader != null) {
					// The second call overwrites numAttempted and numAnswered, so only the
					// directory pass counts are returned.
					if(!collectHistory(reader, ops, out numAttempted, out numAnswered))
						bResult = false;
				}
			}

			return bResult;
		}
	}
}
