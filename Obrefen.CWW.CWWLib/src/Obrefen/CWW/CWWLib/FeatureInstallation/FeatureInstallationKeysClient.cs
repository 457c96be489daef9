using Obrefen.CWW.CWWLib.softwarelicensing;

namespace Obrefen.CWW.CWWLib.FeatureInstallation
{
    #region FeatureInstallationKeysClient
    public class FeatureInstallationKeysClient : Base
    {
        private DeviceDB m_deviceDB = null;
        private FeatureInstallationKeysDB m_fikDB = null;

        protected int m_printerId = -1;

        public FeatureInstallationKeysClient()
        {
        }

        public FeatureInstallationKeysClient(IGlobalSettings GS, int printerId)
            : base(GS)
        {
            this.m_printerId = printerId;
            this.m_deviceDB = new DeviceDB(GS.Dsn);
            this.m_fikDB = new FeatureInstallationKeysDB(GS.Dsn);
        }

        /// <summary>
        /// Asks the licensing service for the printer's feature keys by serial number and stores
        /// the reply. Returns true only when at least one key entry was saved.
        /// </summary>
        public bool RetrieveFeatureInstallationKey(string remoteUser, string remoteUserAddress)
        {
            bool fikExists = false;

            try
            {
                string strSerialNumber = this.m_deviceDB.GetDeviceSerNumByPrinterID(this.m_printerId);

                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_FEATURE_INSTALLATION_KEY", "SDE_RETRIEVAL_REQUEST_FROM", remoteUser, System.DateTime.Now, remoteUserAddress);
                ExternalActivationCb xclsClient = new ExternalActivationCb();

                xclsClient.Url = this.GS.gs_simlessExternalActivationCb;

                // The signature covers the same serial number and empty fields that are passed to
                // GetLicenseByFeature, so the two calls must change together.
                string sig = XclsApiClient.createSignature(strSerialNumber, string.Empty, string.Empty, string.Empty, string.Empty);

                string strFIKResponse = xclsClient.GetLicenseByFeature(XclsApiClient.InterfaceUsername, strSerialNumber, string.Empty, string.Empty, string.Empty, string.Empty, sig);
                // Newlines are turned into HTML line breaks before saving, so stored text is ready
                // for display.
                strFIKResponse = strFIKResponse.Replace("\n", "<br />");

                ProcessResult(strFIKResponse, strSerialNumber, out fikExists);
            }
            catch (System.Web.Services.Protocols.SoapException e)
            {
                fikExists = false;
                Logger.logError("Error in web service call to XCLS.", e);
            }
            catch (System.IO.FileNotFoundException e)
            {
                fikExists = false;
                Logger.logError("Error in web service call to XCLS.", e);
            }

            return fikExists;
        }

        /// <summary>
        /// A reply starting with '#' holds '#'-separated entries whose key follows the first ':'.
        /// Any other non-empty reply is saved whole with an empty key and leaves fikExists false.
        /// </summary>
        private void ProcessResult(string strResponse, string strSerialNumber, out bool fikExists)
        {
            fikExists = false;

            if (!string.IsNullOrEmpty(strResponse))
            {
                if (strResponse.StartsWith("#"))
                {
                    // The leading '#' yields an empty first element, which the empty check skips.
                    string[] tempArray = strResponse.Split('#');

                    for (int i = 0; i < tempArray.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(tempArray[i]))
                        {
                            string[] keyArray = tempArray[i].Split(':');

                            // The entry must contain ':'; otherwise keyArray[1] throws
                            // IndexOutOfRangeException, which is not caught here.
                            this.m_fikDB.SaveFeatureInstallationKeys(keyArray[1].Trim(), tempArray[i], strSerialNumber, (int)this.m_printerId);
                            fikExists = true;
                        }
                    }
                }
                else
                {
                    this.m_fikDB.SaveFeatureInstallationKeys(string.Empty, strResponse, strSerialNumber, (int)this.m_printerId);
                }
            }
        }
    }
    #endregion 
}
