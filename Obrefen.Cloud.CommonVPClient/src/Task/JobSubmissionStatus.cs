using System.Collections.Generic;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    ///<summary>
    /// Stores status information returned from sending a job to print.  i.e. the JobSubmitterTask type job when complete.
    ///  _jobSubmissionStatus.Status contains the success/error information.  Certain errors require close UI and notifications.
    ///</summary>  
    public class JobSubmissionStatus
    {
        public JobSubmissionStatusType Status { get; set; }
        public string ErrorMessage { get; set; }
        public string DocumentDisplayName { get; set; }
        public string JobFolder { get; set; }
        public JobPrintPath JobPrintPath { get; set; }
        public string ExpressCode { get; set; }
        public string UpdatedToken { get; set; }
        public bool HasOfflineDevices { get; set; }
        public bool RetainForLaterRelease { get; set; }          
        public string JobId { get; set; }
        public string JobPartId { get; set; }

        /// <summary>
        /// Only the two offline statuses count as offline errors.
        /// </summary>
        public bool IsOfflineError
        {
          get
          {
            return (Status == JobSubmissionStatusType.OfflineCloud) ||
                   (Status == JobSubmissionStatusType.OfflineWeb);
          }
        }

        /// <summary>
        /// Adding Additional info line property to pass the user gency message details.
        /// </summary>
        public List<string> AdditionalInfoLines { get; set; }
    }
}
