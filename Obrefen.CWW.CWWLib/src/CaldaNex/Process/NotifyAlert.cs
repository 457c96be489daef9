using System;
using System.Data;
using System.Configuration;
using Obrefen.CWW.CWWLib;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Utilities;
using System.Data.SqlClient;
using CaldaNex.ConstantsLib;
using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Process.DeviceManager;

namespace CaldaNex.Process
{
    /// <summary>
    /// Summary description for NotifyAlert.
    /// </summary>
    public class NotifyAlert
    {
        /// <summary>
        /// NotifyAlert.
        /// </summary>
        public NotifyAlert()
        {

        }

        // make exports (alerts) happen now.

        /// <summary>
        /// Exports the pending alert incidents now.
        /// </summary>
        /// <param name="alertThreshold">specifies specific Alerts threshold needs to be updated.</param>
        /// <returns></returns>
        public bool NotifyAlertsNow(AlertThreshold alertThreshold)
        {
            try
            {

                // The same threshold object reads the pending incidents, records them and marks
                // them exported, so it must stay usable for the whole call.
                alertThreshold.wakeUp();
                PrinterAlertsPkgType alertsPkg = new PrinterAlertsPkgType();
                alertsPkg.id = System.Guid.NewGuid().ToString();
                alertsPkg.sendDate = System.DateTime.Now;

                ArrayList printerAlerts = new ArrayList();
                Hashtable alertThresholdIds = new Hashtable();
                Hashtable printerIds = new Hashtable();                

                // The incident record is written for each row as it is read, before the package is
                // sent, so it exists even if the send fails.
                using (IDataReader dr = alertThreshold.alertThresholdIncidentExport_GetAlertsToExport())
                {
                    while (dr.Read())
                    {
                        string alertProfileUuid = Common.getDBStringEmpty(dr, "gnp_profileID");
                        long alertProfileID = Common.getDBInt64(dr, "gnp_profileIDint");
                        long alertThresholdID = Common.getDBInt64(dr, "alertThresholdID");
                        
                        int printerID = Common.getDBInt32(dr, "deviceID");

                        long statusBits = Common.getDBInt64(dr, "statusBits");

                        long incidentExportAlertID = Common.getDBInt64(dr, "incidentExportAlertID");
                        string incidentExportAlertGUID = Common.getDBStringEmpty(dr, "incidentExportAlertGUID");

                        bool bUpdate = Common.getDBBit(dr, "incidentUpdate");

                        PrinterAlertType printerAlert = new PrinterAlertType();
                        printerAlert.alertProfileUuid = alertProfileUuid;
                        printerAlert.alertUuid = incidentExportAlertGUID;
                        printerAlert.isUpdate = bUpdate;
                        
                        printerAlert.printerData = DeviceFacade.GetAllPrinterDataForId(printerID, true);                        
                        
                        printerAlerts.Add(printerAlert);
                        // The alert GUID keys both tables; a repeated GUID makes Hashtable.Add
                        // throw ArgumentException, which is caught and logged, stopping the run.
                        alertThresholdIds.Add(incidentExportAlertGUID, incidentExportAlertID);
                        printerIds.Add(incidentExportAlertGUID, printerID);
                        
                        //Update DB that this record has been exported.
                        UpdateAlertThresholdDB(alertThreshold, incidentExportAlertGUID, alertThresholdID, printerID, statusBits, bUpdate);
                    }
                }

                // With no pending rows nothing is sent and no action log group is created.
                if (printerAlerts.Count > 0)
                {
                    alertsPkg.alert = new PrinterAlertType[printerAlerts.Count];
                    printerAlerts.CopyTo(alertsPkg.alert);
                    //Serialize printerIdentification object as xml
                    string xmlAlert = CaldaNex.Utilities.XMLSerializerUtils.SerializeObject(alertsPkg);
                    bool sent = CommunicationManager.Instance().SendMessage("XDMDeviceAlerts", xmlAlert);

                    ActionLogGroup alertLog = new ActionLogGroup();
                    // create the new job ID
                    alertLog.ID = System.Guid.NewGuid().ToString();
                    alertLog.Description = CaldaNex.Utilities.LanguageUtil.GetString("SDE_REMOTE_ALERT");
                    alertLog.ArrivalTime = System.DateTime.Now;
                    alertLog.Source = 0;
                    //insert data
                    ActionLogGroup.Insert(alertLog);

                    foreach (PrinterAlertType alert in printerAlerts)
                    {
                        int printerID = (int)printerIds[alert.alertUuid];
                        ActionLogEntry logentry = new ActionLogEntry();
                        logentry.ID = printerID.ToString();
                        logentry.DeviceID = printerID;
                        logentry.StartTime = System.DateTime.Now;

                        // Rows are marked exported only on a successful send, leaving them pending
                        // for the next run on failure.
                        if (sent)
                        {
                            logentry.Status = LanguageUtil.GetString("SDE_SUCCESS");
                            alertThreshold.alertThresholdIncidentExport_MarkAsExported((long)alertThresholdIds[alert.alertUuid]);
                        }
                        else
                        {
                            logentry.Status = LanguageUtil.GetString("SDE_FAILED");
                        }

                        logentry.CompleteTime = System.DateTime.Now;
                        ActionLogEntry.Insert(alertLog.ID, logentry);
                    }

                    // Exported records are deleted only after a successful send and after each row
                    // has been marked.
                    if (sent)
                        alertThreshold.alertThresholdIncidentExport_DeleteExportedRecords();
                }
            }
            catch (ArgumentOutOfRangeException argOutOfRangeEx)
            {
                ErrorLog.getInstance().logError(argOutOfRangeEx);
            }
            catch (ArgumentNullException argNullEx)
            {
                ErrorLog.getInstance().logError(argNullEx);
            }
            catch (ArgumentException argEx)
            {
                ErrorLog.getInstance().logError(argEx);
            }
            catch (ObjectDisposedException objectDisposedEx)
            {
                ErrorLog.getInstance().logError(objectDisposedEx);
            }
            catch (InvalidOperationException invalidOpEx)
            {
                ErrorLog.getInstance().logError(invalidOpEx);
            }
            catch (InvalidCastException invalidCastEx)
            {
                ErrorLog.getInstance().logError(invalidCastEx);
            }
            catch (SqlException sqlEx)
            {
                ErrorLog.getInstance().logError(sqlEx);
            }
            catch (FormatException formatEx)
            {
                ErrorLog.getInstance().logError(formatEx);
            }
            catch (OverflowException overflowEx)
            {
                ErrorLog.getInstance().logError(overflowEx);
            }
            catch (NotSupportedException notSupEx)
            {
                ErrorLog.getInstance().logError(notSupEx);
            }
            catch (ConfigurationErrorsException configEx)
            {
                ErrorLog.getInstance().logError(configEx);
            }
            catch (IOException ioEx)
            {
                ErrorLog.getInstance().logError(ioEx);
            }
            return true;
        }
        
        public void wakeUp()
        {
            AlertThreshold alertThresholdModel = new AlertThreshold((IGlobalSettings)GlobalSettings.getInstance());
            NotifyAlertsNow(alertThresholdModel);
        }

        /// <summary>
        /// Existing incidents get a note added, new ones are inserted with the alert GUID and the
        /// "en" language code; the result is always true.
        /// </summary>
        private Boolean UpdateAlertThresholdDB( AlertThreshold alertThreshold, string strIncidentExportAlertGUID, long lngAlertThresholdID, 
                                                int intPrinterID, long statusBits, bool bUpdate)
        {
            if (bUpdate)
            {
                alertThreshold.Incident_UpdateHelpDeskIncidentAddNote(lngAlertThresholdID, statusBits, 0);
            }
            else
            {
                alertThreshold.Incident_Insert(lngAlertThresholdID, statusBits, 0, strIncidentExportAlertGUID, "en");
            }
            return true;
        }
    }
}
