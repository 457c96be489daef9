using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.Discovery.ConfigSet.Security;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using MimeZo.FeatureLicensing.Lib;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This scheduled event will initiate the certificate status update.
    /// </summary>
    public class SchedCertificateStatusAudit : SchedulerEvent
    {
        /// <summary>
        /// Parameterless constructor only wires the handler; EventName and GS stay at the base
        /// defaults here.
        /// </summary>
        public SchedCertificateStatusAudit()
        {
            WakeUpEvent += SchedCertificateStatusAudit_WakeUpEvent;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="GS"></param>
        public SchedCertificateStatusAudit(GlobalSettings GS)
            : base(GS, "DeviceCertificateStatusAudit")
        {
            WakeUpEvent += SchedCertificateStatusAudit_WakeUpEvent;
        }

        /// <summary>
        /// This interface method will work to initiate the certificate status update.
        /// </summary>
        protected void SchedCertificateStatusAudit_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = true;

            //check if the cert provsion feature is licensed
            int certProvider = AppFeatureBasedLicensing.GetLicensedCertProvider();
            // A licensed certificate provider is a positive number; anything below 1 ends the run
            // with success still true and no event statistics written.
            if (certProvider < 1) return;
            
            DeviceDB deviceDB = new DeviceDB(Dsn);
            GroupDB groupDB = new GroupDB(Dsn);
            CertificateManagementDB certDB = new CertificateManagementDB(Dsn);
            List<int> devices = new List<int>();            
            int networkType = 0;
            // Each scheduled instance carries its group ID in strParam; a non-numeric value is
            // logged and reported as a failed run.
            int groupID = -1;
            //Each scheduled event will contains the GroupID to process
            if (int.TryParse(strParam, out groupID))
            {
                // Devices are loaded before the group row is read, so a group with no row still
                // audits its devices with networkType 0.
                devices = deviceDB.GetPrinterIDsByExtendedDataByGroupID(groupID);

                //Get the group assets
                IDataReader dataReader = groupDB.getGroupByGroupID(groupID);
                // The reader is only read once and never closed here; a missing or NULL audit type
                // leaves networkType at 0.
                if (dataReader != null)
                {
                    if (dataReader.Read())
                    {
                        //Get the certificate status type
                        networkType = dataReader.IsDBNull(dataReader.GetOrdinal("g_certificateStatusAuditType")) ? 0 : (int)dataReader["g_certificateStatusAuditType"];
                    }
                }
            }
            else
            {
                Logger.logError(string.Format("Device certificate status retrieval failed.  Invalid group ID: {0}", strParam));
                success = false;
                return;
            }
            
            // These out values are declared once and overwritten by every
            // GetNetworkConfigForStatus call, so each device's values come only from its own call.
            CertManagement certManager = new CertManagement();
            string certIssuer = string.Empty;
            bool isHttpsConfigured = false, isIEEE802Dot1xConfigured = false;
            DateTime? httpsCertExpDate = null, dot1xCertExpDate = null;
            string dot1xCertIssuer = string.Empty;
            bool deviceAnswered = false, dot1xServerRootCAStatus = false;

            foreach (int device in devices)
            {
                string ipAddress = deviceDB.getDeviceIPAddressByPrinterID(device);

                certManager.GetNetworkConfigForStatus((int)networkType, ipAddress, out certIssuer, out isHttpsConfigured, out httpsCertExpDate, out dot1xCertIssuer, out isIEEE802Dot1xConfigured, out dot1xCertExpDate, out deviceAnswered, out dot1xServerRootCAStatus);
              
                // Only the HTTPS branch can run: the else-if tests the same value, so the 802.1X
                // columns below are never written.
                if (networkType == Convert.ToInt32(NetworkType.Https))
                {
                    certDB.UpdatePrinterStatus(device, "p_HttpCertificateName", certIssuer == null ? string.Empty : certIssuer);
                    // Configured status is stored as "1" for true and "2" for false, not as 1/0.
                    certDB.UpdatePrinterStatus(device, "p_HttpsConfigured", isHttpsConfigured == true ? "1" : "2");
                    // The expiry is re-parsed from its string form and stored as text, e.g. 2
                    // March 2031 14:05:00 becomes "03/02/2031 14:05:00".
                    if (httpsCertExpDate != null) certDB.UpdatePrinterStatus(device, "p_HttpsCertificateExpiratrion", Convert.ToDateTime(httpsCertExpDate.ToString()).ToString("MM/dd/yyyy HH:mm:ss"));
                }
                else if (networkType == Convert.ToInt32(NetworkType.Https))
                {
                    certDB.UpdatePrinterStatus(device, "p_HttpCertificateName", certIssuer == null ? string.Empty : certIssuer);
                    certDB.UpdatePrinterStatus(device, "p_HttpsConfigured", isHttpsConfigured == true ? "1" : "2");
                    if (httpsCertExpDate != null) certDB.UpdatePrinterStatus(device, "p_HttpsCertificateExpiratrion", Convert.ToDateTime(httpsCertExpDate.ToString()).ToString("MM/dd/yyyy HH:mm:ss"));
                    certDB.UpdatePrinterStatus(device, "p_802Dot1xCertificateName", certIssuer == null ? string.Empty : dot1xCertIssuer);
                    certDB.UpdatePrinterStatus(device, "p_802Dot1xConfigured", isIEEE802Dot1xConfigured == true ? "1" : "2");
                    if (httpsCertExpDate != null) certDB.UpdatePrinterStatus(device, "p_802Dot1xCertificateExpiratrion", Convert.ToDateTime(dot1xCertExpDate.ToString()).ToString("MM/dd/yyyy HH:mm:ss"));
                }

                //Count our devices
                devicesAttempted++;

                //Count our answered devices
                if (deviceAnswered) devicesAnswered++;
            }

            //Do not pass the original success value. 
            UpdateCertificateStatusAuditEventStatus(devicesAttempted, devicesAnswered, 0);
        }

        /// <summary>
        /// Update the the event notification status with each run of the event.
        /// </summary>
        private void UpdateCertificateStatusAuditEventStatus(int devicesAttempted, int devicesAnswered, int resultStatus)
        {
            EventStatsDB es = new EventStatsDB(Dsn);
            using (IDataReader idr = es.GetLastRun(EventName))
            if (idr.Read())
            {
                int es_id = (int)idr["es_id"];
                DateTime startDate = Convert.ToDateTime(idr["es_startDate"]);
                es.Update(es_id, startDate, DateTime.Now, resultStatus, 100, devicesAttempted, devicesAnswered);
            }
        }       
    }
}
