/*
 * Notifies users about printers newly found on the network. GeneratePopupMessages queues one popup
 * per new printer that has device details. SendEmailMessages sends a single email listing the new
 * printers, including any whose earlier email failed and were kept in the new-printer alert table.
 * Both consult only the first notification profile returned by the database. They do nothing when
 * that profile is missing, disabled or has the relevant channel turned off.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    public class SystemAlertNewPrinters : Base
    {
        
        public SystemAlertNewPrinters(IGlobalSettings gs):base(gs) 
        {
           
        }

        /// <summary>
        /// Expects printer IDs as boxed ints. Printers without details are skipped without using up
        /// a number, so the titles stay 1, 2, 3 for the popups that are queued. Returns true when
        /// at least one popup was queued.
        /// </summary>
        public bool GeneratePopupMessages(ArrayList newPrinters)
        {
            bool ret = false;
            DeviceDB m_deviceDB = new DeviceDB(GS.Dsn);
            PopupQueueDB popupQueDB = new PopupQueueDB(GS.Dsn);
            ManufacturerDB manufacturerDB = new ManufacturerDB(GS.Dsn);
            NewPrinterAlertDB alertDB = new NewPrinterAlertDB(Dsn);

            List<SystemNotifyProfile> profiles = GetProfilesList();
            if (newPrinters.Count > 0 && profiles.Count > 0 && profiles[0].ProfileEnabled && profiles[0].PopupsEnabled)
            {
                int count = 0;
                foreach (int printerid in newPrinters)
                {
                    System.Collections.Hashtable ht=m_deviceDB.getDeviceBasicInfoByPrinterID(printerid);
                    if (ht.Count > 0) 
                    {
                        count++;
                        string msg = LangObject.getString(GS.gs_EmailAlertLangID, "SDE_NEW_PRINTER_FOUND") + ": ";
                        msg += ht["p_model"] + " (";
                        msg += ht["p_ipAddress"] + ")";
                        popupQueDB.QueueMessage(string.Format(GS.LangObject.getString(GS.gs_EmailAlertLangID, "SDE_APPLICATION_STATUS"), count), msg, (int)AlertThreshold.IconFlag.Info, (int)PopupMessagePriority.Medium);
                        ret = true;
                    }
                }
            }
            return ret;
        }

        // Controls not to send duplicate emails.
        public bool SendEmailMessages(System.Collections.ArrayList newPrinters)
        {
            // Adds the IDs pending in the alert table to the caller's list, changing it in place,
            // then clears the table and sends one email for all of them. Example: passed {5} with
            // 5 and 7 pending, the list becomes {5, 7} and one email covers both. If sending
            // fails, both are written back to the table for the next call. Returns true only when
            // the email was sent.
            bool EmailSent = false;
            EmailAlerts ea = new EmailAlerts(GS);
            NewPrinterAlertDB alertDB = new NewPrinterAlertDB(Dsn);

            List<SystemNotifyProfile> profiles = GetProfilesList();
            if (newPrinters.Count > 0 && profiles.Count > 0 && profiles[0].ProfileEnabled && profiles[0].EmailEnabled)
            {
                using (IDataReader reader = alertDB.GetAll())
                {
                    while (reader.Read())
                    {
                        int printerID = reader.GetInt32(reader.GetOrdinal("np_PrinterID"));
                        // ArrayList.Contains compares boxed ints by value, so an ID already passed
                        // in is not added twice.
                        if (!newPrinters.Contains(printerID))
                            newPrinters.Add(printerID);
                    }
                
                }
                alertDB.DeleteAll();
                SendMailError rc = ea.SendSystemStatusForNewPrinters(profiles[0].EmailAddress, System.DateTime.Now, GS.gs_EmailAlertLangID, newPrinters);
                if (rc != SendMailError.OK)
                {
                    foreach (int printerid in newPrinters)
                        alertDB.Add(printerid, true, false); // add them back to the db since they were removed regardless if they're sent or not
                    EmailSent = false;
                }
                else
                {
                    EmailSent = true;
                }
            }
            return EmailSent;
        }

        private List<SystemNotifyProfile> GetProfilesList()
        {
            List<SystemNotifyProfile> profilesList = new List<SystemNotifyProfile>();
            SystemNotifyProfilesDB snpDB = new SystemNotifyProfilesDB(GS.Dsn);
            using (System.Data.IDataReader reader = snpDB.GetAll())
            {
                while (reader.Read())
                {
                    profilesList.Add(new SystemNotifyProfile(reader));
                }
            }
            return profilesList;
        }
    }
}
