using System;
using System.Diagnostics;
using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.ComPlus;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW.Discovery.IxdeLix
{

    public class TalriraServices
    {
        #region Constructor

        public TalriraServices()
        {
            // Defaults to COM+ when the configuration cannot be read.
            bool runInComPlus = true;
            try
            {
               // Only the four exception types below lead to the default.
               runInComPlus = TalriraDiscoveryConst.discoveryConfiguration.Load().RunInComPlus;
            }
            catch (System.IO.IOException) { }
            catch (System.Security.SecurityException) { }
            catch (System.UnauthorizedAccessException) { }
            catch (RegistrationException) { }

            if (runInComPlus) { this.srvcObj = new ComPlus.TalriraServices(); }
            else { this.srvcObj = new NonComPlus.TalriraServices(); }
        }

        #endregion

        #region Internal Variables

        private ITalriraServices srvcObj;

        #endregion

        #region Methods

        public bool StartService(string strHost, string strServiceName, int intWaitSeconds)
        {
            // The wait time in seconds is passed through; its handling at zero or below is up to
            // the implementation.
            return srvcObj.StartService(strHost,strServiceName,  intWaitSeconds);
        }

        public bool StopService(string strHost, string strServiceName, int intWaitSeconds)
        {
            return srvcObj.StopService(strHost, strServiceName, intWaitSeconds);
        }

        /// <summary>
        /// This function is used to update the service's startup type
        /// </summary>
        /// <param name="serviceName">the service name which needs to be modified</param>
        /// <param name="newStartMode">the new startup type of the service</param>
        public void ServiceStartupType(string serviceName, string newStartMode)
        {
            // Failures are written to the event log and not rethrown, so callers cannot tell
            // whether the startup type changed.
            try
            {
                srvcObj.ServiceStartupType(serviceName, newStartMode);
            }
            catch (ArgumentException ex)
            {
                // A new event log wrapper is built for each failure, and each one reads the
                // configuration again.
                new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
            }
            catch (FormatException ex1)
            {
                new TalriraEventLog().Log(ex1.Message.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidCastException ex2)
            {
                new TalriraEventLog().Log(ex2.Message.ToString(), EventLogEntryType.Error);
            }
            catch (OverflowException ex3)
            {
                new TalriraEventLog().Log(ex3.Message.ToString(), EventLogEntryType.Error);
            }

            // Catch any unexpected execption that may have been missed in any .NET framework
            catch (Exception ex)
            {
                // Catches everything the specific handlers above missed, so nothing escapes this
                // method.
                new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Property to Set/Get Trace Level
        /// </summary>
        public TraceLevel TraceLevelProperty
        {
            get { return (TraceLevel) srvcObj.TraceLevelProperty; }
            set { srvcObj.TraceLevelProperty = (int) value; }
        }

        #endregion

    }
}
