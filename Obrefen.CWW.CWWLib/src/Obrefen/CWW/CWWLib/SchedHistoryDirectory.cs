using System;
using System.EnterpriseServices;
using System.Data;
using Microsoft.Win32;

using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.IxdeLix;

namespace Obrefen.CWW.CWWLib
{
	///
	/// SchedHistoryDirectory contains the Common Web settings for the scheduler
	/// and actions to perform when the interval time occurs.
	///
	[Transaction(TransactionOption.Required, Isolation=TransactionIsolationLevel.ReadCommitted)]
	public class SchedHistoryDirectory : SchedHistory
	{
		[Obsolete("Don't use SchedHistoryDirectory(); use SchedHistoryDirectory( GlobalSettings GS ) instead")]
		public SchedHistoryDirectory()
		{
		}

		/// <summary>
		/// SchedHistoryDirectory() - This constructor is used to do history collection...
		/// as all the device information (ex MAC address) is available
		/// </summary>
		public SchedHistoryDirectory(GlobalSettings GS, int directoryID):base(GS, directoryID.ToString() + "-DirectoryStatistics")
		{
		}

		/// <summary>
		/// Success reflects only the polling; old history is pruned afterwards in every case.
		/// </summary>
		protected override void SchedHistory_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
		{
			// We did nothing on the first call
			devicesAttempted=0;
			devicesAnswered=0;
			success=false;

			if(Verbose)	
			{
				ErrorLog.getInstance().logInfo("SchedHistoryDirectory wakeUp just started");
			}

			// Get the status info
			success = updateHistoryOnDirectoryDevices(strParam, out devicesAttempted, out devicesAnswered);

			// Prune off all old history if needed
			DeleteStatistics();

			if(Verbose)
			{
				ErrorLog.getInstance().logInfo("SchedHistoryDirectory wakeUp just finished");
			}
		}

		/// <summary>
		/// strParam must hold the directory ID as an integer; an unparsable or overflowing value
		/// returns false.
		/// </summary>
		public bool updateHistoryOnDirectoryDevices(string strParam, out int numAttempted, out int numAnswered)
		{
			// We did nothing on the first call
			numAttempted = 0;
			numAnswered = 0;

			// Extract the directory id
			int directoryID;
			try
			{
				directoryID = Convert.ToInt32(strParam);
			}
			catch(System.FormatException)
			{
				return false;
			}
			catch(System.OverflowException)
			{
				return false;
			}

			// Get the directory settings...
			int directorySettings = 0;
			DomainsDB			dDB = new DomainsDB( GS.Dsn );
			// The reader is used without a null check, unlike the computer path.
			using (IDataReader reader = dDB.getDirectoryByDirectoryID(directoryID)) {
				// Get the history settings
				if(reader.Read()) {
					directorySettings = reader.GetInt32(reader.GetOrdinal("do_ADHistorySettings"));
				}
			}

			// set the directory options
			long directoryOps = 0;
			if((directorySettings & (int)HistorySettingsEnum.kHistOp_DFE) > 0)
				directoryOps |= (long)(TalriraDeviceInfoEnum.kOP_PRODUCT_SERIALNUMBER | TalriraDeviceInfoEnum.kOP_SYSTEM);
			if((directorySettings & (int)HistorySettingsEnum.kHistOp_Meter) > 0)
				directoryOps |= (long)(TalriraDeviceInfoEnum.kOP_VOLUME | TalriraDeviceInfoEnum.kOP_DETAILED_VOLUME);

			// Get the devices
			DeviceDB	devDB = new DeviceDB(GS.Dsn);

			using(IDataReader reader = devDB.getPrintersForHistoryPollingByDirectoryID(directoryID)) {
				return collectHistory(reader, directoryOps, out numAttempted, out numAnswered);
			}
		}
	}
}
