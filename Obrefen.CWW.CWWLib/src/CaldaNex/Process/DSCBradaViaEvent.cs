#region Using Directives
using System.Diagnostics;

using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib;

using Obrefen.CWW.XrxDiscoveryConst;
#endregion

namespace CaldaNex.Process
{
    /// <summary>
    /// For DSC, Scheduler events are different from XDM, which obsoletes all group based entries in Scheduler Table
    /// </summary>
    public class DSCBradaViaEvent:XDMBradaViaEvent
    {    
        
        public DSCBradaViaEvent():base()
        {
        }
        /// <summary>
        /// Overrided update group setting as for DSC we do not need them
        /// </summary>
        /// <param name="schdeuleName"></param>
        /// <param name="eventDisabled"></param>
        /// <param name="IntervalType"></param>
        protected override void UpdateGroupSettings(string schdeuleName, bool eventDisabled, IntervalEnum IntervalType)
        {
            // Computes the enable flag but writes nothing, so DSC never touches the group
            // configuration table.
            int groupID = -1;
            enumUserSelection enableFlag = enumUserSelection.Never;
            int generalSettings = 0;

            if ((eventDisabled == true) || (IntervalType == IntervalEnum.None))
                enableFlag = enumUserSelection.Never;
            else
                enableFlag = enumUserSelection.UserEntered;//this means, managed status poll
        }
        /// <summary>
        /// Overrided class to return Scheduled event name for a given discovery name
        /// </summary>
        /// <param name="discoveryMethodName"></param>
        /// <returns></returns>
        public override SchedEventData GetEventDataForDiscoveryMethod(string discoveryMethodName)
        {
            SchedEventData eventData = base.GetEventDataForDiscoveryMethod(discoveryMethodName);
            // DSC reports its own sweep task class for discovery events, matching the class used
            // when they are created below.
            eventData.EventClassName = "Obrefen.Device.SmartClient.Infrastructure.Library.ScheduledTasks.SweepDiscoveryTask";
            return eventData;
        }
        /// <summary>
        /// This API is used by DM  library to update  specific event data for discovery event name, 
        /// </summary>
        /// <param name="eventType">scheduler event data object for this discovery scheduler event</param>
        /// <param name="discoveryMethodName">the discovery method name, is used in in event name </param>
        /// <param name="includeInSummary">includeInSummary flag for this scheduler event</param>
        public override void UpdateDiscoveryEventData(Obrefen.GALDELOR.RemoteDeviceManagement.SchedulerEventType eventType, string discoveryMethodName, bool includeInSummary)
        {
            Obrefen.Scheduler.IntervalEnum l_IntervalType = XDMBradaViaEvent.ConvertToLocalIntervalType(eventType.eventIntervalType);
            string schedClassName = "Obrefen.Device.SmartClient.Infrastructure.Library.ScheduledTasks.SweepDiscoveryTask";
            string schedLibraryName = "Infrastructure.Library";
            // DSC discovery events go into pool 1 with the SmartClient sweep task, unlike the pool
            // 3 used by XDM.
            int poolId = 1;
            UpdateEventDataByDMEventName(discoveryMethodName + "-Discovery", schedClassName, schedLibraryName, discoveryMethodName, poolId, eventType, l_IntervalType, includeInSummary);
        }
    }
}
