using System.Collections;
using System.EnterpriseServices;
using System.Management;
using System.Threading;
using System.ServiceProcess;
using Thread = System.Threading.Thread;
using Microsoft.Win32;

namespace Obrefen.CWW.Discovery.IxdeLix
{
    public interface ITalriraWMI
    {
        /// <summary>
        /// Yields a status code rather than throwing, so callers must check it before reading data.
        /// </summary>
        TalriraWMI.DETAIL_DATA_STATUS_CODE WmiConnect(string computerName, string ipAddress);

        /// <summary>
        /// Takes parallel arrays of names, addresses and spool folders for the machines to inspect.
        /// </summary>
        TalriraWMI.WmiData[] GetDetailData(string[] computerNames, string[] ipAddresses,
            string[] spoolerDirs, bool fetchCPUData);

        TalriraWMI.WmiDynamicData GetDynamicData(string computerName, string ipAddress,
            string databaseServerSlashInstanceName);

        TalriraWMI.OSArchitectureType GetOSArchitectureType(string ipAddress);
        
        ArrayList GetListofInstalledPrograms(string ipAddress);
        int TraceLevelProperty { get; set; }
        string UserName { get; set; }
        /// <summary>
        /// Write-only, so a stored password can never be read back through this interface.
        /// </summary>
        string Password { set; }
    }
}
