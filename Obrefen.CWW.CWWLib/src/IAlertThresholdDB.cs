using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Internal contract for alert thresholds, help-desk incidents and incident export. Status and
    /// supplies status travel as long bit masks.
    /// </summary>
    interface IAlertThresholdDB
    {
        long alertThresholdIncidentExport_DeleteExportedRecords();
        long alertThresholdIncidentExport_DeleteIqnoreExportRecords();
        IDataReader alertThresholdIncidentExport_GetAlertsToExport();
        long alertThresholdIncidentExport_Insert(long lngAlertThresholdID, int lngGroupNotifyProfileID, string strIncidentExportAlertGUID, int lngDeviceID, long statusBits, long suppliesStatusBits, bool bIncidentUpdate);
        long alertThresholdIncidentExport_MarkAsExported(long lngIncidentExportAlertID);
        long alertThresholdIncidentExport_IgnoreExport(long lngIncidentExportAlertID);
        void Delete(long lngAlertThresholdID);
        void DeleteAll();
        void DeleteAllEntries();
        void DeleteByDate(DateTime dt);
        void DeleteInvalid(DateTime dtNow);
        IDataReader Get(int profileID);
        /// <summary>
        /// The returned bits are only meaningful when bIncidentExists comes back true.
        /// </summary>
        long GetTriggeredAlertStatusBits(int PrinterID, int ProfileID, out bool bIncidentExists);
        long GetTriggeredAlertSuppliesStatusBits(int PrinterID, int ProfileID, out bool bIncidentExists);
        IDataReader GetWorkToDo(DateTime dtNow, int intType);
        IDataReader Incident_GetHelpDeskIncidentsToAddNote();
        /// <summary>
        /// The two masks record which status and supplies bits the help-desk incident was raised
        /// for. Later note updates compare against these.
        /// </summary>
        long Incident_Insert(long lngAlertThresholdID, long int64HelpDeskIncidentStatusBits, long int64HelpDeskIncidentSuppliesStatusBits, string strHelpDeskIncidentID, string strHelpDeskIncidentLangID);
        void Incident_UpdateHelpDeskIncidentAddNote(long lngAlertThresholdIncidentID, long int64HelpDeskIncidentStatusBits, long int64HelpDeskIncidentSuppliesStatusBits);
        void Insert(DateTime dtOriginalStatusDate, int intType, int intItemID, long int64ChangedStatusBits);
        void InsertForDevice(DateTime dtOriginalStatusDate, int intPrinterID, long lngChangedStatusBits, long lngChangedSuppliesStatusBits, int profileID);
        void InsertWithNotifyProfileID(DateTime dtOriginalStatusDate, int intType, int intItemID, long int64ChangedStatusBits, long int64ChangedSuppliesStatusBits, int intNotifyProfileID);
        void UpdateEmailProcessed(long intAlertThresholdID, bool boolEmailProcessed);
        void UpdatePopupProcessed(long intAlertThresholdID, bool boolPopupProcessed);
        void UpdateHelpDeskIncidentsToAddNote(int intType, int intItemID, long int64DeviceNewStatusBits, long int64DeviceNewSuppliesStatusBits);
        void UpdateHelpDeskIncidentToAddNote(int PrinterID, int ProfileID, long newPrinterStatus, long newPrinterSuppliesStatus);
        void UpdateHelpDeskProcessed(long intAlertThresholdID, bool boolHelpDeskProcessed);
        void UpdateHelpDeskProcessing(long intAlertThresholdID, bool boolHelpDeskProcessing);
        void UpdateAlertTriggerDate(long notifyProfileID);
        
        /// <summary>
        /// Get list of Alert Threshold Alert (not Incident) on Item Id (Device) and Profile Id
        /// </summary>
        /// <param name="printerID">Printer CWW Id</param>
        /// <param name="notifyProfileID"> Notify (Alert) Profile Id </param>
        /// <returns>List of Alert Thresholds</returns>
		IDataReader GetByItemIdAndProfileId(int printerID, int notifyProfileID);
        /// <summary>
        /// Returns the incidents whose supplies and status bits are both zero.
        /// </summary>
        IDataReader GetAlertThresholdIncidentsBasedOnZeroSuppliesAndStatusBits();
        IDataReader GetAlertThresholdItemsBasedOnZeroSuppliesAndStatusBits(long alertThresholdID);
        IDataReader GetAlertThresholdByIdWithGroupNotifyProfile(long alertThresholdId);
        void DeleteAlertThresholdIncidentByID(long alertThresholdIncidentID);
        /// <summary>
        /// When this returns false, the out bit masks do not hold real values.
        /// </summary>
        bool GetAlertThresholdItemSuppliesAndStatusBits(int printerID, int profileID, out long alertThresholdItemStatusBits, out long alertThresholdItemSuppliesBits);
        void UpdateAlertThresholdIncident(long alertThresholdIncidentID, long helpDeskIncidentStatusBits, long helpDeskIncidentSuppliesStatusBits, long deviceNewStatusBits, long deviceNewSuppliesStatusBits, bool doIncidentUpdate);
        /// <summary>
        /// A null trailingEdgeStatusDate clears the stored date.
        /// </summary>
        void UpdateAlertThresholdTrailingEdgeStatusDate(long alertThresholdID, DateTime? trailingEdgeStatusDate);
        long GetAlertThresholdIncidentIdByPrinterIdAndProfileId(int printerID, int notifyProfileID);
        long GetAlertThresholdIdByPrinterIdAndProfileId(int printerID, int notifyProfileID);
        void UpdateAlertThreshold(long alertThresholdID, long newPrinterStatus, long newPrinterSuppliesStatus, bool emailProcessed, bool emailUpdate);
        bool GetIsAlertDeleted(long alertThresholdID);
        /// <summary>
        /// isAlertRemovedDoesNotMatchProfile marks an export row for an alert removed because the
        /// device no longer matches the profile.
        /// </summary>
        void UpdateOrInsertAlertThresholdIncidentExportRow(int printerID, int groupProfileID, long alertThresholdID, long statusBits, long suppliesStatusBits, string alertIncidentGUID, bool bIncidentUpdate, bool isAlertRemovedDoesNotMatchProfile);
        void SetIsAlertDeletedAndDeleteAlertThreshold(long alertThresholdID);
        void DeleteAlertThreshold(long alertThresholdID);
        IDataReader GetAlertThresholdBits(int printerID, long notifyProfileId);
        bool AreThereIncidents(long alertThresholdID);
    }
}
