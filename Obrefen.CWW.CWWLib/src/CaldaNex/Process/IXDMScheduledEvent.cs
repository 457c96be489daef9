using System;

namespace CaldaNex.Process
{
    /// <summary>
    /// Interface between Obrefen Device Client and Obrefen Device Manager to Schedule Event in SQL Server
    /// </summary>
    public interface IXDMScheduledEvent
    {
         /// <summary>
        /// Get the Event from the Discovery Method
        /// </summary>
        /// <param name="discoveryMethodName"></param>
        /// <returns></returns>
        SchedEventData GetEventDataForDiscoveryMethod(String discoveryMethodName);

        /// <summary>
        /// Get the Event from the Schedule
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="scheduleName"></param>
        /// <returns></returns>
        SchedEventData GetEventData(String taskName, String scheduleName);

        /// <summary>
        /// Produce the event for the Schedule
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="scheduleName"></param>
        /// <param name="includeInSummary"></param>
        void UpdateEventData(Obrefen.GALDELOR.RemoteDeviceManagement.SchedulerEventType eventType,
            String scheduleName, Boolean includeInSummary);

        /// <summary>
        /// Produce the event for the Discovery Method
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="discoveryMethodName"></param>
        /// <param name="includeInSummary"></param>
        void UpdateDiscoveryEventData(Obrefen.GALDELOR.RemoteDeviceManagement.SchedulerEventType eventType,
            String discoveryMethodName, Boolean includeInSummary);
    }
}
