using System.EnterpriseServices;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Collections.Specialized;
using System.Threading;
using System.Net.Sockets;
using ThreadState = System.Threading.ThreadState;
using Thread = System.Threading.Thread;

namespace Obrefen.CWW.Discovery.IxdeLix
{
    public interface ITalriraWin32
    {
        StringCollection GetRemoteSubKeyNames(string computerName,
            RegistryHive regHive, string subKey);
        /// <summary>
        /// Returns a dictionary, so a value's runtime type depends on how the registry stores it
        /// rather than being fixed to string.
        /// </summary>
        HybridDictionary GetRemoteRegKeyValues(string computerName,
            RegistryHive regHive, string subKey);
        /// <summary>
        /// Takes an array of computers, so one call can cover many machines.
        /// </summary>
        string[] GetDefaultSpoolDirectory(string[] computerNames);
        int TraceLevelProperty { get; set; }
    }
}
