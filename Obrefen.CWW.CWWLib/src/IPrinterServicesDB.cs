using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Data-access contract for per-printer service settings such as AMR, ASR and RMRD enable bits,
	/// publish intervals, meter dates and counts, and registration status.
	/// </summary>
	internal interface IPrinterServicesDB
	{
		/// <summary>
		/// Works by serial number rather than printer ID, so it can be called before the printer's
		/// database ID is known.
		/// </summary>
		bool AMRClearMeterDatesAndCounts(string strSerialNum);
		bool ASRClearMeterDatesAndCounts(string strSerialNum);

		/// <summary>
		/// This routine will determine if the printer being
		/// inventoried should be 
		/// sent to EDGE or not.
		/// All deciding factors are matched with equal EDGE logic.
		/// </summary>
		/// <param name="iPrinterID"></param>
		/// <param name="dtCurrentDate"></param>
		/// <returns></returns>
		bool DetermineSendToEdgeStatusByPrinterID(int iPrinterID, DateTime dtCurrentDate);
		bool GetASREnabledByPrinterID(int iPrinterID);
		/// <summary>
		/// Every IDataReader returned here is owned by the caller, who must close or dispose it;
		/// the underlying connection stays busy until then.
		/// </summary>
		IDataReader GetASRPrintersRequiringMarkers(DateTime dtTimeNow);
		/// <summary>
		/// The current time is passed in by the caller rather than read by the implementation, so
		/// one run can use a single consistent "now" across several queries.
		/// </summary>
		IDataReader GetASRPrintersToPublish(DateTime dtTimeNow, bool blRunningInSchedProcess);
		IDataReader GetByPrinterID(int iPrinterID);
		/// <summary>
		/// The day threshold is a count of days; the caller chooses how stale a meter read must be
		/// before the printer is returned.
		/// </summary>
		IDataReader getFailedToReadMeterPrinters(int iDayThreshold);
		IDataReader getInGroupDevices();
		IDataReader getInGroupPrinterIDs();

		/// <summary>
		/// used by discovery to determine if a device should be polled for a forced export of data.
		/// </summary>
		/// <returns></returns>
		IDataReader GetPrintersForForcedDataExport();
		bool getInGroupStatusByPrinterID(int iPrinterID);
		IDataReader getPrinterBySerialNumber(string strSerialNumber);
		IDataReader GetRegisteredPrinters();
		int getRegStatusBySerialNumber(string strSerialNum);
		IDataReader GetRMRDEnabledPrinters();
		IDataReader GetRMRDPrintersToPublish(DateTime dtTimeNow, bool blRunningInSchedProcess);
		IDataReader GetServiceEnabledPrinters();
		/// <summary>
		/// Returns IDs in a List rather than a reader, so the caller has nothing to dispose.
		/// </summary>
		List<int> GetPrinterIDsInGroupByRegistrationStatus(int registrationStatus);
		bool ResetForcePrinterDataExportBit();
		bool RMRDClearDB(string strSerialNum);
		bool updateAMRDueDateAndRequestDateBySerNum(string strSerialNum, DateTime dtDropDeadDate, DateTime dtMeterRequestDate);
		bool updateAMRMetersDueBySerNum(string strSerialNum, bool blnMetersDue);
		/// <summary>
		/// Returns an int while the other AMR updates return bool; callers must not treat its
		/// result as a success flag.
		/// </summary>
		int updateAMRMetersSentCountAndDateBySerNum(string strSerialNum, DateTime dtNow, bool blMetersTransmittedToEHSuccessfully);
		bool updateAMRSrcSysIDBySerNum(string strSerialNum, string strSrcSysID);
		void updateASRMetersSentCountAndDateByPrinterID(int iPrinterID, DateTime dtNow, bool blASRMetersTransmittedToEHSuccessfully);
		void UpdateASRSuppliesPublishDatesByPrinterID(int iPrinterID, DateTime dtNow, bool blASRSuppliesTransmittedToEHSuccessfully);
		bool UpdateForcePrinterDataExportBit(int printerId, bool value);
		void updateInGroupStatusByPrinterID(int iPrinterID, bool blEnable);
		/// <summary>
		/// Edge intervals and CWW intervals are set together in one call; CWW values are named in
		/// hours, while the unit of the Edge values is not stated here.
		/// </summary>
		void updateIntervalsByPrinterID(int iPrinterID, int iEdgeCollectionInterval, int iEdgePublishInterval, int iCWWCollectIntervalHours, int iCWWPublishIntervalHours);
		void updateIntervalsBySerNum(string strSerialNumber, int iEdgeCollectionInterval, int iEdgePublishInterval, int iCWWCollectIntervalHours, int iCWWPublishIntervalHours);
		void UpdateMarkersLastReadByPrinterID(int iPrinterID, DateTime dtReadDate);
		void updateRegistrationStatusByPrinterID(int iPrinterID, int iRegStatus);
		bool updateRegistrationStatusBySerNum(string strSerialNumber, int intRegStatus);
		void updateRMRDIntervalsByPrinterID(int iPrinterID, int iEdgePublishInterval, int iCWWPublishIntervalHours);
		void updateRMRDIntervalsBySerNum(string strSerialNumber, int iEdgePublishInterval, int iCWWPublishIntervalHours);
		/// <summary>
		/// The fault date is nullable so a publish with no recorded fault can be stored without
		/// inventing a date.
		/// </summary>
		void updateRMRDP2PublishDatesByPrinterID(int iPrinterID, DateTime dtNow, bool blDataTransmittedToEHSuccessfully, DateTime? dtDateOfLastFault, int iFaultCount);
		void updateRMRDPublishDatesByPrinterID(int iPrinterID, DateTime dtNow, bool blDataTransmittedToEHSuccessfully);
		void updateServiceBitAMREnabledByPrinterID(int iPrinterID, bool blAMREnabled);
		void updateServiceBitASREnabledByPrinterID(int iPrinterID, bool blASREnabled);
		void updateServiceBitRMRDEnabledByPrinterID(int iPrinterID, bool blRMRDEnabled);
		/// <summary>
		/// Sets all three service bits in one call; the single-bit methods above change one bit
		/// without touching the others.
		/// </summary>
		void updateServiceBitsByPrinterID(int iPrinterID, bool blAMREnabled, bool blASREnabled, bool blRMRDEnabled);
		void updateServiceBitsBySerNum(string strSerialNumber, bool blAMREnabled, bool blASREnabled, bool blRMRDEnabled);
	} // Interface
} // namespace
