using System;

namespace MimeZo.Models
{
    /// <summary>
    /// status abstract 
    /// </summary>
    public abstract class StatusAbstract
    {
        /// <summary>
        /// get status string
        /// </summary>
        /// <param name="resultID">result id</param>
        /// <returns>status</returns>
        protected string getsStatusString(int resultID)
        {
            string resultString = "Unknown";
            // Convert.ToString of an int is never empty, so this check always passes.
            if (!string.IsNullOrEmpty(Convert.ToString(resultID)))
            {
                switch (resultID)
                {
                    // Not-evaluated and pending results count as success.
                    case 0 /*NotEvaluated*/:
                    case 1 /*AttemptPending*/:
                        resultString = "PolicResult_Success";
                        break;

                    case 2 /*Warning*/:
                    case 4 /*TaskCanceled*/:
                    case 7 /*CommunicationError*/:
                        resultString = "PolicResult_Warning";
                        break;

                    // Only ReportedError maps to failure; any code outside 0 to 4 and 7 keeps
                    // "Unknown".
                    case 3 /*ReportedError*/:
                        resultString = "PolicResult_Failure";
                        break;
                }
            }

            return resultString;
        }

        /// <summary>
        /// Codes outside 0 to 7 fall back to "PolicResult_Idle".
        /// </summary>
        protected string getsPasswordStatusString(int resultID)
        {
            string resultString = "PolicResult_Idle";
            if (!string.IsNullOrEmpty(Convert.ToString(resultID)))
            {
                switch (resultID)
                {
                    case 0 /*Hold*/:
                        resultString = "PolicResult_hold";
                        break;
                    case 1 /*Running*/:
                        resultString = "PolicResult_Running";
                        break;

                    case 2 /*Success*/:
                        resultString = "PolicResult_Success";
                        break;
                    case 3 /*Failure*/:
                        resultString = "PolicResult_Failure";
                        break;
                    // Stopped and skipped runs are shown as failures.
                    case 4 /*Stopped*/:
                        resultString = "PolicResult_Failure";
                        break;
                    case 5 /*Skip*/:
                        resultString = "PolicResult_Failure";
                        break;
                    // Resume and success after warning are shown as success.
                    case 6 /*Resume*/:
                        resultString = "PolicResult_Success";
                        break;
                    case 7 /*SuccessAfterWarning*/:
                        resultString = "PolicResult_Success";
                        break;
                }
            }

            return resultString;
        }
    }
}
