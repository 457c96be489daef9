using System;
using System.Diagnostics;
using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.ComPlus;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW.Discovery.IxdeLix
{
    #region SOCKETS

	/// <summary>
	/// Summary description for TalriraSockets.
	/// </summary>
    public class TalriraSockets
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public TalriraSockets()
        {
          // Defaults to COM+ when the configuration cannot be read.
          bool runInComPlus = true;
          try
          {
             // Unlike the other wrappers, UnauthorizedAccessException is not caught here and
             // escapes the constructor.
             runInComPlus = TalriraDiscoveryConst.discoveryConfiguration.Load().RunInComPlus;
          }
          catch (System.IO.IOException) { }
          catch (System.Security.SecurityException) { }
          catch (RegistrationException) { }

          if (runInComPlus) { this.sockObj = new ComPlus.TalriraSockets(); }
          else { this.sockObj = new NonComPlus.TalriraSockets(); }
        }
        #endregion

        #region Internal Enum, Classes, and Structures

        /// <summary>
        /// Separate from TalriraAdsi.NBTData despite having the same fields.
        /// </summary>
        [Serializable]
        public struct NBTData
        {
            public string WindowsComputerName;
            public string MACAddress;
            public string DomainName;
        }

        [Serializable]
        public enum PING_STATUS_CODE
        {
            /// <summary>
            /// Zero means the native call was not made or did not finish, which is different from a
            /// failed ping.
            /// </summary>
            UNKNOWN = 0,    // SocketsC++ command not successfully called.
            OK = 1,    // SocketsC++ command processed the request.
            FAIL = 2     // SocketsC++ indicate a ping fail.
        }

        [Serializable]
        public struct PingData
        {
            public string WindowsComputerName;
            public string IpAddress;
            public PING_STATUS_CODE PingStatus;
        }
        #endregion

        #region Internal Variables
        private ITalriraSockets sockObj;
        #endregion

        #region Methods
        public NBTData[] GetNBTData(string[] windowsComputerNames)
        {
            // Forwards the names as given; the shape of the result depends on the implementation.
            return sockObj.GetNBTData(windowsComputerNames);
        }

        /// <summary>
        /// The timeout is in milliseconds, and the argument order is address, timeout, then port.
        /// </summary>
        public bool PortConnect(string ipAddress, int msTimeout, int portNum)
        {
            return sockObj.PortConnect(ipAddress, msTimeout, portNum);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Property to Set/Get Trace Level
        /// </summary>
        public TraceLevel TraceLevelProperty
        {
            get { return (TraceLevel) sockObj.TraceLevelProperty; }
            set { sockObj.TraceLevelProperty = (int) value; }
        }
        #endregion
    }
	#endregion

}
