// ConfigSetManager's Save As of a device (the save-config-set control of the web application): a new stored
// configuration set from the printer's current settings, holding only the setting types the user picked.
using System;
using System.Collections.Generic;
using System.Reflection;
using CommunicationSystem = Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    public static partial class ConfigSetManager
    {
        /// <summary>
        /// Copies the printer's settings into a new configuration set (named after the model and the time,
        /// as SmartConfigSet.Copy names it), turns off every setting of the types not in the list and saves
        /// the set. Each type is the section named after it (Asset_PrinterInfo: SmartAsset.PrinterInfo).
        /// </summary>
        public static SmartConfigSet SaveAsConfigSet(int printerID, List<ConfigSetType> types, CommunicationSystem comm)
        {
            SmartConfigSet configSet = new SmartConfigSet((long)printerID, comm);
            configSet.IsSaveAsPrinterIP = new Device(GlobalSettings.getInstance()).GetPrinterIPAddress(printerID);
            configSet.Copy();
            configSet.IsSaveAsConfigSet = true;
            foreach (ConfigSetType type in Enum.GetValues(typeof(ConfigSetType)))
            {
                if (types.Contains(type))
                    continue;
                string[] names = type.ToString().Split(new char[] { '_' }, 2);
                object smart = typeof(SmartConfigSet).GetProperty("Smart" + names[0]).GetValue(configSet, null);
                foreach (string section in SaveAsSectionNames(names[1]))
                {
                    object settings = smart.GetType().GetProperty(section).GetValue(smart, null);
                    // A setting is kept in the set when its "...Enabled" flag is on: off leaves it out.
                    foreach (PropertyInfo property in settings.GetType().GetProperties())
                        if (property.PropertyType == typeof(bool) && property.CanWrite && property.Name.EndsWith("Enabled"))
                            property.SetValue(settings, false, null);
                }
            }
            configSet.Save();
            return configSet;
        }

        /// <summary>The section properties of a type whose name differs from its section's.</summary>
        private static string[] SaveAsSectionNames(string typeName)
        {
            switch (typeName)
            {
                case "PowerManagement": return new string[] { "EnergySaver" };
                case "SMarteSolution": return new string[] { "SmartESolutions" };
                case "EmailExternalServers": return new string[] { "EmailServer", "ExternalServer" };
                case "Defaults": return new string[] { "ScanDefaults" };
                case "DigitalCertificate": return new string[] { "DigitalCert" };
                default: return new string[] { typeName };
            }
        }
    }
}
