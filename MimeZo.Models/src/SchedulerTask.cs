using Kendo.Mvc.UI;
using System;

namespace MimeZo.Models
{
    /// <summary>
    /// Implements the Kendo scheduler event so instances can be bound directly to the scheduler
    /// widget.
    /// </summary>
    public class SchedulerTask : ISchedulerEvent
    {
        public int OwnerID { get; set; }
        public int TaskID { get; set; }
        public int EventID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int Interval { get; set; }
        public int IntervalType { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string StartTimezone { get; set; }
        public string EndTimezone { get; set; }
        public bool IsAllDay { get; set; }
        public string RecurrenceRule { get; set; }
        public string RecurrenceException { get; set; }
        /// <summary>
        /// An int, whereas Kendo's interface leaves the recurrence parent id to the implementer's
        /// type choice.
        /// </summary>
        public int RecurrenceID { get; set; }
        public int EstimatedTime { get; set; }

        /// <summary>
        /// Separate from Start and End, which the scheduler widget uses for display.
        /// </summary>
        public DateTime ScheduleStartTime { get; set; }
        public DateTime ScheduleEndTime { get; set; }

        public string IntervalTypeLocalized { get; set; }
        public string ScheduledTaskTypeLocalized { get; set; }
        public string EventName { get; set; }
        public string TimeZone { get; set; }
        public int index { get; set; }
        public string ScheduleType { get; set; }
        /// <summary>
        /// Preformatted text copies of the times for display.
        /// </summary>
        public string StartTimeString { get; set; }
        public string EndTimeString { get; set; }
        public bool IsAuthorized { get; set; }
        public string DateTimePickerFormat { get; set; }
        /// <summary>
        /// Stored as an int flag, not a bool.
        /// </summary>
        public int IsBasePolicy { get; set; }
        public int DefaultPolicyType { get; set; }
    }
}
