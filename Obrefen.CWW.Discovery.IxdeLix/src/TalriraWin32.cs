using System;
using System.Diagnostics;
using System.EnterpriseServices;
using System.Collections.Specialized;
using System.IO;
using Microsoft.Win32;
using Obrefen.CWW.Discovery.IxdeLix.ComPlus;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW.Discovery.IxdeLix
{
    /// <summary>
    /// Summary description for TalriraWin32.
    /// </summary>
    public class TalriraWin32
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public TalriraWin32()
        {
            // Defaults to COM+ when the configuration cannot be read.
            bool runInComPlus = true;
            try
            {
               // Only the four exception types below lead to the default.
               runInComPlus = TalriraDiscoveryConst.discoveryConfiguration.Load().RunInComPlus;
            }
            catch (System.IO.IOException) { }
            catch (System.Security.SecurityException) { }
            catch (System.UnauthorizedAccessException) { }
            catch (RegistrationException) { }

            if (runInComPlus) { this.win32Obj = new ComPlus.TalriraWin32(); }
            else { this.win32Obj = new NonComPlus.TalriraWin32(); }
        }

        #endregion

        #region Internal Variables

        private ITalriraWin32 win32Obj;

        #endregion

        #region Methods

        /// <summary>
        /// Method is used to Get the Default Spool Directory
        /// </summary>
        /// <param name="computerNames">string[] computerNames</param>
        /// <returns></returns>
        public string[] GetDefaultSpoolDirectory(string[] computerNames)
        {
            // One computer name per array element is passed to the implementation.
            return win32Obj.GetDefaultSpoolDirectory(computerNames);
        }

        /// <summary>
        /// Method is used to Get the Remote Registry Key Values
        /// </summary>
        /// <param name="computerName">string computerName</param>
        /// <param name="regHive">RegistryHive regHive</param>
        /// <param name="subKey">string subKey</param>
        /// <returns></returns>
        public HybridDictionary GetRemoteRegKeyValues(string computerName, RegistryHive regHive, string subKey)
        {
            // Reads the named key on a remote computer under the given hive; values come back in a
            // HybridDictionary.
            return win32Obj.GetRemoteRegKeyValues(computerName, regHive, subKey);
        }

      /// <summary>
      /// Method is used to Get Remote SubKey Names
      /// </summary>
      /// <param name="computerName">string computerName</param>
      /// <param name="regHive">RegistryHive regHive</param>
      /// <param name="subKey">string subKey</param>
      /// <returns></returns>
      public StringCollection GetRemoteSubKeyNames(string computerName, RegistryHive regHive, string subKey)
      {
          // Gives only the names of the direct subkeys.
          return win32Obj.GetRemoteSubKeyNames(computerName, regHive, subKey);
      }

        #endregion

        #region Properties

        /// <summary>
        /// Property to Set/Get Trace Level
        /// </summary>
        public TraceLevel TraceLevelProperty
        {
            get { return (TraceLevel) win32Obj.TraceLevelProperty; }
            set { win32Obj.TraceLevelProperty = (int) value; }
        }
        #endregion
    }
}
