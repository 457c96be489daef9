using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for PrinterServicesDB.
    /// </summary>
    public class PrinterServicesDB : BaseDB, IPrinterServicesDB
    {
        /// <summary>
        /// Chosen once in the constructor; every service call below forwards to it.
        /// </summary>
        private IPrinterServicesDB devDB;

        public PrinterServicesDB(string Dsn) : base(Dsn)
        {
            // The "as" cast yields null if the created object lacks IPrinterServicesDB.
            devDB = CreateDatabaseObject(typeof(Sql.PrinterServicesDB), typeof(SqlCe.PrinterServicesDB), null) as IPrinterServicesDB;
        }

        #region IPrinterServicesDB Members
        /// <summary>
        /// Looks up the printer by serial number, while many members below use the printer ID; both
        /// key forms are offered for several updates.
        /// </summary>
        public bool AMRClearMeterDatesAndCounts(string strSerialNum)
        {
            return devDB.AMRClearMeterDatesAndCounts(strSerialNum);
        }

        public bool ASRClearMeterDatesAndCounts(string strSerialNum)
        {
            return devDB.ASRClearMeterDatesAndCounts(strSerialNum);
        }

        /// <summary>
        /// The current date is supplied by the caller rather than read here, so results depend on
        /// the clock value passed in.
        /// </summary>
        public bool DetermineSendToEdgeStatusByPrinterID(int iPrinterID, DateTime dtCurrentDate)
        {
            return devDB.DetermineSendToEdgeStatusByPrinterID(iPrinterID, dtCurrentDate);
        }

        public bool GetASREnabledByPrinterID(int iPrinterID)
        {
            return devDB.GetASREnabledByPrinterID(iPrinterID);
        }

        public IDataReader GetASRPrintersRequiringMarkers(DateTime dtTimeNow)
        {
            return devDB.GetASRPrintersRequiringMarkers(dtTimeNow);
        }

        /// <summary>
        /// The flag telling whether this runs inside the scheduled process is passed on unchanged.
        /// </summary>
        public IDataReader GetASRPrintersToPublish(DateTime dtTimeNow, bool blRunningInSchedProcess)
        {
            return devDB.GetASRPrintersToPublish(dtTimeNow, blRunningInSchedProcess);
        }

        public IDataReader GetByPrinterID(int iPrinterID)
        {
            return devDB.GetByPrinterID(iPrinterID);
        }

        public IDataReader getFailedToReadMeterPrinters(int iDayThreshold)
        {
            return devDB.getFailedToReadMeterPrinters(iDayThreshold);
        }

        public IDataReader getInGroupDevices()
        {
            return devDB.getInGroupDevices();
        }

        public IDataReader getInGroupPrinterIDs()
        {
            return devDB.getInGroupPrinterIDs();
        }

        public IDataReader GetPrintersForForcedDataExport()
        {
            return devDB.GetPrintersForForcedDataExport();
        }

        public bool getInGroupStatusByPrinterID(int iPrinterID)
        {
            return devDB.getInGroupStatusByPrinterID(iPrinterID);
        }

        public IDataReader getPrinterBySerialNumber(string strSerialNumber)
        {
            return devDB.getPrinterBySerialNumber(strSerialNumber);
        }

        public IDataReader GetRegisteredPrinters()
        {
            return devDB.GetRegisteredPrinters();
        }

        public int getRegStatusBySerialNumber(string strSerialNum)
        {
            return devDB.getRegStatusBySerialNumber(strSerialNum);
        }

        public IDataReader GetRMRDEnabledPrinters()
        {
            return devDB.GetRMRDEnabledPrinters();
        }

        public IDataReader GetRMRDPrintersToPublish(DateTime dtTimeNow, bool blRunningInSchedProcess)
        {
            return devDB.GetRMRDPrintersToPublish(dtTimeNow, blRunningInSchedProcess);
        }

        public IDataReader GetServiceEnabledPrinters()
        {
            return devDB.GetServiceEnabledPrinters();
        }

        public List<int> GetPrinterIDsInGroupByRegistrationStatus(int registrationStatus)
        {
            return devDB.GetPrinterIDsInGroupByRegistrationStatus(registrationStatus);
        }

        public bool ResetForcePrinterDataExportBit()
        {
            return devDB.ResetForcePrinterDataExportBit();
        }

        public bool RMRDClearDB(string strSerialNum)
        {
            return devDB.RMRDClearDB(strSerialNum);
        }

        public bool updateAMRDueDateAndRequestDateBySerNum(string strSerialNum, DateTime dtDropDeadDate, DateTime dtMeterRequestDate)
        {
            return devDB.updateAMRDueDateAndRequestDateBySerNum(strSerialNum, dtDropDeadDate, dtMeterRequestDate);
        }

        public bool updateAMRMetersDueBySerNum(string strSerialNum, bool blnMetersDue)
        {
            return devDB.updateAMRMetersDueBySerNum(strSerialNum, blnMetersDue);
        }

        /// <summary>
        /// Returns an int from the backend, unlike the other AMR updates, which return bool.
        /// </summary>
        public int updateAMRMetersSentCountAndDateBySerNum(string strSerialNum, DateTime dtNow, bool blMetersTransmittedToEHSuccessfully)
        {
            return devDB.updateAMRMetersSentCountAndDateBySerNum(strSerialNum, dtNow, blMetersTransmittedToEHSuccessfully);
        }

        public bool updateAMRSrcSysIDBySerNum(string strSerialNum, string strSrcSysID)
        {
            return devDB.updateAMRSrcSysIDBySerNum(strSerialNum, strSrcSysID);
        }

        public void updateASRMetersSentCountAndDateByPrinterID(int iPrinterID, DateTime dtNow, bool blASRMetersTransmittedToEHSuccessfully)
        {
            devDB.updateASRMetersSentCountAndDateByPrinterID(iPrinterID, dtNow, blASRMetersTransmittedToEHSuccessfully);
        }

        public void UpdateASRSuppliesPublishDatesByPrinterID(int iPrinterID, DateTime dtNow, bool blASRSuppliesTransmittedToEHSuccessfully)
        {
            devDB.UpdateASRSuppliesPublishDatesByPrinterID(iPrinterID, dtNow, blASRSuppliesTransmittedToEHSuccessfully);
        }

        public bool UpdateForcePrinterDataExportBit(int printerId, bool value)
        {
            return devDB.UpdateForcePrinterDataExportBit(printerId, value);
        }

        public void updateInGroupStatusByPrinterID(int iPrinterID, bool blEnable)
        {
            devDB.updateInGroupStatusByPrinterID(iPrinterID, blEnable);
        }

        /// <summary>
        /// Edge intervals carry no unit in their names, while the CWW intervals are named in hours;
        /// the backend stores whatever it is given.
        /// </summary>
        public void updateIntervalsByPrinterID(int iPrinterID, int iEdgeCollectionInterval, int iEdgePublishInterval, int iCWWCollectIntervalHours, int iCWWPublishIntervalHours)
        {
            devDB.updateIntervalsByPrinterID(iPrinterID, iEdgeCollectionInterval, iEdgePublishInterval, iCWWCollectIntervalHours, iCWWPublishIntervalHours);
        }

        public void updateIntervalsBySerNum(string strSerialNumber, int iEdgeCollectionInterval, int iEdgePublishInterval, int iCWWCollectIntervalHours, int iCWWPublishIntervalHours)
        {
            devDB.updateIntervalsBySerNum(strSerialNumber, iEdgeCollectionInterval, iEdgePublishInterval, iCWWCollectIntervalHours, iCWWPublishIntervalHours);
        }

        public void UpdateMarkersLastReadByPrinterID(int iPrinterID, DateTime dtReadDate)
        {
            devDB.UpdateMarkersLastReadByPrinterID(iPrinterID, dtReadDate);
        }

        public void updateRegistrationStatusByPrinterID(int iPrinterID, int iRegStatus)
        {
            devDB.updateRegistrationStatusByPrinterID(iPrinterID, iRegStatus);
        }

        public bool updateRegistrationStatusBySerNum(string strSerialNumber, int intRegStatus)
        {
            return devDB.updateRegistrationStatusBySerNum(strSerialNumber, intRegStatus);
        }

        public void updateRMRDIntervalsByPrinterID(int iPrinterID, int iEdgePublishInterval, int iCWWPublishIntervalHours)
        {
            devDB.updateRMRDIntervalsByPrinterID(iPrinterID, iEdgePublishInterval, iCWWPublishIntervalHours);
        }

        public void updateRMRDIntervalsBySerNum(string strSerialNumber, int iEdgePublishInterval, int iCWWPublishIntervalHours)
        {
            devDB.updateRMRDIntervalsBySerNum(strSerialNumber, iEdgePublishInterval, iCWWPublishIntervalHours);
        }

        /// <summary>
        /// The last-fault date may be null, and it is forwarded as null.
        /// </summary>
        public void updateRMRDP2PublishDatesByPrinterID(int iPrinterID, DateTime dtNow, bool blDataTransmittedToEHSuccessfully, DateTime? dtDateOfLastFault, int iFaultCount)
        {
            devDB.updateRMRDP2PublishDatesByPrinterID(iPrinterID, dtNow, blDataTransmittedToEHSuccessfully, dtDateOfLastFault, iFaultCount);
        }

        public void updateRMRDPublishDatesByPrinterID(int iPrinterID, DateTime dtNow, bool blDataTransmittedToEHSuccessfully)
        {
            devDB.updateRMRDPublishDatesByPrinterID(iPrinterID, dtNow, blDataTransmittedToEHSuccessfully);
        }

        public void updateServiceBitAMREnabledByPrinterID(int iPrinterID, bool blAMREnabled)
        {
            devDB.updateServiceBitAMREnabledByPrinterID(iPrinterID, blAMREnabled);
        }

        public void updateServiceBitASREnabledByPrinterID(int iPrinterID, bool blASREnabled) 
        {
            devDB.updateServiceBitASREnabledByPrinterID(iPrinterID, blASREnabled);
        }

        public void updateServiceBitRMRDEnabledByPrinterID(int iPrinterID, bool blRMRDEnabled)
        {
            devDB.updateServiceBitRMRDEnabledByPrinterID(iPrinterID, blRMRDEnabled);
        }

        /// <summary>
        /// Sets all three service flags in one call; the single-flag methods above each change only
        /// one.
        /// </summary>
        public void updateServiceBitsByPrinterID(int iPrinterID, bool blAMREnabled, bool blASREnabled, bool blRMRDEnabled)
        {
            devDB.updateServiceBitsByPrinterID(iPrinterID, blAMREnabled, blASREnabled, blRMRDEnabled);
        }

        public void updateServiceBitsBySerNum(string strSerialNumber, bool blAMREnabled, bool blASREnabled, bool blRMRDEnabled)
        {
            devDB.updateServiceBitsBySerNum(strSerialNumber, blAMREnabled, blASREnabled, blRMRDEnabled);
        }
        #endregion
    }
}
