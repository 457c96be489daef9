using System;

namespace MimeZo.Models
{
    /// <summary>
    /// Schedule and retry settings for an upgrade task.
    /// </summary>
    public class ScheduleTask
    {
        public int TaskId { get; set; }
        public string TaskName { get; set; }
        public string TaskStatus { get; set; }
        public DateTime ScheduleTimeInDate { get; set; }
        public string DateTimePickerFormat { get; set; }
        public string ScheduleTime { get; set; }
        public int CheckEvery { get; set; }
        public int CheckForUpTo { get; set; }
        public bool RetryEnabled { get; set; }
        public int NoOfRetries { get; set; }
        public int HoursBetweenRetries { get; set; }

        #region Follow the Sun

        /// <summary>
        /// Retry window settings are used together with RetryEnabled and the retry counts above.
        /// </summary>
        public bool RetryWindowEnabled { get; set; }
        public DateTime RetryWindowStartTime { get; set; }
        public DateTime RetryWindowEndTime { get; set; }
        public bool UpgradeNow { get; set; }

        #endregion
    }
}
