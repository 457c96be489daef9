using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;

namespace Obrefen.CWW.Discovery.IxdeLix.ComPlus
{
    /// <summary>
    /// XrxServices capabilities 
    /// These include to stop/start/restart the Remote Registry Service.
    /// </summary>
    public class TalriraServices : System.EnterpriseServices.ServicedComponent, ITalriraServices
    {
        /// <summary>
        /// Service control is forwarded to the inner object. Success and failure are reported by
        /// the bool results.
        /// </summary>
        private NonComPlus.TalriraServices srvcObj = new NonComPlus.TalriraServices();

        public TalriraServices()
        {
        }

        /// <summary>
        /// intWaitSeconds bounds how long the call waits for the service to reach the requested
        /// state.
        /// </summary>
        public bool StartService(string strHost, string strServiceName, int intWaitSeconds)
        {
            return srvcObj.StartService(strHost, strServiceName, intWaitSeconds);
        }

        public bool StopService(string strHost, string strServiceName, int intWaitSeconds)
        {
            return srvcObj.StopService(strHost, strServiceName, intWaitSeconds);
        }

        /// <summary>
        /// Unlike start and stop, this call takes no host parameter.
        /// </summary>
        public void ServiceStartupType(string serviceName, string newStartMode)
        {
            srvcObj.ServiceStartupType(serviceName, newStartMode);
        }

        // Property Accessor
        public int TraceLevelProperty
        {
            get { return srvcObj.TraceLevelProperty; }
            set { srvcObj.TraceLevelProperty = value; }
        }
    }
}
