using System;
using Obrefen.Scheduler;

namespace CaldaNex.Process
{
    /// <summary>
    /// Marked serializable so instances can be stored or passed with their public fields intact.
    /// </summary>
    [Serializable]
    public class SchedEventData
    {
        public int Interval;
        public IntervalEnum IntervalType;
        public DateTime NextScheduledTime;
        public string EventClassName;
        public bool EventDisabled;
        public string EventParam;
        public string EventName;
        public string ScheduleName;

        public SchedEventData()
        {
            // DateTime.Today is midnight local time, so adding 1.5 days lands on noon tomorrow.
            NextScheduledTime = DateTime.Today.AddDays(1.5); // default to tomorrow at noon
            EventParam = null;
            EventName = null;
            EventClassName = null;
        }
    }
}
