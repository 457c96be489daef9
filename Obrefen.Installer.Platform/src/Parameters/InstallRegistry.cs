using System;
using Microsoft.Win32;

namespace Obrefen.Installer.Platform.Parameters
{
    /// <summary>
    /// Each dictionary is an XML string value named dictionaryName under
    /// HKLM\SOFTWARE\Obrefen\InstallParameters\&lt;upgradeCode&gt;. The 32-bit registry view is
    /// always used, so 32- and 64-bit processes see the same key.
    /// </summary>
    public static class InstallRegistry
    {
        /// <summary>
        /// Null when the value is missing or not readable as a dictionary.
        /// </summary>
        public static SerializableTypes.XmlParametersDictionary GetXmlParametersDictionary(string upgradeCode, string dictionaryName)
        {
            SerializableTypes.XmlParametersDictionary returnVal = null;
            try
            {
                returnVal = RegistryParameters.GetParameter<SerializableTypes.XmlParametersDictionary>(RegistryHive.LocalMachine
                    , @"SOFTWARE\Obrefen\InstallParameters\" + upgradeCode, dictionaryName, true);
            }
            catch (Exception)
            {
                returnVal = null;
            }
            return returnVal;
        }

        public static SerializableTypes.XmlParametersDictionary GetAndRemoveXmlParametersDictionary(string upgradeCode, string dictionaryName)
        {
            SerializableTypes.XmlParametersDictionary returnVal = null;
            try
            {
                // Removal is tried even when the read gave null. Its result is ignored.
                returnVal = GetXmlParametersDictionary(upgradeCode, dictionaryName);
                RemoveXmlParametersDictionary(upgradeCode, dictionaryName);
            }
            catch (Exception)
            {
                returnVal = null;
            }
            return returnVal;
        }

        /// <summary>
        /// Writing under HKLM needs rights to create the key. Without them the result is false.
        /// </summary>
        public static bool SetXmlParametersDictionary(string upgradeCode, string dictionaryName, SerializableTypes.XmlParametersDictionary parameters)
        {
            try
            {
                return RegistryParameters.SetParameter(RegistryHive.LocalMachine
                    , @"SOFTWARE\Obrefen\InstallParameters\" + upgradeCode, dictionaryName, true, parameters);
            }
            catch (Exception)
            { }
            return false;
        }

        public static bool RemoveXmlParametersDictionary(string upgradeCode, string dictionaryName)
        {
            try
            {
                return RegistryParameters.RemoveParameter(RegistryHive.LocalMachine
                    , @"SOFTWARE\Obrefen\InstallParameters\" + upgradeCode, dictionaryName, true);
            }
            catch (Exception) { }
            return false;
        }
    }
}
