using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade over alert thresholds, their help-desk incidents and incident export rows, delegating
    /// to the implementation chosen in the constructor.
    /// </summary>
    public class AlertThresholdDB : BaseDB, IAlertThresholdDB
    {
        private IAlertThresholdDB devDB;
        public AlertThresholdDB(string Dsn) : base(Dsn)
        {
            // Both implementation types must implement IAlertThresholdDB, otherwise devDB is null
            // and every call fails.
            devDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.AlertThresholdDB), typeof(Obrefen.CWW.CWWLib.SqlCe.AlertThresholdDB)) as IAlertThresholdDB;
        }

        public IDataReader GetByItemIdAndProfileId(int printerID, int notifyProfileID)
        {
            return devDB.GetByItemIdAndProfileId(printerID, notifyProfileID);
        }

        public long alertThresholdIncidentExport_DeleteExportedRecords()
        {
            return devDB.alertThresholdIncidentExport_DeleteExportedRecords();
        }

        /// <summary>
        /// The spelling "Iqnore" belongs to the interface member name and must match it.
        /// </summary>
        public long alertThresholdIncidentExport_DeleteIqnoreExportRecords()
        {
            return devDB.alertThresholdIncidentExport_DeleteIqnoreExportRecords();
        }

        public IDataReader alertThresholdIncidentExport_GetAlertsToExport()
        {
            return devDB.alertThresholdIncidentExport_GetAlertsToExport();
        }

        /// <summary>
        /// The group notify profile and device IDs are typed int despite the lng prefix, while the
        /// threshold ID is long.
        /// </summary>
        public long alertThresholdIncidentExport_Insert(long lngAlertThresholdID, int lngGroupNotifyProfileID, string strIncidentExportAlertGUID, int lngDeviceID, long statusBits, long suppliesStatusBits, bool bIncidentUpdate)
        {
            return devDB.alertThresholdIncidentExport_Insert(lngAlertThresholdID, lngGroupNotifyProfileID, strIncidentExportAlertGUID, lngDeviceID, statusBits, suppliesStatusBits, bIncidentUpdate);
        }

        public long alertThresholdIncidentExport_MarkAsExported(long lngIncidentExportAlertID)
        {
            return devDB.alertThresholdIncidentExport_MarkAsExported(lngIncidentExportAlertID);
        }

        public long alertThresholdIncidentExport_IgnoreExport(long lngIncidentExportAlertID)
        {
            return devDB.alertThresholdIncidentExport_IgnoreExport(lngIncidentExportAlertID);
        }

        public void Delete(long lngAlertThresholdID)
        {
            devDB.Delete(lngAlertThresholdID);
        }

        public void DeleteAll()
        {
            devDB.DeleteAll();
        }

        public void DeleteAllEntries()
        {
            devDB.DeleteAllEntries();
        }

        public void DeleteByDate(DateTime dt)
        {
            devDB.DeleteByDate(dt);
        }

        public void DeleteInvalid(DateTime dtNow)
        {
            devDB.DeleteInvalid(dtNow);
        }

        public IDataReader Get(int profileID)
        {
            return devDB.Get(profileID);
        }

        /// <summary>
        /// bIncidentExists is set by the implementation alongside the returned status bits.
        /// </summary>
        public long GetTriggeredAlertStatusBits(int PrinterID, int ProfileID, out bool bIncidentExists)
        {
            return devDB.GetTriggeredAlertStatusBits(PrinterID, ProfileID, out bIncidentExists);
        }

        public long GetTriggeredAlertSuppliesStatusBits(int PrinterID, int ProfileID, out bool bIncidentExists)
        {
            return devDB.GetTriggeredAlertSuppliesStatusBits(PrinterID, ProfileID, out bIncidentExists);
        }

        public IDataReader GetWorkToDo(DateTime dtNow, int intType)
        {
            return devDB.GetWorkToDo(dtNow, intType);
        }
        public IDataReader Incident_GetHelpDeskIncidentsToAddNote()
        {
            return devDB.Incident_GetHelpDeskIncidentsToAddNote();
        }

        public long Incident_Insert(long lngAlertThresholdID, long int64HelpDeskIncidentStatusBits, long int64HelpDeskIncidentSuppliesStatusBits, string strHelpDeskIncidentID, string strHelpDeskIncidentLangID)
        {
            return devDB.Incident_Insert(lngAlertThresholdID, int64HelpDeskIncidentStatusBits, int64HelpDeskIncidentSuppliesStatusBits, strHelpDeskIncidentID, strHelpDeskIncidentLangID);
        }
        public void Incident_UpdateHelpDeskIncidentAddNote(long lngAlertThresholdIncidentID, long int64HelpDeskIncidentStatusBits, long int64HelpDeskIncidentSuppliesStatusBits)
        {
            devDB.Incident_UpdateHelpDeskIncidentAddNote(lngAlertThresholdIncidentID, int64HelpDeskIncidentStatusBits, int64HelpDeskIncidentSuppliesStatusBits);
        }

        public void Insert(DateTime dtOriginalStatusDate, int intType, int intItemID, long int64ChangedStatusBits)
        {
            devDB.Insert(dtOriginalStatusDate, intType, intItemID, int64ChangedStatusBits);
        }

        public void InsertForDevice(DateTime dtOriginalStatusDate, int intPrinterID, long lngChangedStatusBits, long lngChangedSuppliesStatusBits, int profileID)
        {
            devDB.InsertForDevice(dtOriginalStatusDate, intPrinterID, lngChangedStatusBits, lngChangedSuppliesStatusBits, profileID);
        }

        public void InsertWithNotifyProfileID(DateTime dtOriginalStatusDate, int intType, int intItemID, long int64ChangedStatusBits, long int64ChangedSuppliesStatusBits, int intNotifyProfileID)
        {
            devDB.InsertWithNotifyProfileID(dtOriginalStatusDate, intType, intItemID, int64ChangedStatusBits, int64ChangedSuppliesStatusBits, intNotifyProfileID);
        }

        public void UpdateEmailProcessed(long intAlertThresholdID, bool boolEmailProcessed)
        {
            devDB.UpdateEmailProcessed(intAlertThresholdID, boolEmailProcessed);
        }

        public void UpdatePopupProcessed(long intAlertThresholdID, bool boolPopupProcessed)
        {
            devDB.UpdatePopupProcessed(intAlertThresholdID, boolPopupProcessed);
        }

        public void UpdateHelpDeskIncidentsToAddNote(int intType, int intItemID, long int64DeviceNewStatusBits, long int64DeviceNewSuppliesStatusBits)
        {
            devDB.UpdateHelpDeskIncidentsToAddNote(intType, intItemID, int64DeviceNewStatusBits, int64DeviceNewSuppliesStatusBits);
        }

        public void UpdateHelpDeskIncidentToAddNote(int PrinterID, int ProfileID, long newPrinterStatus, long newPrinterSuppliesStatus)
        {
            devDB.UpdateHelpDeskIncidentToAddNote(PrinterID, ProfileID, newPrinterStatus, newPrinterSuppliesStatus);
        }

        public void UpdateHelpDeskProcessed(long intAlertThresholdID, bool boolHelpDeskProcessed)
        {
            devDB.UpdateHelpDeskProcessed(intAlertThresholdID, boolHelpDeskProcessed);
        }

        public void UpdateHelpDeskProcessing(long intAlertThresholdID, bool boolHelpDeskProcessing)
        {
            devDB.UpdateHelpDeskProcessing(intAlertThresholdID, boolHelpDeskProcessing);
        }

        public void UpdateAlertTriggerDate(long notifyProfileID)
        {
            devDB.UpdateAlertTriggerDate(notifyProfileID);
        }

        /// <summary>
        /// The default of 0 is forwarded unchanged, so callers leaving it out all send 0 to the
        /// implementation.
        /// </summary>
        public IDataReader GetAlertThresholdItemsBasedOnZeroSuppliesAndStatusBits(long alertThresholdID = 0)
        {
            return devDB.GetAlertThresholdItemsBasedOnZeroSuppliesAndStatusBits(alertThresholdID);
        }

        public IDataReader GetAlertThresholdIncidentsBasedOnZeroSuppliesAndStatusBits()
        {
            return devDB.GetAlertThresholdIncidentsBasedOnZeroSuppliesAndStatusBits();
        }

        public IDataReader GetAlertThresholdByIdWithGroupNotifyProfile(long alertThresholdId)
        {
            return devDB.GetAlertThresholdByIdWithGroupNotifyProfile(alertThresholdId);
        }

        public IDataReader GetAlertThresholdBits(int printerID, long notifyProfileId)
        {
            return devDB.GetAlertThresholdBits(printerID, notifyProfileId);
        }

        public void DeleteAlertThresholdIncidentByID(long alertThresholdIncidentID)
        {
            devDB.DeleteAlertThresholdIncidentByID(alertThresholdIncidentID);
        }

        /// <summary>
        /// The bool result and both out values come straight from the implementation.
        /// </summary>
        public bool GetAlertThresholdItemSuppliesAndStatusBits(int printerID, int profileID, out long alertThresholdItemStatusBits, out long alertThresholdItemSuppliesBits)
        {
            return devDB.GetAlertThresholdItemSuppliesAndStatusBits(printerID, profileID, out alertThresholdItemStatusBits, out alertThresholdItemSuppliesBits);
        }

        public void UpdateAlertThresholdIncident(long alertThresholdIncidentID, long helpDeskIncidentStatusBits, long helpDeskIncidentSuppliesStatusBits, long deviceNewStatusBits, long deviceNewSuppliesStatusBits, bool doIncidentUpdate)
        {
            devDB.UpdateAlertThresholdIncident(alertThresholdIncidentID, helpDeskIncidentStatusBits, helpDeskIncidentSuppliesStatusBits, deviceNewStatusBits, deviceNewSuppliesStatusBits, doIncidentUpdate);
        }

        public long GetAlertThresholdIncidentIdByPrinterIdAndProfileId(int printerID, int notifyProfileID)
        {
            return devDB.GetAlertThresholdIncidentIdByPrinterIdAndProfileId(printerID, notifyProfileID);
        }

        public long GetAlertThresholdIdByPrinterIdAndProfileId(int printerID, int notifyProfileID)
        {
            return devDB.GetAlertThresholdIdByPrinterIdAndProfileId(printerID, notifyProfileID);
        }


        public void UpdateAlertThreshold(long alertThresholdID, long newPrinterStatus, long newPrinterSuppliesStatus, bool emailProcessed, bool emailUpdate)
        {
            devDB.UpdateAlertThreshold(alertThresholdID, newPrinterStatus, newPrinterSuppliesStatus, emailProcessed, emailUpdate);
        }

        /// <summary>
        /// Null is passed through as a valid value for the trailing-edge date.
        /// </summary>
        public void UpdateAlertThresholdTrailingEdgeStatusDate(long alertThresholdID, DateTime? trailingEdgeStatusDate)
        {
            devDB.UpdateAlertThresholdTrailingEdgeStatusDate(alertThresholdID, trailingEdgeStatusDate);
        }

        public bool GetIsAlertDeleted(long alertThresholdID)
        {
            return devDB.GetIsAlertDeleted(alertThresholdID);
        }
        /// <summary>
        /// The one flag isAlertRemovedDoesNotMatchProfile is forwarded with the other export fields
        /// in the same order.
        /// </summary>
        public void UpdateOrInsertAlertThresholdIncidentExportRow(int printerID, int groupProfileID, long alertThresholdID,
            long statusBits, long suppliesStatusBits, string alertIncidentGUID, bool bIncidentUpdate, bool isAlertRemovedDoesNotMatchProfile)
        {
            devDB.UpdateOrInsertAlertThresholdIncidentExportRow(printerID, groupProfileID, alertThresholdID, statusBits, 
                suppliesStatusBits, alertIncidentGUID, bIncidentUpdate, isAlertRemovedDoesNotMatchProfile);
        }
        public void SetIsAlertDeletedAndDeleteAlertThreshold(long alertThresholdID)
        {
            devDB.SetIsAlertDeletedAndDeleteAlertThreshold(alertThresholdID);
        }

        public void DeleteAlertThreshold(long alertThresholdID)
        {
            devDB.DeleteAlertThreshold(alertThresholdID);
        }
        public bool AreThereIncidents(long alertThresholdID)
        {
            return devDB.AreThereIncidents(alertThresholdID);
        }
    }
}
