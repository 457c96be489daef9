using System;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// DB Interface for DFD results
	/// </summary>
	public interface IDeviceFileDistributionResultDB
	{
		/// <summary>
		/// method to get DFD result ID
		/// </summary>
		int GetDeviceFileDistributionResultID(int pusId, int printerId);

		/// <summary>
		/// dfdrId is the ID returned by GetDeviceFileDistributionResultID.
		/// </summary>
		void SetDFDSupported(int dfdrId, bool isDFDSupported);

		//update the columns for establish trust as per target
		void SetEstablishTrustCommunity(int dfdrId, int resultCode);

		/// <summary>
		/// Reads back the result code written by SetEstablishTrustCommunity.
		/// </summary>
		int GetEstablishTrustCommunity(int dfdrId);

		//update the columns for fleet sync settings as per target
		/// <summary>
		/// method to update the result of Fleet sync settings
		/// </summary>
		void SetFleetSyncSettingsResult(int dfdrId, int resultCode, DateTime scheduledInstallDateTime);

		//update the columns for Sw Download Results as per target
		void SetSWDownloadHistoryResult(int dfdrId, int downloadStatus, DateTime? downloadStartTime, DateTime? downloadEndTime, string serviceCode, string enggDescription);

		//update the columns for Sw Install Results as per target
		void SetSWInstallHistoryResult(int dfdrId, int installStatus, DateTime installEndTime);

		//Basic Info for the respective printer
		void AddDeviceFileDistributionResult(int printerId, int pusId, int fileId, string fileName);
	}
}
