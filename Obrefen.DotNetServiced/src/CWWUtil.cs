using System;
using Microsoft.Win32;

namespace Obrefen.DotNetServiced
{
    /// <summary>
    /// CWW  utility class
    /// </summary>
    public class CWWUtil : ICWWUtil
    {
        /// <summary>
        /// Selected once in the constructor from the RunInComPlus setting.
        /// </summary>
        private ICWWUtil utilsObj = null;

        /// <summary>
        /// Registry Errors.
        /// </summary>
        public enum RegistryErrors
        {
            /// <summary>
            /// processing ranges from -2 to -1!!
            /// </summary>
            RegErrUnknownError = -2,

            /// <summary>
            /// no error
            /// </summary>
            RegErrNoError = -1,

            /// <summary>
            /// specified machine does not exist or is turned off
            /// </summary>
            RegErrMachineNotFound = 0,

            /// <summary>
            /// specified key path does not exist
            /// </summary>
            RegErrKeyNotFound = 1,

            /// <summary>
            /// specified value name does not exist
            /// </summary>
            RegErrValueNotFound = 2
        };

      /// <summary>
      /// Initialize CWW utility class
      /// </summary>
        public CWWUtil()
        {
            // Reads RunInComPlus, so construction fails with IOException if the config file cannot
            // be loaded.
            if (ConfigFileManager.IsComponentInComPlus)
                utilsObj = new Obrefen.DotNetServiced.ComPlus.CWWUtil();
            else
                utilsObj = new Obrefen.DotNetServiced.NonComPlus.CWWUtil();
        }

        /// <summary>
        /// Copy File
        /// </summary>
        /// <param name="sourceFullFilePath">Source File</param>
        /// <param name="destinationFullFilePath">Destination file</param>
        /// <returns>True indicates success, False indicates a failure</returns>
        public bool CopyFile(string sourceFullFilePath, string destinationFullFilePath)
        {
            return utilsObj.CopyFile( sourceFullFilePath, destinationFullFilePath );
        }

        /// <summary>
        /// Get registry base path
        /// </summary>
        public string GetRegistryBaseString()
        {
            // The base path is decided on every call rather than cached. The two modes use
            // different key roots, and they also differ in case and in product folder.
            if ( ConfigFileManager.IsComponentInComPlus )
            {
                // There is no trailing backslash here, while CWWActiveDirectory.REGKEY_BASE ends
                // with one. Callers joining paths must handle the separator themselves.
                return @"Software\Obrefen\CentreWare Web";
            }
            else
            {
                return @"SOFTWARE\Obrefen\Device.SmartClient";
            }            
        }

        /// <summary>
        /// Set Registry Value
        /// </summary>
        /// <param name="keyPath">Registry key path</param>
        /// <param name="valueName">Value name</param>
        /// <param name="value">value</param>
        /// <param name="valueKind">value pair type for registry</param>
        /// <returns>Registry error code</returns>
        public int SetRegValue(string keyPath, string valueName, object value, RegistryValueKind valueKind)
        {
            // The result is a RegistryErrors code, where -1 (RegErrNoError) means success, not 0.
            // A result of 0 means the machine was not found.
            return utilsObj.SetRegValue(keyPath, valueName, value, valueKind);
        }

        /// <summary>
        /// Get Int From Registry
        /// </summary>
        /// <param name="regKeyPath">Registry Key path</param>
        /// <param name="valueName">Value name</param>
        /// <param name="regValue">Out parameter for registry value</param>
        public int GetIntFromRegistry(string regKeyPath, string valueName, ref int regValue)
        {
            // regValue is passed by ref and is written only by the implementation, presumably only
            // on success. Callers can preset it to a default before the call.
            return utilsObj.GetIntFromRegistry(regKeyPath, valueName, ref regValue);
        }

        /// <summary>
        /// Get remote registry value
        /// </summary>
        /// <param name="strServerUNC">Server Name</param>
        /// <param name="hive">Registry Hive</param>
        /// <param name="keyPath">Registry Key Path</param>
        /// <param name="keyName">Registry Key Name</param>
        /// <param name="keyValue">out Registry Key Value</param>
        /// <returns>Registry error code</returns>
        public int getRemoteRegValue(string strServerUNC, RegistryHive hive, string keyPath, string keyName, ref object keyValue)
        {
            // The return value follows RegistryErrors: -1 means success, and 0 to 2 identify the
            // machine, key or value that could not be found.
            return utilsObj.getRemoteRegValue(strServerUNC, hive, keyPath, keyName, ref keyValue);
        }

        /// <summary>
        /// Get remote registry value names
        /// </summary>
        /// <param name="strServerUNC">Server Name</param>
        /// <param name="hive">Registry Hive</param>
        /// <param name="keyPath">Registry Key Path</param>
        /// <param name="valueNames">out Registry value name</param>
        /// <returns>Registry error code</returns>
        public int getRemoteRegValueNames(string strServerUNC, RegistryHive hive, string keyPath , ref string[] valueNames)
        {
            // valueNames is passed by ref and is filled by the implementation.
            return utilsObj.getRemoteRegValueNames(strServerUNC, hive, keyPath, ref valueNames);
        }

        /// <summary>
        /// If file exits, delete it
        /// </summary>
        /// <param name="fullFilePath">File</param>
        /// <returns>True indicates success, False indicates a failure</returns>
        public bool IfFileExistsDeleteIt(string fullFilePath)
        {
            // Whether a missing file counts as success is decided by the implementation.
            return utilsObj.IfFileExistsDeleteIt(fullFilePath);
        }

        /// <summary>
        /// Mark  File ReadOnly Attribute
        /// </summary>
        /// <param name="fullFilePath">File</param>
        /// <returns>True indicates success, False indicates a failure</returns>
        public bool MarkFileReadOnlyAttribute(string fullFilePath)
        {
            return utilsObj.MarkFileReadOnlyAttribute(fullFilePath);
        }

        /// <summary>
        /// Tests access to the given location, so that a directory that cannot be
        /// read, written or deleted raises an exception early.
        /// </summary>
        /// <param name="location">Location</param>
        public void TestFileAccess(String location)
        {
            // Reports failure by throwing, not through a return value. Callers must catch
            // exceptions to detect a location that cannot be accessed.
            utilsObj.TestFileAccess(location);
        }
    }
}
