using System.Collections.Generic;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// Holds the protocol's numeric codes and their wire names. The lookup tables are arrays of
    /// pairs, not dictionaries, so callers search them linearly.
    /// </summary>
    public class Enumerations
    {
        public Enumerations()
        {
        }

        /// <summary>
        /// Backed by short because status codes are two bytes on the wire. 0x00xx values are
        /// successes, 0x04xx client errors and 0x05xx server errors. Gaps in the numbering are
        /// codes this enum does not list, so casting an unlisted value gives an unnamed member.
        /// </summary>
        public enum IppStatusCode : short
        {
            /// <summary>
            /// successful-ok
            /// </summary>
            SuccessfulOk = 0x0000,
            /// <summary>
            /// successful-ok-ignored-or-substituted-attributes
            /// </summary>
            SuccessfulOkIgnoredOrSubstitutedAttributes = 0x0001,
            /// <summary>
            /// successful-ok-conflicting-attributes
            /// </summary>
            SuccessfulOkConflictingAttributes = 0x0002,
            /// <summary>
            /// successful-ok-ignored-subscriptions
            /// </summary>
            SuccessfulOkIgnoredSubscriptions = 0x0003,
           /// <summary>
           /// successful-ok-too-many-events
           /// </summary>
            SuccessfulOkTooManyEvents = 0x0005,
            /// <summary>
            /// successful-ok-events-complete
            /// </summary>
            SuccessfulOkEventsComplete = 0x0007,

            //client errors
            /// <summary>
            /// client-error-bad-request
            /// </summary>
            ClientErrorBadRequest = 0x0400,
            /// <summary>
            /// client-error-forbidden
            /// </summary>
            ClientErrorForbidden = 0x0401,
            /// <summary>
            /// client-error-not-authenticated
            /// </summary>
            ClientErrorNotAuthenticated = 0x0402,
           /// <summary>
           /// client-error-not-authorized
           /// </summary>
            ClientErrorNotAuthorized = 0x0403,
            /// <summary>
            /// client-error-not-possible
            /// </summary>
            ClientErrorNotPossible = 0x0404,
           /// <summary>
           /// client-error-timeout
           /// </summary>
            ClientErrorTimeout = 0x0405,
            /// <summary>
            /// client-error-not-found
            /// </summary>
            ClientErrorNotFound = 0x0406,
            /// <summary>
            /// client-error-gone
            /// </summary>
            ClientErrorGone = 0x0407,
            /// <summary>
            /// client-error-request-entity-too-large
            /// </summary>
            ClientErrorRequestEntityTooLarge = 0x0408,
           /// <summary>
           /// client-error-request-value-too-long
           /// </summary>
            ClientErrorRequestValueTooLong = 0x0409,
            /// <summary>
            /// client-error-document-format-not-supported
            /// </summary>
            ClientErrorDocumentFormatNotSupported = 0x040A,
            /// <summary>
            /// client-error-attributes-or-values-not-supported
            /// </summary>
            ClientErrorAttributesOrValuesNotSupported = 0x040B,
            /// <summary>
            /// client-error-uri-scheme-not-supported
            /// </summary>
            ClientErrorUriSchemeNotSupported = 0x040C,
            /// <summary>
            /// client-error-charset-not-supported
            /// </summary>
            ClientErrorCharsetNotSupported = 0x040D,
            /// <summary>
            /// client-error-conflicting-attributes
            /// </summary>
            ClientErrorConflictingAttributes = 0x040E,
            /// <summary>
            /// client-error-compression-not-supported
            /// </summary>
            ClientErrorCompressionNotSupported = 0x040F,
            /// <summary>
            /// client-error-compression-error
            /// </summary>
            ClientErrorCompressionError = 0x0410,
            /// <summary>
            /// client-error-document-format-error
            /// </summary>
            ClientErrorDocumentFormatError = 0x0411,
           /// <summary>
           /// client-error-document-access-error
           /// </summary>
           ClientErrorDocumentAccessError = 0x0412,
            /// <summary>
            /// client-error-attributes-not-settable
            /// </summary>
            ClientErrorAttributesNotSettable = 0x0413,
            /// <summary>
            /// client-error-ignored-all-subscriptions
            /// </summary>
            ClientErrorIgnoredAllSubscriptions = 0x0414,
            /// <summary>
            /// client-error-too-many-subscriptions
            /// </summary>
            ClientErrorTooManySubscriptions = 0x0415,
            /// <summary>
            /// client-error-document-password-error 
            /// </summary>
            ClientErrorDocumentPasswordError = 0x0418,
            /// <summary>
            /// client-error-document-permission-error
            /// </summary>
            ClientErrorDocumentPermissionError = 0x0419,
            /// <summary>
            /// client-error-document-security-error
            /// </summary>
            ClientErrorDocumentSecurityError = 0x041A,
            /// <summary>
            /// client-error-document-unprintable-error
            /// </summary>
            ClientErrorDocumentUnprintableError = 0x041B,
            /// <summary>
            /// client-error-account-info-needed
            /// </summary>
            ClientErrorAccountInfoNeeded = 0x041C,
            /// <summary>
            /// client-error-account-closed
            /// </summary>
            ClientErrorAccountClosed = 0x041D,
            /// <summary>
            /// client-error-account-limit-reached
            /// </summary>
            ClientErrorAccountLimitReached = 0x041E,
            /// <summary>
            /// client-error-account-authorization-failed
            /// </summary>
            ClientErrorAccountAuthorizationFailed = 0x041F,
            /// <summary>
            /// client-error-not-fetchable
            /// </summary>
            ClientErrorNotFetchable = 0x0420,

            //Server errors
            /// <summary>
            /// server-error-internal-error
            /// </summary>
            ServerErrorInternalError = 0x0500,
            /// <summary>
            /// server-error-operation-not-supported
            /// </summary>
            ServerErrorOperationNotSupported = 0x0501,
            /// <summary>
            /// server-error-service-unavailable
            /// </summary>
            ServerErrorServiceUnavailable = 0x0502,
           /// <summary>
           /// server-error-version-not-supported
           /// </summary>
            ServerErrorVersionNotSupported = 0x0503,
            /// <summary>
            /// server-error-device-error
            /// </summary>
            ServerErrorDeviceError = 0x0504,
            /// <summary>
            ///  server-error-temporary-error 
            /// </summary>
            ServerErrorTemporaryError = 0x0505,
            /// <summary>
            /// server-error-not-accepting-jobs
            /// </summary>
            ServerErrorNotAcceptingJobs = 0x0506,
            /// <summary>
            /// server-error-busy
            /// </summary>
            ServerErrorBusy = 0x0507,
            /// <summary>
            /// server-error-job-canceled
            /// </summary>
            ServerErrorJobCanceled = 0x0508,
            /// <summary>
            /// server-error-multiple-document-jobs-not-supported
            /// </summary>
            ServerErrorMultipleDocumentJobsNotSupported = 0x0509,
           /// <summary>
           /// server-error-printer-is-deactivated
           /// </summary>
            ServerErrorPrinterIsDeactivated = 0x050A,
            /// <summary>
            /// server-error-too-many-jobs
            /// </summary>
            ServerErrorTooManyJobs = 0x050B,
            /// <summary>
            /// server-error-too-many-documents
            /// </summary>
            ServerErrorTooManyDocuments = 0x050C
        }


        /// <summary>
        /// Keys are document-state enum values and start at 3, as the protocol's enum values do.
        /// Values are the exact keyword strings.
        /// </summary>
        public static readonly KeyValuePair<int, string>[] DocumentStates = new[]
                                                      {
                                                          new KeyValuePair<int, string>(0x03, "pending"),
                                                          new KeyValuePair<int, string>(0x04, "pending-held"),
                                                          new KeyValuePair<int, string>(0x05, "processing"),
                                                          new KeyValuePair<int, string>(0x06, "processing-stopped"),
                                                          new KeyValuePair<int, string>(0x07, "canceled"),
                                                          new KeyValuePair<int, string>(0x08, "aborted"),
                                                          new KeyValuePair<int, string>(0x09, "completed")
                                                      };

        /// <summary>
        /// Keys are finishings enum values. The numbering is not contiguous, so a value between
        /// 0x04 and 0x14 has no entry here.
        /// </summary>
        public static readonly KeyValuePair<int, string>[] Finishings = new[]
                                                      {
                                                          new KeyValuePair<int, string>(0x03, "none"),
                                                          new KeyValuePair<int, string>(0x04, "staple"),
                                                          new KeyValuePair<int, string>(0x14, "staple-top-left"),
                                                          new KeyValuePair<int, string>(0x15, "staple-bottom-left"),
                                                          new KeyValuePair<int, string>(0x16, "staple-top-right"),
                                                          new KeyValuePair<int, string>(0x17, "staple-bottom-right"),
                                                          new KeyValuePair<int, string>(0x1C, "staple-dual-left"),
                                                          new KeyValuePair<int, string>(0x1D, "staple-dual-top"),
                                                          new KeyValuePair<int, string>(0x1E, "staple-dual-right"),
                                                          new KeyValuePair<int, string>(0x1F, "staple-dual-bottom")
                                                      };

        /// <summary>
        /// Operation.Serialize finds its code here by exact, case-sensitive name match using First.
        /// A name missing from this table throws InvalidOperationException when the message is
        /// serialized.
        /// </summary>
        public static readonly KeyValuePair<int, string>[] OperationsSupported = new[]
                                                      {
                                                          new KeyValuePair<int, string>(0x02, "Print-Job"),
                                                          new KeyValuePair<int, string>(0x03, "Print-URI"),
                                                          new KeyValuePair<int, string>(0x04, "Validate-Job"),
                                                          new KeyValuePair<int, string>(0x05, "Create-Job"),
                                                          new KeyValuePair<int, string>(0x09, "Get-Job-Attributes"),
                                                          new KeyValuePair<int, string>(0x0A, "Get-Jobs"),
                                                          new KeyValuePair<int, string>(0x0B, "Get-Printer-Attributes"),
                                                          new KeyValuePair<int, string>(0x3F, "Acknowledge-Document"),
                                                          new KeyValuePair<int, string>(0x41, "Acknowledge-Job"),
                                                          new KeyValuePair<int, string>(0x42, "Fetch-Document"),
                                                          new KeyValuePair<int, string>(0x43, "Fetch-Job"),
                                                          new KeyValuePair<int, string>(0x44, "Get-Output-Device-Attributes"),
                                                          new KeyValuePair<int, string>(0x45, "Update-Active-Jobs"),
                                                          new KeyValuePair<int, string>(0x46, "Deregister-Output-Device"),
                                                          new KeyValuePair<int, string>(0x47, "Update-Document-Status"),
                                                          new KeyValuePair<int, string>(0x48, "Update-Job-Status"),
                                                          new KeyValuePair<int, string>(0x49, "Update-Output-Device-Attributes"),
                                                      };

        /// <summary>
        /// EnumAttribute.Deserialize resolves every enum value against this table, whatever the
        /// attribute name. A value other than 3, 4 or 5 makes First throw.
        /// </summary>
        public static readonly KeyValuePair<int, string>[] PrinterStates = new[]
                                                      {
                                                          new KeyValuePair<int, string>(0x03, "idle"),
                                                          new KeyValuePair<int, string>(0x04, "processing"),
                                                          new KeyValuePair<int, string>(0x05, "stopped")
                                                      };

        /// <summary>
        /// Keys are orientation enum values, 3 for portrait and 4 for landscape.
        /// </summary>
        public static readonly KeyValuePair<int, string>[] OrientationRequested = new[]
                                                      {
                                                          new KeyValuePair<int, string>(0x03, "portrait"),
                                                          new KeyValuePair<int, string>(0x04, "landscape")
                                                      };

        /// <summary>
        /// Keys are print-quality enum values in ascending order of quality, 3 to 5.
        /// </summary>
        public static readonly KeyValuePair<int, string>[] PrintQualities = new[]
                                                      {
                                                          new KeyValuePair<int, string>(0x03, "draft"),
                                                          new KeyValuePair<int, string>(0x04, "normal"),
                                                          new KeyValuePair<int, string>(0x05, "high")
                                                      };
    }
}
