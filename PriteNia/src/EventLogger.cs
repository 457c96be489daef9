using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

public abstract class EventLogger
{
    public enum LogLevelEnum
    {
        /// <summary>
        /// NONE is 0 and each following level adds one, so ERROR=1, WARNING=2, INFORMATION=3 and
        /// DEBUG=4. The LogLevel setter relies on NUM_LOG_LEVELS being the highest value, the exclusive
        /// upper bound.
        /// </summary>
        NONE = 0,
        ERROR,
        WARNING,
        INFORMATION,
        DEBUG,
        /// <summary>
        /// This is the count of real levels (5) and is not itself a valid level. The setter rejects
        /// it.
        /// </summary>
        NUM_LOG_LEVELS,

        // The chargeback manager's names for the levels it writes at.
        ERROR_CONDITION = ERROR,
        LL_IMPORTANT = WARNING,
        LL_HIGH = INFORMATION
    };

    public enum XPAEventLogEventId
    {
        // -1 is a special event log id used to log without an event id
        NO_EVENT_LOG_EVENT_ID = -1,

        // Legacy event log handling - BEGIN
        FIRST_EVENT_LOG_EVENT_ID = 2000,

        /// <summary>
        /// All ids below are implicitly numbered, so each one's value depends on its position.
        /// Inserting or removing a member shifts every following id and the trailing number
        /// comments, and entries already written to the log would then refer to different events.
        /// New ids should be appended at the end.
        /// </summary>
        CHECK_FOR_LEGACY_EVENT_LOG = 2000,
        FOUND_LEGACY_EVENT_LOG,         // 2001
        LEGACY_EVENT_LOG_EXCEPTION,     // 2002
        // Legacy event log handling - END
        
        // Database registry  - BEGIN
        REGISTRY_ERROR,                 // 2003
        REGISTRY_DEFAULT_INFO,          // 2004
        // Database registry - END
        
        // XPA.PrintPolicy class - BEGIN
        INITIALIZE_PRINT_POLICY_TRACK_QUOTAS_NODE_EXISTS,           // 2005
        INITIALIZE_PRINT_POLICY_TRACK_QUOTAS_NODE_MISSING,          // 2006
        INITIALIZE_PRINT_POLICY_TRACK_QUOTAS_ERROR,                 // 2007
        INITIALIZE_PRINT_POLICY_SIDES_MOD_NODE_EXISTS,              // 2008
        INITIALIZE_PRINT_POLICY_SIDES_MOD_NODE_MISSING,             // 2009
        INITIALIZE_PRINT_POLICY_SIDES_MOD_ERROR,                    // 2010
        INITIALIZE_PRINT_POLICY_COLOR_MOD_NODE_EXISTS,              // 2011
        INITIALIZE_PRINT_POLICY_COLOR_MOD_NODE_MISSING,             // 2012
        INITIALIZE_PRINT_POLICY_COLOR_MOD_ERROR,                    // 2013
        // XPA.PrintPolicy class - END

        // XPA.RulesEngine - BEGIN
        RULES_ENGINE_START_ALL_CUSTOMER_GROUPS,                     // 2014
        RULES_ENGINE_START_CUSTOMER_GROUP,                          // 2015 
        RULES_ENGINE_START_ALL_DOCUMENT_TYPES,                      // 2016
        RULES_ENGINE_START_DOCUMENT_TYPE,                           // 2017
        RULES_ENGINE_START_ALL_PRINTERS,                            // 2018
        RULES_ENGINE_START_PRINTER,                                 // 2019
        RULES_ENGINE_INSTANTIATE_AND_INITALIZE,                     // 2020
        RULES_ENGINE_GET_PRINTER_UNIQUE_ID_ERROR,                   // 2021
        RULES_ENGINE_GET_RECOMMEND_FILTER_LOCATION_ERROR,           // 2022
        RULES_ENGINE_GET_POLICY_DUPLEX_MOD_FLAG_ERROR,              // 2023
        RULES_ENGINE_POLICY_COLOR_MOD_ENABLED_IN_REGISTRY,          // 2024
        RULES_ENGINE_POLICY_COLOR_MOD_NOT_ENABLED,                  // 2025
        RULES_ENGINE_POLICY_COLOR_MOD_ERROR,                        // 2026
        RULES_ENGINE_POLICY_TRACK_QUOTAS_ERROR,                     // 2027
        RULES_ENGINE_DEVICE_DUPLEX_CAPABLE_INFO,                    // 2028
        RULES_ENGINE_DEVICE_DUPLEX_CAPABLE_ERROR,                   // 2029
        RULES_ENGINE_GET_PRICE_PER_IMPRESSION_ERROR,                // 2030
        PRINT_CONTROL_RULE_GET_COLOR_CHARACTERISTIC_ERROR,          // 2031
        PRINT_CONTROL_RULE_GET_SIDES_CHARACTERISTIC_ERROR,          // 2032
        PRINT_CONTROL_RULE_GET_PRICE_CHARACTERISTIC_ERROR,          // 2033
        PRINT_CONTROL_RULE_GET_IMPRESSIONS_CHARACTERISTIC_ERROR,    // 2034
        // XPA.RulesEngine - END
        
        // XPA.PrintQuota - BEGIN
        PRINT_QUOTA_INVALID_END_DATE,                               // 2035
        PRINT_QUOTA_UPDATING_END_DATE_ERROR,                        // 2036
        PRINT_QUOTA_INFO_MANAGER_INSTATIATE_AND_INITIALIZE,         // 2037
        PRINT_QUOTA_XML_INVALID,                                    // 2038
        PRINT_QUOTA_FILE_NOT_FOUND_QUOTAS_ENABLED,                  // 2039
        PRINT_QUOTA_FILE_NOT_FOUND_QUOTAS_DISABLED,                 // 2040
        PRINT_QUOTA_FILE_NOT_LOADED,                                // 2041
        PRINT_QUOTA_NODE_NOT_FOUND_FOR_QUOTA_TYPE,                  // 2042
        PRINT_QUOTA_NODE_NOT_FOUND_FOR_UNIQUE_ID,                   // 2043
        PRINT_QUOTA_ADD_OR_UPDATE_QUOTA_INFO_NODE_NOT_FOUND,        // 2044
        PRINT_QUOTA_ADD_OR_UPDATE_QUOTA_INFO_NODE_FOUND,            // 2045
        PRINT_QUOTA_UPDATE_USAGE_QUOTA_INFO_NULL,                   // 2046
        PRINT_QUOTA_IS_QUOTA_EXPIRED_ERROR,                         // 2047
        // XPA.PrintQuota - END
        
        // XPA.PrinterRegistry - BEGIN
        CHARGEBACK_CODES_OBTAINED_FROM_XDM,                         // 2048
        CHARGEBACK_CODES_NOT_OBTAINED_FROM_XDM_ERROR,               // 2049
        SEND_ACTIVITY_LOG_TO_XDM_ERROR,                             // 2050
        QUOTA_DATA_OBTAINED_FROM_XDM,                               // 2051
        QUOTA_DATA_NOT_OBTAINED_FROM_XDM_ERROR,                     // 2052
        // XPA.PrinterRegistry - END

        // ChargeBackManager - BEGIN
        CHARGEBACK_MANAGER_UPDATE_CACHE_ERROR,                      // 2053
        CHARGEBACK_MANAGER_STORE_LAST_SELECTED_ERROR,               // 2054
        // ChargeBackManager - END
        
        // PrintClientMessenger UI - BEGIN
        GET_MESSENGER_ICON_ERROR,                                   // 2055
        GET_MESSENGER_LOGO_ERROR,                                   // 2056
        FORM_PCM_NOTIFY_LINK_CLICKED_ERROR,                         // 2057
        VALIDATE_ACTIVITY_LOG_FILE_ERROR,                           // 2058
        ACTIVITY_LOG_FILE_NOT_FOUND,                                // 2059
        FORM_PCM_REJECT_LINK_CLICKED_ERROR,                         // 2060
        COULD_NOT_CONVERT_CUSTOM_HEADER_ERROR,                      // 2061
        FORM_PRINTER_DETAIL_ADD_PRINTER_ERROR,                      // 2062
        FORM_PRINTER_ALERT_BROWSE_TO_URL_ERROR,                     // 2063
        // PrintClientMessenger UI - END
        
        // PCM Form - BEGIN
        PCM_CONFIRM_THREAD_ERROR,                                   // 2064
        PCM_REJECT_THREAD_ERROR,                                    // 2065
        PCM_NOTIFY_THREAD_ERROR,                                    // 2066
        PCM_JOB_START_THREAD_ERROR,                                 // 2067
        PCM_METER_READ_THREAD_ERROR,                                // 2068
        PCM_DISPLAY_PRINT_JOB_NOTIFICATION_ERROR,                   // 2069
        PCM_SET_HANDSHAKE_COMPLETE_EVENT,                           // 2070
        PCM_HANDSHAKE_COMPLETE_EVENT_COMPLETE,                      // 2071
        PCM_HANDSHAKE_COMPLETE_EVENT_TIMEOUT,                       // 2072
        LOCAL_METER_ALERTS_FILE_COULD_NOT_BE_LOADED,                // 2073
        LOCAL_METER_ALERTS_FILE_NOT_FOUND,                          // 2074
        PCM_SEND_PROMPT_REPLY_ERROR,                                // 2075
        PCM_SEND_PROMPT_REPLY_PROXY_CLOSE_ERROR,                    // 2076
        PCM_CONFIRM_LINK_CLICKED_ERROR,                             // 2077
        PCM_ANALYZE_MODIFIED_JOB_SETTINGS_TIMED_OUT,                // 2078
        PCM_ANALYZE_MODIFIED_JOB_SETTINGS_ERROR,                    // 2079
        PCM_ANALYZE_MODIFIED_JOB_SETTINGS_PROXY_CLOSE_ERROR,        // 2080
        PCM_TRY_MODIFY_JOB_FOR_ADDITIONAL_PRINT_ATTRIBUTES_TIMED_OUT,   // 2081
        PCM_TRY_MODIFY_JOB_FOR_ADDITIONAL_PRINT_ATTRIBUTES_ERROR,       // 2082
        PCM_TRY_MODIFY_JOB_FOR_ADDITIONAL_PRINT_ATTRIBUTES_PROXY_CLOSE_ERROR,   // 2083
        PCM_TRY_MODIFY_JOB_FOR_ADDITIONAL_PRINT_ATTRIBUTES_CLOSE_WAIT_CURSOR_ERROR, // 2084
        JOB_MODIFICATION_SUCCESS,                                   // 2085
        UPDATE_UI_FOR_JOB_MODIFICATION_ERROR,                       // 2086
        FORM_REC_PRINTER_AVAILABLE_PRINTER_ERROR,                   // 2087
        FORM_REC_PRINTER_ADD_PRINTER_ERROR,                         // 2088
        FORM_REC_PRINTER_SET_DEFAULT,                               // 2089
        FORM_REC_PRINTER_VIEW_PRINTER_ERROR,                        // 2090
        FORM_REC_PRINTER_GET_RECOMMENDED_PRINTERS_AVAILABLE_ERROR,  // 2091
        RECOMMENDED_PRINTERS_AVAILABLE_PROXY_CLOSE_ERROR,           // 2092
        FORM_REC_PRINTER_GET_RECOMMENDED_PRINTERS_INSTALLED_ERROR,  // 2093
        RECOMMENDED_PRINTERS_INSTALLED_PROXY_CLOSE_ERROR,           // 2094
        RECOMMENDED_PRINTERS_WORKER_THREAD_ERROR,                   // 2095
        START_IP_CHANGE_NOTIFICATION_ERROR,                         // 2096
        SENDING_IP_ADDRESS_TO_PRINT_SERVERS,                        // 2097
        SENDING_IP_ADDRESS_TO_PRINT_SERVER,                         // 2098
        SENDING_IP_ADDRESS_TO_PRINT_SERVER_ERROR,                   // 2099
        SENDING_IP_ADDRESS_TO_PRINT_SERVER_PROXY_CLOSE_ERROR,       // 2100
        IP_ADDRESS_CHANGED_CALLBACK_EXECUTING,                      // 2101
        PCM_MAIN_INITIALIZATION_ERROR,                              // 2102
        PCM_CONFIG_UPDATE_CLICKED,                                  // 2103
        PCM_CONFIG_UPDATE_COMPLETED,                                // 2104
        PCM_HANDSHAKE_WORKER_THREAD_STARTED,                        // 2105
        PCM_HANDSHAKE_COMPLETE,                                     // 2106
        PCM_HANDSHAKE_COMMUNICATION_ERROR,                          // 2107
        PCM_HANDSHAKE_ERROR,                                        // 2108
        PCM_HANDSHAKE_PROXY_CLOSE_ERROR,                            // 2109
        PCM_HANDSHAKE_WORKER_THREAD_ERROR,                          // 2110
        PCM_RESTART_PROXY_CLOSE_ERROR,                              // 2111
        PCM_RESTART_ERROR,                                          // 2112
        PCM_RESTART_COMMUNICATION_ERROR,                            // 2113

        PCM_FILL_QUOTA_DETAILS_ERROR,                               // 2114
        GET_USER_CURRENT_RUNNING_PRINT_QUOTAS_DETAILS_CALLED,                                // 2115
        PRINT_QUOTAS_DETAILS_END_DATE_IN_PAST,                      // 2116
        USER_CURRENT_RUNNING_PRINT_QUOTAS_DETAILS_OBTAINED,         // 2117
        CONVERT_TO_USER_PRINT_QUOTA_INFO_SUCCESS,                   // 2118
        GET_USER_CURRENT_RUNNING_PRINT_QUOTAS_DETAILS_FAILED,                                // 2119
        GET_USER_CURRENT_RUNNING_PRINT_QUOTAS_DETAILS_EMPTY,                                 // 2120
        GET_USER_CURRENT_RUNNING_PRINT_QUOTAS_DETAILS_ERROR,        // 2121
        GET_CURRENT_QUOTA_PERIOD_CALLED,                            // 2122
        GET_CURRENT_QUOTA_PERIOD_COMPLETED,                         // 2123
        GET_CURRENT_QUOTA_PERIOD_ERROR,                             // 2124
        ACTIVITY_LOG_LOAD_ERROR,                                    // 2125

        PCM_MAIN_SERVICE_PORTAL_ERROR,                              // 2126
        PCM_MAIN_INIT_FAILED,                                       // 2127
        PCM_MAIN_DISABLE_WINDOWS_PRINT_NOTIFICATION_ERROR,          // 2128
        NOTIFY_ICON_DISMISS_ERROR,                                  // 2129
        PCM_MAIN_SHUTDOWN_THREAD_ERROR,                             // 2130
        SET_ACTIVITY_LOG_WAIT_INTERVAL,                             // 2131
        ACTIVITY_LOG_THREAD_ERROR,                                  // 2132
        PCM_MAIN_SERVICE_OPENING,                                   // 2133
        PCM_MAIN_SERVICE_CLOSED,                                    // 2134
        PCM_MAIN_SERVICE_CLOSING,                                   // 2135
        PCM_MAIN_SERVICE_FAULTED,                                   // 2136
        PCM_MAIN_SERVICE_OPENED,                                    // 2137
        PCM_MAIN_WCF_SERVICE_STARTED,                               // 2138
        PCM_MAIN_HANDSHAKE_EVENT_COMPLETE,                          // 2139
        PCM_MAIN_HANDSHAKE_EVENT_TIMEOUT,                           // 2140
        PCM_MAIN_HANDSHAKE_WORKER_THREAD_ERROR,                     // 2141
        PCM_MAIN_LOCAL_READABLE_PRINTER_PRESENT_ERROR,              // 2142
        PCM_MAIN_METER_ALERTS_ENABLED_ERROR,                        // 2143
        CREATE_MESSAGE_PORT_CALL,                                   // 2144
        HOST_OPENING_CALL,                                          // 2145
        HOST_OPENED_CALL,                                           // 2146
        HOST_FAULTED_CALL,                                          // 2147
        // PCM Form - END

        // XPAMain - BEGIN
        JTA_FILE_DELETE_PATH_NULL_OR_EMPTY,                         // 2148
        JTA_FILE_DELETE_ERROR,                                      // 2149

        JTA_FILE_MOVE_PATH_NULL_OR_EMPTY,                           // 2150
        JTA_FILE_MOVE_ERROR,                                        // 2151

        JTA_FILE_SIZE_PATH_NOT_FOUND,                               // 2152

        JOB_AND_FILE_CLEANUP_THREAD_STARTING,                       // 2153
        JOB_AND_FILE_CLEANUP_EXECUTING,                             // 2154
        JOB_AND_FILE_CLEANUP_ERROR,                                 // 2155
        JOB_AND_FILE_CLEANUP_DELETING_ORPHANED_STATS,               // 2156
        JOB_AND_FILE_CLEANUP_CORRUPT_STATS_FOUND,                   // 2157
        JOB_AND_FILE_CLEANUP_DELETING_ORPHANED_STATS_ERROR,         // 2158
        JOB_AND_FILE_DELETE_BY_FILE_JOB_ID_ERROR,                   // 2159
        JOB_AND_FILE_CLEANUP_DELETING_ORPHANED_SPOOL_FILES,         // 2160

        HANDSHAKE_COMPLETE_ENDPOINT_NOT_FOUND,                      // 2161
        HANDSHAKE_COMPLETE_ERROR,                                   // 2162
        HANDSHAKE_COMPLETE_PROXY_CLOSE_ERROR,                       // 2163

        RESTART_SPOOLER_SVC_ERROR,                                  // 2164
        RESTART_AGENT_SVC_ERROR,                                    // 2165

        XDA_PRINT_CONTROL_HANDSHAKE_ERROR,                          // 2166
        XDA_CONFIG_PROPERTIES_HANDSHAKE_ERROR,                      // 2167

        XDM_PRINT_CONTROL_HANDSHAKE_ERROR,                          // 2168
        XDM_PRINT_QUOTA_HANDSHAKE_ERROR,                            // 2169
        XDM_HANDSHAKE_DELAY,                                        // 2170
        XDM_CONFIG_PROPERTIES_HANDSHAKE_ERROR,                      // 2171

        PARSE_AND_STORE_HANDSHAKE_DATA,                             // 2172
        UNABLE_TO_READ_HANDSHAKE_PROPERTY,                          // 2173
        PARSE_AND_STORE_HANDSHAKE_DATA_ERROR,                       // 2174
        HANDSHAKE_RETURN_TO_CONFIG_PROPERTIES_NODE_ERROR,           // 2175
        HANDSHAKE_CONFIG_PROPERTIES_NODE_NOT_FOUND,                 // 2176
        HANDSHAKE_STORE_CONFIG_PROPERTIES_ERROR,                    // 2177

        CONFIRMATION_THREAD_COULD_NOT_CREATE_CHARGEBACK_FILE,       // 2178
        CONFIRMATION_THREAD_EXECUTING,                              // 2179
        CONFIRMATION_THREAD_MODIFIED_PDL_NOT_FOUND,                 // 2180
        CONFIRMATION_THREAD_MODIFIED_PDL_RENAMED,                   // 2181
        CONFIRMATION_THREAD_PRINT_DUPLEX_ERROR,                     // 2182
        CONFIRMATION_THREAD_COULD_NOT_PROCESS_JOB,                  // 2183
        CONFIRMATION_THREAD_FILE_JOB_ID_NULL_OR_EMPTY,              // 2184

        SENDING_JOB_DATA_TO_XDM,                                    // 2185
        SENDING_JOB_DATA_TO_XDM_FAILED,                             // 2186
        SENDING_JOB_DATA_TO_XDM_ERROR,                              // 2187

        SENDING_LOCAL_PRINTER_METER_DATA_TO_XDM,                    // 2188
        SENDING_LOCAL_PRINTER_METER_DATA_TO_XDM_FAILED,             // 2189
        SENDING_LOCAL_PRINTER_METER_DATA_TO_XDM_ERROR,              // 2190

        RULES_OBTAINED_FROM_XDM,                                    // 2191
        RULES_NOT_OBTAINED_FROM_XDM_ERROR,                          // 2192
        USER_QUOTAS_OBTAINED_FROM_XDM,                              // 2193
        USER_QUOTAS_NOT_OBTAINED_FROM_XDM_ERROR,                    // 2194
        QUOTAS_OBTAINED_FROM_XDM,                                   // 2195
        QUOTAS_NOT_OBTAINED_FROM_XDM_ERROR,                         // 2196

        AGENT_PROPERTIES_OBTAINED_FROM_XDM,                         // 2197
        AGENT_PROPERTIES_OBTAINED_FROM_XDM_ERROR,                   // 2198
        REPORT_AGENT_PROPERTIES_TO_XDM_ERROR,                       // 2199
        REPORT_AGENT_PROPERTIES_MODIFIED_TO_XDM,                    // 2200
        REPORT_AGENT_PROPERTIES_MODIFIED_TO_XDM_FAILED,             // 2201

        ACTIVITY_LOG_SENT_TO_XDM,                                   // 2202
        ACTIVITY_LOG_SENT_TO_XDM_FAILED,                            // 2203
        ACTIVITY_LOG_SENT_TO_XDM_ERROR,                             // 2204

        GET_TITLE_BAR_ICON_FROM_XDM_ERROR,                          // 2205

        XMED_NO_TKT_FILE_ERROR,                                     // 2206
        XMED_READ_TKT_FILE_ERROR,                                   // 2207
        TKT_JOB_INFO_READ_STRING,                                   // 2208

        METER_READ_DATA_NEW_ENTRY,                                  // 2209
        METER_READ_DATA_SET_LAST_METER_READ,                        // 2210
        METER_READ_DATA_SET_LAST_JOB_SUBMISSION,                    // 2211

        LOCAL_PRINTER_METER_READER_ATTEMPTING_METER_READ,           // 2212
        LOCAL_PRINTER_METER_READ_RETURNED_NO_DATA,                  // 2213
        LOCAL_PRINTER_METER_READ_ERROR,                             // 2214
        LOCAL_PRINTER_METER_READ_THREAD_STARTING,                   // 2215
        LOCAL_PRINTER_INITIAL_METER_READ_ERROR,                     // 2216
        CHECKING_LOCAL_PRINTER_METER_READ_ENTRY,                    // 2217
        LOCAL_PRINTER_METER_READ_THREAD_EXITING,                    // 2218

        SEND_PRINT_JOB_COMPLETE_NOTIFICATION_ERROR,                 // 2219
        
        RESTART_PRINT_JOB_DOES_NOT_EXIST_ERROR,                     // 2220
        RESTART_PRINT_JOB_ERROR,                                    // 2221
        
        RESUME_PRINT_JOB_DOES_NOT_EXIST_ERROR,                      // 2222
        RESUME_PRINT_JOB_ERROR,                                     // 2223

        DELETE_PRINT_JOB_ERROR,                                     // 2224

        XPA_MAIN_APP_STARTED,                                       // 2225
        XPA_MAIN_APP_INIT_ERROR,                                    // 2226
        XPA_MAIN_APP_COULD_NOT_START,                               // 2227
        PRINT_JOB_NOTIFICATION_HANDLER_TRIGGERED,                   // 2228
        PRINT_JOB_NOTIFICATION_HANDLER_UPDATE_LAST_JOB_SUBMISSION,  // 2229
        PRINT_JOB_NOTIFICATION_HANDLER_ERROR,                       // 2230
        XPA_MAIN_APP_STOPPED,                                       // 2231
        CREATE_LOCAL_PRINTER_METER_READ_XML_ERROR,                  // 2232

        CREATE_PRINT_JOB_XML_ERROR,                                 // 2233

        CONSUMER_THREAD_INIT,                                       // 2234
        CONSUMER_THREAD_RUN_ENTERED,                                // 2235
        CONSUMER_THREAD_PROCESSING_FILES,                           // 2236
        CONSUMER_THREAD_CREATE_PRINT_JOB_XML_DELAY,                 // 2237
        CONSUMER_THREAD_SEND_PRINT_JOB_XML_DELAY,                   // 2238
        CONSUMER_THREAD_DELETE_PRINT_JOB_XML_DELAY,                 // 2239

        CONSUMER_THREAD_LOCAL_METER_READ_FILES_PRESENT,             // 2240
        CONSUMER_THREAD_SENDING_LOCAL_METER_READ_FILES_TO_XDM,      // 2241
        CONSUMER_THREAD_SENDING_LOCAL_METER_READ_FILES_TO_XDA,      // 2242
        CONSUMER_THREAD_SENDING_LOCAL_METER_READ_FILES_TO_XDA_ERROR,// 2243
        CONSUMER_THREAD_LOCAL_METER_READ_FILES_SENT,                // 2244

        CONSUMER_THREAD_EXTEND_WAIT_INTERVAL,                       // 2245

        ENTERING_PERFORM_SCHEDULED_REMOVAL_IF_NEEDED,               // 2246
        LOGGING_SCHEDULED_REMOVAL_DATE,                             // 2247
        SCHEDULED_REMOVAL_STARTING,                                 // 2248
        LOGGING_SCHEDULED_REMOVAL_EXECUTION_TIME,                   // 2249
        SCHEDULED_REMOVAL_EXECUTING,                                // 2250
        SCHEDULED_REMOVAL_DATE_NOT_VALID,                           // 2251

        CONSUMER_THREAD_STARTING,                                   // 2252
        CONSUMER_THREAD_INIT_ERROR,                                 // 2253
        CONSUMER_THREAD_ERROR,                                      // 2254

        READ_STATS_FILE_ERROR_FILE_IN_USE,                          // 2255
        READ_STATS_FILE_ERROR,                                      // 2256
        UNABLE_TO_OPEN_STATS_FILE,                                  // 2257
        GET_RECOMMENDED_PRINTERS_ERROR,                             // 2258
        GET_RECOMMENDED_PRINTERS_ACQUIRE_READER_LOCK_TIMED_OUT,     // 2259
        SEND_PRINT_POLICY_LOG_FAILED,                               // 2260
        SEND_PRINT_POLICY_LOG_ERROR,                                // 2261
        MSG_REPLY_OBJECT_CLEAN_TIMEDOUT_PORT_NAME_EMPTY,            // 2262
        MSG_REPLY_OBJECT_CLEAN_TIMED_OUT_ERROR,                     // 2263
        MSG_REPLY_ADD_FILE_JOB_ID_EMPTY,                            // 2264
        MSG_REPLY_ADD_ERROR,                                        // 2265

        DELETE_FILES_BY_FILE_JOB_ID_ERROR,                          // 2266
        DELETED_MODIFY_PRINT_JOB_FILE,                              // 2267
        DELETE_MODIFY_PRINT_JOB_FILE_ERROR,                         // 2268

        EXECUTE_PDL_PARSE_FILE_NAME_NULL_OR_EMPTY,                  // 2269
        EXECUTE_PDL_PARSER,                                         // 2270
        USING_PARSED_PRINT_JOB_ATTRIBUTES,                          // 2271
        LOGGING_PARSED_PRINT_JOB_ATTRIBUTES,                        // 2272
        EXECUTE_PDL_PARSE_ERROR,                                    // 2273
        EXECUTE_PDL_PARSE_TIMEOUT,                                  // 2274
        EXECUTE_PDL_PARSE_GENERAL_ERROR,                            // 2275
        EXECUTE_PDL_PARSE_EXCEPTION_THROWN,                         // 2276
        SET_RULES_ENGINE,                                           // 2277
        SET_RULES_ENGINE_ERROR,                                     // 2278
        SET_RULES_ENGINE_ACQUIRE_WRITER_LOCK_TIMEOUT,               // 2279
        SET_QUOTA_INFO,                                             // 2280
        SET_QUOTA_INFO_ERROR,                                       // 2281
        SET_QUOTA_INFO_ACQUIRE_WRITER_LOCK_TIMEOUT,                 // 2282
        PCM_OPEN_SERVICE_HOST_ERROR,                                // 2283
        DOES_PRINTER_HAVE_ANY_ASSIGNED_POLICY_ERROR,                // 2284
        DOES_PRINTER_HAVE_ANY_ASSIGNED_POLICY_READER_LOCK_TIMEOUT,  // 2285
        IS_PARSING_REQUIRED_ERROR,                                  // 2286
        IS_PARSING_REQUIRED_ACQUIRE_READER_LOCK_ERROR,              // 2287
        GET_OBREFEN_MOBILE_EXPRESS_TEMP_FOLDER,                       // 2288
        PARSED_PRINT_JOB_INFO_CANNOT_LOAD,                          // 2289
        CHECK_PDL_FILE_SIZE_ERROR,                                  // 2290
        PARSE_PDL_DELAY,                                            // 2291
        PARSE_PDL_FILE_EMPTY,                                       // 2292
        OBREFEN_MOBILE_EXPRESS_JOB_HAS_NO_TKT,                        // 2293
        LOG_RULES_ENGINE_ANALYSIS,                                  // 2294
        LOG_PRINT_JOB_MODIFY_OPTION,                                // 2295
        ANALYZE_PRINT_JOB_DELAY,                                    // 2296
        ANALYZE_PRINT_JOB_ERROR,                                    // 2297
        GET_PRICE_PER_IMPRESSION_ERROR,                             // 2298
        GET_PRICE_PER_IMPRESSION_ACQUIRE_READER_LOCK_TIMEOUT,       // 2299
        LOG_NO_PRINR_QUOTA_UPDATE_NEEDED,                           // 2300

        PROCESS_SNAPSHOT_AND_STATS_FILE_ERROR,                      // 2301
        GET_FILES_FROM_SPOOL_DIR_DELAY,                             // 2302
        LARGE_NUMBER_OF_FILES_IN_SPOOL_DIR,                         // 2303
        GETTING_SNAPSHOT_FILE_DELAY,                                // 2304
        UNABLE_TO_MOVE_STATS_FILE,                                  // 2305
        PROCESSING_FILES_FROM_SPOOL_DIR_ERROR,                      // 2306

        STARTING_PRODUCER_THREAD,                                   // 2307
        COULD_NOT_INITIALIZE_RODUCER,                               // 2308
        PRODUCER_THREAD_ERROR,                                      // 2309

        MOVE_FIRST_PASS_FILES_ERROR,                                // 2310
        MOVE_FIRST_PASS_FILES_FILE_JOB_ID_NULL_OR_EMPTY,            // 2311
        MOVE_FIRST_PASS_FILES_LOG_ERROR,                            // 2312

        MOVE_SECOND_PASS_FILES_ERROR,                               // 2313
        MOVE_SECOND_PASS_FILES_FILE_JOB_ID_NULL_OR_EMPTY,           // 2314
        MOVE_SECOND_PASS_FILES_LOG_ERROR,                           // 2315

        IS_JOB_MODIFICATION_FOR_DUPLEX_PRINTING_FEASIBLE,           // 2316
        IS_JOB_MODIFICATION_FOR_DUPLEX_PRINTING_FEASIBLE_ERROR,     // 2317
        IS_DUPLEX_MODIFICATION_POSSIBLE_FOR_CURRENT_JOB,            // 2318
        IS_JOB_MODIFICATION_FOR_COLOR_FEASIBLE,                     // 2319
        IS_JOB_MODIFICATION_FOR_COLOR_FEASIBLE_ERROR,               // 2320
        IS_COLOR_MODIFICATION_POSSIBLE_FOR_CURRENT_JOB,             // 2321
        LOG_ORIGINAL_JOB_INFO_FOR_JOB_MODIFICATION,                 // 2322
        LOG_UPDATED_JOB_INFO_FOR_JOB_MODIFICATION,                  // 2323
        UPDATE_JOB_INFO_FOR_JOB_MODIFICATION_PDL_NOT_MODIFIED,      // 2324
        UPDATE_JOB_INFO_FOR_JOB_MODIFICATION_ERROR,                 // 2325

        PROCESS_SNAPSHOT_AND_STATS_FILES_ERROR,                     // 2326

        ANALYZE_PRINT_JOB_ACQUIRE_READER_LOCK_TIMEOUT,              // 2327
        UPDATING_LAST_JOB_PROCESSED_TIME_ERROR,                     // 2328
        UPDATING_LAST_JOB_PROCESSED_TIME_ACQUIRE_WRITER_LOCK_TIMEOUT,   // 2329
        READ_LAST_JOB_PROCESSED_TIME_ERROR,                         // 2330
        READ_LAST_JOB_PROCESSED_TIME_ACQUIRE_READER_LOCK_TIMEOUT,   // 2331
        IS_PRINT_QUOTAS_NEEDED_EXECUTED,                            // 2332
        IS_PRINT_QUOTAS_NEEDED_ERROR,                               // 2333
        IS_PRINT_QUOTAS_NEEDED_ACQUIRE_READER_LOCK_TIMEOUT,         // 2334
        GET_PRINTER_UNIQUE_ID_ERROR,                                // 2335
        GET_PRINTER_UNIQUE_ID_ACQUIRE_READER_LOCK_TIMEOUT,          // 2336
        COULD_NOT_GET_QUOTA_INFO_FOR_USER,                          // 2337
        UPDATED_RULESENGINE_QUOTAS_INFO_FOR_USER,                   // 2338
        GET_AND_UPDATE_USER_PRINT_QUOTAS_ERROR,                     // 2339
        GET_PRINT_QUOTAS_EXECUTED,                                  // 2340
        GET_PRINT_QUOTAS_QUOTA_NULL_OR_EMPTY,                       // 2341
        GET_PRINT_QUOTAS_LOG_QUOTA,                                 // 2342
        GET_PRINT_QUOTAS_ERROR,                                     // 2343
        UPDATE_PRINT_QUOTA_EXECUTED,                                // 2344
        UPDATE_PRINT_QUOTA_NULL_QUOTA_RECEIVED,                     // 2345
        UPDATE_PRINT_QUOTA_ERROR,                                   // 2346
        UPDATE_PRINT_QUOTA_ACQUIRE_WRITER_LOCK_TIMEOUT,             // 2347
        UPDATE_PRINT_QUOTA_BY_LIST_DATA_NULL,                       // 2348
        UPDATE_PRINT_QUOTA_BY_LIST_ERROR,                           // 2349
        UPDATE_PRINT_QUOTA_BY_LIST_ACQUIRE_WRITER_LOCK_TIMEOUT,     // 2350
        LOG_CONDITIONAL_PRINT_QUOTA_UPDATE,                         // 2351
        CONDITIONAL_UPDATE_PRINT_QUOTA_ERROR,                       // 2352
        CONDITIONAL_UPDATE_PRINT_QUOTA_ACQUIRE_WRITER_LOCK_TIMEOUT, // 2353
        IS_PRINT_QUOTAS_EXPIRED_ERROR,                              // 2354
        IS_PRINT_QUOTAS_EXPIRED_ACQUIRE_READER_LOCK_TIMEOUT,        // 2355

        GET_AND_UPDATE_NEW_PRINT_QUOTAS_EXECUTING,                  // 2356
        GET_AND_UPDATE_NEW_PRINT_QUOTAS_RECEIVED_NULL_DATA,         // 2357
        GET_DNS_NAME_FOR_IP_IP_NULL_OR_EMPTY,                       // 2358
        GET_DNS_NAME_ERROR,                                         // 2359
        GET_DNS_NAME_FOR_IP_ERROR,                                  // 2360
        GET_DNS_NAME_FROM_CACHE_ERROR,                              // 2361
        GET_DNS_NAME_FROM_CACHE_ACQUIRE_WRITER_LOCK_TIMEOUT,        // 2362
        INSERT_DNS_NAME_TO_CACHE_ERROR,                             // 2363
        INSERT_DNS_NAME_TO_CACHE_ACQUIRE_WRITER_LOCK_TIMEOUT,       // 2364

        SETTING_HANDSHAKE_START_EVENT,                              // 2365
        HANDSHAKE_EVENT_COMPLETE,                                   // 2366

        UPDATE_PRINT_SERVER_PRINT_QUOTAS,                           // 2367
        UPDATE_PRINT_SERVER_PRINT_QUOTAS_ERROR,                     // 2368
        COULD_NOT_SEND_RECOMMENDED_PRINTERS_REPLY,                  // 2369
        MODIFIED_PRINT_JOB_REJECTED,                                // 2370
        MODIFIED_PRINT_JOB_COULD_NOT_SAVE_PDL,                      // 2371
        LOG_MODIFIED_PRINT_JOB_STATE,                               // 2372
        RE_RUN_RULES_ENGINE_TO_ANALYZE_MODIFIED_PRINT_JOB_SETTINGS_ERROR,   // 2373
        LOG_ANALYZE_MODIFIED_PRINT_JOB_SETTINGS_FINAL_JOB_STATE,    // 2374
        ANALYZE_MODIFIED_PRINT_JOB_SETTINGS_ERROR,                  // 2375
        MODIFIED_PRINT_JOB_REQUEST_ALREADY_PROCESSED,               // 2376
        MODIFIED_PRINT_JOB_FILE_RENAMED,                            // 2377
        LOG_MODIFIED_PRINT_JOB_FILE_NAME,                           // 2378
        COULD_NOT_CREATE_MODIFIED_PRINT_JOB_FILE,                   // 2379
        MODIFIED_PRINT_JOB_ORIGINAL_FILE_NOT_FOUND,                 // 2380
        MODIFIED_PRINT_JOB_FOR_ADDITIONAL_ATTRIBUTES_ERROR,         // 2381
        TRY_MODIFY_PDL,                                             // 2382
        TRY_MODIFY_FX_PDL_COULD_NOT_MODIFY,                         // 2383
        TRY_MODIFY_PDL_COULD_NOT_MODIFY,                            // 2384
        TRY_MODIFY_PDL_ERROR,                                       // 2385
        GET_RECOMMENDED_PRINTERS_INSTALLED_ERROR,                   // 2386
        GET_RECOMMENDED_PRINTERS_INSTALLED_BAD_QUEUE,               // 2387
        SET_CLIENT_MACHINE_IP_MAPPING_ERROR,                        // 2388
        SET_CLIENT_MACHINE_IP_MAPPING_ERROR_ACQUIRE_WRITER_LOCK_TIMEOUT,    // 2389
        LOAD_CLIENT_IP_MAPPING_CACHE_ERROR,                         // 2390
        LOAD_CLIENT_IP_MAPPING_CACHE_ACQUIRE_WRITER_LOCK_TIMEOUT,   // 2391
        STORE_CLIENT_IP_MAPPING_CACHE_ERROR,                        // 2392
        GET_CLIENT_MACHINE_IP_MAPPING_ERROR,                        // 2393
        GET_CLIENT_MACHINE_IP_MAPPING_ACQUIRE_WRITER_LOCK_TIMEOUT,  // 2394

        SEND_PRINTER_METER_DATA_ENDPOINT_NOT_FOUND,                 // 2395
        SEND_PRINTER_METER_DATA_ERROR,                              // 2396
        SEND_PRINTER_METER_DATA_PROXY_CLOSE_ERROR,                  // 2397

        DISPLAY_PRINT_JOB_NOTIFICATION_ENDPOINT_NOT_FOUND,          // 2398
        DISPLAY_PRINT_JOB_NOTIFICATION_ERROR,                       // 2399
        DISPLAY_PRINT_JOB_NOTIFICATION_PROXY_CLOSE_ERROR,           // 2400

        DISPLAY_PRINT_JOB_COMPLETE_NOTIFICATION_ENDPOINT_NOT_FOUND, // 2401
        DISPLAY_PRINT_JOB_COMPLETE_NOTIFICATION_ERROR,              // 2402
        DISPLAY_PRINT_JOB_COMPLETE_NOTIFICATION_PROXY_CLOSE_ERROR,  // 2403

        DISPLAY_PRINT_CONTROL_NOTIFY_COMMUNICATION_ERROR,           // 2404
        DISPLAY_PRINT_CONTROL_NOTIFY_ERROR,                         // 2405
        DISPLAY_PRINT_CONTROL_NOTIFY_PROXY_CLOSE_ERROR,             // 2406

        SEND_USER_PROMPT_COMMUNICATION_ERROR,                       // 2407
        SEND_USER_PROMPT_PROXY_CLOSE_ERROR,                         // 2408
        SEND_REJECT_MSG_COMMUNICATION_ERROR,                        // 2409
        SEND_REJECT_MSG_PROXY_CLOSE_ERROR,                          // 2410

        CREATE_XML_FROM_JOB_INFO_EXECUTED,                          // 2411
        CREATE_XML_FROM_JOB_INFO_ERROR,                             // 2412

        POLICY_THREAD_ERROR,                                        // 2413
        POLICY_THREAD_ERROR_INVALID_JOB_INFO,                       // 2414

        PROGRAM_SETTING_LAST_COMMUNICATION_TIME_ERROR,              // 2415

        UPDATE_PRODUCER_ALIVE_TIME_DELAY,                           // 2416

        PROGRAM_SETTING_LOW_CONSUMABLES_ALERTS_PERCENTAGE_ERROR,    // 2417

        SERVICE_THREAD_METHOD_ERROR,                                // 2418

        PCM_MANAGER_PROCESS_STARTED,                                // 2419
        PCM_PROCESSES_KILLED,                                       // 2420
        STARTING_PRINT_CLIENT_MESSENGER,                            // 2421
        PCM_WAIT_FOR_LOGON,                                         // 2422
        PCM_GET_CURRENT_SESSION_COUNT,                              // 2423
        PCM_LOG_CURRENT_SESSION_COUNT,                              // 2424
        PCM_LOG_NEW_SESSION_INFO,                                   // 2425
        PCM_EXITING_WAIT_FOR_LOGON,                                 // 2426
        PCM_KILLING_PROCESS_FOR_SESSION,                            // 2427
        SETTING_PCM_MESSENGER_SHUTDOWN_EVENT,                       // 2428
        PCM_MESSENGER_SHUTDOWN_EVENT_COMPLETE,                      // 2429
        UNABLE_TO_SET_PCM_MESSENGER_SHUTDOWN_EVENT,                 // 2430
        PCM_LOG_SESSION_INFO,                                       // 2431
        PCM_START_MESSENGER_PROCESS,                                // 2432
        PCM_MESSENGER_PROCESS_STARTED,                              // 2433
        PCM_START_MESSENGER_PROCESS_ERROR,                          // 2434
        WATCHER_THREAD_CONSUMER_ALIVE_TIME_NOT_UPDATED,             // 2435
        WATCHER_THREAD_PRODUCER_ALIVE_TIME_NOT_UPDATED,             // 2436
        WATCHER_THREAD_IS_XPA_ALIVE_ERROR,                          // 2437
        WATCHER_THREAD_ERROR,                                       // 2438
        JTA_SERVICE_STARTING,                                       // 2439
        JTA_SERVICE_INIT,                                           // 2440
        JTA_SERVICE_INIT_ERROR,                                     // 2441
        START_LAUNCHER_THREAD_ERROR,                                // 2442
        START_WATCHER_THREAD_ERROR,                                 // 2443
        START_PCM_LAUNCHER_ERROR,                                   // 2444
        KILL_ALL_XPA_APPLICATION_INSTANCES_ERROR,                   // 2445

        EVENT_LOGGER_TEST_INFORMATION_TEST,                         // 2446
        EVENT_LOGGER_TEST_WARNING_TEST,                             // 2447
        EVENT_LOGGER_TEST_ERROR_TEST,                               // 2448
        EVENT_LOGGER_TEST_DEBUG_TEST,                               // 2449

        AGENT_APPLICATION_INIT_ERROR,                               // 2450 

        SERVICE_ON_START_EXCEPTION,                                 // 2451

        XPA_SERVICE_MAIN_ERROR,                                     // 2452

        LAUNCHER_THREAD_STARTING_MAIN_APPLICATION_PROCESS,          // 2453
        LAUNCHER_THREAD_DETECTED_MAIN_APPLICATION_EXIT,             // 2454
        LAUNCHER_THREAD_ERROR,                                      // 2455

        GET_CHARGEBACKS_FROM_XDM_RETURNED_NULL,                     // 2456
        GET_CHARGEBACKS_FROM_XDM_RETURNED_EMPTY,                    // 2457

        PCM_HANDSHAKE_FAILED,                                       // 2458
        PCM_MAIN_GET_CHARGES_FAILED,                                // 2459
        PCM_HANDSHAKE_COMPLETE_LOG_STATUS,                          // 2460
        XDM_HANDSHAKE_RULES_EMPTY,                                  // 2461
        XDM_HANDSHAKE_MACHINE_SPECIFIC_RULES,                       // 2462
        XDM_HANDSHAKE_RULES_NOT_EMPTY,                              // 2463
        PERFORM_HANDSHAKE_THREAD_XDM_HANDSHAKE_FAILED,              // 2464
        PERFORM_HANDSHAKE_THREAD_XDA_HANDSHAKE_FAILED,              // 2465
        LOG_PERFORM_XDM_HANDSHAKE_RETURN,                           // 2466
        LOG_PERFORM_XDA_HANDSHAKE_RETURN,                           // 2467
        LOG_SEND_HANDSHAKE_COMPLETE_MSG_STATUS,                     // 2468
        PERFORM_HANDSHAKE_THREAD_LOG_STATUS_INIT_VALUE,             // 2469
        BACKGROUND_WORKER_HANDSHAKE_INIT_HANDSHAKE_SUCCESS,         // 2470
        PCM_CONFIG_UPDATE_REINIT_HANDSHAKE_STATUS,                  // 2471
        GET_PRINTER_PDL_MODIFICATION_FOR_DBA_FUNCTION_TYPES_ERROR,  // 2472

        RULES_ENGINE_ACQUIRE_READER_LOCK_TIMED_OUT,                 // 2473
        RULES_ENGINE_ACQUIRE_WRITER_LOCK_TIMED_OUT,                 // 2474
        RULES_ENGINE_SET_RULE_DATA_AND_UPDATE_CACHE_EXCEPTION,      // 2475
        RULES_ENGINE_PRINT_CONTROL_DATA_SET_EXCEPTION,              // 2476
        RULES_ENGINE_SET_QUOTA_DATA_AND_MODE_EXCEPTION,             // 2477
        RULES_ENGINE_IS_PRINTERS_ASSIGNED_POLICY_ENABLED_EXCEPTION, // 2478
        RULES_ENGINE_DOES_PRINTER_HAVE_ANY_ASSIGNED_POLICY_EXCEPTION,   // 2479
        RULES_ENGINE_IS_PRINT_QUOTAS_UPDATE_NEEDED_EXCEPTION,       // 2480
        RULES_ENGINE_IS_PRINT_QUOTAS_EXPIRED_EXCEPTION,             // 2481
        RULES_ENGINE_GET_UNIQUE_ID_EXCEPTION,                       // 2482
        RULES_ENGINE_GET_ASSIGNED_POLICY_EXCEPTION,                 // 2483
        RULES_ENGINE_GET_ASSIGNED_POLICY_NAME_EXCEPTION,            // 2484
        RULES_ENGINE_DOES_POLICY_HAVE_COLOR_IMPRESSION_PRICE_OR_DUPLEX_RULE_EXCEPTION,  // 2485
        RULES_ENGINE_ANALYZE_PRINT_JOB_EXCEPTION,                   // 2486
        RULES_ENGINE_ANALYZE_PRINT_JOB_FOR_RECOMMENDED_PRINTERS_EXCEPTION,      // 2487
        RULES_ENGINE_ANALYZE_PRINT_JOB_2_EXCEPTION,                 // 2488
        RULES_ENGINE_IS_DEVICE_CAPABLE_OF_PRINTING_JOB_EXCEPTION,   // 2489
        RULES_ENGINE_IS_DEVICE_RECOMMENDED_EXCEPTION,               // 2490
        RULES_ENGINE_IS_DEVICE_IN_SAME_LOCATION_EXCEPTION,          // 2491
        RULES_ENGINE_GET_LOCATION_PRINTER_ID_EXCEPTION,             // 2492
        RULES_ENGINE_GET_RECOMMENDED_PRINTERS_RADIO_BUTTON1_EXCEPTION,  // 2493
        RULES_ENGINE_GET_STATUS_EXCEPTION,                          // 2494
        RULES_ENGINE_GET_CONTENTS_OF_SIBLING_EXCEPTION,             // 2495
        RULES_ENGINE_GET_LOCATION_EXCEPTION,                        // 2496
        RULES_ENGINE_GET_CURRENCY_SYMBOL_EXCEPTION,                 // 2497
        RULES_ENGINE_GET_CAPABILITIES_EXCEPTION,                    // 2498
        RULES_ENGINE_GET_BW_AND_COLOR_PER_IMPRESSION_PRICES_EXCEPTION,  // 2499
        RULES_ENGINE_FILL_RECOMMENDED_PRINTER_MEMBERS_EXCEPTION,    // 2500
        RULES_ENGINE_GET_CUSTOMER_GROUP_CUSTOMER_IDS_EXCEPTION,     // 2501
        RULES_ENGINE_GET_PRINT_CONTROL_RULE_CUSTOMER_GROUP_IDS_EXCEPTION,   // 2502
        RULES_ENGINE_GET_PRINT_CONTROL_RULE_GET_CUSTOMER_GROUP_CHARACTERISTIC_ENABLED_EXCEPTION,    // 2503
        RULES_ENGINE_CONDITIONALLY_UPDATE_USER_PRINT_QUOTA_USAGE_EXCEPTION,     // 2504
        RULES_ENGINE_ADD_OR_UPDATE_USER_PRINT_QUOTA_INFO_LIST_EXCEPTION,    // 2505
        RULES_ENGINE_ADD_OR_UPDATE_USER_PRINT_QUOTA_INFO_STRING_EXCEPTION,  // 2506
        RULES_ENGINE_GET_USER_PRINT_QUOTA_INFO_EXCEPTION,           // 2507
        RULES_ENGINE_ADD_OR_UPDATE_USER_PRINT_QUOTA_INFO_EXCEPTION, // 2508
        RULES_ENGINE_SET_QUOTA_MODE_EXCEPTION,                      // 2509
        RULES_ENGINE_SET_QUOTA_END_DATE_EXCEPTION,                  // 2510
        RULES_ENGINE_DUPLICATE_IPV4_PRINTER,                        // 2511
        RULES_ENGINE_DUPLICATE_IPV6_PRINTER,                        // 2512
        CONFIRMATION_THREAD_INSERT_DBA_SPECIFIC_DATA_FAIL,          // 2513
        CONFIRMATION_THREAD_INSERT_DBA_SPECIFIC_DATA_ERROR,         // 2514 
        PCM_GET_APPLICATION_VERSION_ERROR,                          // 2515
        PCM_IPCHANGEGET_APPLICATION_VERSION_ERROR,                  // 2516
        SERVER_APPLICATION_VERSION_ERROR,                           // 2517
        PRINT_JOB_ATTRIBUTES,                                       // 2518
        CONFIRMATION_THREAD_WRITE_EVENTLOG_MSG_ERROR,               // 2519
        SEND_JOB_ACC_XML_FROM_XPA_TO_XDM_FAIL,                      // 2520
        VALIDATE_XML_DATA,                                          // 2521
        VALIDATE_XML_DATA_ERROR,                                    // 2522
        CREATE_XML_FROM_JOB_INFO_DATA_ERROR,                        // 2523
        GET_XMED_TEMP_FOLDER_PATH_ENDPOINT_NOT_FOUND,               // 2524
        GET_XMED_TEMP_FOLDER_PATH_ENDPOINT_NOT_ERROR,               // 2525
        GET_XMED_FLD_PATH_PROXY_CLOSE_ERROR,                        // 2526
        PCM_GET_XMED_TEMP_FOLDER_PATH,                              // 2527
        PCM_GET_XMED_TEMP_FOLDER_PATH_ERROR,                        // 2528 
        PCM_SET_XMED_TEMP_FOLDER_PATH,                              // 2529
        PCM_SET_XMED_TEMP_FOLDER_PATH_ENDPOINT_NOT_FOUND,           // 2530
        PCM_SET_XMED_TEMP_FOLDER_PATH_ERROR,                        // 2531
        SET_XMEDTEMP_FOLDER_PATH,                                   // 2532
        SET_XMEDTEMP_FOLDER_PATH_ERROR,                             // 2533
        SET_XMED_TEMP_FOLDER_PATH_ERROR,                            // 2534
        GET_MED_SNAPSHOT_FILEPATH_ERROR,                            // 2535
        GET_DEVICE_IP_INFORMATION_ERROR,                            // 2536
        PCM_UPDATE_ALERT_COMMUNICATION_ERROR,                       // 2537
        PCM_UPDATE_ALERT_ERROR,                                     // 2538
        PCM_UPDATE_ALERT_PROXY_CLOSE_ERROR,                         // 2539
        CLEANUP_DELETING_FILE_WARNING,                              // 2540
        CLEANUP_DELETING_FILE_EXCEPTION,                            // 2541
        LOCAL_METER_READER_INIT_EXCEPTION,                          // 2542
        GET_XML_STRING_FOR_REPORTING_EXCEPTION,                     // 2543
        FORM_VALID_XML_DATA,                                        // 2544
        FORM_VALID_XML_DATA_ERROR,                                  // 2545
        DELETE_XMED_PRN_TKT_FILES_ERROR,                            // 2546
        JOB_MSG_WATCH_THREAD_ERROR,                                 // 2547
        SHIM_NEW_PORT_MONITORS,										// 2548
        SHIM_NEW_PORT_MONITORS_ERROR,								// 2549
        LOCAL_PRINTER_METER_READS_DISABLED,							// 2550
        XDM_HANDSHAKE_THREAD_PROC_ERROR,							// 2551
        MODIFIED_JOB_ANALYZE_ERROR,									// 2552
        JOB_MODIFY_POSSIBLE_ERROR,									// 2553
        IP_ADDRESSES_BUFFER_EXCEEDED,								// 2554
        CONVERT_FROM_XML_STRING_TO_XML_FILE_ERROR,					// 2555
        XMLREADER_XMLWRITER_ERROR,									// 2556		
        MSG_REPLY_ADD_MESSAGE,										// 2557
        MSG_REPLY_REMOVE_MESSAGE,									// 2558
        PCM_CONFIG_RESTART_SERVICES,								// 2559
        PCM_CONFIG_RESTART_SERVICES_ERROR,							// 2560

        PRN_CHN_NOTF_HANDLER_TRIGGERED,                             // 2561
        PRN_CHN_NOTF_HANDLER_TRIGGERED_ERROR,                       // 2562

        RULES_ENGINE_GET_NUM_PRINTERS,                               // 2563

        RULES_ENGINE_GET_XML_AS_STRING_FROM_MEMORY_EXCEPTION,   // 2564

        GET_LABEL_EXCEPTION,                                         // 2565

        VALIDATE_PRINT_JOB_XML_ERROR,                               // 2566
        VALIDATE_PRINT_JOB_XML_DATA,                                // 2567
        VALIDATE_PRINT_JOB_XML_FILE_NOT_EXISTS,                     // 2568
        VALIDATE_PRINT_JOB_XML_FILE_READ_ERROR,                     // 2569

        SUPPRESSED_PCM_MSG_VALIDATION_ERROR,                        // 2570
        SUPPRESSED_PCM_SEND_PROMPT_REPLY_ERROR,                     // 2571
        SUPPRESSED_PCM_CONFIRM_THREAD_RESULT,                       // 2572
        SUPPRESSED_PCM_CONFIRM_THREAD_ERROR,                        // 2573
        SUPPRESSED_ACT_COMPARE_POLICY,                              // 2574
        SUPPRESSED_ACT_SUPPRESSED_MSG_UPDATED,                      // 2575
        SUPPRESSED_ACT_MSG_NOT_SUPPRESSED,                          // 2576
        SUPPRESSED_ACT_ADD_SUPPRESSED_MSG,                          // 2577
        SUPPRESSED_ACT_ADD_SUPPRESSED_MSG_ERROR,                    // 2578

        SUPPRESSED_PCM_VALIDATE_POLICIES,                           // 2579                 
        SUPPRESSED_PCM_DELETE_POLICY,                               // 2580
        SUPPRESSED_PCM_SAVE_POLICIES,                               // 2581
        SUPPRESSED_ACT_VALIDATE_POLICIES_ERROR,                     // 2582

        /// <summary>
        /// This is the last implicitly numbered id, with value 2583, provided nothing above is
        /// inserted or removed.
        /// </summary>
        PROCESS_GET_ALL_PRINT_POLICY_NAMES_ERROR,                   // 2583

        // Chargeback manager and its web service client - BEGIN
        INITIAL_PCMWEBSERVICE_COMMUNICATION_EVENT,                  // 2584
        FAILED_PCMWEBSERVICE_COMMUNICATION_EVENT,                   // 2585
        PCMWEBCLIENT_EVENT,                                         // 2586
        XPA_CHARGEBACK_MGR,                                         // 2587
        XPA_CHARGEBACK_MGR_STORE,                                   // 2588
        // Chargeback manager and its web service client - END
    }

    public enum XPAEventLogSourceType
    {
        /// <summary>
        /// The value -1 and NUM_EVENT_LOG_SOURCE_TYPES mark the ends of the valid range.
        /// GetEventLogSourceName accepts only values strictly between them, so new source types
        /// must be added before NUM_EVENT_LOG_SOURCE_TYPES, with a matching name added to
        /// XPAEventLogSourceNames.
        /// </summary>
        NO_EVENT_LOG_SOURCE_TYPE = -1,
        EVENT_LOG_TEST,
        JOB_COMPLETE_NOTIFICATION_THREAD,
        CONFIRMATION_THREAD,
        CONSUMER_THREAD,
        POLICY_THREAD,
        PRODUCER_THREAD,
        HANDSHAKE_THREAD,
        LAUNCHER_THREAD,
        WATCHER_THREAD,
        RECOMMENDED_PRINTER_THREAD,
        IP_CHANGENOTIFICATION_THREAD,
        CHARGEBACK_THREAD,
        NOTIFY_ICON_DISMISS_THREAD,
        ACTIVITY_LOG_THREAD,
        PRINT_CLIENT_MESSENGER,
        LOCAL_PRINTER_METER_READER,
        JOB_AND_FILE_CLEANUP_THREAD,
        WIN32_LIBRARY_FUNCTIONS,
        USER_SESSION_MONITOR_THREAD,
        PROCESS_SNAPSHOT_AND_STATS_THREAD,
        LOCAL_METER_ALERTS_THREAD,
        PORT_MONITOR_SHIMMER,                                       // Agent Shim 1.0.2
        /// <summary>
        /// This sentinel equals the number of real source types (22) and must stay equal to
        /// XPAEventLogSourceNames.Length.
        /// </summary>
        NUM_EVENT_LOG_SOURCE_TYPES
    }

    /// <summary>
    /// This is the level intended as the default, INFORMATION, which is value 3.
    /// </summary>
    protected const EventLogger.LogLevelEnum DEFAULT_LOG_LEVEL = EventLogger.LogLevelEnum.INFORMATION;

    protected const string EVENT_LOG_NAME = "Obrefen Print Agent";

    protected const string LEGACY_EVENT_LOG_NAME = "Obrefen Tracking Agent";
    protected const string LEGACY_PCM_EVENT_LOG_NAME = "Obrefen PCM";
    protected const string LEGACY_SHIM_EVENT_LOG_NAME = "Obrefen JTA";

    // NOTE: Keep this order the same as the above enum XPAEventLogSourceType
    private static string[] XPAEventLogSourceNames = new string[]
        {
            "XPA Test",                         // EVENT_LOG_TEST
            "XPA SendJobCompleteNotification",  // JOB_COMPLETE_NOTIFICATION_THREAD
            "XPA Confirmation",                 // CONFIRMATION_THREAD
            "XPA Consumer",                     // CONSUMER_THREAD
            "XPA Policy",                       // POLICY_THREAD 
            "XPA Producer",                     // PRODUCER_THREAD
            "XPA Handshake",                    // HANDSHAKE_THREAD
            "XPA Launcher",                     // LAUNCHER_THREAD
            "XPA Watcher",                      // WATCHER_THREAD
            "XPA RecPrinters Worker",           // RECOMMENDED_PRINTER_THREAD
            "XPA IPChangeNotification",         // IP_CHANGENOTIFICATION_THREAD
            "XPA Chargeback",                   // CHARGEBACK_THREAD
            "XPA NotifyIconDismiss",            // NOTIFY_ICON_DISMISS_THREAD
            "XPA Activity Log",                 // ACTIVITY_LOG_THREAD
            "XPA Print Client Messenger",       // PRINT_CLIENT_MESSENGER
            "XPA Local Printer Meter Reader",   // LOCAL_PRINTER_METER_READER
            "XPA Job And File Cleanup",         // JOB_AND_FILE_CLEANUP_THREAD
            "XPA WIN32 Library Functions",      // WIN32_LIBRARY_FUNCTIONS   
            "XPA User Session Monitor Thread",  // USER_SESSION_MONITOR_THREAD
            "XPA Process Jobs Thread",          // PROCESS_SNAPSHOT_AND_STATS_THREAD
            "XPA Local Meter Alerts",           // LOCAL_METER_ALERTS_THREAD
            "XPA PM Shimmer"                    // PORT_MONITOR_SHIMMER
        };

    [ThreadStatic]
    private volatile static EventLogger m_instance = null;
    /// <summary>
    /// One lock object is shared by all threads, so only one thread at a time runs the choice of
    /// logger type in getInstance.
    /// </summary>
    private static object m_lock = new object();

    /// <summary>
    /// The level starts at NONE even though DEFAULT_LOG_LEVEL is INFORMATION. It is shared by all
    /// threads and all logger instances.
    /// </summary>
    protected static EventLogger.LogLevelEnum m_logLevel = EventLogger.LogLevelEnum.NONE;

    protected System.Diagnostics.EventLog m_systemEventLog = null;
    protected System.Diagnostics.EventLog m_applicationEventLog = null;

    /// <summary>
    /// The overloads take the message, a LogLevelEnum severity and an event id. Subclasses decide
    /// whether the message is written and how the level maps to an entry type.
    /// </summary>
    public abstract void WriteEntry(string message, EventLogger.LogLevelEnum logLevel, EventLogger.XPAEventLogEventId eventId);

    public abstract void WriteEntry(string message, EventLogger.LogLevelEnum logLevel, short category, EventLogger.XPAEventLogEventId eventId);

    /// <summary>
    /// This method takes the event log entry type directly, without a LogLevelEnum.
    /// </summary>
    public abstract void WriteEntryAppLog(string message, EventLogEntryType logType);

    public static string GetEventLogSourceName(XPAEventLogSourceType threadId)
    {
        // This is the result when the source type is out of range.
        string eventLogSourceName = string.Empty;

        // Since this is now installed as a windows service AND as a restricted
        // user application, we have to make sure we can't access the Event log
        // when running as a restricted user.  For some reason (because its a new
        // sd ctdb?), creating and deleting event logs only fails when running under
        // these conditions.  Hopefully, MS fixes this in Windows 7.
        if (String.Compare(Environment.UserName, "guest", true) == 0)
        {
            return null;
        }

        // Values outside the enum range, including NO_EVENT_LOG_SOURCE_TYPE and the sentinel,
        // return an empty string rather than null or an exception. Null is returned only by the
        // guest check above.
        if ((int)threadId > (int)XPAEventLogSourceType.NO_EVENT_LOG_SOURCE_TYPE &&
            (int)threadId < (int)XPAEventLogSourceType.NUM_EVENT_LOG_SOURCE_TYPES)
        {
            eventLogSourceName = XPAEventLogSourceNames[(int)threadId];
        }

        return eventLogSourceName;
    }

    /// <summary>
    /// This method writes through getInstance, so the running program decides whether these
    /// messages are actually recorded. Any failure, including from the delete, is logged as
    /// LEGACY_EVENT_LOG_EXCEPTION and not rethrown.
    /// </summary>
    public static void DeleteLegacyEventLog(string legacyEventLogName)
    {
        // this function catches its own exceptions to avoid having more exceptions in the calling function
        try
        {
            // The check is logged under FIRST_EVENT_LOG_EVENT_ID, which has the same value (2000)
            // as CHECK_FOR_LEGACY_EVENT_LOG.
            getInstance().WriteEntry("Checking for presence of legacy event log: " + legacyEventLogName, EventLogger.LogLevelEnum.INFORMATION, XPAEventLogEventId.FIRST_EVENT_LOG_EVENT_ID);

            if (EventLog.Exists(legacyEventLogName))
            {
                getInstance().WriteEntry("Found legacy event log. Attempting to delete: " + legacyEventLogName, EventLogger.LogLevelEnum.INFORMATION, XPAEventLogEventId.FOUND_LEGACY_EVENT_LOG);
                // Deleting a log also removes the sources registered to it. It needs the rights to
                // change the event log registration.
                EventLog.Delete(legacyEventLogName);
            }
        }
        catch (Exception eee)
        {
            getInstance().WriteEntry("Error occurred while handling legacy event log: " + legacyEventLogName + eee, EventLogger.LogLevelEnum.ERROR, XPAEventLogEventId.LEGACY_EVENT_LOG_EXCEPTION);
        }
    }

    /// <summary>
    /// Each step has its own try/catch, so a failure in one step, such as a lack of rights to
    /// create sources, does not stop the later steps. Every failure is swallowed silently, so this
    /// method never throws and never reports a partial setup.
    /// </summary>
    public static void CreateEventLogSources()
    {
        try
        {
            // The log and its first source share one name. The log's size and overflow settings
            // are applied only when this source is first created, and a later run does not reapply
            // them.
            if (!EventLog.SourceExists(EVENT_LOG_NAME))
            {
                EventLog.CreateEventSource(EVENT_LOG_NAME, EVENT_LOG_NAME);

                // setup a 1MB log that is reset as needed.
                using (EventLog eventLog = new EventLog(EVENT_LOG_NAME, ".", EVENT_LOG_NAME))
                {
                    // Entries are overwritten only once they are at least 7 days old.
                    eventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 7);
                    // The size is given in kilobytes, so 1024 gives a 1 MB cap.
                    eventLog.MaximumKilobytes = 1024;  //The maximum size that the event log can reach is 1024 KB. 
                }
            }
        }
        catch (Exception)
        {
            // do nothing
        }

        // Each source gets its own try, so one failing name does not prevent the remaining sources
        // from being registered.
        foreach (string eventLogSourceName in XPAEventLogSourceNames)
        {
            try
            {
                if (!EventLog.SourceExists(eventLogSourceName))
                {
                    EventLog.CreateEventSource(eventLogSourceName, EVENT_LOG_NAME);
                }
            }
            catch (Exception)
            {
                // do nothing
            }
        }


        // create event log sources for all JTAs
        try
        {
            string systemDir = Environment.SystemDirectory;
            // Every file in the system directory that matches this pattern gets a source named
            // after its file name, bound to the agent log.
            string[] jtaNames = Directory.GetFiles(systemDir, "XRXCWWJT_*");
            foreach (string jta in jtaNames)
            {
                // Only the part after the last backslash is kept, so the full path
                // "C:\Windows\System32\NAME" gives the source "NAME".
                string jtaName = jta.Substring(jta.LastIndexOf('\\') + 1);
                if (!EventLog.SourceExists(jtaName))
                {
                    EventLog.CreateEventSource(jtaName, EVENT_LOG_NAME);
                }
            }
        }
        catch (Exception)
        {
            // do nothing
        }
        
        // create event log source for application event log
        try
        {
            // This source is bound to the standard Application log, not the agent log, so
            // WriteEntryAppLog output goes there.
            if (!EventLog.SourceExists("Obrefen Print Agent - AppLog"))
            {
                EventLog.CreateEventSource("Obrefen Print Agent - AppLog", "Application");
            }
        }
        catch (Exception)
        {
            // do nothing
        }

        // Legacy logs are removed only after the new log and its sources exist. The delete helpers
        // log through the current logger, so its messages can reach the new log.
        DeleteLegacyEventLog(LEGACY_EVENT_LOG_NAME);
        DeleteLegacyEventLog(LEGACY_PCM_EVENT_LOG_NAME);
        DeleteLegacyEventLog(LEGACY_SHIM_EVENT_LOG_NAME);
    }

    public static EventLogger getInstance()
    {
        if (m_instance == null)
        {
            lock (m_lock)
            {
                // The executable path is read inside the lock, so the check and the assignment
                // happen as one step for this thread's instance.
                string executablePath = System.Windows.Forms.Application.ExecutablePath;

                // The logger type depends on which program is running. The listed agent programs
                // get an XPAEventLogger, and every other program gets a NullEventLogger that
                // writes nothing. The match ignores case and checks only the end of the executable
                // path.
                if (executablePath.EndsWith("AgentService.exe", StringComparison.OrdinalIgnoreCase) ||
                    executablePath.EndsWith("PrintClientMessenger.exe", StringComparison.OrdinalIgnoreCase) ||
                    executablePath.EndsWith("RulesEngineTester.exe", StringComparison.OrdinalIgnoreCase) ||
                    executablePath.EndsWith("AgentApplication.exe", StringComparison.OrdinalIgnoreCase) ||
                    executablePath.EndsWith("JTATest.exe", StringComparison.OrdinalIgnoreCase))
                {
                    m_instance = new XPAEventLogger();
                }
                else if (executablePath.EndsWith("aspnet_wp.exe", StringComparison.OrdinalIgnoreCase) ||
                         executablePath.EndsWith("w3wp.exe", StringComparison.OrdinalIgnoreCase))
                {
                    m_instance = new NullEventLogger();
                }
                else
                {
                    m_instance = new NullEventLogger();
                }
            }
        }

        return m_instance;
    }

    public static EventLogger.LogLevelEnum LogLevel
    {
        get
        {
            return m_logLevel;
        }

        set
        {
            // Only the values 0 through NUM_LOG_LEVELS-1 are accepted. For example, casting 5 or
            // -1 to LogLevelEnum throws here and leaves the current level unchanged.
            if ((int)value < 0 || (int)value >= (int)LogLevelEnum.NUM_LOG_LEVELS)
            {
                throw new Exception("Invalid LogLevel specified in call to set EventLogger.LogLevel");
            }
            else
            {
                m_logLevel = value;
            }
        }
    }

    /*
    * map our LogLevelEnum to EventLogEntryType.
    */
    protected System.Diagnostics.EventLogEntryType mapLogLevelEnumToEventLogEntryType(EventLogger.LogLevelEnum logLevel)
    {

        // The new value defaults to 0 and is always replaced by the switch below.
        System.Diagnostics.EventLogEntryType eventLogEntryType = new System.Diagnostics.EventLogEntryType();

        switch (logLevel)
        {
            case EventLogger.LogLevelEnum.INFORMATION:
                {
                    eventLogEntryType = System.Diagnostics.EventLogEntryType.Information;
                    break;
                }
            case EventLogger.LogLevelEnum.WARNING:
                {
                    eventLogEntryType = System.Diagnostics.EventLogEntryType.Warning;
                    break;
                }
            case EventLogger.LogLevelEnum.ERROR:
                {
                    eventLogEntryType = System.Diagnostics.EventLogEntryType.Error;
                    break;
                }
            // The event log has no debug entry type, so DEBUG entries are recorded as Information.
            case EventLogger.LogLevelEnum.DEBUG:
                {
                    eventLogEntryType = System.Diagnostics.EventLogEntryType.Information;
                    break;
                }
            // NONE, NUM_LOG_LEVELS and any out-of-range value also map to Information rather than
            // throwing.
            default:
                {
                    eventLogEntryType = System.Diagnostics.EventLogEntryType.Information;
                    break;
                }
        }

        return eventLogEntryType;

    }
}
