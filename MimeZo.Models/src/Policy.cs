using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Web.Mvc;
using MimeZo.Internationalization;
using MimeZo.Models.Devices;

namespace MimeZo.Models
{
    /// <summary>
    /// A policy with schedule, e-mail notice and device group settings.
    /// </summary>
    public class Policy 
    {
        public String Id { get; set; }
        public int PolicyID { set; get; }
        /// <summary>
        /// Required check uses the localised message key given.
        /// </summary>
        [XDMRequiredValidation("SDE_POLICY_NAME_REQUIRED")]
        public string PolicyName { get; set; }
        public string DateTimePickerFormat { get; set; }
        public string OldPolicyName { get; set; }
        public int ConfigSetID { set; get; }
        public bool Rebootable { get; set; }
        public string User { set; get; }
        public string Description { set; get; }
        public bool Enabled { set; get; }
        public string Lastedit { set; get; }
        public int Taskorder { set; get; }
        public int GroupID { set; get; }
        public int IntervalType { set; get; }
        public int Interval { set; get; }
        public bool GroupsEnabled { set; get; }
        public bool FilterEnabled { set; get; }
        public bool Scheduled { get; set; }
        public bool OnDiscover { set; get; }
        /// <summary>
        /// New policies get fresh Guids for admin and SNMP access, so two new instances never share
        /// ids unless set.
        /// </summary>
        private Guid _AdminAccessID = Guid.NewGuid();
        public Guid AdminAccessID
        {
            get { return _AdminAccessID; }
            set { _AdminAccessID = value; }
        }
        private Guid _SnmpAccessID = Guid.NewGuid();
        public Guid SnmpAccessID
        {
            get { return _SnmpAccessID; }
            set { _SnmpAccessID = value; }
        }
        public int Type { set; get; }
        public bool EmailNotificationEnabled { get; set; }
        public bool OnlySendErrorWarning { get; set; }
        public int AutomaticSubject { get; set; }
        public int DefaultType { get; set; }
        public bool IsEmptyGroup { get; set; }
        public bool IsBaseTemplate { get; set; }
        [XDMRequiredValidation("SDE_CONTENT_CANNOT_BE")]
        public string CustomSubject { get; set; }
        public int CustomBodyType { get; set; }
         /// <summary>
         /// AllowHtml lets markup through request validation for this body text only.
         /// </summary>
         [AllowHtml]
        [XDMRequiredValidation("SDE_CONTENT_CANNOT_BE")]
        [ConfigurationProperty("requestValidationMode", DefaultValue = "4.5")]
        public string CustomBodyText { get; set; }
        public string EmailAddresses { get; set; }

        
        public string LastStartDate { set; get; }
        /// <summary>
        /// Round-trips through the "g" format to drop seconds, for example 10:15:42 becomes 10:15;
        /// parsing uses the current culture.
        /// </summary>
        public DateTime? LastStartDateInDate
        {
            get{ 
               if (!String.IsNullOrEmpty(LastStartDate))
                 return Convert.ToDateTime(Convert.ToDateTime(LastStartDate).ToString("g"));
            else
                return null;
            }
        }
        public string LastEndDate { set; get; }
        public DateTime? LastEndDateInDate
        {
            get
            {
                if (!String.IsNullOrEmpty(LastEndDate))
                    return Convert.ToDateTime(Convert.ToDateTime(LastEndDate).ToString("g"));
                else
                    return null;
            }
        }

        /// <summary>
        /// Server offset in milliseconds at this moment, for example UTC+9 gives 32400000; the
        /// setter ignores values so binding cannot change it.
        /// </summary>
        public int UtcOffset
        {
            get
            {
                return (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalMilliseconds;
            }
            set { }
        }
       
        public string ScheduleTime { get; set; }
        public DateTime ScheduleTimeInDate { get; set; }

        public int PolicyStatus { get; set; }
        public string PolicyStatusIcon { get; set; }
        public string PolicyStatusText { get; set; }
        public bool IsChecked { get; set; }
        public string CreatedDate { get; set; }

        public int ConflictStatus { get; set; }
        public string ConflictStatusText { get; set; }
        public string ConflictStatusIcon { get; set; }

        public IList<PolicyDeviceGroup> PolicyDeviceGroups { get; set; }
        /// <summary>
        /// Never null by default, so admin access can be bound without creating it.
        /// </summary>
        private AdminAccess _AdminAccess = new AdminAccess();
        public AdminAccess AdminAccess
        {
            get { return _AdminAccess; }
            set { _AdminAccess = value; }
        }
        public bool ResetDevices { get; set; }
        [XDMRequiredValidation("SDE_NO_CONFIGURATION_SETS1")]
        public string PolicyConfigSets { get; set; }
        public string PrinterModelName { get; set; }
        public string GroupFilter { get; set; }
        public int PolicyEnforcTrigger { get; set; }
        public bool RunForNewdevice { get; set; }
        public bool RebootDevice { get; set; }
        public bool IgnoreNonCompliantSettings { get; set; }
        [XDMRequiredValidation("SDE_MIN1_SELECTION_REQUIRED")]
        public string ResultTypeInclusion { get; set; }
        public bool ResultAsAttachment { get; set; }
        public EmailNotificationAttachmentFormat AttachmentFormat { get; set; }
        public IList<GroupFilter> PrinterExpressionGroupFilter { get; set; }
        public List<int> PolicyGroupsList { get; set; }
        public bool BindPolicyWithGroups { get; set; }
        public bool IsFileQualified { get; set; }
        public string selectedPrinters { get; set; }
        public int ScheduleType { get; set; }
        public int Frequency { get; set; }
        public string ScheduleTypeFrequency { get; set; }
        public string NextScheduledTime { set; get; }
        //formats the date time as local date time based on system setting
        public DateTime? NextScheduledTimeInDate
        {
            get
            {
                if (!String.IsNullOrEmpty(NextScheduledTime) && ScheduleType != 0)
                    return Convert.ToDateTime(Convert.ToDateTime(NextScheduledTime).ToString("g"));
                else
                    return null;
            }
        }
        /// <summary>
        /// Starts as a new options object so binding never meets null.
        /// </summary>
        private PolicyResultOptions _PolicyResultOptions = new PolicyResultOptions();
        public PolicyResultOptions PolicyResultOption
        {
            get { return _PolicyResultOptions; }
            set { _PolicyResultOptions = value; }
        }

        public bool ConfigureHttpsEnabled { get; set; }
        public bool Configure8021xEnabled { get; set; }

    }
}
