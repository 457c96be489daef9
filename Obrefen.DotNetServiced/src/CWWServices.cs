using System;
using System.ServiceProcess;

namespace Obrefen.DotNetServiced
{
    /// <summary>
    /// This class handles Windows services
    /// </summary>
    public class CWWServices : ICWWServices
    {
        #region Member Variables

        /// <summary>
        /// Chosen in the constructor from RunInComPlus and never replaced afterwards.
        /// </summary>
        private ICWWServices services = null;

        #endregion


        #region Public Methods

        #region Constructor

        /// <summary>
        /// Initialize the services class
        /// </summary>
        public CWWServices()
        {
            // Reading IsComponentInComPlus loads the config file. Constructing this class
            // therefore throws IOException if the config file cannot be found or read.
            if (ConfigFileManager.IsComponentInComPlus)
                services = new Obrefen.DotNetServiced.ComPlus.CWWServices();
            else
                services = new Obrefen.DotNetServiced.NonComPlus.CWWServices();

        }

        #endregion


        #region methods
        /// <summary>
        /// Releases the _service object.
        /// Marks the service as NOT INITIALIZED
        /// </summary>
        public void close()
        {
            // close only releases the current connection on the underlying implementation. The
            // wrapper object can still be used afterwards.
            services.close();
        }//eof:method:close()

        /// <summary>
        /// Connects to a service given the service name and the host on which the service is running.
        /// </summary>
        /// <param name="strHost">IP Address</param>
        /// <param name="strServiceName">Service Name</param>
        /// <returns>True indicates success, False indicates Failure</returns>
        public bool connect(string strHost, string strServiceName)
        {
            // connect must succeed before getStatus, start or stop can act on a service. Those
            // methods work on the connected service, not on a name passed to them.
            return services.connect(strHost, strServiceName);

        }//eof:method:connect()

        /// <summary>
        /// returns an array of requested properties, if successful, <br/>
        /// returns null otherwise
        /// </summary>
        /// <param name="arrStrPropertyNames">Array Property Names</param>
        /// <param name="strServiceName">Service Name</param>
        /// <param name="strUnknown">Unknown</param>
        /// <returns></returns>
        public string[] getProperties(string[] arrStrPropertyNames, string strServiceName, string strUnknown)
        {
            return services.getProperties(arrStrPropertyNames, strServiceName, strUnknown);
        }//eof:method:getProperties()

        /// <summary>
        /// returns a string holding the Started value for the requested service.
        /// returns "unknown" if the value was not successfully determined.
        /// </summary>
        /// <param name="strServiceName">Service Name</param>
        /// <param name="strUnknown">Unknown</param>
        /// <returns></returns>
        public string getStarted(string strServiceName, string strUnknown)
        {
            return services.getStarted(strServiceName, strUnknown);
        }//eof:method:getStarted()

        /// <summary>
        /// returns a string holding the State value for the requested service.
        /// returns "unknown" if the value was not successfully determined.
        /// </summary>
        /// <param name="strServiceName">Service Name</param>
        /// <param name="strUnknown">Unknown</param>
        /// <returns></returns>
        public string getState(string strServiceName, string strUnknown)
        {
            return services.getState(strServiceName, strUnknown);
        }//eof:method:getState()

        /// <summary>
        /// returns an integer holding the DWORD status value for the connected service.
        /// The DWORD status value normally corresponds to one of the windows errors in
        /// winerror.h but if that's not the case then the CWWServiceErrorCodeType is used
        /// instead of the Windows error codes.
        /// If the service is not connected, returns CWWServicesErrorCodeType.ERROR_SERVICE_NAME_NOT_FOUND
        /// </summary>
        public int getStatus()
        {
            // The returned value mixes two kinds of codes: Windows error codes and
            // CWWServicesErrorCodeType values. Negative values are always members of
            // CWWServicesErrorCodeType.
            return services.getStatus();
        }//eof:method:getStatus()

        /// <summary>
        /// returns an ServiceControllerStatus enum value for the connected service.
        /// </summary>
        public ServiceControllerStatus getStatusEnum()
        {
            // This reinterprets getStatus's integer as ServiceControllerStatus without any check.
            // Error codes such as -1 become enum values with no name.
            return (ServiceControllerStatus)services.getStatus();
        }//eof:method:getStatusEnum()

        /// <summary>
        /// Calls all services with the intention of making the services in a connected state. <br/>
        /// So, if the services are in ERROR or 'NOT_INITIALIZED' state, then we want them <br/>
        /// to come out of those states and establish a connection. 
        /// </summary>
        /// <param name="strServerName">IP Address</param>
        public void init(string strServerName)
        {
            // Asks the underlying implementation to bring its services out of error or
            // uninitialised states, for the given server.
            services.init(strServerName);
        }//eof:method:init()



        /// <summary>
        /// starts the connected service
        /// returns true if successful in starting the service, returns false otherwise
        /// </summary>
        /// <param name="intWaitSeconds">Waiting Seconds</param>
        /// <param name="startDependentServices">Dependent Services</param>
        /// <returns></returns>
        public bool start(int intWaitSeconds, bool startDependentServices)
        {
            // intWaitSeconds is passed through unchanged. The implementation decides how long it
            // waits and whether dependent services are started.
            return services.start(intWaitSeconds, startDependentServices);
        }//eof:method:start()

        /// <summary>
        /// Start the service
        /// </summary>
        /// <param name="serviceName">Service Name</param>
        /// <returns></returns>
        public int startService(string serviceName)
        {
            // Unlike start, this method takes a service name and returns an integer status code.
            return services.startService(serviceName);
        }
        /// <summary>
        /// stops the connected service
        /// returns true if successful in stopping the service, returns false otherwise
        /// </summary>
        /// <param name="intWaitSeconds">Waiting Seconds</param>
        /// <returns></returns>
        public bool stop(int intWaitSeconds)
        {
            return services.stop(intWaitSeconds);
        }//eof:method:stop()

        /// <summary>
        /// Stop SYnchronous
        /// </summary>
        /// <param name="serviceName">Service Name</param>
        /// <returns></returns>
        public int stopServiceSync(string serviceName)
        {
            // Returns an integer status code, not a bool like stop does.
            return services.stopServiceSync(serviceName);
        }

        /// <summary>
        /// Last Exception
        /// </summary>
        public System.Exception LastException
        {
            // Holds the last exception recorded by the implementation. It may relate to an earlier
            // call, not the most recent one.
            get { return services.LastException; }
        }//eof:method:LastException()

        #endregion methods
        #endregion Public Methods


        #region Other Public's

        /// <summary>
        /// aligned with the kernel error codes stored in winerror.h (not using 'true' error codes from 14500 to_30900 on purpose).<br/>
        /// The reason for doing this was because:<br/>
        ///     - some are repeated (kernel error codes have a whopping 3 ERROR_CANNOT_OPEN_FILENAME<br/>
        ///     - complex retrieval<br/>
        /// Also, there are some Win32ServiceErrorCode's that we do not get back from the sp's any more,  we get other codes<br/>
        /// these codes were added to cover those cases.<br/>
        /// </summary>
        public enum CWWServicesErrorCodeType
        {
            /// <summary>
            /// ERROR_WIN32_ERROR
            /// </summary>
            ERROR_WIN32_ERROR = -3,

            /// <summary>
            /// ERROR_INVALID_WMI_RETURN_TYPE
            /// </summary>
            ERROR_INVALID_WMI_RETURN_TYPE = -2,

            /// <summary>
            /// ERROR_SERVICE_NAME_NOT_FOUND
            /// </summary>
            ERROR_SERVICE_NAME_NOT_FOUND = -1,

            /// <summary>
            /// NO_ERROR
            /// </summary>
            NO_ERROR = 0,

            /// <summary>
            /// ERROR_REQUEST_NOT_SUPPORTED
            /// </summary>
            ERROR_REQUEST_NOT_SUPPORTED = 1,

            /// <summary>
            /// ERROR_THE_USER_DID_NOT_HAVE_THE_NECESSARY_ACCESS
            /// </summary>
            ERROR_THE_USER_DID_NOT_HAVE_THE_NECESSARY_ACCESS = 2,

            /// <summary>
            /// ERROR_THE_SERVICE_CANNOT_BE_STOPPED_BECAUSE_OTHER_SERVICES_THAT_ARE_RUNNING_ARE_DEPENDENT_ON_IT
            /// </summary>
            ERROR_THE_SERVICE_CANNOT_BE_STOPPED_BECAUSE_OTHER_SERVICES_THAT_ARE_RUNNING_ARE_DEPENDENT_ON_IT = 3,

            /// <summary>
            /// ERROR_THE_REQUESTED_CONTROL_CODE_IS_NOT_VALID_OR_IT_IS_UNACCEPTABLE_TO_THE_SERVICE
            /// </summary>
            ERROR_THE_REQUESTED_CONTROL_CODE_IS_NOT_VALID_OR_IT_IS_UNACCEPTABLE_TO_THE_SERVICE = 4,

            /// <summary>
            /// ERROR_THE_REQUESTED_CONTROL_CODE_CANNOT_BE_SENT_TO_THE_SERVICE_BECAUSE_THE_STATE_OF_THE_SERVICE_WIN32_BASESERVICE_STATE_IS_EQUAL_TO_0_1_OR_2
            /// </summary>
            ERROR_THE_REQUESTED_CONTROL_CODE_CANNOT_BE_SENT_TO_THE_SERVICE_BECAUSE_THE_STATE_OF_THE_SERVICE_WIN32_BASESERVICE_STATE_IS_EQUAL_TO_0_1_OR_2 = 5,

            /// <summary>
            /// ERROR_THE_SERVICE_HAS_NOT_BEEN_STARTED
            /// </summary>
            ERROR_THE_SERVICE_HAS_NOT_BEEN_STARTED = 6,

            /// <summary>
            /// ERROR_THE_SERVICE_DID_NOT_RESPOND_TO_THE_START_REQUEST_IN_A_TIMELY_FASHION
            /// </summary>
            ERROR_THE_SERVICE_DID_NOT_RESPOND_TO_THE_START_REQUEST_IN_A_TIMELY_FASHION = 7,

            /// <summary>
            /// ERROR_UNKNOWN_FAILURE_WHEN_STARTING_THE_SERVICE
            /// </summary>
            ERROR_UNKNOWN_FAILURE_WHEN_STARTING_THE_SERVICE = 8,

            /// <summary>
            /// ERROR_THE_DIRECTORY_PATH_TO_THE_SERVICE_EXECUTABLE_WAS_NOT_FOUND
            /// </summary>
            ERROR_THE_DIRECTORY_PATH_TO_THE_SERVICE_EXECUTABLE_WAS_NOT_FOUND = 9,

            /// <summary>
            /// ERROR_THE_SERVICE_IS_ALREADY_RUNNING
            /// </summary>
            ERROR_THE_SERVICE_IS_ALREADY_RUNNING = 10,

            /// <summary>
            /// ERROR_THE_DATABASE_TO_ADD_A_NEW_SERVICE_IS_LOCKED
            /// </summary>
            ERROR_THE_DATABASE_TO_ADD_A_NEW_SERVICE_IS_LOCKED = 11,

            /// <summary>
            /// ERROR_A_DEPENDENCY_FOR_WHICH_THIS_SERVICE_RELIES_ON_HAS_BEEN_REMOVED_FROM_THE_SYSTEM
            /// </summary>
            ERROR_A_DEPENDENCY_FOR_WHICH_THIS_SERVICE_RELIES_ON_HAS_BEEN_REMOVED_FROM_THE_SYSTEM = 12,

            /// <summary>
            /// ERROR_THE_SERVICE_FAILED_TO_FIND_THE_SERVICE_NEEDED_FROM_A_DEPENDENT_SERVICE
            /// </summary>
            ERROR_THE_SERVICE_FAILED_TO_FIND_THE_SERVICE_NEEDED_FROM_A_DEPENDENT_SERVICE = 13,

            /// <summary>
            /// ERROR_THE_SERVICE_HAS_BEEN_DISABLED_FROM_THE_SYSTEM
            /// </summary>
            ERROR_THE_SERVICE_HAS_BEEN_DISABLED_FROM_THE_SYSTEM = 14,

            /// <summary>
            /// ERROR_THE_SERVICE_DOES_NOT_HAVE_THE_CORRECT_AUTHENTICATION_TO_RUN_ON_THE_SYSTEM
            /// </summary>
            ERROR_THE_SERVICE_DOES_NOT_HAVE_THE_CORRECT_AUTHENTICATION_TO_RUN_ON_THE_SYSTEM = 15,

            /// <summary>
            /// ERROR_THIS_SERVICE_IS_BEING_REMOVED_FROM_THE_SYSTEM
            /// </summary>
            ERROR_THIS_SERVICE_IS_BEING_REMOVED_FROM_THE_SYSTEM = 16,

            /// <summary>
            /// ERROR_THERE_IS_NO_EXECUTION_THREAD_FOR_THE_SERVICE
            /// </summary>
            ERROR_THERE_IS_NO_EXECUTION_THREAD_FOR_THE_SERVICE = 17,

            /// <summary>
            /// ERROR_THERE_ARE_CIRCULAR_DEPENDENCIES_WHEN_STARTING_THE_SERVICE
            /// </summary>
            ERROR_THERE_ARE_CIRCULAR_DEPENDENCIES_WHEN_STARTING_THE_SERVICE = 18,

            /// <summary>
            /// ERROR_THERE_IS_A_SERVICE_RUNNING_UNDER_THE_SAME_NAME
            /// </summary>
            ERROR_THERE_IS_A_SERVICE_RUNNING_UNDER_THE_SAME_NAME = 19,

            /// <summary>
            /// ERROR_THERE_ARE_INVALID_CHARACTERS_IN_THE_NAME_OF_THE_SERVICE
            /// </summary>
            ERROR_THERE_ARE_INVALID_CHARACTERS_IN_THE_NAME_OF_THE_SERVICE = 20,

            /// <summary>
            /// ERROR_INVALID_PARAMETERS_HAVE_BEEN_PASSED_TO_THE_SERVICE
            /// </summary>
            ERROR_INVALID_PARAMETERS_HAVE_BEEN_PASSED_TO_THE_SERVICE = 21,

            /// <summary>
            /// ERROR_THE_ACCOUNT_WHICH_THIS_SERVICE_IS_TO_RUN_UNDER_IS_EITHER_INVALID_OR_LACKS_THE_PERMISSIONS_TO_RUN_THE_SERVICE
            /// </summary>
            ERROR_THE_ACCOUNT_WHICH_THIS_SERVICE_IS_TO_RUN_UNDER_IS_EITHER_INVALID_OR_LACKS_THE_PERMISSIONS_TO_RUN_THE_SERVICE = 22,

            /// <summary>
            /// ERROR_THE_SERVICE_EXISTS_IN_THE_DATABASE_OF_SERVICES_AVAILABLE_FROM_THE_SYSTEM
            /// </summary>
            ERROR_THE_SERVICE_EXISTS_IN_THE_DATABASE_OF_SERVICES_AVAILABLE_FROM_THE_SYSTEM = 23,

            /// <summary>
            /// ERROR_THE_SERVICE_IS_CURRENTLY_PAUSED_IN_THE_SYSTEM
            /// </summary>
            ERROR_THE_SERVICE_IS_CURRENTLY_PAUSED_IN_THE_SYSTEM = 24,

        };//eof:enum:CWWServicesErrorCodeType

        #endregion Other Public's
    }
}
