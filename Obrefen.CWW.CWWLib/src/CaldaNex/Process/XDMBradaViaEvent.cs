#region Using Directives
using System;
using System.Diagnostics;

using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib;

using Obrefen.CWW.XrxDiscoveryConst;
using CaldaNex.ConstantsLib;
#endregion

namespace CaldaNex.Process
{
    public class XDMBradaViaEvent:IXDMScheduledEvent
    {        
        protected Obrefen.Scheduler.BradaVia m_SchedulerManager = null;
        private GlobalSettings m_GS = GlobalSettings.getInstance();

        /// <summary>
        /// Constructor
        /// </summary>
        public XDMBradaViaEvent()
        {
            // The scheduler comes from Common.getScheduler using the global settings; all event
            // reads and writes below go through it.
            m_SchedulerManager = Common.getScheduler(m_GS);
        }
        /// update Group configuration table for backword compatibility.
        /// Group configuration is refered by existing code
        protected virtual void UpdateGroupSettings(string schdeuleName, bool eventDisabled, IntervalEnum IntervalType)
        {
            int groupID = -1;
            enumUserSelection enableFlag = enumUserSelection.Never;
            int generalSettings = 0;

            // A disabled event or an on-demand interval both switch group polling off (Never);
            // anything else marks it UserEntered.
            if((eventDisabled== true) || (IntervalType== IntervalEnum.None))
                enableFlag = enumUserSelection.Never;
            else
                enableFlag = enumUserSelection.UserEntered;//this means, managed status poll

            GroupDB groupDB = new GroupDB(Utilities.DBUtils.DBConn);

            if (schdeuleName == SchedulerConstants.ManagedStatusPollScheduleName)
            {

                // Managed status poll writes fixed flags 16 | 32 = 48 for group 15, replacing the
                // stored settings rather than merging with them.
                groupID = 15; //this is ALL printers
                generalSettings = 16; //statuspolling
                generalSettings |= 32; //data export enabled , this wull update "last updated time
                groupDB.updateGroupPolling(groupID, generalSettings, (int)enableFlag);

            }
            else if (schdeuleName == SchedulerConstants.UnmanagedStatusPollScheduleName)
            {
                groupID = 16; //this is Associated printers
                // For the unmanaged poll, the existing flags of group 16 are read and written back
                // unchanged; only the enable flag changes.
                generalSettings = groupDB.getPollingOrHistorySettingsByGroupID(groupID, true);

                groupDB.updateGroupPolling(groupID, generalSettings, (int)enableFlag);

            }
            else if (schdeuleName == SchedulerConstants.ManagedDataExportScheduleName)
            {
                groupID = 15; //this is ALL printers
                groupDB.UpDateAssetmanagerExportScheduleSettings(groupID, (int)enableFlag); //mark file modified =true based on these settings

            }
            else if (schdeuleName == SchedulerConstants.UnmanagedDataExportScheduleName)
            {
                groupID = 16;
                groupDB.UpDateAssetmanagerExportScheduleSettings(groupID, (int)enableFlag);
            }
            else
            {
                //nothing:no group settings required
            }
           
        }
        /// <summary>
        /// Helper class to return event data by exact scheduled event name
        /// </summary>
        /// <param name="appSpecificScheduleEventName"></param>
        /// <returns></returns>
        private SchedEventData GetEventDataBySchedulerEventName(string appSpecificScheduleEventName)
        {

            long l_intervalMinutes = 0;            
            Obrefen.Scheduler.IntervalEnum l_IntervalType = Obrefen.Scheduler.IntervalEnum.None;
            DateTime l_NextScheduledTime = DateTime.MinValue;

            SchedEventData eventData = new SchedEventData();
            // Treated as disabled unless the scheduler has an entry with an interval other than
            // None (on demand).
            eventData.EventDisabled = true; //default setting to true

            bool enteryFound = m_SchedulerManager.GetScheduleForEvent(appSpecificScheduleEventName, ref l_IntervalType, ref l_intervalMinutes, ref l_NextScheduledTime);
            if (enteryFound)
            {
                eventData.Interval = (int)l_intervalMinutes;

                eventData.IntervalType = l_IntervalType;
                eventData.NextScheduledTime = l_NextScheduledTime;
                // Kind is reset to Unspecified so the time is treated as wall-clock time with no
                // UTC or local conversion.
                eventData.NextScheduledTime = DateTime.SpecifyKind(eventData.NextScheduledTime, DateTimeKind.Unspecified);
                if (l_IntervalType == Obrefen.Scheduler.IntervalEnum.None)
                    eventData.EventDisabled = true;
                else
                    eventData.EventDisabled = false;
            }

            return eventData;

        }
        /// <summary>
        /// Helper class to return event data by GUI/CIM Schedulername 
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="scheduleName"></param>
        /// <returns></returns>
        public SchedEventData GetEventData(string taskName, string scheduleName)
        {
            string appSpecificScheduleEventName = Common.GetDeviceManagerScheduleName(scheduleName);
            SchedEventData eventData = GetEventDataBySchedulerEventName(appSpecificScheduleEventName);
            eventData.EventName = taskName;
            eventData.ScheduleName = scheduleName;
            return eventData;
        }
        /// <summary>
        /// Virtual class to return Scheduled event name for a given discovery name
        /// </summary>
        /// <param name="discoveryMethodName"></param>
        /// <returns></returns>
        public virtual SchedEventData GetEventDataForDiscoveryMethod(string discoveryMethodName)
        {
            // Discovery events are stored under the method name with a "-Discovery" suffix; the
            // update methods below use the same suffix.
            SchedEventData eventData = GetEventDataBySchedulerEventName(discoveryMethodName+"-Discovery");
            eventData.EventName = discoveryMethodName + "-Discovery";
            return eventData;
        }
        /// <summary>
        /// Converts remote management interval typo local scheduler intervaltype
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Obrefen.Scheduler.IntervalEnum ConvertToLocalIntervalType(Obrefen.GALDELOR.RemoteDeviceManagement.IntervalType type)
        {
            switch (type)
            {
                case Obrefen.GALDELOR.RemoteDeviceManagement.IntervalType.Monthly: //monthly
                    return Obrefen.Scheduler.IntervalEnum.Monthly; //monthly
                case Obrefen.GALDELOR.RemoteDeviceManagement.IntervalType.Weekly: //weekly:
                    return Obrefen.Scheduler.IntervalEnum.Weekly; //weekly
                case Obrefen.GALDELOR.RemoteDeviceManagement.IntervalType.Daily: //daily:
                    return Obrefen.Scheduler.IntervalEnum.Daily; //daily
                case Obrefen.GALDELOR.RemoteDeviceManagement.IntervalType.Other: //Other:
                    // "Other" maps to a minute-based interval; UpdateEventData turns this into
                    // weekdays for the status-poll schedules.
                    return Obrefen.Scheduler.IntervalEnum.Minutes;
                case Obrefen.GALDELOR.RemoteDeviceManagement.IntervalType.Hourly: //hourly:
                    return Obrefen.Scheduler.IntervalEnum.Hourly; //hourly
                // Any unlisted remote interval falls back to daily.
                default:
                    return Obrefen.Scheduler.IntervalEnum.Daily;
            }
        }
        /// <summary>
        /// Helper class to create event data by actual appSpecificScheduleEventName
        /// For backward compatibility we keep the old event creation parameter and create real event after that
        /// Allow event to run one time at same time as creation time or at next day
        /// newly created event would not be in effect until XSM is restarted
        /// </summary>
        protected void UpdateEventDataByDMEventName(string appSpecificScheduleEventName, string schedClassName, string schedLibraryName, string param, int poolId,
                                     Obrefen.GALDELOR.RemoteDeviceManagement.SchedulerEventType eventType,
                                     Obrefen.Scheduler.IntervalEnum l_IntervalType, bool includeInSummary)
        {
            try
            {
                DateTime scheduledTime = DateTime.MinValue; //Default to now
                                                            //do not use CiM settings if event is enabled
                bool ifDisable = eventType.eventDisabled;
                int iInterval = eventType.eventInterval;
                // A disabled remote event is stored as None (on demand), so
                // GetEventDataBySchedulerEventName reports it as disabled again.
                if (ifDisable == true)
                    l_IntervalType = Obrefen.Scheduler.IntervalEnum.None;

                // Intervals of zero or less are clamped to 1.
                if (iInterval <= 0)
                    iInterval = 1;

                // MinValue and MaxValue both mean no time was given, so the event is scheduled
                // from now.
                if (eventType.eventNextScheduledTime == DateTime.MinValue || eventType.eventNextScheduledTime == DateTime.MaxValue)
                {
                    //there is no such scheduled time, use default time
                    scheduledTime = DateTime.Now; // initially DateTime.MinValue;
                                                  //while out-of-scope device status event is disabled this time could become DateTime.MaxValue, no need event will run
                }
                else
                {
                    scheduledTime = eventType.eventNextScheduledTime;
                }

                // Spec to set "out-of-scope device status event" frequency as device status frequency which by default is 24
                if (appSpecificScheduleEventName.Equals("DeviceStatus-OutofScope"))
                {
                    double hours = 0;

                    // For the out-of-scope status event the next run is reset to now plus the
                    // interval; types other than daily or hourly give 0 hours, which means now.
                    if (l_IntervalType == Obrefen.Scheduler.IntervalEnum.Daily)
                    {
                        hours = 24 * iInterval;
                    }
                    else if (l_IntervalType == Obrefen.Scheduler.IntervalEnum.Hourly)
                    {
                        hours = 1 * iInterval;
                    }

                    DateTime now = DateTime.Now;
                    scheduledTime = now.AddHours(hours);
                }

                if (appSpecificScheduleEventName != null)
                {
                    if (m_SchedulerManager.EventExists(appSpecificScheduleEventName))
                    {
                        // Existing events are only rescheduled; class, library and pool are not
                        // changed for them.
                        m_SchedulerManager.SetScheduleForEvent(appSpecificScheduleEventName, l_IntervalType, (long)iInterval, scheduledTime);
                        // if summary flag changed on remote task, sync it with local FDM scheduler event data base, but this is optinal, 
                        // we do not want to spend memory to pass it to agent side
                        // FDM pass null value for this parameter 
                        m_SchedulerManager.SetEventIncludeInSummary(appSpecificScheduleEventName, includeInSummary);
                    }
                    else
                    {
                        // for the "DataExport", "DeviceStatus", "DeviceStatus-OutofScope" entries are predefined in the DM names list tables
                        if (!String.IsNullOrEmpty(schedClassName) && !String.IsNullOrEmpty(schedLibraryName) && poolId != -1)
                            m_SchedulerManager.AddEvent(appSpecificScheduleEventName, //add entry in event table
                                                            poolId,
                                                             schedClassName,
                                                             schedLibraryName,
                                                             param,
                                                             l_IntervalType,
                                                             (long)iInterval,
                                                             scheduledTime.Year, scheduledTime.Month, scheduledTime.Day, scheduledTime.Hour, scheduledTime.Minute,
                                                             true, 24 * 60, includeInSummary);
                        else
                            throw new Exception(string.Format("The event {0} does not exist in the event table. This event can not be dynamically created as class name or library name parameters are null or poolId is -1 ", appSpecificScheduleEventName));
                    }
                }
                else
                {
                    throw new Exception(string.Format("For xsm schedule name {0}, corresponding entry in event table could not be found. ", appSpecificScheduleEventName));
                }
                
            }
            catch (Exception e)
            {
                // Every failure, including the missing-event exceptions above, is logged and
                // swallowed, so callers never see an exception.
                ErrorLog.getInstance().logError("UpdateEventData error, the Scheduler service might not be available, ex=" + e.ToString());
            }
        }
        /// <summary>
        /// Class to update/create event based on GUI/CIM/XSM event post data
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="className"></param>
        /// <param name="libraryName"></param>
        /// <param name="poolId"></param>
        /// <param name="scheduleName"></param>
        /// <param name="includeInSummary"></param>


        private void UpdateEventData(Obrefen.GALDELOR.RemoteDeviceManagement.SchedulerEventType eventType,
                                     string className,
                                     string libraryName,
                                     int poolId, string scheduleName, bool includeInSummary)
        {
            Obrefen.Scheduler.IntervalEnum l_IntervalType = ConvertToLocalIntervalType(eventType.eventIntervalType);
            // Minute intervals are not kept for status polling; both poll schedules switch to
            // weekdays instead.
            if ((scheduleName.Equals(SchedulerConstants.ManagedStatusPollScheduleName) || scheduleName.Equals(SchedulerConstants.UnmanagedStatusPollScheduleName)) && l_IntervalType == Obrefen.Scheduler.IntervalEnum.Minutes)
            {
                l_IntervalType = Obrefen.Scheduler.IntervalEnum.Weekdays;
            }

            string appSpecificScheduleEventName = Common.GetDeviceManagerScheduleName(scheduleName);

            if (String.Compare(appSpecificScheduleEventName,"DeviceStatus")==0)
            {
                DateTime dateTimeToCompare;
                dateTimeToCompare=new DateTime();
                // For DeviceStatus the next run is pulled earlier when the requested time is later
                // than now plus one interval. Other interval types leave the default DateTime,
                // which is never later, so they keep the requested time.
                switch (l_IntervalType)
                {
                    case IntervalEnum.Minutes:
                        dateTimeToCompare = DateTime.Now.AddMinutes(eventType.eventInterval);
                        break;
                    case IntervalEnum.Hourly:
                        dateTimeToCompare = DateTime.Now.AddHours(eventType.eventInterval);
                        break;
                }
                if (dateTimeToCompare.CompareTo(eventType.eventNextScheduledTime) < 0)
                {
                    eventType.eventNextScheduledTime = dateTimeToCompare;
                }
            }
            // The scheduler event is updated before the group settings; the group update runs even
            // if the event update logged an error.
            UpdateEventDataByDMEventName(appSpecificScheduleEventName, className, libraryName, appSpecificScheduleEventName, poolId, eventType, l_IntervalType, includeInSummary);
            UpdateGroupSettings(scheduleName, eventType.eventDisabled, l_IntervalType);//independent update operation
        }
        /// <summary>
        /// Backward compatibler class to that calls core event update while keeping old parameter values        /// 
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="scheduleName"></param>
        /// <param name="includeInSummary"></param>
        public void UpdateEventData(Obrefen.GALDELOR.RemoteDeviceManagement.SchedulerEventType eventType, string scheduleName, bool includeInSummary)
        {
            // Null class and library names and pool -1 mean no event can be created here; only
            // events that already exist are updated.
            UpdateEventData(eventType, null, null, -1, scheduleName, includeInSummary); //parameters not used
        }

        /// <summary>
        /// This API is used by XDM windows service to update  specific event data for discovery event name, it is used to update sweep range
        /// for a discovery scheduler event when it is changed by GUI or CIM calls
        /// </summary>
        /// <param name="eventType">scheduler event data object for this discovery scheduler event</param>
        /// <param name="discoveryMethodName">the discovery method name, is used in in event name </param>
        /// <param name="includeInSummary">includeInSummary flag for this scheduler event</param>
        public virtual void UpdateDiscoveryEventData(Obrefen.GALDELOR.RemoteDeviceManagement.SchedulerEventType eventType, string discoveryMethodName, bool includeInSummary)
        {
            Obrefen.Scheduler.IntervalEnum l_IntervalType = ConvertToLocalIntervalType(eventType.eventIntervalType);
            string schedClassName = "Obrefen.CWW.CWWLib.SchedDiscovery";
            string schedLibraryName = "Obrefen.CWW.CWWlib";
            // XDM discovery events use pool 3 and the CWWLib SchedDiscovery class, with the method
            // name as parameter.
            int poolId = 3;
            UpdateEventDataByDMEventName(discoveryMethodName +"-Discovery", schedClassName, schedLibraryName, discoveryMethodName, poolId, eventType, l_IntervalType, includeInSummary);
        }

    }
}
