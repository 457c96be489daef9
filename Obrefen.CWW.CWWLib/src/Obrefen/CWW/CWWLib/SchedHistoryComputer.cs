using System;
using System.EnterpriseServices;
using System.Data;
using Microsoft.Win32;

using Obrefen.CWW.Discovery;

namespace Obrefen.CWW.CWWLib
{
	///
	/// SchedHistoryComputer contains the Common Web settings for the scheduler
	/// and actions to perform when the interval time occurs.
	///

	[Transaction(TransactionOption.Required, Isolation=TransactionIsolationLevel.ReadCommitted)]
	public class SchedHistoryComputer : SchedHistory
	{
		[Obsolete("Don't use SchedHistoryComputer(); use SchedHistoryComputer( GlobalSettings GS ) instead")]
		public SchedHistoryComputer()
		{
		}

		/// <summary>
		/// SchedHistoryComputer() - This constructor is used to do history collection...
		/// as all the device information (ex MAC address) is available
		/// </summary>
		public SchedHistoryComputer(GlobalSettings GS, int computerID):base(GS, computerID.ToString() + "-ComputerStatistics")
		{
		}

		/// <summary>
		/// Success reflects only the polling; old history is pruned afterwards whether or not
		/// polling succeeded.
		/// </summary>
		protected override void SchedHistory_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
		{
			// We did nothing on the first call
			devicesAttempted=0;
			devicesAnswered=0;
			success=false;

			if(Verbose)
			{
				ErrorLog.getInstance().logInfo("SchedHistoryComputer wakeUp just started");
			}

			// Get the status info
			success = updateHistoryOnComputerDevices(strParam, out devicesAttempted, out devicesAnswered);

			// Prune off all old history if needed
			DeleteStatistics();

			if(Verbose)
			{
				ErrorLog.getInstance().logInfo("SchedHistoryComputer wakeUp just finished");
			}
		}

		/// <summary>
		/// strParam must hold the computer ID as an integer. A bad number, a missing computer or no
		/// row returns false with zero counts.
		/// </summary>
		public bool updateHistoryOnComputerDevices(string strParam, out int numAttempted, out int numAnswered)
		{
			// We did nothing on the first call
			numAttempted = 0;
			numAnswered = 0;

			// Extract the computer id
			int computerID;
			try
			{
				computerID = Convert.ToInt32(strParam);
			}
			catch(System.FormatException)
			{
				return false;
			}
			catch(System.OverflowException)
			{
				return false;
			}

			// Get the polling info
			int			settings;
			ComputersDB cDB = new ComputersDB(GS.Dsn);
			using (IDataReader reader = cDB.getComputerByID(computerID)) {
				if(reader == null) {
					return false;
				}

				// Get the history setting
				if(!reader.Read()) {
					return false;
				}

				// This computer's own history settings decide which ops are requested; the global
				// settings are not consulted.
				settings = reader.GetInt32(reader.GetOrdinal("c_HistorySettings"));
			}

			// set the computer options
			long computerOps = 0;
			if((settings & (int)HistorySettingsEnum.kHistOp_DFE) > 0)
				computerOps |= (long)(TalriraDeviceInfoEnum.kOP_PRODUCT_SERIALNUMBER | TalriraDeviceInfoEnum.kOP_SYSTEM);
			if((settings & (int)HistorySettingsEnum.kHistOp_Meter) > 0)
				computerOps |= (long)(TalriraDeviceInfoEnum.kOP_VOLUME | TalriraDeviceInfoEnum.kOP_DETAILED_VOLUME);

			DeviceDB	devDB = new DeviceDB(GS.Dsn);

			// If the settings select no ops, the devices are still read, but nothing is requested
			// from them.
			using(IDataReader reader = devDB.getPrintersForHistoryPollingByComputerID(computerID)) {
				return collectHistory(reader, computerOps, out numAttempted, out numAnswered);
			}
		}
	}
}
