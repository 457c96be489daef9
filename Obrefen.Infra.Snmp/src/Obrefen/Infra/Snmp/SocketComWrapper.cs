using System;
using System.Configuration;

namespace Obrefen.Infra.Snmp
{
    /// <summary>
    /// Hands out the socket communication object that programs use for their SNMP requests.
    /// The agents' UDP port comes from the appSettings key "SnmpPort" when it is set; otherwise
    /// SocketCommunication keeps its default (161).
    /// </summary>
    public class SocketComWrapper
    {
        private ISocketCommunication m_SocketComm;

        public SocketComWrapper()
        {
            m_SocketComm = SocketCommunication.SocketCommunicationFactory();
            string port = ConfigurationManager.AppSettings["SnmpPort"];
            if (!String.IsNullOrEmpty(port))
            {
                m_SocketComm.SocketPort = int.Parse(port);
            }
        }

        public ISocketCommunication SocketComm
        {
            get { return m_SocketComm; }
        }
    }
}
