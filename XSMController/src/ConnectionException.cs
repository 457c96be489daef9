using System;
using System.Xml.Serialization;


namespace XSMController
{
    /// <summary>
    /// Custom exception with an additional attribute that specifies the possible solution to the problem.
    /// </summary>
    [Serializable]
    public class ConnectionException : Exception
    {
        private string _possibleSolution;
        private string _errorCode;

        /// <summary>
        /// Possible solution to resolve the connection error.
        /// </summary>
        public string PossibleSolution
        {
            get
            {
                return _possibleSolution;
            }
        }

        /// <summary>
        /// Error code of the error.
        /// </summary>
        public string ErrorCode
        {
            get
            {
                return _errorCode;
            }
        }
        /// <summary>
        /// Creates an exception with a default solution of "Please contact a system administrator".
        /// </summary>
        /// <param name="description">The description of the error.</param>
        public ConnectionException(string description) : this(description, "Please contact a system administrator")
        {
        }

        /// <summary>
        /// Creates an exception with a specific solution message.
        /// </summary>
        /// <param name="description">The description of the error.</param>
        /// <param name="possibleSolution">The possible solution to resolve the error.</param>
        public ConnectionException(string description, string possibleSolution) : base(description)
        {
            _possibleSolution = possibleSolution;
            // The two-argument constructor always uses the generic code "U000"; CreateException
            // assigns codes such as "U100" or "EXSM1" instead.
            _errorCode = "U000";
        }

        /// <summary>
        /// Creates an exception with a specific solution message and error code.
        /// </summary>
        /// <param name="description">The description of the error.</param>
        /// <param name="possibleSolution">The possible solution to resolve the error.</param>
        /// /// <param name="errorCode">The errorcode of the error.</param>
        public ConnectionException(string description, string possibleSolution, string errorCode) : base(description)
        {
            _possibleSolution = possibleSolution;
            _errorCode = errorCode;
        }

        /// <summary>
        /// Returns the specific exception with a custom error message based off a type.
        /// </summary>
        /// <param name="errorType">The customized error type.</param>
        /// <returns>A specific exception based off of a type.</returns>
        public static ConnectionException CreateException(ErrorType errorType)
        {

            // An ErrorType value with no case below leaves all three strings empty, so the
            // exception has an empty description, solution and code.
            string errorCode = "";
            string possibleSolution = "";
            string description = "";

            switch (errorType)
            {
                case ErrorType.Unknown:
                    errorCode = "U100";
                    // Description and solution are resource keys rather than display text, so a
                    // caller must look them up before showing them to a user.
                    description = "SDE_UNKNOWN_ERROR";
                    possibleSolution = "SDE_PLEASE_CONTACT_SYSTEM";
                    break;

                // The "EXSM" codes cover failures reported by the service desk, and the "EXDM"
                // codes cover device-side and discovery failures.
                case ErrorType.NoXSMServerSpecified:
                    errorCode = "EXSM1";
                    description = "SDE_NO_XSM_SERVER";
                    possibleSolution = "SDE_ENSURE_XSM_SERVER";
                    break;
                case ErrorType.GetServicesError:
                    errorCode = "EXSM2";
                    description = "SDE_UNABLE_GET_SERVICES";
                    possibleSolution = "SDE_PLEASE_CONTACT_SYSTEM";
                    break;
                case ErrorType.SubmitIncidentError:
                    errorCode = "EXSM3";
                    description = "SDE_UNABLE_SUBMIT_ACTIVITY";
                    possibleSolution = "SDE_PLEASE_ENSURE_ASSET";
                    break;

                case ErrorType.ErrorSubmitActivity:
                    errorCode = "EXSM4";
                    description = "SDE_UNABLE_EDIT_INCIDENT";
                    possibleSolution = "SDE_PLEASE_SPEAK_XSM";
                    break;

                case ErrorType.ErrorCancelIncident:
                    errorCode = "EXSM5";
                    description = "SDE_UNABLE_CANCEL_INCIDENT";
                    possibleSolution = "SDE_PLEASE_SPEAK_XSM";
                    break;

                case ErrorType.ErrorGenericXSM:
                    errorCode = "EXSM6";
                    description = "SDE_UNSPECIFIED_XSM_ERROR";
                    possibleSolution = "SDE_PLEASE_SPEAK_XSM";
                    break;
                case ErrorType.StateError:
                    errorCode = "EXDM1";
                    description = "SDE_INTERNAL_ERROR";
                    possibleSolution = "SDE_XSM_ASSET_STATE";
                    break;
                case ErrorType.DiscoveryError:
                    errorCode = "EXDM2";
                    description = "SDE_UNABLE_GET_ASSET";
                    possibleSolution = "SDE_ENSURE_XSM_SERVER";
                    break;
                case ErrorType.DiscoveryDbError:
                    errorCode = "EXDM3";
                    description = "SDE_UNABLE_RETRIEVE_DEVICE";
                    possibleSolution = "SDE_PLEASE_VERIFY_DEVICE";
                    break;
                case ErrorType.NoPrinterAssociation:
                    errorCode = "EXDM4";
                    description = "SDE_DEVICE_NOT_EXPORTED";
                    possibleSolution = "SDE_PLEASE_VERIFY_CURRENT";
                    break;
            }
            return new ConnectionException(description, possibleSolution, errorCode);
        }

        /// <summary>
        /// Members after Unknown take implicit values in declaration order, so inserting or
        /// reordering members changes the number of every member after it. Any stored or
        /// transmitted number would then refer to a different member.
        /// </summary>
        public enum ErrorType
        {
            Unknown = 0,
            NoXSMServerSpecified,

            StateError,
            DiscoveryError,
            DiscoveryDbError,
            NoPrinterAssociation,


            GetServicesError,

            SubmitIncidentError,
            ErrorSubmitActivity,
            ErrorCancelIncident,
            ErrorGenericXSM,
            // the globals page's errors for a controller that failed to start and an asset call that failed (names from the web pages; numbers not among the files)
            InitializationError, AssetError
        }
    }
}
