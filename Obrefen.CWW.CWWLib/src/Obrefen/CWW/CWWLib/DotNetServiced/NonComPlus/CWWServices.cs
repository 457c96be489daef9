namespace Obrefen.CWW.CWWLib.DotNetServiced.NonComPlus
{
    using System;
    using System.Management;
    using System.ServiceProcess;

    using System.Linq;

    /// <summary>Summary description for CWWService.</summary>
    public class CWWServices
    {
        /// <summary>
        /// Set by connect(). Every other service-controller method uses it without a null check, so
        /// connect() must be called first.
        /// </summary>
        private ServiceController serviceController = null;

        /// <summary>
        /// Holds the exception from the most recent failed call. It is never cleared on success, so
        /// only read it right after a call returns false.
        /// </summary>
        private Exception m_lastException = null;

        /// <summary>
        /// Indicates the type of error code that has been detected during the CWW Service WMI call.
        /// </summary>
        public enum CWWServicesErrorCodeType
        {
            /// <summary>
            /// Negative members are this library's own codes. Zero and above are returned unchanged
            /// from the WMI method call, so their order must match the numeric codes that method
            /// returns.
            /// </summary>
            ERROR_WIN32_ERROR = -3,
            ERROR_INVALID_WMI_RETURN_TYPE = -2,
            ERROR_SERVICE_NAME_NOT_FOUND = -1,
            NO_ERROR = 0,
            ERROR_REQUEST_NOT_SUPPORTED,
            ERROR_THE_USER_DID_NOT_HAVE_THE_NECESSARY_ACCESS,
            ERROR_THE_SERVICE_CANNOT_BE_STOPPED_BECAUSE_OTHER_SERVICES_THAT_ARE_RUNNING_ARE_DEPENDENT_ON_IT,
            ERROR_THE_REQUESTED_CONTROL_CODE_IS_NOT_VALID_OR_IT_IS_UNACCEPTABLE_TO_THE_SERVICE,
            ERROR_THE_REQUESTED_CONTROL_CODE_CANNOT_BE_SENT_TO_THE_SERVICE_BECAUSE_THE_STATE_OF_THE_SERVICE_WIN32_BASESERVICE_STATE_IS_EQUAL_TO_0_1_OR_2,
            ERROR_THE_SERVICE_HAS_NOT_BEEN_STARTED,
            ERROR_THE_SERVICE_DID_NOT_RESPOND_TO_THE_START_REQUEST_IN_A_TIMELY_FASHION,
            ERROR_UNKNOWN_FAILURE_WHEN_STARTING_THE_SERVICE,
            ERROR_THE_DIRECTORY_PATH_TO_THE_SERVICE_EXECUTABLE_WAS_NOT_FOUND,
            ERROR_THE_SERVICE_IS_ALREADY_RUNNING,
            ERROR_THE_DATABASE_TO_ADD_A_NEW_SERVICE_IS_LOCKED,
            ERROR_A_DEPENDENCY_FOR_WHICH_THIS_SERVICE_RELIES_ON_HAS_BEEN_REMOVED_FROM_THE_SYSTEM,
            ERROR_THE_SERVICE_FAILED_TO_FIND_THE_SERVICE_NEEDED_FROM_A_DEPENDENT_SERVICE,
            ERROR_THE_SERVICE_HAS_BEEN_DISABLED_FROM_THE_SYSTEM,
            ERROR_THE_SERVICE_DOES_NOT_HAVE_THE_CORRECT_AUTHENTICATION_TO_RUN_ON_THE_SYSTEM,
            ERROR_THIS_SERVICE_IS_BEING_REMOVED_FROM_THE_SYSTEM,
            ERROR_THERE_IS_NO_EXECUTION_THREAD_FOR_THE_SERVICE,
            ERROR_THERE_ARE_CIRCULAR_DEPENDENCIES_WHEN_STARTING_THE_SERVICE,
            ERROR_THERE_IS_A_SERVICE_RUNNING_UNDER_THE_SAME_NAME,
            ERROR_THERE_ARE_INVALID_CHARACTERS_IN_THE_NAME_OF_THE_SERVICE,
            ERROR_INVALID_PARAMETERS_HAVE_BEEN_PASSED_TO_THE_SERVICE,
            ERROR_THE_ACCOUNT_WHICH_THIS_SERVICE_IS_TO_RUN_UNDER_IS_EITHER_INVALID_OR_LACKS_THE_PERMISSIONS_TO_RUN_THE_SERVICE,
            ERROR_THE_SERVICE_EXISTS_IN_THE_DATABASE_OF_SERVICES_AVAILABLE_FROM_THE_SYSTEM,
            ERROR_THE_SERVICE_IS_CURRENTLY_PAUSED_IN_THE_SYSTEM
        }

        /// <summary>
        /// Upper bound of the accepted WMI return range. With 24 members after NO_ERROR this is 24,
        /// so adding a member at the end widens the range.
        /// </summary>
        private  const int CWWServicesErrorCodeTypeMax = (int) CWWServicesErrorCodeType.ERROR_THE_SERVICE_IS_CURRENTLY_PAUSED_IN_THE_SYSTEM;

        /// <summary>
        /// Lower bound of the range. Out-of-range WMI results are also mapped to this value.
        /// </summary>
        private  const int CWWServicesErrorCodeTypeMin = (int) CWWServicesErrorCodeType.ERROR_WIN32_ERROR;
        
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public CWWServices()
        {

        }
        #endregion

        /// <summary>
        /// This operation initializes the service controller, allowing you to set the machine name to access non-local NT Services.
        /// </summary>
        /// <param name="strHost">The machine name </param>
        /// <param name="strServiceName">The name of the service</param>
        public bool connect(string strHost, string strServiceName)
        {
            try
            {
                this.serviceController = new ServiceController();
                this.serviceController.ServiceName = strServiceName;
                // A null host, or any host containing "localhost" in any case, leaves MachineName
                // at its default, which is the local machine.
                if (strHost != null && strHost.ToLower().IndexOf("localhost") < 0)
                    this.serviceController.MachineName = strHost;

                return true;
            }
            catch (ArgumentException e)
            {
                m_lastException = e;
                return false;
            }
            catch (System.InvalidOperationException e)
            {
                m_lastException = e;
                return false;
            }
            
        }


        /// <summary>
        /// Its returns the exception object.
        /// </summary>
        public Exception LastException
        {
            get { return m_lastException; }
        }

        /// <summary>
        /// Disconnects this service controller from the service and frees any allocated resources.
        /// </summary>
        public void close()
        {
            if (this.serviceController != null)
                this.serviceController.Close();
        }

        /// <summary>
        /// Gets the current status of the service.
        /// </summary>
        public int getStatus()
        {
            // Returns the ServiceControllerStatus numeric value. The status may be cached, because
            // unlike stop() and start() this does not call Refresh().
            return (int)this.serviceController.Status;
        }

        /// <summary>
        /// Gets the current Service status of the service.
        /// </summary>
        public ServiceControllerStatus getStatusEnum()
        {
            return this.serviceController.Status;
        }

        /// <summary>
        /// Stops the service, if it can be stopped, and puts it into the ServiceControllerStatus.Stopped state. 
        /// Stopping a service will also excecute any committed changes made since the last refresh.
        /// </summary>
        public bool stop(int intWaitSeconds)
        {
            try
            {
                //---Stop the Service
                this.serviceController.Refresh();
                // Only a Running service is stopped. In any other state, including StopPending or
                // Paused, this returns true without waiting.
                if (this.serviceController.Status == ServiceControllerStatus.Running)
                {
                    this.serviceController.Stop();
                    // The wait is in seconds, so 90 becomes 1 min 30 s. A negative value makes
                    // WaitForStatus throw, which the ArgumentException handler turns into false.
                    System.TimeSpan waitObj = new TimeSpan(0, 0, intWaitSeconds); //hr, min, sec
                    this.serviceController.WaitForStatus(ServiceControllerStatus.Stopped, waitObj);
                }
                return true;
            }
            catch (System.ComponentModel.InvalidEnumArgumentException e)
            {
                m_lastException = e;
                return false;
            }
            catch (System.ServiceProcess.TimeoutException e)
            {
                m_lastException = e;
                return false;
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                m_lastException = e;
                return false;
            }
            catch (System.InvalidOperationException e)
            {
                m_lastException = e;
                return false;
            }
            catch (ArgumentException e)
            {
                m_lastException = e;
                return false;
            }


        }

        /// <summary>
        /// Starts the service, if it is startable and puts it into the ServiceControllerStatus.Running state. 
        /// </summary>
        /// <param name="intWaitSeconds">Time to wait for the service before starting the other service or stop the start progress</param>
        /// <param name="startDependentServices">A flag indicate whether to start the dependent service or not. 
        /// True - start the dependent service.
        /// False - do not start the dependent service.
        /// </param>
        /// <returns>True if the service started successfully, else return false</returns>
        public bool start(int intWaitSeconds, bool startDependentServices)
        {
            try
            {
                this.serviceController.Refresh();

                // Only a Stopped service is started. Dependent services are still walked when the
                // service was already running.
                if (this.serviceController.Status == ServiceControllerStatus.Stopped)
                {
                    //---Start the Service
                    this.serviceController.Start();
                    System.TimeSpan waitObj = new TimeSpan(0, 0, intWaitSeconds); //hr, min, sec
                    this.serviceController.WaitForStatus(ServiceControllerStatus.Running, waitObj);
                }
                // Failures while starting dependents are recorded in LastException but are not
                // reported here, so this still returns true.
                if (startDependentServices)
                    this.startDependentServices(this.serviceController);

                return true;
            }
            catch (System.ComponentModel.InvalidEnumArgumentException e)
            {
                m_lastException = e;
                return false;
            }
            catch (System.ServiceProcess.TimeoutException e)
            {
                m_lastException = e;
                return false;
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                m_lastException = e;
                return false;
            }
            catch (System.InvalidOperationException e)
            {
                m_lastException = e;
                return false;
            }

        }

        /// <summary>
        /// Walks the dependents depth-first, giving each stopped dependent a fixed 30 s to reach
        /// Running. The first exception ends the walk at that level.
        /// </summary>
        private void startDependentServices(ServiceController controller)
        {
            try
            {
                foreach (ServiceController ctlr in controller.DependentServices)
                {
                    if (ctlr.Status == ServiceControllerStatus.Stopped)
                    {
                        ctlr.Start();
                        ctlr.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));
                    }

                    // Recurses into each dependent's own dependents whether or not it was just
                    // started.
                    startDependentServices(ctlr);
                }
            }
            catch (System.InvalidOperationException e)
            {
                this.m_lastException = e;
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                this.m_lastException = e;
            }
            catch (System.ComponentModel.InvalidEnumArgumentException e)
            {
                this.m_lastException = e;
            }
            catch (System.ServiceProcess.TimeoutException e)
            {
                this.m_lastException = e;
            }
            catch (ArgumentException e)
            {
                this.m_lastException = e;
            }
            catch (System.OverflowException e)
            {
                this.m_lastException = e;
            }
        }












        #region Query operations

        /// <summary>
        /// Default options, so the connection uses the caller's credentials.
        /// </summary>
        private ConnectionOptions m_options = new ConnectionOptions();
        private ManagementScope m_scope = null;
        private WqlObjectQuery m_woq   = new WqlObjectQuery();
       
        private string m_scopeName = "\\root\\CIMV2";

        /// <summary>
        /// Connect off of server to this service control implementation.
        /// </summary>
        public void init(string strServerName)
        {
            // Builds a path such as \\server1\root\CIMV2. Connect() throws on an unreachable host
            // or denied access, and that is not caught here.
            m_scope = new ManagementScope("\\\\" + strServerName + m_scopeName, m_options);
            m_scope.Connect();
        }

        /// <summary>
        /// Gets the service object
        /// </summary>
        public string getState(string strServiceName, string strUnknown)
        {
            string[] arrStrPropertyNames = new string[1] { "State" };
            string[] arrStrPropertyVals = getProperties(arrStrPropertyNames, strServiceName, strUnknown);
            // Null if no service has that name. strUnknown is used only when the service exists
            // but the property is null.
            return arrStrPropertyVals[0];
        }


        /// <summary>
        /// Gets the state of service object.
        /// </summary>
        public string getStarted(string strServiceName, string strUnknown)
        {
            string[] arrStrPropertyNames = new string[1] { "Started" };
            string[] arrStrPropertyVals = getProperties(arrStrPropertyNames, strServiceName, strUnknown);
            return arrStrPropertyVals[0];
        }

        /// <summary>
        /// Get the Service object property values.
        /// </summary>
        public string[] getProperties(string[] arrStrPropertyNames, string strServiceName, string strUnknown)
        {
            // Entries stay null unless a matching service is found.
            string[] arrStrPropVals = new string[arrStrPropertyNames.Length];

            // Fetches every service and filters by name in code. The name comparison is exact and
            // case-sensitive.
            m_woq.QueryString = "select * from Win32_Service";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(m_scope, m_woq);

            foreach (ManagementObject service in searcher.Get())
            {
                if ((service["Name"] != null) && strServiceName == service["Name"].ToString())
                {
                    int intIndex = 0;
                    foreach (string sPropName in arrStrPropertyNames)
                    {
                        // Values fill the array in the same order as arrStrPropertyNames.
                        if (service[sPropName] != null)
                        {
                            arrStrPropVals[intIndex] = service[sPropName].ToString();
                        }
                        else
                        {
                            arrStrPropVals[intIndex] = strUnknown;
                        }
                        intIndex++;
                    }
                }
            }
            return arrStrPropVals;
        }

        /// <summary>
        /// Priamry method to start the service remotely 
        /// </summary>
        /// <param name="serviceName"> return code - checkout msdn for reutrn codes for win32service class for win32 errors</param>
        public int startService(string serviceName)
        {
            return invokeMethodSync("StartService", serviceName);
        }

        /// <summary>
        /// Priamry method to stop service remotely 
        /// </summary>
        /// <param name="serviceName"> return code - checkout msdn for reutrn codes for win32service class for win32 errors</param>
        public int stopServiceSync(string serviceName)
        {
            return invokeMethodSync("StopService", serviceName);
        }

        /// <summary>
        /// This method is used to invoke the Methods to control a service(start ,stop)
        /// </summary>
        /// <param name="serviceName">The name of the service</param>
        private int invokeMethodSync(string methodName, string serviceName)
        {
            m_woq.QueryString = "select * from Win32_Service";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(m_scope, m_woq);

            foreach (ManagementObject service in searcher.Get())
            {
                if ((service["Name"] != null) && serviceName == service["Name"].ToString())
                {
                    // StartService and StopService take no arguments, so a single null slot is
                    // passed.
                    object[] arrInParams = new object[1];
                    object wmiMethodReturn = service.InvokeMethod(methodName, arrInParams);
                    // Only an exact UInt32 return is treated as a status code.
                    if (wmiMethodReturn.GetType() == System.Type.GetType("System.UInt32"))
                    {
                        //---Return the status value
                        {
                            int intOutput = System.Convert.ToInt32(wmiMethodReturn);
                            // Codes outside -3..24 become ERROR_WIN32_ERROR. For example, a return
                            // of 25 yields -3.
                            if (intOutput > CWWServicesErrorCodeTypeMax || intOutput < CWWServicesErrorCodeTypeMin)
                            {
                                return CWWServicesErrorCodeTypeMin;
                            }

                            return intOutput;

                        }
                    }
                    else
                    {
                        //---Invalid return type
                        return (int)CWWServicesErrorCodeType.ERROR_INVALID_WMI_RETURN_TYPE;
                    }
                }
            }

            // Also returned when the query yields no services at all.
            return (int)CWWServicesErrorCodeType.ERROR_SERVICE_NAME_NOT_FOUND;
        }

        #endregion
    }
}
