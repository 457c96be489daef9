using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Resources;
using System.Threading;
using System.ComponentModel;
using System.ServiceProcess;
using Obrefen.GARDETRA.WinFormsControls;
using MessageBox = System.Windows.Forms.MessageBox;
using Obrefen.GARDETRA.XDM.Utils;
namespace Config_Utility
{
    using Config_Utility.Dialogs;
	///	<summary>
	///	Stops and restarts the application services and resets IIS
	/// </summary>
    public sealed class RestartServices
    {
        /// <summary>
        /// The name is resolved through the PATH like any other executable, so no full path is
        /// given.
        /// </summary>
        private const string IIS_FILENAME = "iisreset";
        private ResourceManager rm;
        private Config_Utility.Dialogs.Progress pg;
        Thread ts;
        /// <summary>
        /// Static, so the stopped state is shared by every instance and survives a new
        /// RestartServices being created for the restart.
        /// </summary>
        private static bool isStopped = false;

        #region constructor

        public RestartServices()
        {
            // Language resources are looked up in a "resources" folder one level above the
            // executable's folder.
            string langPath = Application.StartupPath + System.IO.Path.DirectorySeparatorChar + @"..\resources" + System.IO.Path.DirectorySeparatorChar;

            rm = ResourceManager.CreateFileBasedResourceManager("language", langPath, null);
        }
        #endregion constructor

        /// <summary>
        /// StopService
        /// </summary>
        public bool StopService(string srvName)
        {
            bool retValue = true;
            System.ServiceProcess.ServiceController sc = null;
            string name = string.Empty;
            // Stopping gets 40 seconds, ten more than the 30 seconds allowed for starting.
            TimeSpan timeOut = new TimeSpan(0, 0, 40);
            try
            {
                // Only Windows NT-family systems have the Service Control Manager that
                // ServiceController talks to.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    throw new System.PlatformNotSupportedException(BaseAppContext.GetString("SDE_ONLY_RUNS_WINDOWS"));
                }
                name = srvName;
                sc = new System.ServiceProcess.ServiceController(name);
                // A service that is not installed counts as already stopped, so the caller carries
                // on with the next one.
                if (!ServiceExists(name))
                    return true;

                // Services that are stopped, starting or pending are left alone; only a running
                // service is asked to stop.
                if (sc.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    // This checks CanStop, so a running service that does not accept a stop
                    // request is reported as not stoppable.
                    if (sc.CanStop)
                    {
                        sc.Stop();
                        sc.Refresh();
                        try
                        {
                            // WaitForStatus polls until the service reports Stopped or the 40
                            // seconds run out.
                            sc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, timeOut);
                        }
                        catch (System.ServiceProcess.TimeoutException)
                        {
                            throw new System.ServiceProcess.TimeoutException(AppContext.GetAndReplace("SDE_PCT_STOPPED", "%SERVICE%", sc.DisplayName));
                        }
                    }
                    else
                    {
                        throw new DMException(AppContext.GetAndReplace("SDE_PCT_COULD_NOT", "%SERVICE%", sc.DisplayName));
                    }
                }
                sc.Close();
                sc = null;
            }
            catch (System.ArgumentException)
            {
                throw new DMException(AppContext.GetAndReplace("SDE_PCT_COULD_NOT", "%SERVICE%", srvName));
            }
            catch (DMException)
            {
                throw new DMException(AppContext.GetAndReplace("SDE_PCT_COULD_NOT", "%SERVICE%", srvName));
            }
            catch (System.ServiceProcess.TimeoutException)
            {
                throw new DMException(AppContext.GetAndReplace("SDE_PCT_COULD_NOT", "%SERVICE%", srvName));
            }
            // This is always true when no exception is thrown, including when the service does not
            // exist.
            return retValue;

        }

        /// <summary>
        /// ServiceExists
        /// </summary>
        private bool ServiceExists(string serviceName)
        {
            System.ServiceProcess.ServiceController[] services = System.ServiceProcess.ServiceController.GetServices();
            bool serviceExists = false;
            for (int index = 0; index < services.Length; index++)
            {
                if (services[index].ServiceName.ToLower() == serviceName.ToLower())
                {
                    serviceExists = true;
                    break;
                }
            }
            return serviceExists;
        }

        /// <summary>
        /// StartService
        /// </summary>
        public bool StartService(string srvName)
        {
            bool retValue = true;
            System.ServiceProcess.ServiceController sc = null;
            string name = string.Empty;
            TimeSpan timeOut = new TimeSpan(0, 0, 30);
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                throw new System.PlatformNotSupportedException(BaseAppContext.GetString("SDE_ONLY_RUNS_WINDOWS"));
            }
            name = srvName;
            sc = new System.ServiceProcess.ServiceController(name);
            // A missing service is treated as success, matching StopService.
            if (!ServiceExists(name))
                return true;
            // Only a service that is fully Stopped is started; a StopPending one is left as it is.
            if (sc.Status == System.ServiceProcess.ServiceControllerStatus.Stopped)
            {
                sc.Start();
                try
                {
                    sc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, timeOut);
                }
                catch (System.ServiceProcess.TimeoutException)
                {
                    retValue = false;
                    // A timeout surfaces as a DMException, so retValue stays true on every path
                    // that actually returns.
                    throw new DMException(AppContext.GetAndReplace("SDE_PCT_SERVICE_DID", "%SERVICE%", sc.DisplayName));

                }
            }
            sc.Close();
            sc = null;
            return retValue;
        }

        /// <summary>
        /// stop
        /// </summary>
        public bool stop()
        {
            Boolean retValue = false;
            ts = new Thread(stopService);
            pg = new Progress(BaseAppContext.GetString("SDE_STOPPING_SERVICES"));
            try
            {
                // The thread is started before ShowDialog, so the worker's first Sleep gives the
                // dialog time to appear before it is updated.
                ts.Start();
                if (pg.ShowDialog() == DialogResult.OK)
                {
                    retValue = true;
                    // isStopped is set only on an OK result, so a cancelled stop keeps the
                    // previous state.
                    isStopped = true;
                }
                else
                {
                    retValue = false;
                }
            }
            catch (System.Threading.ThreadStateException tse)
            {
                retValue = false;
                AppContext.error(tse);
                // On these exceptions the services are recorded as stopped even though the stop
                // may not have finished.
                isStopped = true;

            }

            catch (System.OutOfMemoryException oom)
            {
                retValue = false;
                AppContext.error(oom);
                isStopped = true;

            }
            catch (System.InvalidOperationException ioe)
            {
                retValue = false;
                AppContext.error(ioe);
                isStopped = true;

            }
            return retValue;
        }

        /// <summary>
        /// start
        /// </summary>
        public bool start()
        {
            Boolean retValue = false;
            pg = new Progress(BaseAppContext.GetString("SDE_RESTARTING_SERVICES"));
            ts = new Thread(restartService);
            try
            {
                ts.Start();
                if (pg.ShowDialog() == DialogResult.OK)
                {
                    isStopped = false;
                    retValue = true;
                }
            }
            catch (System.Threading.ThreadStateException tse)
            {
                retValue = false;
                AppContext.error(tse);

            }

            catch (System.OutOfMemoryException oom)
            {
                retValue = false;
                AppContext.error(oom);

            }
            catch (System.InvalidOperationException ioe)
            {
                retValue = false;
                AppContext.error(ioe);
            }
            return retValue;
        }

        /// <summary>
        /// stopService
        /// </summary>
        public void stopService()
        {
            try
            {
                // A short pause lets the progress dialog open before setMessage is called on it.
                System.Threading.Thread.Sleep(100);

                pg.setMessage(AppContext.GetAndReplace("SDE_STOPPING_PCT", "%SERVICE%", AppContext.SchedulerService));
                this.StopService(AppContext.SchedulerService);


                pg.setMessage(AppContext.GetAndReplace("SDE_STOPPING_PCT", "%SERVICE%", AppContext.DiscoveryService));
                this.StopService(AppContext.DiscoveryService);

                if (BaseAppContext.ProductName == "Obrefen Device Manager")
                {
                    pg.setMessage(AppContext.GetAndReplace("SDE_STOPPING_PCT", "%SERVICE%", AppContext.SDKService));
                    this.StopService(AppContext.SDKService);
                    // Setting DialogResult on a modal form closes it, which ends the ShowDialog
                    // call in stop().
                    pg.DialogResult = DialogResult.OK;
                }
                else
                {
                    pg.DialogResult = DialogResult.OK;
                }
            }
            catch (DMException dmex)
            {
                if (MessageBox.Show(dmex.Message + " " + BaseAppContext.GetString("SDE_PLEASE_TRY_AGAIN1"),

                null,
                MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    pg.DialogResult = DialogResult.Cancel;
                }
            }
            catch (System.ArgumentException argex)
            {
                // When a service cannot be stopped, StopService throws a DMException, which is
                // handled in the block above.
                if (MessageBox.Show(argex.Message + " " + BaseAppContext.GetString("SDE_PLEASE_TRY_AGAIN1"),

                null,
                MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    pg.DialogResult = DialogResult.Cancel;
                }

            }
            catch (System.InvalidOperationException ioex)
            {
                if (MessageBox.Show(ioex.Message + " " + BaseAppContext.GetString("SDE_PLEASE_TRY_AGAIN1"),

                null,
                MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    pg.DialogResult = DialogResult.Cancel;
                }

            }
            catch (System.ComponentModel.Win32Exception wex)
            {
                if (MessageBox.Show(wex.Message + " " + BaseAppContext.GetString("SDE_PLEASE_TRY_AGAIN1"),

                null,
                MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    pg.DialogResult = DialogResult.Cancel;
                }
            }
            catch (System.OverflowException ofx)
            {
                if (MessageBox.Show(ofx.Message + " " + BaseAppContext.GetString("SDE_PLEASE_TRY_AGAIN1"),

                null,
                MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    pg.DialogResult = DialogResult.Cancel;
                }
            }

        }

        /// <summary>
        /// restartService
        /// </summary>
        public void restartService()
        {
            try
            {
                System.Threading.Thread.Sleep(100);
                pg.setMessage(AppContext.GetAndReplace("SDE_RESTARTING_PCT", "%SERVICE%", AppContext.DiscoveryService));
                this.StartService(AppContext.DiscoveryService);

                if (BaseAppContext.ProductName == "Obrefen Device Manager")
                {
                    pg.setMessage(AppContext.GetAndReplace("SDE_RESTARTING_PCT", "%SERVICE%", AppContext.SDKService));
                    this.StartService(AppContext.SDKService);
                }
                pg.setMessage(AppContext.GetAndReplace("SDE_RESTARTING_PCT", "%SERVICE%", AppContext.SchedulerService));
                this.StartService(AppContext.SchedulerService);

                // Waits a fixed 25 seconds after the last start before the progress dialog closes
                // with OK.
                System.Threading.Thread.Sleep(25000);
                pg.DialogResult = DialogResult.OK;

            }
            catch (DMException)
            {
                // Any failure from StartService closes the dialog with Cancel.
                pg.DialogResult = DialogResult.Cancel;
            }
            catch (System.InvalidOperationException ioe)
            {
                AppContext.error(ioe);
                pg.DialogResult = DialogResult.Cancel;
            }
            catch (System.ComponentModel.Win32Exception w32e)
            {
                AppContext.error(w32e);
                pg.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// servicesStopped
        /// </summary>
        public bool servicesStopped
        {
            get
            {
                Boolean retValue = false;
                ServiceController controller = new ServiceController(AppContext.SchedulerService);
                ServiceController controller2 = new ServiceController(AppContext.DiscoveryService);
                // The SDK controller is created for every product, but its status is read only for
                // Device Manager.
                ServiceController controller3 = new ServiceController(AppContext.SDKService);

                if (controller.Status == ServiceControllerStatus.Stopped
                || controller.Status == ServiceControllerStatus.StopPending
                || controller2.Status == ServiceControllerStatus.Stopped
                || controller2.Status == ServiceControllerStatus.StopPending)
                {
                    retValue = true;
                }
                else if (BaseAppContext.ProductName == "Obrefen Device Manager")
                {
                    if (controller3.Status == ServiceControllerStatus.Stopped
                        || controller3.Status == ServiceControllerStatus.StopPending)
                    {
                        retValue = true;
                    }
                }
                return retValue;
            }

        }

        public bool resetIIS()
        {
            bool retValue = false;
            // The progress dialog is created before the worker starts, and the worker starts once
            // it is shown, so the worker always reports to this dialog after ShowDialog began.
            pg = new Progress(BaseAppContext.GetString("SDE_RESETTING_INTERNET_INFORMATION"));

            System.Threading.Thread t = new System.Threading.Thread(resetProcessThread);

            if (pg.ShowDialogAndStart(t.Start) == DialogResult.OK)
            {
                retValue = true;
            }

            return retValue;
        }
        public bool IsStopped
        {
            get
            {
                return isStopped;
            }
        }
        private void resetProcessThread()
        {
            Process p = new Process();

            p.StartInfo.FileName = IIS_FILENAME;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            try
            {
                p.Start();

                // The call blocks until iisreset exits, with no timeout.
                p.WaitForExit();

                pg.DialogResult = DialogResult.OK;

            }
            catch (System.ArgumentException ae)
            {
                AppContext.error(ae);

                pg.DialogResult = DialogResult.Cancel;

            }
            catch (System.InvalidOperationException ioe)
            {
                AppContext.error(ioe);

                pg.DialogResult = DialogResult.Cancel;

            }
            catch (System.ComponentModel.Win32Exception w32e)
            {
                AppContext.error(w32e);

                pg.DialogResult = DialogResult.Cancel;
            }

        }


    }
}
