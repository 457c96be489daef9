using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;

namespace Obrefen.CWW.Discovery.IxdeLix.ComPlus
{
    /// <summary>
    /// Provides XRX abilities to use resources on the network.
    /// Ability to enumerate Domains and determine if they are Active Directory Enabled DC's.
    /// </summary>
    public class XrxNtDsAPI : System.EnterpriseServices.ServicedComponent, IXrxNtDsAPI
    {
        /// <summary>
        /// This field is protected so subclasses can swap in another inner implementation after the
        /// base constructor has run.
        /// </summary>
        protected NonComPlus.XrxNtDsAPI netDSObj;

        public XrxNtDsAPI()
        { 
            netDSObj = new NonComPlus.XrxNtDsAPI(); 
        }

        public string[] GetAllTrustedDomainNames()
        { return netDSObj.GetAllTrustedDomainNames(); }

        public string[] GetAllTrustingDomainNames()
        { return netDSObj.GetAllTrustingDomainNames(); }

        public XrxWmiNetAPI.XrxNtDsAPI.DOMAIN_INFO IsActiveDirectoryEnabled(string domainName)
        { return netDSObj.IsActiveDirectoryEnabled(domainName); }

        public XrxWmiNetAPI.XrxNtDsAPI.DOMAIN_INFO[] IsActiveDirectoryEnabled(string[] domainNames)
        { return netDSObj.IsActiveDirectoryEnabled(domainNames); }

        public int TraceLevelProperty
        {
            get { return netDSObj.TraceLevelProperty; }
            set { netDSObj.TraceLevelProperty = value; }
        }

        public string UserName
        { 
            get { return netDSObj.UserName; }
            set { netDSObj.UserName = value; }
        }
        public string Password
        { 
            get { return netDSObj.Password; }
            set { netDSObj.Password = value; }
        }
    }

    /// <summary>
    /// Provides XRX abilities to use resources on the network.
    /// Ability to enumerate Domains and determine if they are Active Directory Enabled DC's.
    /// </summary>
    public class XrxNtDsAPI42 : XrxNtDsAPI
    {
        /// <summary>
        /// The base constructor has already built a NonComPlus.XrxNtDsAPI. This line replaces it,
        /// so the earlier instance is dropped and the two must not hold state the caller relies on.
        /// </summary>
        public XrxNtDsAPI42()
        { netDSObj = new NonComPlus.XrxNtDsAPI42(); }
    }

}
