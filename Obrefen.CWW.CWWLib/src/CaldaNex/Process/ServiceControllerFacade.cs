using System;
using System.ServiceProcess;
using System.Diagnostics;
using System.ComponentModel;

using CaldaNex.ConstantsLib;

namespace CaldaNex.Process
{
    /// <summary>
    /// Starts and stops the discovery and XDMx services as a pair. Discovery starts first and stops
    /// last.
    /// </summary>
    public class ServiceControllerFacade
    {
        private static string xdmx_name = ServiceControllerConstants.XDMxServiceName;
        private static string disc_name = ServiceControllerConstants.DiscoveryServiceName;

        /// <summary>
        /// Returns null when no installed service has that exact name. Equals here is ordinal and
        /// case-sensitive.
        /// </summary>
        private static ServiceController GetServiceController(string serviceName)
        {
            ServiceController sc = null;
            ServiceController[] AllServices = ServiceController.GetServices();

            foreach (ServiceController aService in AllServices)
            {
                if (aService.ServiceName.Equals(serviceName))
                {
                    sc = aService;
                    break;
                }
            }

            return sc;
        }

        public static bool StartCaldaNexService()
        {
            bool running = false;
            try
            {
                // Discovery must be running before the XDMx service is started.
                using (ServiceController myServiceController = GetServiceController(disc_name))
                {
                    if (myServiceController.Status != ServiceControllerStatus.Running)
                    {
                        myServiceController.Start();
                        // Waits up to 20 seconds. WaitForStatus throws
                        // System.ServiceProcess.TimeoutException if the state is not reached, and
                        // that is not caught by the InvalidOperationException handler.
                        TimeSpan timeout = new TimeSpan(0, 0, 20);
                        myServiceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    }
                }
                using (ServiceController myServiceController = GetServiceController(xdmx_name))
                {
                    if (myServiceController.Status != ServiceControllerStatus.Running)
                    {
                        myServiceController.Start();
                        TimeSpan timeout = new TimeSpan(0, 0, 20);
                        myServiceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    }
                }
                // Reached only when both services are running or were started within the timeout.
                running = true;
            }
            catch (InvalidOperationException ioe)
            {
                // Only a Win32Exception inner error with the code below is treated as success.
                // Every other failure propagates to the caller.
                if ((ioe.InnerException != null) && (ioe.InnerException.GetType().Equals(typeof(Win32Exception))))
                {
                    Win32Exception w32e = (Win32Exception)ioe.InnerException;
                    if (w32e.NativeErrorCode == 0x420)
                        // Cannot start service ... has already been started
                        running = true;  // service already running
                    else
                    {
                        // Rethrowing with "throw ioe" resets the exception's stack trace to this
                        // point.
                        throw ioe;
                    }
                }
                else
                {
                    throw ioe;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return running;
        }
        public static bool StopCaldaNexService()
        {
            bool stopped = false;
            try
            {
                // Reverse of start order: XDMx is stopped before discovery, with up to 60 seconds
                // for each.
                using (ServiceController myServiceController = GetServiceController(xdmx_name))
                {
                    // Only a Running service is stopped. Services in other states are left alone
                    // and still count toward stopped = true.
                    if (myServiceController.Status == ServiceControllerStatus.Running)
                    {
                        myServiceController.Stop();
                        TimeSpan timeout = new TimeSpan(0, 0, 60);
                        myServiceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                    }
                }
                using (ServiceController myServiceController = GetServiceController(disc_name))
                {
                    if (myServiceController.Status == ServiceControllerStatus.Running)
                    {
                        myServiceController.Stop();
                        TimeSpan timeout = new TimeSpan(0, 0, 60);
                        myServiceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                    }
                }
                stopped = true;
            }
            catch (InvalidOperationException ioe)
            {
                if ((ioe.InnerException != null) && (ioe.InnerException.GetType().Equals(typeof(Win32Exception))))
                {
                    Win32Exception w32e = (Win32Exception)ioe.InnerException;
                    if (w32e.NativeErrorCode == 0x420)
                        // An instance of the service is already running
                        stopped = true;
                    else
                    {
                        throw ioe;
                    }
                }
                else
                {
                    throw ioe;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return stopped;
        }

        /// <summary>
        /// Checks the XDMx service only, not discovery. A missing service reports false rather than
        /// throwing.
        /// </summary>
        public static bool IsCaldaNexServiceRunning()
        {
            ServiceController myServiceController = GetServiceController(xdmx_name);
            if (myServiceController != null && myServiceController.Status == ServiceControllerStatus.Running)
                return true;
            return false;
        }
    }
}
