using System;
using CaldaNex.Process.ADFF;
using Obrefen.CWW.CWWLib;

namespace CaldaNex.Process
{
    /// <summary>
    /// Derives from the export class only for its settings and display name.
    /// </summary>
    public class ConfigurationADFF : ApplicationDataExportADFF
    {
        /// <summary>
        /// Create configuration data that will be reported to ADFF
        /// </summary>
        /// <param name="gs">IGlobalSettings that are currently set</param>
        /// <returns>ADFF Configuration object</returns>
        public Configuration GetConfigurationData(IGlobalSettings gs)
        {
            if (gs == null)
            {
                throw new ArgumentNullException("GlobalSettings object is null");
            }

            try
            {
                Configuration config = new Configuration();

                // State is a fixed value; StateSpecified must be true or the value is left out
                // when serialized.
                config.State = 3;
                config.StateSpecified = true;

                // Maps the Obrefen-only discovery setting to 1 or 0; a value that is not a boolean
                // string throws FormatException, which is not caught here.
                config.DeviceDataExportManufacturerPolicy = Convert.ToUInt32(Convert.ToBoolean(gs.gs_DiscoverObrefenOnly) ? 1 : 0);

                return config;
            }
            catch (OverflowException overErr)
            {
                Logger.logError("Exception on ConfigurationADFF for : " + _applicationDisplayName + "\n" + overErr.Message, overErr, "ConfigurationADFF");
                return null;
            }
        }
    }
}
