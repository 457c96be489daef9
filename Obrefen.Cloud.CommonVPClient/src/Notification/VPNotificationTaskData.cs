using System;
using System.Collections.Generic;

using Obrefen.Cloud.CommonVPClient.Task;

namespace Obrefen.Cloud.CommonVPClient.Notification
{
    /// <summary>
    /// Carries the action, job folder and job status that a notification refers to.
    /// </summary>
    public class VPNotificationTaskData
    {
        public VPNotificationAction Action { get; set; }

        public string JobFolder { get; set; }

        public JobSubmissionStatusType JobStatus { get; set; }
    }

    public class VPToastTaskData
    {
        public JobSubmissionStatus JobSubmission { get; set; }
        public VPNotificationIcon Icon { get; set; }
        public string Title { get; set; }
        public List<string> InfoLines { get; set; }

        /// <summary>
        /// True only when a submission is present and its status is one of the two offline states;
        /// a null JobSubmission gives false.
        /// </summary>
        public bool IsOfflineError => (JobSubmission != null && (JobSubmission.Status == JobSubmissionStatusType.OfflineCloud
                                                                 || JobSubmission.Status == JobSubmissionStatusType.OfflineWeb));

        /// <summary>
        /// Builds an info toast with exactly one line, the given message.
        /// </summary>
        public static VPToastTaskData GetInfoInstance(string title, string message)
        {
            VPToastTaskData data = new VPToastTaskData()
            {
                InfoLines = new List<string>(),
                Icon = VPNotificationIcon.Info,
                Title = title
            };

            data.InfoLines.Add(message);

            return data;
        }
    }
}
