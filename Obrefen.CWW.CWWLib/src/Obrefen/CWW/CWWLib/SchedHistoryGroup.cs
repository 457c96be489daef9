using System;
using System.EnterpriseServices;
using System.Data;
using Microsoft.Win32;

using Obrefen.CWW.Discovery;

namespace Obrefen.CWW.CWWLib
{
	///
	/// SchedHistoryGroup contains the Common Web settings for the scheduler
	/// and actions to perform when the interval time occurs.
	///

	[Transaction(TransactionOption.Required, Isolation=TransactionIsolationLevel.ReadCommitted)]
	public class SchedHistoryGroup : SchedHistory
	{
		[Obsolete("Don't use SchedHistoryGroup(); use SchedHistoryGroup( GlobalSettings GS ) instead")]
		public SchedHistoryGroup()
		{
		}

		/// <summary>
		/// SchedHistoryGroup() - This constructor is used to do history collection...
		/// as all the device information (ex MAC address) is available
		/// </summary>
		public SchedHistoryGroup(GlobalSettings GS, int groupID):base(GS, groupID.ToString() + "-GroupStatistics")
		{
		}

		/// <summary>
		/// This handler logs nothing even when Verbose is set; it polls the group and then prunes
		/// old history.
		/// </summary>
		protected override void SchedHistory_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
		{
			// We did nothing on the first call
			devicesAttempted=0;
			devicesAnswered=0;
			success=false;

			success = updateStatusOnGroupDevices(strParam, out devicesAttempted, out devicesAnswered);

			// Prune off all old history if needed
			DeleteStatistics();
		}

		/// <summary>
		/// strParam must hold the group ID as an integer. The settings come from the group (the
		/// false argument), and the devices from the discovery sweep filtered to that group.
		/// </summary>
		public bool updateStatusOnGroupDevices(string strParam, out int numAttempted, out int numAnswered)
		{
			// We did nothing on the first call
			numAttempted = 0;
			numAnswered = 0;

			// Extract the group id
			int groupID;
			try
			{
				groupID = Convert.ToInt32(strParam);
			}
			catch(System.FormatException)
			{
				return false;
			}
			catch(System.OverflowException)
			{
				return false;
			}

			// Get the polling/history group setting
			GroupDB gDB = new GroupDB(GS.Dsn);
			int groupSettings = gDB.getPollingOrHistorySettingsByGroupID(groupID, false);

			// set the group ops
			long groupOps = 0;
			if((groupSettings & (int)HistorySettingsEnum.kHistOp_DFE) > 0)
				groupOps |= (long)(TalriraDeviceInfoEnum.kOP_PRODUCT_SERIALNUMBER | TalriraDeviceInfoEnum.kOP_SYSTEM);
			if((groupSettings & (int)HistorySettingsEnum.kHistOp_Meter) > 0)
				groupOps |= (long)(TalriraDeviceInfoEnum.kOP_VOLUME | TalriraDeviceInfoEnum.kOP_DETAILED_VOLUME);

			// Get the devices
			DeviceDB	devDB = new DeviceDB(GS.Dsn);

			using(IDataReader reader = devDB.getPrintersBySelection((int)SweepType.DiscoverySweep, (int)DuplicateFilter.ALL, groupID)) {
				return collectHistory(reader, groupOps, out numAttempted, out numAnswered);
			}
		}
	}
}
