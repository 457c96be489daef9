/*
 * Self-hosts XPAService over net.tcp on the port from global settings. startListener builds the
 * host with SetupServiceHost, opens it and maps the outcome to an XPAStatus. stopListener closes
 * the host held in _selfHost, so it only has an effect after a start.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net.Sockets;

namespace Obrefen.CWW.CWWLib
{
    public class XpaWcfListener
    {
        private ErrorLog logger = ErrorLog.getInstance();
        private ServiceHost _selfHost;
        private GlobalSettings gs = GlobalSettings.getInstance();

        #region Public Methods 

        /// <summary>
        /// Starts WCF Listener and subscribes output event handler
        /// </summary>
        public XPAStatus startListener()
        {
            XPAStatus xpaStatus = XPAStatus.InActive;
            try
            {
                SetupServiceHost();
                logger.logInfo("Starting XpaWcfListener service...");
                _selfHost.Open();
                xpaStatus = XPAStatus.Active;
                logger.logInfo("Startup XpaWcfListener service complete");
            }
            catch (InvalidOperationException ex)
            {
                // Failures opening the host abort it so its resources are released; an
                // InvalidOperationException maps to ErrorXPANotRunning, and a
                // CommunicationException, such as a port already in use, maps to ErrorPortBusy.
                xpaStatus = XPAStatus.ErrorXPANotRunning;
                logger.logError(ex);
                _selfHost.Abort();
            }
            catch (CommunicationException ex)
            {
                xpaStatus = XPAStatus.ErrorPortBusy;
                logger.logError(ex);
                _selfHost.Abort();
            }

            return xpaStatus;
        }
		
		/// <summary>
        /// Stops WCF Listener and unsubscribes output event handler
        /// </summary>
        public void stopListener()
        {
            try
            {
                // Calling stop before any start only logs a message.
                if (_selfHost != null)
                {
                    _selfHost.Close();
                    logger.logInfo("XpaWcfListener service closed.");
                }
                else
                {
                    logger.logInfo("XpaWcfListener service is not started!");
                }
            }
            catch (InvalidOperationException ex)
            {
                logger.logError(ex);
                // Close failures fall back to Abort, which tears the host down without waiting for
                // open sessions.
                _selfHost.Abort();
            }
            catch (ArgumentException ex)
            {
                logger.logError(ex);
                _selfHost.Abort();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// SetupServiceHost()
        /// </summary>        
        private void SetupServiceHost()
        {
            try
            {
                logger.logInfo("Setup XpaWcfListener service...");
                // Every call creates a new host and replaces the reference held in _selfHost.
                _selfHost = new ServiceHost(typeof(XPAService));

                string serviceUri = "net.tcp://localhost:" + gs.gs_XPAPort;

                NetTcpBinding tcp = new NetTcpBinding();
                // No transport or message security, so clients connect without credentials.
                tcp.Security.Mode = SecurityMode.None;

                _selfHost.AddServiceEndpoint(typeof(IXPAService), tcp, serviceUri);

                logger.logInfo("Setup XpaWcfListener service at " + serviceUri + " complete.");
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // Setup errors are logged and not rethrown, so startListener goes on to open
                // whatever host was assigned.
                logger.logError("An exception occurred in XpaWcfListener.SetupServiceHost()", ex.Message);
            }
        }

        #endregion

    }
}
