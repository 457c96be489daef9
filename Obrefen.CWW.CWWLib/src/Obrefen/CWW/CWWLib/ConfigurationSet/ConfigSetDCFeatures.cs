using Obrefen.CWW.CWWLib.Interfaces;


namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// Provides the Device Compliance functionaility for cig changing.
    /// </summary>
    public class ConfigSetDCFeatures:IConfigSetDCFeatures
    {
        private string dsn = string.Empty;

        /// <summary>
        /// constructor
        /// </summary>
        public ConfigSetDCFeatures()
        {
            // Reads the connection DSN once at construction, so later changes to the common
            // setting do not affect this instance.
            dsn = Obrefen.CWW.CWWLib.Common.getDSN();
        }

        /// <summary>
        /// user defined DSN constructor
        /// </summary>
        public ConfigSetDCFeatures(string DSN)
        {
            dsn = DSN;
        }

        #region IConfigSetDCFeatures Members

        /// <summary>
        /// gets the device compliance score for the selected printer. 
        /// </summary>
        public int GetDCPropertyScore(int printerID, int deviceProperty, string selectedValue) {
            Printer printer = new Printer(printerID);
            DeviceComplianceDB cww = new DeviceComplianceDB(dsn);
            // Score is looked up by the printer's sysObjectID and firmware, not by its ID, so
            // printers sharing model and firmware get the same score.
            int score = cww.GetDeviceCompliancePropertyScore(printer.p_sysObjectID, printer.p_firmware, deviceProperty, selectedValue);
            return score;
        }

        #endregion
    }


}
