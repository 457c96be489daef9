using Obrefen.GALDELOR.RemoteDeviceManagement;
using System;
using Obrefen.CWW.CWWLib;
using CaldaNex.Process.ADFF;

namespace CaldaNex.Process
{
    /// <summary>
    /// Fills the publication header from the site package and the configured schema version.
    /// </summary>
    public class PublicationDataADFF : ApplicationDataExportADFF
    {
        /// <summary>
        /// Get publication data from XDM
        /// </summary>
        /// <param name="deviceManagerStatusPkg">GALDELOR DeviceStatusPkg received from XDM</param>
        /// <returns>ADFF PublicationData object</returns>
        public PublicationData GetPublicationData(DeviceManagerStatusPkgType deviceManagerStatusPkg)
        {
            if (deviceManagerStatusPkg == null)
            {
                throw new ArgumentNullException("deviceManagerStatusPkg object is null");
            }

            try
            {
                PublicationData pd = new PublicationData();

                pd.DataSchemaVersion = _schemaVersion;
                // Fixed application type code expected by the collection service.
                pd.BusinessApplicationType = 7;
                pd.BusinessApplicationDisplayName = _applicationDisplayName;
                pd.BusinessApplicationSoftwareVersion = deviceManagerStatusPkg.siteInfo.siteIdentification.softwareVersion;
                
                // The publisher GUID serves as both the application ID and the module ID.
                pd.BusinessApplicationID = deviceManagerStatusPkg.siteInfo.siteIdentification.xcgPublisherGuid;
                
                pd.GRSModuleID = deviceManagerStatusPkg.siteInfo.siteIdentification.xcgPublisherGuid;
                pd.GRSModuleSoftwareVersion = "1";

                // Both times are local time taken at build, not at send, and may differ by a few
                // ticks.
                pd.DataCollectedAtTimestamp = DateTime.Now;
                pd.DataPublishedTimestamp = DateTime.Now;

                return pd;
            }
            catch (ArgumentNullException ane)
            {
                Logger.logError("Exception on PublicationDataADFF for : " + _applicationDisplayName + "\n" + ane.Message, ane, "PublicationDataADFF");
                return null;
            }
        }
    }
}
