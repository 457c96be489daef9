/*
 * Turns numeric error codes and status bit masks from printer installation, discovery, cloning,
 * job and queue monitoring, and data export into localized user-facing text. Every method is
 * static and gets its text through the passed LanguageDictionary and language ID, so the class
 * keeps no state between calls and its methods can be called in any order. Bit masks are decoded
 * in one of two ways: by walking the bits against a table of keys, or, for the device status
 * enums, by reading the CwwEnumFieldAttribute on each flag through reflection. prepareStatus
 * builds the full printer status as plain text or HTML. It is reached through genStatus,
 * genPrinterStatus and genPrinterStatusForEmailSubject, and it takes its alert text from
 * getDeviceEmailAlertList. GetXSMCommunicationError and getTrainingLocalizationEnum return
 * localization keys instead of text, and the list methods return ArrayLists that callers join
 * themselves.
 */
using System;
using System.Text;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Holds constants and static methods only, with no instance fields, so each method's result
    /// depends only on its arguments and on what the dictionary returns.
    /// </summary>
    public class errorCode
    {
        /// <summary>
        /// The HRESULT values are declared long because literals such as 0x80070005 are larger than
        /// int allows. Stored this way they are positive numbers, which is why getErrorString
        /// compares against them as Int64.
        /// </summary>
        public const long S_OK = 0;
        public const long E_UNEXPECTED = 0x8000FFFF;
        public const long E_NOTIMPL = 0x80004001;
        public const long E_OUTOFMEMORY = 0x8007000E;
        public const long E_INVALIDARG = 0x80070057;
        public const long E_NOINTERFACE = 0x80004002;
        public const long E_POINTER = 0x80004003;
        public const long E_HANDLE = 0x80070006;
        public const long E_ABORT = 0x80004004;
        public const long E_FAIL = 0x80004005;
        public const long E_ACCESSDENIED = 0x80070005;
        // Windows API InstallPrinter errors
        public const int InstallPrinterst_NERR_QNotFound = 2150;
        /// <summary>
        /// The spooler codes run in sequence from 2150 to 2168. Because they are constants, they
        /// serve directly as case labels in getErrorString's component-1 switch. A new value must
        /// not equal any 4000-range status ID in that switch, or the compiler rejects the duplicate
        /// label.
        /// </summary>
        public const int InstallPrinterst_NERR_JobNotFound = 2151;
        public const int InstallPrinterst_NERR_DestNotFound = 2152;
        public const int InstallPrinterst_NERR_DestExists = 2153;
        public const int InstallPrinterst_NERR_QExists = 2154;
        public const int InstallPrinterst_NERR_QNoRoom = 2155;
        public const int InstallPrinterst_NERR_JobNoRoom = 2156;
        public const int InstallPrinterst_NERR_DestNoRoom = 2157;
        public const int InstallPrinterst_NERR_DestIdle = 2158;
        public const int InstallPrinterst_NERR_DestInvalidOp = 2159;
        public const int InstallPrinterst_NERR_ProcNoRespond = 2160;
        public const int InstallPrinterst_NERR_SpoolerNotLoaded = 2161;
        public const int InstallPrinterst_NERR_DestInvalidState = 2162;
        public const int InstallPrinterst_NERR_QinvalidState = 2163;
        public const int InstallPrinterst_NERR_JobInvalidState = 2164;
        public const int InstallPrinterst_NERR_SpoolNoMemory = 2165;
        public const int InstallPrinterst_NERR_DriverNotFound = 2166;
        public const int InstallPrinterst_NERR_DataTypeInvalid = 2167;
        public const int InstallPrinterst_NERR_ProcNotFound = 2168;
        // Status return codes for XRXCPING.DLL of functions XrxPingLoadDll, XrxPingFuncFreeDll
        public const int XRXCPING_ERR_OKAY = 3600;
        /// <summary>
        /// The ping status codes step by five from the 3600 success value.
        /// </summary>
        public const int XRXCPING_ERR_ERROR = 3605;
        public const int XRXCPING_ERR_IP_ADDRESS = 3610;
        public const int XRXCPING_ERR_TIMEOUT = 3615;
        public const int XRXCPING_ERR_SOCKET_STARTUP = 3620;
        public const int XRXCPING_ERR_WINSOCK_VERSION = 3625;
        public const int XRXCPING_ERR_SOCKET_QUANTITY = 3630;
        public const int XRXCPING_ERR_SOCKET_HANDLE_CREATE = 3635;
        public const int XRXCPING_ERR_NO_RESPONSE = 3640;
        public const int XRXCPING_ERR_SOCKET_HANDLE_CLOSE = 3645;
        public const int XRXCPING_ERR_SOCKET_CLEANUP = 3650; 
        /// <summary>
        /// The web-server ping pair starts its own range at 3800, with success first and the same
        /// step of five.
        /// </summary>
        public const int PING_WEBSERVER_ERR_OKAY = 3800;
        public const int PING_WEBSERVER_ERROR = 3805;
        // Status return codes for HttpCloneId.DLL of functions HttpCloneId, HttpGetCloneIdHresult
        public const int PRNCLONE_ERR_OKAY = 3400;
        /// <summary>
        /// Clone codes step by five from the 3400 success value. getErrorString maps some of them
        /// for component index 4 and sends the rest, the success value included, to a generic
        /// communication message.
        /// </summary>
        public const int PRNCLONE_ERR_ERROR = 3405;
        public const int PRNCLONE_ERR_ARG_SOURCE_HOST = 3410;
        public const int PRNCLONE_ERR_HINTERNETSESSION = 3420;
        public const int PRNCLONE_ERR_HINTERNETCONNECT = 3425;
        public const int PRNCLONE_ERR_HHTTPOPENREQUEST = 3430;
        public const int PRNCLONE_ERR_SENDREQUEST = 3435;
        public const int PRNCLONE_ERR_CANNOT_PARSE_DATA = 3445;
        public const int PRNCLONE_ERR_CANNOT_ENCODE_DATA = 3450;
        public const int PRNCLONE_ERR_HTTP_ERROR = 3455;
        public const int PRNCLONE_ERR_HTTP_NO_CONNECT = 3460;
        public const int PRNCLONE_ERR_HTTP_INVALID_URL = 3465;
        public const int PRNCLONE_ERR_HTTP_STATUS_DENIED = 3470;
        // 2nd appendix of http://msdn.microsoft.com/en-us/library/cc244624.aspx for Print Operator Error Codes
        public const int JOB_STATUS_NO_STATUS = 0x00000000;
        /// <summary>
        /// Each job status is a single bit, so several can be set at once and genJobStatus tests
        /// each one with a bitwise AND. The zero NO_STATUS value can never pass such a test.
        /// </summary>
        public const int JOB_STATUS_PAUSED = 0x00000001;
        public const int JOB_STATUS_ERROR = 0x00000002;
        public const int JOB_STATUS_DELETING = 0x00000004;
        public const int JOB_STATUS_SPOOLING = 0x00000008;
        public const int JOB_STATUS_PRINTING = 0x00000010;
        public const int JOB_STATUS_OFFLINE = 0x00000020;
        public const int JOB_STATUS_PAPEROUT = 0x00000040;
        public const int JOB_STATUS_PRINTED = 0x00000080;
        public const int JOB_STATUS_DELETED = 0x00000100;
        public const int JOB_STATUS_BLOCKED_DEVQ = 0x00000200;
        public const int JOB_STATUS_USER_INTERVENTION = 0x00000400;
        public const int JOB_STATUS_RESTART = 0x00000800;
        
        /// <summary>
        /// Only component indexes 1 and 4 are decoded; any other index returns the generic
        /// unknown-error text. Within component 1, an access-denied HRESULT takes precedence over
        /// the status ID.
        /// </summary>
        public static string getErrorString(int ComponentIndex, long errCodes_errNumber, int errCodes_errStatusID,
	        LanguageDictionary LangObject, string langID)
        {
            // Starts from the generic unknown-error text, so an unhandled component index returns
            // it unchanged. The key is looked up on every call, even when a later branch replaces
            // the text.
            string strErrorString = LangObject.getString(langID, "SDE_UNKNOWN_ERROR_TYPE1");

            switch (ComponentIndex)
            {
                // Component 1 reads both codes: first the HRESULT, and then the status ID only
                // when the HRESULT is not access denied. Example: errNumber 0x80070005 with status
                // ID 4002 gives the access-denied text, not the print-queue text that 4002 alone
                // would give.
                case 1:
                    // The long is compared against 0x80070005 as a positive 64-bit value. A caller
                    // that passes the HRESULT sign-extended from a 32-bit int (negative) will not
                    // match and falls through to the status-ID switch.
                    if ((Int64)errCodes_errNumber == E_ACCESSDENIED)
                    {
                        strErrorString = LangObject.getString(langID, "SDE_ACCESS_SERVER_DENIED");
                    }
                    else
                    {
                        // Status IDs are matched exactly. IDs with no case of their own, such as
                        // 4026 or 4032, fall to the default branch, which appends the raw number.
                        switch (errCodes_errStatusID)
                        {
                            case 4001:
                                strErrorString = LangObject.getString(langID, "SDE_FAILURE_UNKNOWN_REASON");
                                break;
                            case 4002:
                                strErrorString = LangObject.getString(langID, "SDE_PRINT_QUEUE_NOT");
                                break;
                            case 4003:
                                strErrorString = LangObject.getString(langID, "SDE_UNABLE_ENUMERATE_PRINTER");
                                break;
                            case 4004:
                                strErrorString = LangObject.getString(langID, "SDE_CANNOT_OPEN_INF");
                                break;
                            case 4005:
                                strErrorString = LangObject.getString(langID, "SDE_SERVER_NOT_WINDOWS1");
                                break;
                            case 4006:
                                strErrorString = LangObject.getString(langID, "SDE_CANNOT_COMMUNICATE_SERVER2");
                                break;
                            case 4007:
                                strErrorString = LangObject.getString(langID, "SDE_UNABLE_DETERMINE_PRINTER");
                                break;
                            case 4008:
                                strErrorString = LangObject.getString(langID, "SDE_PRINTER_INSTALLATION_SERVERS");
                                break;
                            // Case order in a C# switch has no effect on matching, so 4000 placed
                            // among the later IDs still matches only 4000.
                            case 4000:
                                strErrorString = LangObject.getString(langID, "SDE_INVALID_INF_FILE1");
                                break;
                            case 4010:
                                strErrorString = LangObject.getString(langID, "SDE_UNABLE_DETERMINE_SERVER");
                                break;
                            case 4011:
                                // 4011 uses the same key as 4006, so the user sees the same text
                                // for both IDs.
                                strErrorString = LangObject.getString(langID, "SDE_CANNOT_COMMUNICATE_SERVER2");
                                break;
                            case 4012:
                                strErrorString = LangObject.getString(langID, "SDE_QUEUE_SHARE_NAME");
                                break;
                            case 4013:
                                strErrorString = LangObject.getString(langID, "SDE_PRINTER_ENTRY_NOT");
                                break;
                            case 4014:
                                strErrorString = LangObject.getString(langID, "SDE_PRINTER_DRIVER_NOT1");
                                break;
                            case 4015:
                                strErrorString = LangObject.getString(langID, "SDE_PORT_NOT_FOUND1");
                                break;
                            case 4016:
                                strErrorString = LangObject.getString(langID, "SDE_SELECTED_DRIVER_NOT");
                                break;
                            case 4017:
                                strErrorString = LangObject.getString(langID, "SDE_SERVER_NOT_WINDOWS2");
                                break;
                            case 4018:
                                // 4017 and 4018 share one key, so the two IDs cannot be told apart
                                // from the returned text.
                                strErrorString = LangObject.getString(langID, "SDE_SERVER_NOT_WINDOWS2");
                                break;
                            case 4019:
                                strErrorString = LangObject.getString(langID, "SDE_UNKNOWN_PRINTER_DRIVER");
                                break;
                            case 4020:
                                strErrorString = LangObject.getString(langID, "SDE_SERVER_IS_BUSY");
                                break;
                            case 4021:
                                strErrorString = LangObject.getString(langID, "SDE_UNABLE_RETRIEVE_QUEUE1");
                                break;
                            case 4022:
                                // 4022 gives the same access-denied text as the HRESULT check
                                // above, so access denial is reported the same way whether it
                                // arrives as an HRESULT or as a status ID.
                                strErrorString = LangObject.getString(langID, "SDE_ACCESS_SERVER_DENIED");
                                break;
                            case 4023:
                                strErrorString = LangObject.getString(langID, "SDE_UNKNOWN_IP_ADDRESS");
                                break;
                            case 4024:
                                strErrorString = LangObject.getString(langID, "SDE_CANNOT_FIND_JOB");
                                break;
                            case 4025:
                                strErrorString = LangObject.getString(langID, "SDE_CANNOT_OPEN_INF1");
                                break;
                            case 4027:
                                strErrorString = LangObject.getString(langID, "SDE_WINDOWS_95_981");
                                break;
                            case 4028:
                                strErrorString = LangObject.getString(langID, "SDE_WINDOWS_NT4_PRINTER");
                                break;
                            case 4029:
                                strErrorString = LangObject.getString(langID, "SDE_WINDOWS_2000_PRINTER");
                                break;
                            case 4030:
                                strErrorString = LangObject.getString(langID, "SDE_PRINTER_QUEUE_COULD");
                                break;
                            case 4031:
                                strErrorString = LangObject.getString(langID, "SDE_PRINTER_DRIVER_NOT");
                                break;
                            case 4033:
                                strErrorString = LangObject.getString(langID, "SDE_SERVER_LOW_DISK");
                                break;
                            case 4034:
                                strErrorString = LangObject.getString(langID, "SDE_PRINT_DRIVER_INSTALLATIONS");
                                break;
                            // Values from 2150 to 2168 are the spooler NERR codes defined above,
                            // sharing this switch with the 4000-range installer status IDs.
                            case InstallPrinterst_NERR_QNotFound:
                                strErrorString = LangObject.getString(langID, "SDE_PRINTER_DOES_NOT6");
                                break;
                            case InstallPrinterst_NERR_JobNotFound:
                                strErrorString = LangObject.getString(langID, "SDE_PRINT_JOB_DOES");
                                break;
                            case InstallPrinterst_NERR_DestNotFound:
                                strErrorString = LangObject.getString(langID, "SDE_PRINTER_DESTINATION_CANNOT");
                                break;
                            case InstallPrinterst_NERR_DestExists:
                                strErrorString = LangObject.getString(langID, "SDE_PRINTER_DESTINATION_ALREADY");
                                break;
                            case InstallPrinterst_NERR_QExists:
                                strErrorString = LangObject.getString(langID, "SDE_PRINTER_QUEUE_ALREADY");
                                break;
                            case InstallPrinterst_NERR_QNoRoom:
                                strErrorString = LangObject.getString(langID, "SDE_NO_MORE_PRINTERS");
                                break;
                            case InstallPrinterst_NERR_JobNoRoom:
                                strErrorString = LangObject.getString(langID, "SDE_NO_MORE_PRINT");
                                break;
                            case InstallPrinterst_NERR_DestNoRoom:
                                strErrorString = LangObject.getString(langID, "SDE_NO_MORE_PRINTER");
                                break;
                            case InstallPrinterst_NERR_DestIdle:
                                strErrorString = LangObject.getString(langID, "SDE_PRINTER_DESTINATION_IDLE");
                                break;
                            case InstallPrinterst_NERR_DestInvalidOp:
                                strErrorString = LangObject.getString(langID, "SDE_PRINTER_DESTINATION_REQUEST");
                                break;
                            case InstallPrinterst_NERR_ProcNoRespond:
                                strErrorString = LangObject.getString(langID, "SDE_PRINT_PROCESSOR_NOT");
                                break;
                            case InstallPrinterst_NERR_SpoolerNotLoaded:
                                strErrorString = LangObject.getString(langID, "SDE_SPOOLER_NOT_RUNNING");
                                break;
                            case InstallPrinterst_NERR_DestInvalidState:
                                strErrorString = LangObject.getString(langID, "SDE_OPERATION_CANNOT_BE");
                                break;
                            case InstallPrinterst_NERR_QinvalidState:
                                strErrorString = LangObject.getString(langID, "SDE_OPERATION_CANNOT_BE1");
                                break;
                            case InstallPrinterst_NERR_JobInvalidState:
                                strErrorString = LangObject.getString(langID, "SDE_OPERATION_CANNOT_BE2");
                                break;
                            case InstallPrinterst_NERR_SpoolNoMemory:
                                strErrorString = LangObject.getString(langID, "SDE_SPOOLER_MEMORY_ALLOCATION");
                                break;
                            case InstallPrinterst_NERR_DriverNotFound:
                                strErrorString = LangObject.getString(langID, "SDE_DEVICE_DRIVER_DOES");
                                break;
                            case InstallPrinterst_NERR_DataTypeInvalid:
                                strErrorString = LangObject.getString(langID, "SDE_DATA_TYPE_NOT");
                                break;
                            case InstallPrinterst_NERR_ProcNotFound:
                                strErrorString = LangObject.getString(langID, "SDE_PRINT_PROCESSOR_NOT1");
                                break;

                            // An unrecognized status ID is appended to the generic text so the raw
                            // number still reaches the user, for example "…: 4099".
                            default:
                                strErrorString = LangObject.getString(langID, "SDE_FAILURE_UNKNOWN_REASON") 
                                    + " : " + errCodes_errStatusID.ToString();
                                break;
                        }
                    }
                    break;
                // Component 4 ignores errNumber and decodes only the status ID against the clone
                // codes.
                case 4:
                    switch (errCodes_errStatusID)
                    {
                          // Three different clone failures, the general error, the source-host
                          // argument and the invalid URL, all map to one cannot-read message.
                          case PRNCLONE_ERR_ERROR:
                            strErrorString = LangObject.getString(langID, "SDE_CANNOT_READ_CLONING");
                            break;
                        case PRNCLONE_ERR_ARG_SOURCE_HOST:
                            strErrorString = LangObject.getString(langID, "SDE_CANNOT_READ_CLONING");
                            break;
                        case PRNCLONE_ERR_HTTP_INVALID_URL:
                            strErrorString = LangObject.getString(langID, "SDE_CANNOT_READ_CLONING");
                            break;
                        case PRNCLONE_ERR_CANNOT_PARSE_DATA:
                            // A failure to parse the clone data gets its own source-printer
                            // message, separate from the cannot-read text above.
                            strErrorString = LangObject.getString(langID, "SDE_SOURCE_PRINTER_DOES1");
                            break;
                        case PRNCLONE_ERR_HTTP_STATUS_DENIED:
                            // An HTTP access denial maps to the plain access-denied key, not the
                            // server-denied key that component 1 uses.
                            strErrorString = LangObject.getString(langID, "SDE_ACCESS_DENIED");
                            break;
                        default:
                            // Every clone code not listed above, including the OKAY value 3400, is
                            // reported as a failure to communicate with the source printer.
                            strErrorString = LangObject.getString(langID, "SDE_CANNOT_COMMUNICATE_SOURCE");
                            break;
                    }
                    break;
                // Any other component index, including 0 and negative values, keeps the generic
                // text set at the start of the method. The error number and status ID are not
                // examined.
                default:
                    break;
            }
            
            return strErrorString;
        }

        //********************************************************************
        // Genq status from bit fields
        public static string genQueueStatus(Int64 queueStatus, LanguageDictionary LangObject, string langID)
        {
            // Entry N describes bit N of queueStatus, so the array order must match the bit
            // layout; 28 entries cover bits 0 through 27.
            string[] locStatusList = new string[28];
            // The separator goes only between entries, never after the last one, so no trimming is
            // needed at the end.
            string strDefaultSeparator = ", ";
            // The ready and no-answer texts are looked up on every call, even though at most one
            // of them ends up in the result.
            string strReady = LangObject.getString(langID, "SDE_READY");
            string strNoAnswer = LangObject.getString(langID, "SDE_NO_ANSWER_FROM1");
            string strQueueStatus;

            // All 28 descriptions are looked up before the mask is examined, so each call makes 30
            // dictionary lookups however many bits are set.
            locStatusList[0] = LangObject.getString(langID, "SDE_PAUSED");
            locStatusList[1] = LangObject.getString(langID, "SDE_UNSPECIFIED_ERROR");
            locStatusList[2] = LangObject.getString(langID, "SDE_DELETING");
            locStatusList[3] = LangObject.getString(langID, "SDE_PAPER_JAMMED");
            locStatusList[4] = LangObject.getString(langID, "SDE_OUT_OF_PAPER");
            locStatusList[5] = LangObject.getString(langID, "SDE_MANUAL_FEED_REQUIRED");
            locStatusList[6] = LangObject.getString(langID, "SDE_PAPER_PROBLEM");
            locStatusList[7] = LangObject.getString(langID, "SDE_USE_PRINTER_OFFLINE");
            locStatusList[8] = LangObject.getString(langID, "SDE_IO_ACTIVE");
            locStatusList[9] = LangObject.getString(langID, "SDE_BUSY");
            locStatusList[10] = LangObject.getString(langID, "SDE_PRINTING");
            locStatusList[11] = LangObject.getString(langID, "SDE_OUTPUT_BIN_FULL");
            locStatusList[12] = LangObject.getString(langID, "SDE_NOT_AVAILABLE1");
            locStatusList[13] = LangObject.getString(langID, "SDE_WAITING");
            locStatusList[14] = LangObject.getString(langID, "SDE_PROCESSING");
            locStatusList[15] = LangObject.getString(langID, "SDE_INITIALIZING");
            locStatusList[16] = LangObject.getString(langID, "SDE_WARMING_UP");
            locStatusList[17] = LangObject.getString(langID, "SDE_TONER_LOW");
            locStatusList[18] = LangObject.getString(langID, "SDE_NO_TONER");
            locStatusList[19] = LangObject.getString(langID, "SDE_PAGE_PUNT");
            locStatusList[20] = LangObject.getString(langID, "SDE_USER_INTERVENTION_REQUIRED");
            locStatusList[21] = LangObject.getString(langID, "SDE_OUT_OF_MEMORY");
            locStatusList[22] = LangObject.getString(langID, "SDE_DOOR_OPEN");
            locStatusList[23] = LangObject.getString(langID, "SDE_UNKNOWN");
            locStatusList[24] = LangObject.getString(langID, "SDE_POWER_SAVE_MODE");
            locStatusList[25] = LangObject.getString(langID, "SDE_NO_RESPONSE");
            locStatusList[26] = LangObject.getString(langID, "SDE_ACCESS_SERVER_DENIED");
            locStatusList[27] = LangObject.getString(langID, "SDE_NO_LONGER_EXISTS");

            // bitmask holds the bit being tested and j its index in locStatusList. They advance
            // together, so bitmask always equals 1 shifted left by j.
            Int64 bitmask = 1;
            Int64 j = 0;
            strQueueStatus = "";
            bool blNotFirst = true;
            // -1 is a sentinel for "no answer" and is tested before the bit walk, because every
            // bit of -1 is set and would otherwise list all 28 states.
            if (queueStatus == -1)
            {
                strQueueStatus = strNoAnswer;
            }
            else
            {
                // The bitmask doubles on each pass (1, 2, 4, …, 0x8000000). Bits above 27 are
                // ignored, and a status with no low bits set becomes "Ready".
                for (j = 0; j <= 27; j++)
                {
                    // Example: queueStatus 0x11 has bits 0 and 4 set. The passes with bitmask 1
                    // and 16 match, and the result is the paused text, then ", ", then the
                    // out-of-paper text.
                    Int64 i = (queueStatus & bitmask);

                    if (i != 0)
                    {
                        // The name is inverted: blNotFirst stays true until the first match, so
                        // the separator goes in only before the second and later entries.
                        if (blNotFirst == false)
                        {
                            strQueueStatus = strQueueStatus + strDefaultSeparator;
                        }
                        strQueueStatus = strQueueStatus + locStatusList[j];
                        blNotFirst = false;
                    }
                    bitmask = (bitmask * 2);
                }
                // If blNotFirst is still true here, no bit from 0 to 27 matched. Example: both 0
                // and 0x10000000 (bit 28 only) return the ready text. A negative value other than
                // -1, such as -2, has bits 1 through 27 set and lists 27 descriptions.
                if (blNotFirst == true)
                {
                    strQueueStatus = strReady;
                }
            }
            return strQueueStatus;
        }

        /// <summary>
        /// Used to generate printer status for Web Transmit email and in UI.
        /// </summary>
        /// <param name="pType"></param>
        /// <param name="statusID"></param>
        /// <param name="LangObject"></param>
        /// <param name="langID"></param>
        /// <param name="GS"></param>
        /// <param name="html"></param>
        /// <param name="blIsEmail"></param>
        /// <returns></returns>
        public static string prepareStatus(PrinterType pType, PrinterStatusIDType statusID, 
            LanguageDictionary LangObject, string langID, IGlobalSettings GS, bool html, bool blIsEmail)
        {
            // Zero means no status bits were collected, so it maps to "unknown" before any HTML
            // wrapper is opened; returning here keeps the result free of a dangling table tag.
            if ( (UInt64)statusID == 0 )
            {
                return LangObject.getString(langID, "SDE_UNKNOWN");
            }

            // sbGenStatus becomes the returned text. sbOperationalStatusMessage holds the
            // headline, sbOperationalStatus the printing, warming-up and technician-dispatch
            // details, and sbAlertStatus the joined alert descriptions.
            System.Text.StringBuilder sbGenStatus = new System.Text.StringBuilder();
            System.Text.StringBuilder sbOperationalStatus = new System.Text.StringBuilder();
            System.Text.StringBuilder sbAlertStatus = new System.Text.StringBuilder();
            System.Text.StringBuilder sbOperationalStatusMessage = new System.Text.StringBuilder();
            // These flags record whether the Warning or Error bit was seen, because the heading
            // chosen near the end depends on them after the switch has finished.
            bool bWarning = false;
            bool bError = false;
            // Up-and-running is the base headline for a working decoded printer. Testing and
            // Warning add to it, and Error replaces it.
            string strUpAndRunning = LangObject.getString(langID, "SDE_UP_AND_RUNNING");
            
            string strWarning3 = LangObject.getString(langID, "SDE_FUNCTIONING_BUT_ONE");
            string strTesting = LangObject.getString(langID, "SDE_BEING_TESTED");
            string strError4 = LangObject.getString(langID, "SDE_UNAVAILABLE_ANY_USE");

            string strIdle = LangObject.getString(langID, "SDE_IN_IDLE_STATE");
            // The padding spaces are kept in the strings themselves so that printing and
            // warming-up read as separate words when both are appended.
            string strPrinting = " " + LangObject.getString(langID, "SDE_PRINTING") + " ";
            string strWarmingUp = " " + LangObject.getString(langID, "SDE_WARMING_UP") + " ";

            // Most of these texts are needed by at most one branch, yet all of them are looked up
            // on every call that passes the zero check.
            string NoAnswer = LangObject.getString(langID, "SDE_NO_ANSWER_FROM"); //"No answer from ";
            string NoPrinter = LangObject.getString(langID, "SDE_NO_PRINTER_ATTACHED"); // "No printer attached";
            string NonNetwork = LangObject.getString(langID, "SDE_NONNETWORKED"); // "non-networked printer";
            string NonCompliant = LangObject.getString(langID, "SDE_NONCOMPLIANT"); // "non-compliant printer";
            string StatusUnknown = LangObject.getString(langID, "SDE_STATUS_UNKNOWN_PRINTER"); // "Printer status unknown";
            string TechDispatch = LangObject.getString(langID, "SDE_TECHNICIAN_DISPATCH_REQUIRED");
            string ContactMsg = LangObject.getString(langID, "SDE_PLEASE_SEE_CONTENT");
            string AuthMsg = LangObject.getString(langID, "SDE_SNMP_ACCESS_DENIED"); // "SNMPAccess Denied";

            string strWarnings;
            string strErrors;

            // The HTML form opens a table and its first cell here and puts the headings in bold.
            // Every return after this point must close the table, which both early returns and the
            // final block do.
            if (html)
            {
                sbGenStatus.Append("<table cellpadding=\"0\" style=\"margin-left: 0\" ><tr class=\"data\"><td>");
                strWarnings = "<b>" + LangObject.getString(langID, "SDE_WARNINGS") + ":</b> ";
                strErrors = "<b>" + LangObject.getString(langID, "SDE_ERRORS") + ":</b> ";
            }
            else
            {
                strWarnings = LangObject.getString(langID, "SDE_WARNINGS") + ": ";
                strErrors = LangObject.getString(langID, "SDE_ERRORS") + ": ";
            }

            // Only Network and LocalPrinter decode individual status bits. Every other type adds
            // one fixed message and leaves the warning and error flags false, so no alert heading
            // follows it.
            switch (pType)
            {
                case PrinterType.Network:
                case PrinterType.LocalPrinter:
                    // The printing, warming-up and technician-dispatch details are read only when
                    // UpAndRunning is set. Without it, those bits add nothing even when they are
                    // present.
                    if ((statusID & PrinterStatusIDType.UpAndRunning) != 0)
                    {
                        sbOperationalStatusMessage.Append(strUpAndRunning);

                        if ((statusID & PrinterStatusIDType.Printing) != 0)
                        {
                            // Example: Printing and WarmingUp together give the printing text and
                            // the warming-up text with two spaces between them. Later this text
                            // follows the headline after " - ".
                            sbOperationalStatus.Append(strPrinting);
                        }
                        if ((statusID & PrinterStatusIDType.WarmingUp) != 0) 
                        {
                            sbOperationalStatus.Append(strWarmingUp);
                        }
                        if ((statusID & PrinterStatusIDType.TechDispatchReq) != 0)
                        {
                            sbOperationalStatus.Append(TechDispatch);
                        }

                    }
                    if ((statusID & PrinterStatusIDType.Testing) != 0)
                        sbOperationalStatusMessage.Append(strTesting);

                    // The comma goes in only when a headline already exists. Example: UpAndRunning
                    // plus Warning gives the up-and-running text, then ", ", then the
                    // functioning-but text.
                    if ((statusID & PrinterStatusIDType.Warning) != 0)
                    {
                        bWarning = true;
                        if (sbOperationalStatusMessage.Length > 0)
                        {
                            sbOperationalStatusMessage.Append(", ");
                        }
                        sbOperationalStatusMessage.Append(strWarning3);
                    }
                    if ((statusID & PrinterStatusIDType.Error) != 0)
                    {
                        bError = true;
                        // Error replaces the message built so far rather than appending to it, so
                        // any up-and-running, testing or warning text is dropped. Later steps may
                        // still append " - " plus the unspecified-status text after it.
                        sbOperationalStatusMessage = new System.Text.StringBuilder(strError4);
                    }
                    // NoResponse and SnmpAccessDenied return early with only their own text, so
                    // operational text, warnings and alerts built above are discarded. The HTML
                    // row and table opened earlier must be closed here because the shared closing
                    // code further down is skipped.
                    if ((statusID & PrinterStatusIDType.NoResponse) != 0)
                    {
                        // At this point sbGenStatus holds only the HTML opener, or nothing in
                        // plain text, so the result is the no-answer text alone. NoResponse is
                        // tested before SnmpAccessDenied, so it wins when both bits are set.
                        sbGenStatus.Append(NoAnswer);
                        if (html)
                        {
                            sbGenStatus.Append("</td></tr></table>");
                        }
                        return sbGenStatus.ToString();
                    }
                    // Check for a printer where SNMP authorization has failed.
                    if ((statusID & PrinterStatusIDType.SnmpAccessDenied) != 0)
                    {
                        // SNMP access denial is reported only when the NoResponse bit is clear,
                        // and it returns in the same way with just its own text.
                        sbGenStatus.Append(AuthMsg);
                        if (html)
                        {
                            sbGenStatus.Append("</td></tr></table>");
                        }
                        return sbGenStatus.ToString();
                    }
                    // The unspecified-status text is joined with " - " when a headline already
                    // exists, for example after the unavailable text that Error sets.
                    if ((statusID & PrinterStatusIDType.Unspecified) != 0)
                    {
                        if (sbOperationalStatusMessage.Length > 0)
                        {
                            sbOperationalStatusMessage.Append(" - ");
                        }
                        sbOperationalStatusMessage.Append(StatusUnknown);
                    }

                    // Generate any alerts present
                    System.Collections.ArrayList alList = getDeviceEmailAlertList((Int64)statusID & ~0x20000L,
                        LangObject, langID, GS);
                    // Each alert is followed by ", ", and the last two characters are removed
                    // afterwards. Example: alerts A and B give "A, B, ", which is trimmed to "A,
                    // B"; with no alerts the builder stays empty and nothing is removed.
                    for (int i = 0; i < alList.Count; i++)
                    {
                        sbAlertStatus.Append(alList[i].ToString());
                        sbAlertStatus.Append(", ");
                    }
                    if (sbAlertStatus.Length > 0)
                        sbAlertStatus = sbAlertStatus.Remove(sbAlertStatus.Length - 2,2);
                    break;
                // Each type without bit decoding sets a single headline and leaves the alert text
                // empty.
                case PrinterType.NonNetwork:
                    sbOperationalStatusMessage.Append(NonNetwork);
                    break;
                case PrinterType.NotFound:
                    sbOperationalStatusMessage.Append(NoPrinter);
                    break;
                case PrinterType.PendingDiscovery:
                    sbOperationalStatusMessage.Append(LangObject.getString(langID, "SDE_PENDING_DISCOVERY"));
                    break;
                // PrinterType.AccessDenied uses the server-denied key. A decoded printer with the
                // SnmpAccessDenied status bit gets the SNMP-specific text above instead.
                case PrinterType.AccessDenied:
                    sbOperationalStatusMessage.Append(LangObject.getString(langID, "SDE_ACCESS_SERVER_DENIED"));
                    break;
                case PrinterType.Unknown:
                    sbOperationalStatusMessage.Append(StatusUnknown);
                    break;
                case PrinterType.Unsupported:
                    sbOperationalStatusMessage.Append(NonCompliant);
                    break;
                // A PrinterType value with no case here, including values cast from integers, gets
                // the status-unknown headline.
                default:
                    sbOperationalStatusMessage.Append(StatusUnknown);
                    break;
            }

            // The headline follows any HTML opener, and the operational details follow it after "
            // - " only when there are some.
            sbGenStatus.Append(sbOperationalStatusMessage);

            if (sbOperationalStatus.Length != 0)
                sbGenStatus.Append(" - " + sbOperationalStatus.ToString());

            // In HTML the headline row is closed and a second cell is opened for warnings or
            // errors. That cell stays empty when neither flag is set, but it is still closed
            // below.
            if (html)
            {
                sbGenStatus.Append("</td></tr>");
                sbGenStatus.Append("<tr><td class=\"data\">");
            }
            else
            {
                // In plain text a " - " separator goes in only when warning or error text will
                // follow and something precedes it. HTML uses a new table row instead, so it needs
                // no separator.
                if (sbGenStatus.Length > 0 && (bWarning || bError))
                {
                    sbGenStatus.Append(" - ");
                }
            }

            // Warning takes precedence over error, so when both bits are set only the warnings
            // heading is shown, with the same alert list. A plain-text email gets the contact
            // message instead of the alert details.
            if (bWarning)
            {
                if (blIsEmail && !html)
                {
                    sbGenStatus.Append(ContactMsg);
                }
                else
                {
                    // The heading, a space and the joined alerts are appended, and with no alerts
                    // only the heading remains. In plain text the heading already ends in ": ", so
                    // two spaces separate the colon from the first alert.
                    sbGenStatus.Append(strWarnings + " " + sbAlertStatus.ToString());
                }
            } 
            else if (bError) 
            {
                if (blIsEmail && !html)
                {
                    sbGenStatus.Append(ContactMsg);
                }
                else
                {
                    sbGenStatus.Append(strErrors + " " + sbAlertStatus.ToString());
                }
            }

            // The table is closed only on the HTML path; plain-text output never opens one.
            if (html)
            {
                sbGenStatus.Append("</td></tr>");
                sbGenStatus.Append("</table>");
            }

            return sbGenStatus.ToString();
        }

        /// <summary>
        /// Used to generate printer status for Web Transmit email
        /// </summary>
        /// <param name="pType"></param>
        /// <param name="statusID"></param>
        /// <param name="LangObject"></param>
        /// <param name="langID"></param>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string genStatus(PrinterType pType, PrinterStatusIDType statusID, LanguageDictionary LangObject, string langID, GlobalSettings GS)
        {
            // Produces HTML without the email substitution, so warnings and errors are listed with
            // their full alert details.
            return prepareStatus(pType, statusID, LangObject, langID, GS, true, false);
        }

        /// <summary>
        /// Used to generate printer status in UI
        /// </summary>
        /// <param name="pType"></param>
        /// <param name="statusID"></param>
        /// <param name="LangObject"></param>
        /// <param name="langID"></param>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string genPrinterStatus(PrinterType pType, PrinterStatusIDType statusID, LanguageDictionary LangObject, string langID, IGlobalSettings GS)
        {
            // Produces plain text with blIsEmail false, so a warning or error lists its alert
            // details rather than the contact message.
            return prepareStatus(pType, statusID, LangObject, langID, GS, false, false);
        }

        /// <summary>
        /// Used to display printer status in subject line of alert email
        /// </summary>
        /// <param name="pType"></param>
        /// <param name="statusID"></param>
        /// <param name="LangObject"></param>
        /// <param name="langID"></param>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string genPrinterStatusForEmailSubject(PrinterType pType, PrinterStatusIDType statusID, LanguageDictionary LangObject, string langID, IGlobalSettings GS, bool isEmail)
        {
            // Produces plain text. When isEmail is true, a warning or error shows the contact
            // message in place of the alert list.
            return prepareStatus(pType, statusID, LangObject, langID, GS, false, isEmail);
        }

        /// <summary>
        /// Geenrate associated Alert Status in email
        /// </summary>
        /// <param name="pType"></param>
        /// <param name="statusID"></param>
        /// <param name="extMasks"></param>
        /// <param name="LangObject"></param>
        /// <param name="langID"></param>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static string genExtendedWarnings(PrinterType pType, PrinterStatusIDType statusID, 
            ExtendedStatusMasks extMasks,
            LanguageDictionary LangObject, string langID, IGlobalSettings GS)
        {
            // The result is one of three things: the joined supply alerts, the none text when the
            // list is empty, or the unknown text for other printer types.
            System.Text.StringBuilder sbAlertStatus = new System.Text.StringBuilder();
            // Only PrinterType.Network is decoded here, so LocalPrinter, which prepareStatus does
            // decode, gets the unknown text.
            if (pType == PrinterType.Network)
            {
                // Only the lowest colour bits of the supplies mask survive
                // LeaveLowestColorBitsOnly before it is decoded. Non-network printers always
                // report unknown.
                System.Collections.ArrayList alList = getDeviceEmailExtendedAlertList((Int64)(ExtendedStatusMasks.LeaveLowestColorBitsOnly(extMasks.SuppliesMask)), 
                    LangObject, langID, GS);

                // Joins with ", " in the same way as prepareStatus; the trailing pair is trimmed
                // below.
                for (int i = 0; i < alList.Count; i++)
                {
                    sbAlertStatus.Append(alList[i].ToString());
                    sbAlertStatus.Append(", ");
                }
                // An empty alert list is shown as the localized "none" instead of an empty string;
                // otherwise the trailing ", " is removed.
                if (sbAlertStatus.Length == 0)
                    sbAlertStatus.Append(LangObject.getString(langID, "SDE_NONE"));
                else
                    sbAlertStatus = sbAlertStatus.Remove(sbAlertStatus.Length - 2, 2);
            }
            else
                sbAlertStatus.Append(LangObject.getString(langID, "SDE_UNKNOWN"));
            return sbAlertStatus.ToString();
        }

        // Provides the subddevice status
        public static string genSubdeviceStatus(PrinterType pType, 
            SubdeviceStatusIDType statusID, LanguageDictionary LangObject, string langID)
        {
            // For Network or LocalPrinter with none of the five flags set, strStatus is returned
            // still empty.
            string strStatus = "";

            // strWarnings holds the up-and-running text and strWarning3 the being-tested text; the
            // checks below use the variables for what they hold.
            string strWarnings = LangObject.getString(langID, "SDE_UP_AND_RUNNING");
            string strWarning2 = LangObject.getString(langID, "SDE_WARNING");
            string strWarning3 = LangObject.getString(langID, "SDE_BEING_TESTED");
            string strStatusUnknown = LangObject.getString(langID, "SDE_UNKNOWN");
            string strErrors = LangObject.getString(langID, "SDE_ERROR");

            strStatus = "";
            // The checks run in increasing severity and each one overwrites the last, so the final
            // result is the last matching flag: Unspecified wins over Error, Error over Warning,
            // and so on.
            switch (pType)
            {
                case PrinterType.Network:
                case PrinterType.LocalPrinter:
                    // Example: UpAndRunning plus Warning first sets the up-and-running text, and
                    // then the warning text replaces it and is returned.
                    if ((statusID & SubdeviceStatusIDType.UpAndRunning) != 0)
                    {
                        strStatus = strWarnings;
                    }
                    if ((statusID & SubdeviceStatusIDType.Testing) != 0)
                        strStatus = strWarning3;
                    if ((statusID & SubdeviceStatusIDType.Warning) != 0)
                    {
                        strStatus = strWarning2;
                    }
                    if ((statusID & SubdeviceStatusIDType.Error) != 0)
                    {
                        strStatus = strErrors;
                    }
                    if ((statusID & SubdeviceStatusIDType.Unspecified) != 0)
                    {
                        strStatus = strStatusUnknown;
                    }
                    break;
                // Other printer types ignore the flags and always get the unknown text.
                default:
                    strStatus = strStatusUnknown;
                    break;
            }

            return strStatus;
        }

        // Generates the job status from bit fields
        public static string genJobStatus(Int32 jobStatus, LanguageDictionary LangObject, string langID)
        {
            string strDefaultSeparator = "-";
            string strStatus = "";
            // blkStatus and locStatus are parallel arrays, so index i of one must stay aligned
            // with index i of the other when entries are added or reordered. JOB_STATUS_NO_STATUS
            // is left out because masking with 0 never matches.
            Int32[] blkStatus = new Int32[] {  JOB_STATUS_PAUSED,  JOB_STATUS_ERROR, JOB_STATUS_DELETING,
                JOB_STATUS_SPOOLING,   JOB_STATUS_PRINTING,   JOB_STATUS_OFFLINE,  JOB_STATUS_PAPEROUT, 
                JOB_STATUS_PRINTED,  JOB_STATUS_DELETED, 
                  JOB_STATUS_BLOCKED_DEVQ, JOB_STATUS_USER_INTERVENTION, JOB_STATUS_RESTART};
            // locStatus holds keys rather than text. A key is looked up only when its bit is set,
            // so each call makes one lookup per matching flag.
            string[] locStatus = new string[] {"SDE_PAUSED", "SDE_UNSPECIFIED_ERROR", "SDE_DELETING", 
                "SDE_SPOOLING", "SDE_PRINTING1", "SDE_OFFLINE", "SDE_PAPER_OUT", "SDE_PRINTED", "SDE_DELETED",
                "SDE_BLOCKED_DEVICE_QUEUE", "SDE_USER_INTERVENTION", "SDE_RESTARTING"};

            // Matches are appended in array order, which here follows ascending bit value.
            // Example: jobStatus 0x11 sets the paused and printing bits and builds
            // "Paused-Printing-" from the localized texts; the last "-" is trimmed below.
            for (int i = 0; i < blkStatus.Length; i++)
            {
                if ((jobStatus & blkStatus[i]) != 0)
                {
                    // Each match is followed by the separator, so a non-empty string always ends
                    // with one extra "-" at this point.
                    strStatus += (LangObject.getString(langID, locStatus[i]) + strDefaultSeparator);
                }
            }

            // This trims the trailing "-". When no bit is set the string stays empty and the
            // method returns "".
            if (strStatus.Length > strDefaultSeparator.Length)
            {
                strStatus = strStatus.Substring(0, strStatus.Length - strDefaultSeparator.Length);
            }

            return strStatus;
        }

        /// <summary>
        /// Gets the key from getTrainingLocalizationEnum and then its localized text, so a level
        /// outside 1 to 7 shows the status-unknown wording.
        /// </summary>
        public static string getTrainingString(int trainingLevel, 
            LanguageDictionary LangObject, string langID)
        {
            return LangObject.getString(langID, getTrainingLocalizationEnum(trainingLevel));
        }

        /// <summary>
        /// Maps a training level to a localization key without looking it up; getTrainingString
        /// does the lookup.
        /// </summary>
        public static string getTrainingLocalizationEnum(int trainingLevel)
        {
            string strTrainingLocalization = "";

            // Levels outside 1–7 share the status-unknown key with level 2.
            switch (trainingLevel)
            {
                case 1:
                    strTrainingLocalization = "SDE_OTHER";
                    break;
                case 2:
                    strTrainingLocalization = "SDE_STATUS_UNKNOWN_PRINTER";
                    break;
                case 3:
                    strTrainingLocalization = "SDE_UNTRAINED";
                    break;
                case 4:
                    strTrainingLocalization = "SDE_TRAINED";
                    break;
                case 5:
                    strTrainingLocalization = "SDE_FIELD_SERVICE";
                    break;
                case 6:
                    strTrainingLocalization = "SDE_DEVICE_MANAGEMENT";
                    break;
                case 7:
                    strTrainingLocalization = "SDE_NO_INTERVENTION";
                    break;
                default:
                    strTrainingLocalization = "SDE_STATUS_UNKNOWN_PRINTER";
                    break;
            }

            return strTrainingLocalization;
        }

        /// <summary>
        /// Walks the ExtendedSuppliesStatus flags by reflection. For each flag it looks up the key
        /// in the flag's CwwEnumFieldAttribute and keeps the text of the flags set in
        /// intStatusMask.
        /// </summary>
        public static System.Collections.ArrayList getDeviceEmailExtendedAlertList(Int64 intStatusMask, 
            LanguageDictionary LangObject, string LangID, IGlobalSettings GS)
        {
            System.Collections.ArrayList alDesc = new System.Collections.ArrayList();
            // The cast keeps all 64 bits of the mask, including bits with no named member; the
            // walk below simply never matches those.
            ExtendedSuppliesStatus ess = (ExtendedSuppliesStatus)intStatusMask;

            // The loop walks one bit at a time from CyanTonerOut up to 0x4000000000000000,
            // doubling the value each pass. After that bit the shift gives 0x8000000000000000,
            // which is greater than the limit and ends the loop; bit 63 is never examined. Bit
            // values with no named enum field, or with no CwwEnumFieldAttribute, are skipped.
            for (ExtendedSuppliesStatus i = ExtendedSuppliesStatus.CyanTonerOut; (UInt64)i <= 0x4000000000000000UL; i = (ExtendedSuppliesStatus)((UInt64)i << 1))
            {
                // ToString yields a field name only when the value matches a single named member.
                // Otherwise GetField returns null and the bit contributes nothing.
                System.Reflection.FieldInfo fInfo = typeof(ExtendedSuppliesStatus).GetField(i.ToString());
                if (fInfo != null)
                {
                    // Only the first CwwEnumFieldAttribute found on the field is used.
                    CwwEnumFieldAttribute[] atts = (CwwEnumFieldAttribute[])fInfo.GetCustomAttributes(typeof(CwwEnumFieldAttribute), false);
                    if (atts.Length != 0)
                    {
                        CwwEnumFieldAttribute att = atts[0];
                        // The lookup happens for every attributed bit, including ones that are not
                        // set in the mask, so the LanguageDictionary is queried once per defined
                        // flag whatever the input.
                        string strDesDescription = LangObject.getString(LangID, att.LocalizationEnum);
                        // Example: with a mask equal to CyanTonerOut alone, only the pass where i
                        // is CyanTonerOut adds its text.
                        if ((i & ess) != 0)
                        {
                            alDesc.Add(strDesDescription);
                        }

                    }

                }
            }
            // The result is sorted by localized text, not by bit order, so the order can differ
            // between languages.
            alDesc.Sort();
            return alDesc;
        }

        /// <summary>
        /// Uses the same reflection walk as the extended list, but over PrinterStatusIDType, and it
        /// leaves out flags whose attribute is marked NotAlertable.
        /// </summary>
        public static System.Collections.ArrayList getDeviceEmailAlertList(Int64 intStatusMask, 
            LanguageDictionary LangObject, string LangID, IGlobalSettings GS)
        {
            System.Collections.ArrayList alDesc = new System.Collections.ArrayList();
            Obrefen.CWW.Discovery.ConfigSet.PrinterStatusIDType psit = 
                           (Obrefen.CWW.Discovery.ConfigSet.PrinterStatusIDType)intStatusMask;

            // The walk runs from ServiceReq up to bit 0x200000000000 inclusive. Higher status bits
            // are never reported as alerts, even when they are set.
            for (Obrefen.CWW.Discovery.ConfigSet.PrinterStatusIDType i = Discovery.ConfigSet.PrinterStatusIDType.ServiceReq; (UInt64)i <= 0x200000000000UL; i = (Discovery.ConfigSet.PrinterStatusIDType)((UInt64)i << 1))
            {
                // The upper limit 0x200000000000 is bit 45. The next shift gives bit 46, which is
                // above the limit and ends the walk.
                System.Reflection.FieldInfo fInfo = typeof(Discovery.ConfigSet.PrinterStatusIDType).GetField(i.ToString());
                if (fInfo != null)
                {
                    CwwEnumFieldAttribute[] atts = (CwwEnumFieldAttribute[])fInfo.GetCustomAttributes(typeof(CwwEnumFieldAttribute), false);
                    if (atts.Length != 0)
                    {
                        CwwEnumFieldAttribute att = atts[0];
                        // The description is looked up before the set-bit test, so every flag with
                        // the attribute costs one dictionary lookup even when its bit is clear.
                        string strDesDescription = LangObject.getString(LangID, att.LocalizationEnum);
                        // A set bit is added only if its attribute is not marked NotAlertable.
                        // This lets status flags such as up-and-running exist in the enum without
                        // appearing in the alert text.
                        if (((UInt64)i & (UInt64)psit) > 0
                            && !(att.NotAlertable))
                        {
                            alDesc.Add(strDesDescription);
                        }

                    }

                }
            }
            // Sorting is by localized description, so callers must not rely on bit order.
            alDesc.Sort();
            return alDesc;
        }

        // Generate a list of Systme Alertss
        public static System.Collections.ArrayList getSystemEmailAlertList(Int64 intStatusMask, 
            LanguageDictionary LangObject, string LangID)
        {
            // System alerts are tested in a fixed order and the list is not sorted, unlike the
            // device alert lists, so the output order follows these checks.
            System.Collections.ArrayList alDesc = new System.Collections.ArrayList();
            SystemStatusIDType psit = (SystemStatusIDType)intStatusMask;

            // The first two alert texts are fixed English sentences, not localization keys, so
            // they appear in English whatever langID is.
            if ((psit & SystemStatusIDType.EmailAuthentication) != 0)
                alDesc.Add("Username and password submitted to the email server are incorrect.");
            if ((psit & SystemStatusIDType.EmailConnection) != 0)
                alDesc.Add("Connection to the email server has failed.");
            if ((psit & SystemStatusIDType.EmailUnableToSend) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_UNABLE_SEND_EMAILS"));
            if ((psit & SystemStatusIDType.HostedConnection) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_CONNECTION_XSM_SERVER"));
            if ((psit & SystemStatusIDType.NoConnection) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_BASIC_NETWORK_CONNECTIONS"));
            if ((psit & SystemStatusIDType.ProxyAuthentication) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_USERNAME_PASSWORD_SUBMITTED"));
            if ((psit & SystemStatusIDType.ProxyConnection) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_CONNECTION_PROXY_SERVER"));
            if ((psit & SystemStatusIDType.PrinterFound) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_NEW_PRINTERS_HAVE"));
            return alDesc;
        }

        /// <summary>
        /// Builds queue alert texts in the fixed order of the checks below, one entry per set flag,
        /// without sorting. An empty list means no flag tested here is set.
        /// </summary>
        public static System.Collections.ArrayList getQueueEmailAlertList(Int64 intStatusMask, LanguageDictionary LangObject, string LangID)
        {
            System.Collections.ArrayList alDesc = new System.Collections.ArrayList();
            QueueStatusType psit = (QueueStatusType) intStatusMask;

            if ((psit & QueueStatusType.UnKnown) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_SERVER_STATUS_UNKNOWN"));
            if ((psit & QueueStatusType.Error) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_UNSPECIFIED_ERROR"));
            if ((psit & QueueStatusType.Punt) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_PAGE_PUNT"));
            if ((psit & QueueStatusType.NoMemory) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_OUT_OF_MEMORY"));
            if ((psit & QueueStatusType.Paused) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_PAUSED"));
            if ((psit & QueueStatusType.NoResponse) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_NO_ANSWER_FROM"));
            if ((psit & QueueStatusType.UnAvail) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_UNAVAILABLE_ANY_USE"));
            if ((psit & QueueStatusType.PaperJam) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_PAPER_JAMMED"));
            if ((psit & QueueStatusType.NoToner) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_NO_TONER"));
            if ((psit & QueueStatusType.NoPaper) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_OUT_OF_PAPER"));
            if ((psit & QueueStatusType.DoorOpen) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_DOOR_OPEN"));
            if ((psit & QueueStatusType.BinFull) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_OUTPUT_BIN_FULL"));
            if ((psit & QueueStatusType.Intervention) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_USER_INTERVENTION_REQUIRED"));
            if ((psit & QueueStatusType.ManualFeed) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_MANUAL_FEED_REQUIRED"));
            // UseOffline maps to the plain offline key, not the use-printer-offline key that
            // genQueueStatus shows for bit 7.
            if ((psit & QueueStatusType.UseOffline) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_OFFLINE"));
            if ((psit & QueueStatusType.TonerLow) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_TONER_LOW"));
            if ((psit & QueueStatusType.PaperProb) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_PAPER_PROBLEM"));
            if ((psit & QueueStatusType.TechDispReq) != 0)
                alDesc.Add(LangObject.getString(LangID, "SDE_TECHNICIAN_DISPATCH_REQUIRED"));

            return alDesc;
        }
        /// <summary>
        /// Maps a push result to a localization key and an icon rather than to localized text, so
        /// the caller must look up the key. The out parameter is assigned before the switch, so it
        /// is set on every path.
        /// </summary>
        public static string GetXSMCommunicationError(AMPushError pushStatus, TransactionLog.Category category, 
            out IconType iconType)
        {
            // A push status not listed below leaves this not-available key with the error icon.
            string result = "SDE_NOT_AVAILABLE1";
            iconType = IconType.Error;

            switch (pushStatus)
            {
                case AMPushError.INVALID_URL:
                    result = "SDE_ERROR_CONTACTING_XAM1";
                    break;
                case AMPushError.INVALID_COMPANY:
                    result = "SDE_INVALID_COMPANY_ID";
                    break;
                case AMPushError.COULD_NOT_COMMUNICATE:
                    result = "SDE_COULD_NOT_COMMUNICATE6";
                    break;
                case AMPushError.COULD_NOT_INIT:
                    result = "SDE_COULD_NOT_INITIALIZE";
                    break;
                case AMPushError.COULD_NOT_SEND:
                    result = "SDE_COULD_NOT_SEND";
                    break;
                case AMPushError.DEFAULT_ERROR:
                    result = "SDE_ERROR_XAM_DATA";
                    break;
                case AMPushError.NO_ERROR:
                    result = "SDE_XAM_DATA_EXPORTED";
                    iconType = IconType.Okay;
                    // A successful push in the ServerRegister category reports registration rather
                    // than a data export, keeping the okay icon.
                    if (category == TransactionLog.Category.ServerRegister)
                        result = "SDE_REGISTERED";
                    break;
                // Pending registration, like a busy or started export, is shown with the warning
                // icon rather than as an error.
                case AMPushError.PENDING_REGISTRATION:
                    result = "SDE_SITE_NOT_REGISTERED";
                    iconType = IconType.Warning;
                    break;
                case AMPushError.EXPORT_DB:
                    result = "SDE_COULD_NOT_EXPORT";
                    break;
                case AMPushError.COMPRESS_PRINTERS:
                    // These two results are literal English sentences rather than localization
                    // keys. Callers that pass the result to getString receive whatever the
                    // dictionary returns for an unknown key.
                    result = "Compression of printer package failed.";
                    break;
                case AMPushError.DECOMPRESS_PRINTERS:
                    result = "Decompression of printer package failed.";
                    break;
                case AMPushError.COMPRESS_DB_FILE:
                    result = "SDE_COULD_NOT_COMPRESS";
                    break;
                case AMPushError.ENCRYPT_EMAIL:
                    result = "SDE_COULD_NOT_ENCRYPT";
                    break;
                case AMPushError.EMAIL_TOO_LARGE:
                    result = "SDE_EMAIL_EXPORT_TOO";
                    break;
                case AMPushError.EMAIL_SEND:
                    result = "SDE_UNABLE_SEND_EMAIL";
                    break;
                // Success through the web service or by email gets its own exported key and the
                // okay icon. Unlike NO_ERROR, neither case checks the category.
                case AMPushError.NO_ERROR_SEND_VIA_WEBSERVICE:
                    result = "SDE_XAM_DATA_EXPORTED1";
                    iconType = IconType.Okay;
                    break;
                case AMPushError.NO_ERROR_SEND_VIA_EMAIL:
                    result = "SDE_XAM_DATA_EXPORTED2";
                    iconType = IconType.Okay;
                    break;
                case AMPushError.EXPORT_BUSY:
                    result = "SDE_EXPORT_MANAGED_GROUP";
                    iconType = IconType.Warning;
                    break;
                // Busy and started exports give the same key and icon, so the two cannot be told
                // apart from this result.
                case AMPushError.EXPORT_STARTED:
                    result = "SDE_EXPORT_MANAGED_GROUP";
                    iconType = IconType.Warning;
                    break;
            }
            return result;
        }
    }
}
