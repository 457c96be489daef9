using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;

namespace Obrefen.CWW.Discovery.IxdeLix.ComPlus
{
    /// <summary>
    /// Provides XRX abilities to use resources on the network.
    /// Ability to enumerate Domains and determine if they are Active Directory Enabled DC's.
    /// </summary>
    public class TalriraNtDsAPI : System.EnterpriseServices.ServicedComponent, ITalriraNtDsAPI
    {
        /// <summary>
        /// This field is protected so subclasses can swap in another inner implementation after the
        /// base constructor has run.
        /// </summary>
        protected NonComPlus.TalriraNtDsAPI netDSObj;

        public TalriraNtDsAPI()
        { 
            netDSObj = new NonComPlus.TalriraNtDsAPI(); 
        }

        public string[] GetAllTrustedDomainNames()
        { return netDSObj.GetAllTrustedDomainNames(); }

        public string[] GetAllTrustingDomainNames()
        { return netDSObj.GetAllTrustingDomainNames(); }

        public Obrefen.CWW.Discovery.IxdeLix.TalriraNtDsAPI.DOMAIN_INFO IsActiveDirectoryEnabled(string domainName)
        { return netDSObj.IsActiveDirectoryEnabled(domainName); }

        public Obrefen.CWW.Discovery.IxdeLix.TalriraNtDsAPI.DOMAIN_INFO[] IsActiveDirectoryEnabled(string[] domainNames)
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
    public class TalriraNtDsAPI42 : TalriraNtDsAPI
    {
        /// <summary>
        /// The base constructor has already built a NonComPlus.XrxNtDsAPI. This line replaces it,
        /// so the earlier instance is dropped and the two must not hold state the caller relies on.
        /// </summary>
        public TalriraNtDsAPI42()
        { netDSObj = new NonComPlus.TalriraNtDsAPI42(); }
    }

}
