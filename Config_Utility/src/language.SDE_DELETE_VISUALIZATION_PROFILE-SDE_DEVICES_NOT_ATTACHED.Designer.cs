namespace Config_Utility
{
    internal partial class language
    {
        internal static string SDE_DELETE_VISUALIZATION_PROFILE
        {
            get { return ResourceManager.GetString("SDE_DELETE_VISUALIZATION_PROFILE", resourceCulture); }
        }

        internal static string SDE_DELETED
        {
            get { return ResourceManager.GetString("SDE_DELETED", resourceCulture); }
        }

        internal static string SDE_DELETED_GROUP_0
        {
            get { return ResourceManager.GetString("SDE_DELETED_GROUP_0", resourceCulture); }
        }

        internal static string SDE_DELETED_QUEUES
        {
            get { return ResourceManager.GetString("SDE_DELETED_QUEUES", resourceCulture); }
        }

        internal static string SDE_DELETED_SELECTED_STAGED
        {
            get { return ResourceManager.GetString("SDE_DELETED_SELECTED_STAGED", resourceCulture); }
        }

        internal static string SDE_DELETED_TASK_FROM
        {
            get { return ResourceManager.GetString("SDE_DELETED_TASK_FROM", resourceCulture); }
        }

        internal static string SDE_DELETING
        {
            get { return ResourceManager.GetString("SDE_DELETING", resourceCulture); }
        }

        internal static string SDE_DELETING_SERVER_WILL
        {
            get { return ResourceManager.GetString("SDE_DELETING_SERVER_WILL", resourceCulture); }
        }

        internal static string SDE_DELIVERY_CONFIRMATION_NEEDED
        {
            get { return ResourceManager.GetString("SDE_DELIVERY_CONFIRMATION_NEEDED", resourceCulture); }
        }

        internal static string SDE_DELIVERY_CONFIRMATION_TIMEOUT
        {
            get { return ResourceManager.GetString("SDE_DELIVERY_CONFIRMATION_TIMEOUT", resourceCulture); }
        }

        internal static string SDE_DELL
        {
            get { return ResourceManager.GetString("SDE_DELL", resourceCulture); }
        }

        internal static string SDE_DELTA
        {
            get { return ResourceManager.GetString("SDE_DELTA", resourceCulture); }
        }

        internal static string SDE_DELTA_GOLF
        {
            get { return ResourceManager.GetString("SDE_DELTA_GOLF", resourceCulture); }
        }

        internal static string SDE_DELTAECHOFOX_GOLFHOTELINDIA
        {
            get { return ResourceManager.GetString("SDE_DELTAECHOFOX_GOLFHOTELINDIA", resourceCulture); }
        }

        internal static string SDE_DELTAECHOFOXPIN2_GOLFHOTELINDIAPIN2
        {
            get { return ResourceManager.GetString("SDE_DELTAECHOFOXPIN2_GOLFHOTELINDIAPIN2", resourceCulture); }
        }

        internal static string SDE_DELTAPIN1_GOLFPIN2
        {
            get { return ResourceManager.GetString("SDE_DELTAPIN1_GOLFPIN2", resourceCulture); }
        }

        internal static string SDE_DELTAPIN2_GOLFPIN2
        {
            get { return ResourceManager.GetString("SDE_DELTAPIN2_GOLFPIN2", resourceCulture); }
        }

        internal static string SDE_DENMARK
        {
            get { return ResourceManager.GetString("SDE_DENMARK", resourceCulture); }
        }

        internal static string SDE_DEPARTMENT
        {
            get { return ResourceManager.GetString("SDE_DEPARTMENT", resourceCulture); }
        }

        internal static string SDE_DEPLOY_ALL_USERS
        {
            get { return ResourceManager.GetString("SDE_DEPLOY_ALL_USERS", resourceCulture); }
        }

        internal static string SDE_DEPLOY_ONLY_THOSE
        {
            get { return ResourceManager.GetString("SDE_DEPLOY_ONLY_THOSE", resourceCulture); }
        }

        internal static string SDE_DEPLOY_ONLY_THOSE1
        {
            get { return ResourceManager.GetString("SDE_DEPLOY_ONLY_THOSE1", resourceCulture); }
        }

        internal static string SDE_DEPLOY_ONLY_USERS
        {
            get { return ResourceManager.GetString("SDE_DEPLOY_ONLY_USERS", resourceCulture); }
        }

        internal static string SDE_DEPLOY_ONLY_USERS1
        {
            get { return ResourceManager.GetString("SDE_DEPLOY_ONLY_USERS1", resourceCulture); }
        }

        internal static string SDE_DEPLOY_ONLY_USERS2
        {
            get { return ResourceManager.GetString("SDE_DEPLOY_ONLY_USERS2", resourceCulture); }
        }

        internal static string SDE_DEPLOY_USERS_DEVICE
        {
            get { return ResourceManager.GetString("SDE_DEPLOY_USERS_DEVICE", resourceCulture); }
        }

        internal static string SDE_DEPLOY_USERS_DEVICE1
        {
            get { return ResourceManager.GetString("SDE_DEPLOY_USERS_DEVICE1", resourceCulture); }
        }

        internal static string SDE_DEPLOYED_DATE
        {
            get { return ResourceManager.GetString("SDE_DEPLOYED_DATE", resourceCulture); }
        }

        internal static string SDE_DEPLOYING_USER_LIST
        {
            get { return ResourceManager.GetString("SDE_DEPLOYING_USER_LIST", resourceCulture); }
        }

        internal static string SDE_DEREGISTERING_DEVICES_WILL
        {
            get { return ResourceManager.GetString("SDE_DEREGISTERING_DEVICES_WILL", resourceCulture); }
        }

        internal static string SDE_DESCRIPTION
        {
            get { return ResourceManager.GetString("SDE_DESCRIPTION", resourceCulture); }
        }

        internal static string SDE_DESCRIPTION_EXCEEDS_MAXIMUM
        {
            get { return ResourceManager.GetString("SDE_DESCRIPTION_EXCEEDS_MAXIMUM", resourceCulture); }
        }

        internal static string SDE_DESCRIPTION_INCIDENT_REQUIRED
        {
            get { return ResourceManager.GetString("SDE_DESCRIPTION_INCIDENT_REQUIRED", resourceCulture); }
        }

        internal static string SDE_DESCRIPTION_MUST_NOT
        {
            get { return ResourceManager.GetString("SDE_DESCRIPTION_MUST_NOT", resourceCulture); }
        }

        internal static string SDE_DESCRIPTION_URL
        {
            get { return ResourceManager.GetString("SDE_DESCRIPTION_URL", resourceCulture); }
        }

        internal static string SDE_DESCRIPTION1
        {
            get { return ResourceManager.GetString("SDE_DESCRIPTION1", resourceCulture); }
        }

        internal static string SDE_DESELECT_ALL_DEVICES
        {
            get { return ResourceManager.GetString("SDE_DESELECT_ALL_DEVICES", resourceCulture); }
        }

        internal static string SDE_DESELECT_ALL_PAGE
        {
            get { return ResourceManager.GetString("SDE_DESELECT_ALL_PAGE", resourceCulture); }
        }

        internal static string SDE_DESELECT_ALL_PAGES
        {
            get { return ResourceManager.GetString("SDE_DESELECT_ALL_PAGES", resourceCulture); }
        }

        internal static string SDE_DESIRED
        {
            get { return ResourceManager.GetString("SDE_DESIRED", resourceCulture); }
        }

        internal static string SDE_DESKTOP
        {
            get { return ResourceManager.GetString("SDE_DESKTOP", resourceCulture); }
        }

        internal static string SDE_DESKTOP_PRINT_DRIVER
        {
            get { return ResourceManager.GetString("SDE_DESKTOP_PRINT_DRIVER", resourceCulture); }
        }

        internal static string SDE_DESKTOP_PRINT_DRIVER1
        {
            get { return ResourceManager.GetString("SDE_DESKTOP_PRINT_DRIVER1", resourceCulture); }
        }

        internal static string SDE_DESTINATION
        {
            get { return ResourceManager.GetString("SDE_DESTINATION", resourceCulture); }
        }

        internal static string SDE_DETAILED
        {
            get { return ResourceManager.GetString("SDE_DETAILED", resourceCulture); }
        }

        internal static string SDE_DETAILED_DEVICE_ALERTS
        {
            get { return ResourceManager.GetString("SDE_DETAILED_DEVICE_ALERTS", resourceCulture); }
        }

        internal static string SDE_DETAILED_DEVICE_PAGE
        {
            get { return ResourceManager.GetString("SDE_DETAILED_DEVICE_PAGE", resourceCulture); }
        }

        internal static string SDE_DETAILED_ERROR_MESSAGE
        {
            get { return ResourceManager.GetString("SDE_DETAILED_ERROR_MESSAGE", resourceCulture); }
        }

        internal static string SDE_DETAILED_FETCHES
        {
            get { return ResourceManager.GetString("SDE_DETAILED_FETCHES", resourceCulture); }
        }

        internal static string SDE_DETAILED_INFORMATION_RETRIEVAL
        {
            get { return ResourceManager.GetString("SDE_DETAILED_INFORMATION_RETRIEVAL", resourceCulture); }
        }

        internal static string SDE_DETAILED_PROPERTIES
        {
            get { return ResourceManager.GetString("SDE_DETAILED_PROPERTIES", resourceCulture); }
        }

        internal static string SDE_DETAILED_QUEUE_PROPERTIES
        {
            get { return ResourceManager.GetString("SDE_DETAILED_QUEUE_PROPERTIES", resourceCulture); }
        }

        internal static string SDE_DETAILED_STATUS_ATTEMPT
        {
            get { return ResourceManager.GetString("SDE_DETAILED_STATUS_ATTEMPT", resourceCulture); }
        }

        internal static string SDE_DETAILED_STATUS_DATE
        {
            get { return ResourceManager.GetString("SDE_DETAILED_STATUS_DATE", resourceCulture); }
        }

        internal static string SDE_DETAILED_USAGE_COUNTERS
        {
            get { return ResourceManager.GetString("SDE_DETAILED_USAGE_COUNTERS", resourceCulture); }
        }

        internal static string SDE_DETAILS
        {
            get { return ResourceManager.GetString("SDE_DETAILS", resourceCulture); }
        }

        internal static string SDE_DETAILS_FOUND_PRINTER
        {
            get { return ResourceManager.GetString("SDE_DETAILS_FOUND_PRINTER", resourceCulture); }
        }

        internal static string SDE_DETAILS_INCIDENT_FMTSTR
        {
            get { return ResourceManager.GetString("SDE_DETAILS_INCIDENT_FMTSTR", resourceCulture); }
        }

        internal static string SDE_DETAILS_SAVED_SUCCESSFULLY
        {
            get { return ResourceManager.GetString("SDE_DETAILS_SAVED_SUCCESSFULLY", resourceCulture); }
        }

        internal static string SDE_DETAILSTEST
        {
            get { return ResourceManager.GetString("SDE_DETAILSTEST", resourceCulture); }
        }

        internal static string SDE_DETERMINE_HOME_DIRECTORY
        {
            get { return ResourceManager.GetString("SDE_DETERMINE_HOME_DIRECTORY", resourceCulture); }
        }

        internal static string SDE_DETIALED_DEVICE_ALERTS
        {
            get { return ResourceManager.GetString("SDE_DETIALED_DEVICE_ALERTS", resourceCulture); }
        }

        internal static string SDE_DEVELOPMENT
        {
            get { return ResourceManager.GetString("SDE_DEVELOPMENT", resourceCulture); }
        }

        internal static string SDE_DEVICE
        {
            get { return ResourceManager.GetString("SDE_DEVICE", resourceCulture); }
        }

        internal static string SDE_DEVICE_ACCOUNTING_DATA
        {
            get { return ResourceManager.GetString("SDE_DEVICE_ACCOUNTING_DATA", resourceCulture); }
        }

        internal static string SDE_DEVICE_ACCOUTING_LOGS
        {
            get { return ResourceManager.GetString("SDE_DEVICE_ACCOUTING_LOGS", resourceCulture); }
        }

        internal static string SDE_DEVICE_ADMIN_PASSWORD
        {
            get { return ResourceManager.GetString("SDE_DEVICE_ADMIN_PASSWORD", resourceCulture); }
        }

        internal static string SDE_DEVICE_ALERTS
        {
            get { return ResourceManager.GetString("SDE_DEVICE_ALERTS", resourceCulture); }
        }

        internal static string SDE_DEVICE_ALERTS_SEND
        {
            get { return ResourceManager.GetString("SDE_DEVICE_ALERTS_SEND", resourceCulture); }
        }

        internal static string SDE_DEVICE_ALREADY_EXISTS1
        {
            get { return ResourceManager.GetString("SDE_DEVICE_ALREADY_EXISTS1", resourceCulture); }
        }

        internal static string SDE_DEVICE_ALREADY_MANAGED
        {
            get { return ResourceManager.GetString("SDE_DEVICE_ALREADY_MANAGED", resourceCulture); }
        }

        internal static string SDE_DEVICE_AUDIT
        {
            get { return ResourceManager.GetString("SDE_DEVICE_AUDIT", resourceCulture); }
        }

        internal static string SDE_DEVICE_AUDIT_LOG1
        {
            get { return ResourceManager.GetString("SDE_DEVICE_AUDIT_LOG1", resourceCulture); }
        }

        internal static string SDE_DEVICE_AUTHENTICATION_LOCKED
        {
            get { return ResourceManager.GetString("SDE_DEVICE_AUTHENTICATION_LOCKED", resourceCulture); }
        }

        internal static string SDE_DEVICE_BASED
        {
            get { return ResourceManager.GetString("SDE_DEVICE_BASED", resourceCulture); }
        }

        internal static string SDE_DEVICE_BASED_ACCOUNTING
        {
            get { return ResourceManager.GetString("SDE_DEVICE_BASED_ACCOUNTING", resourceCulture); }
        }

        internal static string SDE_DEVICE_BASED_ACCOUNTING1
        {
            get { return ResourceManager.GetString("SDE_DEVICE_BASED_ACCOUNTING1", resourceCulture); }
        }

        internal static string SDE_DEVICE_BASED_ACCOUNTING2
        {
            get { return ResourceManager.GetString("SDE_DEVICE_BASED_ACCOUNTING2", resourceCulture); }
        }

        internal static string SDE_DEVICE_BASED_ACCOUNTING3
        {
            get { return ResourceManager.GetString("SDE_DEVICE_BASED_ACCOUNTING3", resourceCulture); }
        }

        internal static string SDE_DEVICE_BASED_ACCOUNTING4
        {
            get { return ResourceManager.GetString("SDE_DEVICE_BASED_ACCOUNTING4", resourceCulture); }
        }

        internal static string SDE_DEVICE_BASED_ACCOUNTING5
        {
            get { return ResourceManager.GetString("SDE_DEVICE_BASED_ACCOUNTING5", resourceCulture); }
        }

        internal static string SDE_DEVICE_BASED_ACCOUNTING6
        {
            get { return ResourceManager.GetString("SDE_DEVICE_BASED_ACCOUNTING6", resourceCulture); }
        }

        internal static string SDE_DEVICE_BASED_ACCOUNTING7
        {
            get { return ResourceManager.GetString("SDE_DEVICE_BASED_ACCOUNTING7", resourceCulture); }
        }

        internal static string SDE_DEVICE_BIOS_VERSION
        {
            get { return ResourceManager.GetString("SDE_DEVICE_BIOS_VERSION", resourceCulture); }
        }

        internal static string SDE_DEVICE_CAPABILITIES
        {
            get { return ResourceManager.GetString("SDE_DEVICE_CAPABILITIES", resourceCulture); }
        }

        internal static string SDE_DEVICE_CATEGORY
        {
            get { return ResourceManager.GetString("SDE_DEVICE_CATEGORY", resourceCulture); }
        }

        internal static string SDE_DEVICE_CHARGEBACK_CODES
        {
            get { return ResourceManager.GetString("SDE_DEVICE_CHARGEBACK_CODES", resourceCulture); }
        }

        internal static string SDE_DEVICE_CHARGEBACK_PRICE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_CHARGEBACK_PRICE", resourceCulture); }
        }

        internal static string SDE_DEVICE_CHASSIS_TYPE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_CHASSIS_TYPE", resourceCulture); }
        }

        internal static string SDE_DEVICE_CONFIGURATION
        {
            get { return ResourceManager.GetString("SDE_DEVICE_CONFIGURATION", resourceCulture); }
        }

        internal static string SDE_DEVICE_CONFIGURATION_ENABLED
        {
            get { return ResourceManager.GetString("SDE_DEVICE_CONFIGURATION_ENABLED", resourceCulture); }
        }

        internal static string SDE_DEVICE_COUNT
        {
            get { return ResourceManager.GetString("SDE_DEVICE_COUNT", resourceCulture); }
        }

        internal static string SDE_DEVICE_COUNTERS
        {
            get { return ResourceManager.GetString("SDE_DEVICE_COUNTERS", resourceCulture); }
        }

        internal static string SDE_DEVICE_DATA_EXPORTED
        {
            get { return ResourceManager.GetString("SDE_DEVICE_DATA_EXPORTED", resourceCulture); }
        }

        internal static string SDE_DEVICE_DATABASE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_DATABASE", resourceCulture); }
        }

        internal static string SDE_DEVICE_DEREGISTER
        {
            get { return ResourceManager.GetString("SDE_DEVICE_DEREGISTER", resourceCulture); }
        }

        internal static string SDE_DEVICE_DETAILS
        {
            get { return ResourceManager.GetString("SDE_DEVICE_DETAILS", resourceCulture); }
        }

        internal static string SDE_DEVICE_DOES_NOT
        {
            get { return ResourceManager.GetString("SDE_DEVICE_DOES_NOT", resourceCulture); }
        }

        internal static string SDE_DEVICE_DOES_NOT1
        {
            get { return ResourceManager.GetString("SDE_DEVICE_DOES_NOT1", resourceCulture); }
        }

        internal static string SDE_DEVICE_DOES_NOT2
        {
            get { return ResourceManager.GetString("SDE_DEVICE_DOES_NOT2", resourceCulture); }
        }

        internal static string SDE_DEVICE_DOES_NOT3
        {
            get { return ResourceManager.GetString("SDE_DEVICE_DOES_NOT3", resourceCulture); }
        }

        internal static string SDE_DEVICE_DOES_NOT7
        {
            get { return ResourceManager.GetString("SDE_DEVICE_DOES_NOT7", resourceCulture); }
        }

        internal static string SDE_DEVICE_DRIVER_DOES
        {
            get { return ResourceManager.GetString("SDE_DEVICE_DRIVER_DOES", resourceCulture); }
        }

        internal static string SDE_DEVICE_DST_ON
        {
            get { return ResourceManager.GetString("SDE_DEVICE_DST_ON", resourceCulture); }
        }

        internal static string SDE_DEVICE_DST_ON1
        {
            get { return ResourceManager.GetString("SDE_DEVICE_DST_ON1", resourceCulture); }
        }

        internal static string SDE_DEVICE_EXPORT1
        {
            get { return ResourceManager.GetString("SDE_DEVICE_EXPORT1", resourceCulture); }
        }

        internal static string SDE_DEVICE_EXPORT2
        {
            get { return ResourceManager.GetString("SDE_DEVICE_EXPORT2", resourceCulture); }
        }

        internal static string SDE_DEVICE_FAILED_APPLY
        {
            get { return ResourceManager.GetString("SDE_DEVICE_FAILED_APPLY", resourceCulture); }
        }

        internal static string SDE_DEVICE_FAILED_DEPLOY
        {
            get { return ResourceManager.GetString("SDE_DEVICE_FAILED_DEPLOY", resourceCulture); }
        }

        internal static string SDE_DEVICE_FILTER
        {
            get { return ResourceManager.GetString("SDE_DEVICE_FILTER", resourceCulture); }
        }

        internal static string SDE_DEVICE_GROUPS
        {
            get { return ResourceManager.GetString("SDE_DEVICE_GROUPS", resourceCulture); }
        }

        internal static string SDE_DEVICE_IDENTITY_INFO
        {
            get { return ResourceManager.GetString("SDE_DEVICE_IDENTITY_INFO", resourceCulture); }
        }

        internal static string SDE_DEVICE_INFORMATION
        {
            get { return ResourceManager.GetString("SDE_DEVICE_INFORMATION", resourceCulture); }
        }

        internal static string SDE_DEVICE_LANGUAGE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_LANGUAGE", resourceCulture); }
        }

        internal static string SDE_DEVICE_LOCATION
        {
            get { return ResourceManager.GetString("SDE_DEVICE_LOCATION", resourceCulture); }
        }

        internal static string SDE_DEVICE_LOCATION_ENABLED
        {
            get { return ResourceManager.GetString("SDE_DEVICE_LOCATION_ENABLED", resourceCulture); }
        }

        internal static string SDE_DEVICE_LOCKED
        {
            get { return ResourceManager.GetString("SDE_DEVICE_LOCKED", resourceCulture); }
        }

        internal static string SDE_DEVICE_LOCKED_OUT
        {
            get { return ResourceManager.GetString("SDE_DEVICE_LOCKED_OUT", resourceCulture); }
        }

        internal static string SDE_DEVICE_LOGIN_OPTIONS
        {
            get { return ResourceManager.GetString("SDE_DEVICE_LOGIN_OPTIONS", resourceCulture); }
        }

        internal static string SDE_DEVICE_LOGIN_PROMPT
        {
            get { return ResourceManager.GetString("SDE_DEVICE_LOGIN_PROMPT", resourceCulture); }
        }

        internal static string SDE_DEVICE_LOGIN_PROMPT1
        {
            get { return ResourceManager.GetString("SDE_DEVICE_LOGIN_PROMPT1", resourceCulture); }
        }

        internal static string SDE_DEVICE_MAC_ADDRESS
        {
            get { return ResourceManager.GetString("SDE_DEVICE_MAC_ADDRESS", resourceCulture); }
        }

        internal static string SDE_DEVICE_MANAGEMENT
        {
            get { return ResourceManager.GetString("SDE_DEVICE_MANAGEMENT", resourceCulture); }
        }

        internal static string SDE_DEVICE_MANAGEMENT_SOFTWARE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_MANAGEMENT_SOFTWARE", resourceCulture); }
        }

        internal static string SDE_DEVICE_MANAGER_SYSTEM
        {
            get { return ResourceManager.GetString("SDE_DEVICE_MANAGER_SYSTEM", resourceCulture); }
        }

        internal static string SDE_DEVICE_MANUFACTURER
        {
            get { return ResourceManager.GetString("SDE_DEVICE_MANUFACTURER", resourceCulture); }
        }

        internal static string SDE_DEVICE_MAY_BE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_MAY_BE", resourceCulture); }
        }

        internal static string SDE_DEVICE_MODEL
        {
            get { return ResourceManager.GetString("SDE_DEVICE_MODEL", resourceCulture); }
        }

        internal static string SDE_DEVICE_NAME_ENABLED
        {
            get { return ResourceManager.GetString("SDE_DEVICE_NAME_ENABLED", resourceCulture); }
        }

        internal static string SDE_DEVICE_NOT_COMPATIBLE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_NOT_COMPATIBLE", resourceCulture); }
        }

        internal static string SDE_DEVICE_NOT_COMPLIANT
        {
            get { return ResourceManager.GetString("SDE_DEVICE_NOT_COMPLIANT", resourceCulture); }
        }

        internal static string SDE_DEVICE_NOT_EXPORTED
        {
            get { return ResourceManager.GetString("SDE_DEVICE_NOT_EXPORTED", resourceCulture); }
        }

        internal static string SDE_DEVICE_NOT_SUPPORTED
        {
            get { return ResourceManager.GetString("SDE_DEVICE_NOT_SUPPORTED", resourceCulture); }
        }

        internal static string SDE_DEVICE_NOT_SUPPORTED1
        {
            get { return ResourceManager.GetString("SDE_DEVICE_NOT_SUPPORTED1", resourceCulture); }
        }

        internal static string SDE_DEVICE_PAGE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_PAGE", resourceCulture); }
        }

        internal static string SDE_DEVICE_PROPERTIES
        {
            get { return ResourceManager.GetString("SDE_DEVICE_PROPERTIES", resourceCulture); }
        }

        internal static string SDE_DEVICE_PROPERTIES_MODIFIED
        {
            get { return ResourceManager.GetString("SDE_DEVICE_PROPERTIES_MODIFIED", resourceCulture); }
        }

        internal static string SDE_DEVICE_REGISTER
        {
            get { return ResourceManager.GetString("SDE_DEVICE_REGISTER", resourceCulture); }
        }

        internal static string SDE_DEVICE_REMOTE_ALERT
        {
            get { return ResourceManager.GetString("SDE_DEVICE_REMOTE_ALERT", resourceCulture); }
        }

        internal static string SDE_DEVICE_REMOTE_ALERTS
        {
            get { return ResourceManager.GetString("SDE_DEVICE_REMOTE_ALERTS", resourceCulture); }
        }

        internal static string SDE_DEVICE_REMOTE_ALERTS1
        {
            get { return ResourceManager.GetString("SDE_DEVICE_REMOTE_ALERTS1", resourceCulture); }
        }

        internal static string SDE_DEVICE_RESTORE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_RESTORE", resourceCulture); }
        }

        internal static string SDE_DEVICE_SECURITY_CONTROL
        {
            get { return ResourceManager.GetString("SDE_DEVICE_SECURITY_CONTROL", resourceCulture); }
        }

        internal static string SDE_DEVICE_SERIAL_NUMBER
        {
            get { return ResourceManager.GetString("SDE_DEVICE_SERIAL_NUMBER", resourceCulture); }
        }

        internal static string SDE_DEVICE_SETTINGS
        {
            get { return ResourceManager.GetString("SDE_DEVICE_SETTINGS", resourceCulture); }
        }

        internal static string SDE_DEVICE_STARTUP_PAGE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_STARTUP_PAGE", resourceCulture); }
        }

        internal static string SDE_DEVICE_STATUS
        {
            get { return ResourceManager.GetString("SDE_DEVICE_STATUS", resourceCulture); }
        }

        internal static string SDE_DEVICE_SUPPORT_UPDATES
        {
            get { return ResourceManager.GetString("SDE_DEVICE_SUPPORT_UPDATES", resourceCulture); }
        }

        internal static string SDE_DEVICE_TIME
        {
            get { return ResourceManager.GetString("SDE_DEVICE_TIME", resourceCulture); }
        }

        internal static string SDE_DEVICE_TIME_ZONE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_TIME_ZONE", resourceCulture); }
        }

        internal static string SDE_DEVICE_TIME_ZONE1
        {
            get { return ResourceManager.GetString("SDE_DEVICE_TIME_ZONE1", resourceCulture); }
        }

        internal static string SDE_DEVICE_TYPE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_TYPE", resourceCulture); }
        }

        internal static string SDE_DEVICE_USER
        {
            get { return ResourceManager.GetString("SDE_DEVICE_USER", resourceCulture); }
        }

        internal static string SDE_DEVICE_USER_INTERFACE
        {
            get { return ResourceManager.GetString("SDE_DEVICE_USER_INTERFACE", resourceCulture); }
        }

        internal static string SDE_DEVICE_WEB_REQUEST
        {
            get { return ResourceManager.GetString("SDE_DEVICE_WEB_REQUEST", resourceCulture); }
        }

        internal static string SDE_DEVICEACCOUNTINGSTATE
        {
            get { return ResourceManager.GetString("SDE_DEVICEACCOUNTINGSTATE", resourceCulture); }
        }

        internal static string SDE_DEVICES
        {
            get { return ResourceManager.GetString("SDE_DEVICES", resourceCulture); }
        }

        internal static string SDE_DEVICES_AND
        {
            get { return ResourceManager.GetString("SDE_DEVICES_AND", resourceCulture); }
        }

        internal static string SDE_DEVICES_ANSWERED
        {
            get { return ResourceManager.GetString("SDE_DEVICES_ANSWERED", resourceCulture); }
        }

        internal static string SDE_DEVICES_APEOS_REGISTRY
        {
            get { return ResourceManager.GetString("SDE_DEVICES_APEOS_REGISTRY", resourceCulture); }
        }

        internal static string SDE_DEVICES_ATTEMPTED
        {
            get { return ResourceManager.GetString("SDE_DEVICES_ATTEMPTED", resourceCulture); }
        }

        internal static string SDE_DEVICES_COMMUNICATION_FAILURES
        {
            get { return ResourceManager.GetString("SDE_DEVICES_COMMUNICATION_FAILURES", resourceCulture); }
        }

        internal static string SDE_DEVICES_COMPUTERS
        {
            get { return ResourceManager.GetString("SDE_DEVICES_COMPUTERS", resourceCulture); }
        }

        internal static string SDE_DEVICES_CURRENTLY_BEING
        {
            get { return ResourceManager.GetString("SDE_DEVICES_CURRENTLY_BEING", resourceCulture); }
        }

        internal static string SDE_DEVICES_DELETED
        {
            get { return ResourceManager.GetString("SDE_DEVICES_DELETED", resourceCulture); }
        }

        internal static string SDE_DEVICES_DELETED_FROM
        {
            get { return ResourceManager.GetString("SDE_DEVICES_DELETED_FROM", resourceCulture); }
        }

        internal static string SDE_DEVICES_DETECTED_DURING
        {
            get { return ResourceManager.GetString("SDE_DEVICES_DETECTED_DURING", resourceCulture); }
        }

        internal static string SDE_DEVICES_DISCOVERED
        {
            get { return ResourceManager.GetString("SDE_DEVICES_DISCOVERED", resourceCulture); }
        }

        internal static string SDE_DEVICES_FAILED
        {
            get { return ResourceManager.GetString("SDE_DEVICES_FAILED", resourceCulture); }
        }

        internal static string SDE_DEVICES_FAILTURES
        {
            get { return ResourceManager.GetString("SDE_DEVICES_FAILTURES", resourceCulture); }
        }

        internal static string SDE_DEVICES_HAVE_MCAFEE
        {
            get { return ResourceManager.GetString("SDE_DEVICES_HAVE_MCAFEE", resourceCulture); }
        }

        internal static string SDE_DEVICES_MAY_NEED
        {
            get { return ResourceManager.GetString("SDE_DEVICES_MAY_NEED", resourceCulture); }
        }

        internal static string SDE_DEVICES_NOT_ATTACHED
        {
            get { return ResourceManager.GetString("SDE_DEVICES_NOT_ATTACHED", resourceCulture); }
        }
    }
}
