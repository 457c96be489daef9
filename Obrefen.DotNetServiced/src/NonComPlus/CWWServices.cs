using System;
using System.Management;
using System.ServiceProcess;

namespace Obrefen.DotNetServiced.NonComPlus
{
    /// <summary>
    /// In-process Windows service control: connect/start/stop/getStatus act on one service through
    /// the service control manager; init, the property queries and startService/stopServiceSync
    /// go through WMI (Win32_Service) on the server given to init.
    /// </summary>
    public class CWWServices : ICWWServices
    {
        private ServiceController serviceController;
        private Exception m_lastException;
        private ManagementScope m_scope;

        public Exception LastException
        {
            get { return m_lastException; }
        }

        public bool connect(string strHost, string strServiceName)
        {
            try
            {
                serviceController = new ServiceController();
                serviceController.ServiceName = strServiceName;
                if (strHost != null && strHost.ToLower().IndexOf("localhost") < 0)
                    serviceController.MachineName = strHost;
                return true;
            }
            catch (ArgumentException e)
            {
                m_lastException = e;
                return false;
            }
            catch (InvalidOperationException e)
            {
                m_lastException = e;
                return false;
            }
        }

        public void close()
        {
            if (serviceController != null)
            {
                serviceController.Close();
                serviceController = null;
            }
        }

        public int getStatus()
        {
            if (serviceController == null)
                return (int)Obrefen.DotNetServiced.CWWServices.CWWServicesErrorCodeType.ERROR_SERVICE_NAME_NOT_FOUND;
            try
            {
                serviceController.Refresh();
                return (int)serviceController.Status;
            }
            catch (InvalidOperationException e)
            {
                m_lastException = e;
                return (int)Obrefen.DotNetServiced.CWWServices.CWWServicesErrorCodeType.ERROR_SERVICE_NAME_NOT_FOUND;
            }
        }

        public bool start(int intWaitSeconds, bool startDependentServices)
        {
            try
            {
                serviceController.Refresh();
                if (serviceController.Status == ServiceControllerStatus.Stopped)
                {
                    serviceController.Start();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(intWaitSeconds));
                }
                if (startDependentServices)
                    StartDependents(serviceController, intWaitSeconds);
                return true;
            }
            catch (Exception e)
            {
                if (!IsServiceError(e))
                    throw;
                m_lastException = e;
                return false;
            }
        }

        private void StartDependents(ServiceController controller, int intWaitSeconds)
        {
            foreach (ServiceController dependent in controller.DependentServices)
            {
                if (dependent.Status == ServiceControllerStatus.Stopped)
                {
                    dependent.Start();
                    dependent.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(intWaitSeconds));
                }
                StartDependents(dependent, intWaitSeconds);
            }
        }

        public bool stop(int intWaitSeconds)
        {
            try
            {
                serviceController.Refresh();
                if (serviceController.Status == ServiceControllerStatus.Running)
                {
                    serviceController.Stop();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(intWaitSeconds));
                }
                return true;
            }
            catch (Exception e)
            {
                if (!IsServiceError(e))
                    throw;
                m_lastException = e;
                return false;
            }
        }

        private static bool IsServiceError(Exception e)
        {
            return e is InvalidOperationException || e is System.ServiceProcess.TimeoutException
                || e is System.ComponentModel.Win32Exception || e is ArgumentException;
        }

        public void init(string strServerName)
        {
            m_scope = new ManagementScope("\\\\" + strServerName + "\\root\\CIMV2", new ConnectionOptions());
            m_scope.Connect();
        }

        public string getState(string strServiceName, string strUnknown)
        {
            return getProperties(new string[] { "State" }, strServiceName, strUnknown)[0];
        }

        public string getStarted(string strServiceName, string strUnknown)
        {
            return getProperties(new string[] { "Started" }, strServiceName, strUnknown)[0];
        }

        /// <summary>The named Win32_Service properties in the order asked; null entries when there is no such service.</summary>
        public string[] getProperties(string[] arrStrPropertyNames, string strServiceName, string strUnknown)
        {
            string[] values = new string[arrStrPropertyNames.Length];
            ManagementObject service = FindService(strServiceName);
            if (service != null)
            {
                for (int i = 0; i < arrStrPropertyNames.Length; i++)
                {
                    object value = service[arrStrPropertyNames[i]];
                    values[i] = value != null ? value.ToString() : strUnknown;
                }
            }
            return values;
        }

        public int startService(string serviceName)
        {
            return InvokeServiceMethod("StartService", serviceName);
        }

        public int stopServiceSync(string serviceName)
        {
            return InvokeServiceMethod("StopService", serviceName);
        }

        private ManagementObject FindService(string serviceName)
        {
            ObjectQuery query = new WqlObjectQuery("select * from Win32_Service");
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(m_scope, query))
            {
                foreach (ManagementObject service in searcher.Get())
                {
                    if (service["Name"] != null && serviceName == service["Name"].ToString())
                        return service;
                }
            }
            return null;
        }

        /// <summary>The WMI method's result code, or one of the negative CWWServicesErrorCodeType codes.</summary>
        private int InvokeServiceMethod(string methodName, string serviceName)
        {
            ManagementObject service = FindService(serviceName);
            if (service == null)
                return (int)Obrefen.DotNetServiced.CWWServices.CWWServicesErrorCodeType.ERROR_SERVICE_NAME_NOT_FOUND;

            object result = service.InvokeMethod(methodName, new object[1]);
            if (!(result is uint))
                return (int)Obrefen.DotNetServiced.CWWServices.CWWServicesErrorCodeType.ERROR_INVALID_WMI_RETURN_TYPE;

            int code = Convert.ToInt32(result);
            if (code > (int)Obrefen.DotNetServiced.CWWServices.CWWServicesErrorCodeType.ERROR_THE_SERVICE_IS_CURRENTLY_PAUSED_IN_THE_SYSTEM)
                return (int)Obrefen.DotNetServiced.CWWServices.CWWServicesErrorCodeType.ERROR_WIN32_ERROR;
            return code;
        }
    }
}
