using System;

namespace Obrefen.ZendeNex.Utility.DTOs.Common
{
    /// <summary>
    /// Base for every response DTO, so each derived DTO carries status and error fields with the
    /// payload.
    /// </summary>
    public class ResponseDto
    {
        /// <summary>
        /// Status where call succeeded or failed
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// In case of failure, error message
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Type of response received
        /// </summary>
        public string ResponseMessage { get; set; }

        /// <summary>
        /// In case of call is not successful because device is not reachable or not available online
        /// </summary>
        public bool IsNoResponse { get; set; }


        /// <summary>
        /// Gets or sets the exception.
        /// </summary>
        public Exception Exception { get; set; }
    }
}
