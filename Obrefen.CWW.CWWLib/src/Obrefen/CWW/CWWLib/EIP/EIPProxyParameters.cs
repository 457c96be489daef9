using System.Net;

namespace Obrefen.CWW.CWWLib.EIP
{
    /// <summary>
    /// Settings for one local proxy: the local address to serve on, the hosted URL it is bound to,
    /// its port and the upstream WebProxy.
    /// </summary>
    public class EIPProxyParameters
    {
        private string m_LocalIPAddress;
        private string m_WebDomainRestriction;
        /// <summary>
        /// Only the starting port; SmartHttpProxy assigns a fresh port again before each start.
        /// </summary>
        private int m_Port;
        private WebProxy m_Proxy;

        public EIPProxyParameters(string localIPAddress, string webDomainRestriction, int proxyPort, WebProxy proxySettings)
        {
            m_LocalIPAddress = localIPAddress;
            m_WebDomainRestriction = webDomainRestriction;
            m_Port = proxyPort;
            m_Proxy = proxySettings;
        }

        public string LocalIPAddress
        {
            get { return m_LocalIPAddress; }
            set { m_LocalIPAddress = value; }
        }

        public string WebDomainRestriction
        {
            get { return m_WebDomainRestriction; }
            set { m_WebDomainRestriction = value; }
        }

        public int Port
        {
            get { return m_Port; }
            set { m_Port = value; }
        }

        public WebProxy Proxy
        {
            get { return m_Proxy; }
            set { m_Proxy = value; }
        }
    }
}
