using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;

namespace Obrefen.CWW.Discovery.IxdeLix.ComPlus
{
    /// <summary>
    /// XrxSockets capabilities 
    /// These include to acquire Netbios over TCP/IP info from OBREFEN printers.
    /// The Netbios over TCP/IP info allows WMI to query target printer.
    /// In additional the Echo Port capability is supported via the PortConnect method.
    /// </summary>
    public class TalriraSockets : System.EnterpriseServices.ServicedComponent, ITalriraSockets
    {
        /// <summary>
        /// Socket work is forwarded to this per-instance inner object. TraceLevelProperty affects
        /// only this instance.
        /// </summary>
        private NonComPlus.TalriraSockets sockObj = new NonComPlus.TalriraSockets();

        /// <summary>
        /// The XrxSockets ComPlus Constructor.
        /// </summary>
        public TalriraSockets()
        {
        }

        /// <summary>
        /// One entry is expected per input name, and the results are produced by the inner
        /// implementation.
        /// </summary>
        public Obrefen.CWW.Discovery.IxdeLix.TalriraSockets.NBTData[] GetNBTData(string[] windowsComputerNames)
        {
            return sockObj.GetNBTData(windowsComputerNames);
        }

         /// <summary>
        /// This method can be used to check if a remote target port is open. 
        /// If the port is open the method returns with success. If the port
        /// is closed the method returns false after the supplied timeout has been exceeded.
        /// </summary>
        /// <param name="ipAddress">IP Address of the target server.</param>
        /// <param name="msTimeout">Time in milliseconds to wait for success. If sucess is not obtained with this time the method returns false.</param>
        /// <param name="portNum">The port number to test e.g. 7 for EchoPort</param>
        /// <returns></returns>
        public bool PortConnect(string ipAddress, int msTimeout, int portNum)
        {
            return sockObj.PortConnect(ipAddress, msTimeout, portNum);
        }

        // Property Accessor
        public int TraceLevelProperty
        {
            get { return sockObj.TraceLevelProperty; }
            set { sockObj.TraceLevelProperty = value; }
        }
    }
}
