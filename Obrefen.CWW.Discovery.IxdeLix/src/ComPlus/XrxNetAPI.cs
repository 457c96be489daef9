using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;

namespace Obrefen.CWW.Discovery.IxdeLix.ComPlus
{
    /// <summary>
    /// Provides XRX abilities to use resources on the network.
    /// Ability to Report on NT Domains, Servers and Users.
    /// </summary>
    public class TalriraNetAPI : System.EnterpriseServices.ServicedComponent, ITalriraNetAPI
    {
        /// <summary>
        /// This is a stateless forwarding wrapper. TraceLevelProperty is the only setting and lives
        /// on the inner object.
        /// </summary>
        private NonComPlus.TalriraNetAPI netObj = new NonComPlus.TalriraNetAPI();
        public TalriraNetAPI()
        {
        }

        public string[] GetAllDomainNames()
        {
            return netObj.GetAllDomainNames();
        }

        /// <summary>
        /// The domain computer query is delegated to the inner object, and the result type depends
        /// on it.
        /// </summary>
        public Obrefen.CWW.Discovery.IxdeLix.TalriraNetAPI.DomainComputerInfo GetDomainComputers(string domainName)
        {
            return netObj.GetDomainComputers(domainName);
        }

        public Obrefen.CWW.Discovery.IxdeLix.TalriraNetAPI.ManagedServerInfo101 NetServerGetInfo(string windowsComputerName)
        {
            return netObj.NetServerGetInfo(windowsComputerName);
        }

        public int TraceLevelProperty
        {
            get { return netObj.TraceLevelProperty; }
            set { netObj.TraceLevelProperty = value; }
        }
    }
}
