using System;
using System.Windows.Forms;
using System.ServiceProcess;
using Microsoft.Win32;

using AlveLin.Business.WIX;

namespace AlveLin
{
    /// <summary>
    /// Provides the methods for starting the ASPNet_State service.
    /// </summary>
    public class StartAspNetService : InstallTask
    {
        // This Windows registry key defines the location of services in the system.
        private const string SERVICE_KEY = @"SYSTEM\CurrentControlSet\Services\";

        // Defines the operating constants within the method.
        private enum ServiceStartType
        {
            /// <summary>
            /// These values are written as the service's Start DWORD, so they must keep the numbers
            /// the service registry expects.
            /// </summary>
            Automatic = 2,
            Manual = 3,
            Disabled = 4
        }

        // Used for logging.
        private static Log log = new Log();

        /// <summary>
        /// Creates an instance of the class.
        /// </summary>
        /// <param name="inputParams_">The input parameters containing diagnostic data.
        /// See <see cref="BRAVEBEX.BRAVEBEXParamters"/> for a list of parameters.
        /// </param>
        public StartAspNetService(BRAVEBEX.BRAVEBEXParamters inputParams_)
            : base(inputParams_)
        {
        }

        /// <summary>
        /// Executes the code contained in this method.
        /// </summary>
        /// <returns>True if the method is successful.</returns>
        public override bool PerformTask()
        {
            // Only install and upgrade touch the service; other operation types return success
            // without doing anything.
            if (inputParams.operationType == BRAVEBEX.OperationType.Install ||
                inputParams.operationType == BRAVEBEX.OperationType.Upgrade)
            {
                try
                {
                    // The start type is set before the status check, so the service starts on boot
                    // even if it is already running now.
                    SetServiceStartType("aspnet_state", ServiceStartType.Automatic);
                    ServiceController aspnetService = new ServiceController("aspnet_state");

                    //If the service isn’t already started, start it and wait for it to be running.
                    if (aspnetService.Status == ServiceControllerStatus.Stopped)
                    {
                        // Only a Stopped service is started; a service that is starting, pausing
                        // or paused is left as it is, and the task still reports success.
                        aspnetService.Start();
                        TimeSpan timeout = new TimeSpan(0, 0, 60); // wait up to 60 seconds for service to start
                        // If the service is not running within 60 seconds this throws
                        // TimeoutException, which fails the task.
                        aspnetService.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    }
                }
                catch (System.ComponentModel.InvalidEnumArgumentException iea)
                {
                    if (inputParams.DisplayException)
                    {
                        System.Windows.Forms.MessageBox.Show(iea.ToString());
                    }
                    // Failures here go to the plain log level, not the error level the other tasks
                    // use.
                    log.WriteLog("StartAspNetService failed with  " + iea.ToString());
                    return false;
                }
                catch (System.ServiceProcess.TimeoutException te)
                {
                    if (inputParams.DisplayException)
                    {
                        System.Windows.Forms.MessageBox.Show(te.ToString());
                    }
                    log.WriteLog("StartAspNetService failed with  " + te.ToString());
                    return false;
                }
                catch (ArgumentException a)
                {
                    if (inputParams.DisplayException)
                    {
                        System.Windows.Forms.MessageBox.Show(a.ToString());
                    }
                    log.WriteLog("StartAspNetService failed with  " + a.ToString());
                    return false;
                }
                catch (System.Security.SecurityException s)
                {
                    if (inputParams.DisplayException)
                    {
                        System.Windows.Forms.MessageBox.Show(s.ToString());
                    }
                    log.WriteLog("StartAspNetService failed with  " + s.ToString());
                    return false;
                }
                catch (ObjectDisposedException od)
                {
                    if (inputParams.DisplayException)
                    {
                        System.Windows.Forms.MessageBox.Show(od.ToString());
                    }
                    log.WriteLog("StartAspNetService failed with  " + od.ToString());
                    return false;
                }
                catch (System.IO.IOException io)
                {
                    if (inputParams.DisplayException)
                    {
                        System.Windows.Forms.MessageBox.Show(io.ToString());
                    }
                    log.WriteLog("StartAspNetService failed with  " + io.ToString());
                    return false;
                }
                catch (UnauthorizedAccessException ua)
                {
                    if (inputParams.DisplayException)
                    {
                        System.Windows.Forms.MessageBox.Show(ua.ToString());
                    }
                    log.WriteLog("StartAspNetService failed with  " + ua.ToString());
                    return false;
                }
                catch (InvalidOperationException inv)
                {
                    if (inputParams.DisplayException)
                    {
                        System.Windows.Forms.MessageBox.Show(inv.ToString());
                    }
                    log.WriteLog("StartAspNetService failed with  " + inv.ToString());
                    return false;
                }
                catch (System.ComponentModel.Win32Exception w32)
                {
                    if (inputParams.DisplayException)
                    {
                        System.Windows.Forms.MessageBox.Show(w32.ToString());
                    }
                    log.WriteLog("StartAspNetService failed with  " + w32.ToString());
                    return false;
                }
            }
            return true; // Success.
        }

        private void SetServiceStartType(String serviceName, ServiceStartType startType)
        {
            // A missing service key leaves the start type unchanged without an error; the
            // ServiceController that follows then fails when it asks for the status.
            RegistryKey serviceKey = Registry.LocalMachine.OpenSubKey(SERVICE_KEY + serviceName, true);

            if (serviceKey != null)
            {
                serviceKey.SetValue("Start", (int)startType, RegistryValueKind.DWord);
            }
        }
    }
}
