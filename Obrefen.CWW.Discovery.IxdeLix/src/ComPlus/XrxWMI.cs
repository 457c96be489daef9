using System.Collections;
using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;

namespace Obrefen.CWW.Discovery.IxdeLix.ComPlus
{
    /// <summary>
    ///   <para>The XrxWMI ComPlus Class.</para>
    ///   Provides WMI abilities.
    ///</summary>
    public class TalriraWMI : System.EnterpriseServices.ServicedComponent, ITalriraWMI
    {
        /// <summary>
        /// This field is protected so XrxWMI42 can replace the inner implementation. Every member
        /// below goes through whichever object is assigned last.
        /// </summary>
        protected NonComPlus.TalriraWMI wmiObj;

        public TalriraWMI()
        {
            this.wmiObj = new NonComPlus.TalriraWMI();
        }

        public Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.WmiData[] GetDetailData(string[] computerNames, string[] ipAddresses, string[] spoolerDirs, bool fetchCPUData)
        {
            return this.wmiObj.GetDetailData(computerNames, ipAddresses, spoolerDirs, fetchCPUData);
        }

        public Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.WmiDynamicData GetDynamicData(string computerName, string ipAddress, string databaseServerSlashInstanceName)
        {
            return this.wmiObj.GetDynamicData(computerName, ipAddress, databaseServerSlashInstanceName);
        }

        public ArrayList GetListofInstalledPrograms(string ipAddress)
        {
            return this.wmiObj.GetListofInstalledPrograms(ipAddress);
        }

        public Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.OSArchitectureType GetOSArchitectureType(string ipAddress)
        {
            return wmiObj.GetOSArchitectureType(ipAddress);
        }

        public int TraceLevelProperty
        {
            get { return this.wmiObj.TraceLevelProperty; }
            set { this.wmiObj.TraceLevelProperty = value; }
        }

        /// <summary>
        /// The status code comes from the inner connect attempt and is not thrown as an exception.
        /// </summary>
        public Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.DETAIL_DATA_STATUS_CODE WmiConnect(string computerName, string ipAddress)
        {            
            return this.wmiObj.WmiConnect(computerName, ipAddress);
        }

        public string UserName
        {
            get { return wmiObj.UserName; }
            set { wmiObj.UserName = value; }
        }
        /// <summary>
        /// With the WMI42 inner object, the password getter is not overridden in the code shown, so
        /// it reads back the base behaviour.
        /// </summary>
        public string Password
        {
            get { return wmiObj.Password; }
            set { wmiObj.Password = value; }
        }
    }


}
