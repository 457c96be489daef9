using System.EnterpriseServices;
using System.Collections.Specialized;
using Microsoft.Win32;
using System.ServiceProcess;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;

namespace Obrefen.CWW.Discovery.IxdeLix.ComPlus
{
    /// <summary>
    /// XrxWin32 capabilities include Win32 APIs that can be called by MGD developers.
    /// These include find out the Windows Spooler directory on remote hosts.
    /// Another method allows one to find out any registry values on remote hosts.
    /// Another method allows one to find out all the registry subkeys of a given
    /// root registry key on remote hosts.
    /// </summary>
    public class TalriraWin32 : System.EnterpriseServices.ServicedComponent, ITalriraWin32
    {
        /// <summary>
        /// Remote registry and spooler lookups are forwarded to this inner object. Remote registry
        /// access needs the Remote Registry service on the target.
        /// </summary>
        private NonComPlus.TalriraWin32 win32Obj = new NonComPlus.TalriraWin32();

        public TalriraWin32()
        {
        }

        public string[] GetDefaultSpoolDirectory(string[] computerNames)
        {
            return win32Obj.GetDefaultSpoolDirectory(computerNames);
        }

        /// <summary>
        /// RegistryHive crosses COM as its underlying integer value.
        /// </summary>
        public HybridDictionary GetRemoteRegKeyValues(string computerName, RegistryHive regHive, string subKey)
        {
            return win32Obj.GetRemoteRegKeyValues(computerName, regHive, subKey);
        }

        public StringCollection GetRemoteSubKeyNames(string computerName, RegistryHive regHive, string subKey)
        {
            return win32Obj.GetRemoteSubKeyNames(computerName, regHive, subKey);
        }

        // Property Accessor
        public int TraceLevelProperty
        {
            get { return win32Obj.TraceLevelProperty; }
            set { win32Obj.TraceLevelProperty = value; }
        }
    }
}
