using MimeZo.Models.Devices;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using static MimeZo.Models.FirmwareEnums;
using System.Web.Mvc;
using System.Configuration;


namespace MimeZo.Models
{
    /// <summary>
    /// View model for one password policy, covering schedule, audit, update, uniqueness and email
    /// notification settings.
    /// </summary>
    public class PasswordPolicy
    {
        public string Id { get; set; }
        public int PolicyID { get; set; }

        [XDMRequiredValidation("SDE_POLICY_NAME_REQUIRED")]
        public string PolicyName { get; set; }
        public string Description { get; set; }
        public int PolicyStatus { get; set; }
        public string PolicyStatusIcon { get; set; }
        public string PolicyStatusText { get; set; }

        public bool IsChecked { get; set; }
        public bool Enabled { get; set; }
        public bool IsApplyPolicy { get; set; }

        public int IntervalType { get; set; }
        public int Interval { get; set; }
        public DateTime ScheduleTime { get; set; }

        public bool EmailNotificationEnabled
        { get; set; }
        
        public string EmailAddresses
        { get; set; }
        
        public NotificationSubject AutomaticSubject
        { get; set; }

        [XDMRequiredValidation("SDE_CONTENT_CANNOT_BE")]
        public string CustomSubject
        { get; set; }

       
       public EmailCustomNoteType CustomBodyType
        { get; set; }

        /// <summary>
        /// AllowHtml lets markup in the body through MVC request validation, so views must encode
        /// it when echoing it back.
        /// </summary>
        [AllowHtml]
        [XDMRequiredValidation("SDE_CONTENT_CANNOT_BE")]
        [ConfigurationProperty("requestValidationMode", DefaultValue = "4.5")]
        public string CustomBodyText
        { get; set; }
        
        public string ResultTypeInclusion
        { get; set; }
        
        public bool ResultAsAttachment
        { get; set; }
       
        public EmailNotificationAttachmentFormat AttachmentFormat
        { get; set; }
       
        public bool IncludeSuccess
        { get; set; }
       
        public bool IncludeOldNewValue
        { get; set; }
        public bool IncludeTurnAroundTime
        { get; set; }
        
        public bool IncludeLastAttempt
        { get; set; }

        public bool IncludeComplianceLevel
        { get; set; }

        public DateTime? CreateDate
        { get; set; }
        
        public DateTime? LastEditDate
        { get; set; }
        
        public string User
        { get; set; }
        
        public DateTime? StartTimeAudit
        { get; set; }

        /// <summary>
        /// Rounds the audit start to minutes: "g" drops seconds, then parsing back gives e.g.
        /// 10:15:42 as 10:15:00 in the current culture.
        /// </summary>
        public DateTime? StartTimeAuditString
        { get
            {
                if (StartTimeAudit != null)
                { 
                    // Format and parse both use the current culture, so the round trip stays
                    // consistent within one request.
                    return Convert.ToDateTime(StartTimeAudit.Value.ToString("g"));
                }
                return null;
            }   
        }
        
        public DateTime? EndTimeAudit
        { get; set; }
        
        public DateTime? EndTimeAuditString
        {
            get
            {
                if (EndTimeAudit != null)
                {
                    return Convert.ToDateTime(EndTimeAudit.Value.ToString("g"));
                }
                return null;
            }
        }

        public DateTime? StartTimeUpdate
        { get; set; }

        public DateTime? StartTimeUpdateString
        {
            get
            {
                if (StartTimeUpdate != null)
                {
                    return Convert.ToDateTime(StartTimeUpdate.Value.ToString("g"));
                }
                return null;
            }
        }
        
        public DateTime? EndTimeUpdate
        { get; set; }

        public DateTime? EndTimeUpdateString
        {
            get
            {
                if (EndTimeUpdate != null)
                {
                    return Convert.ToDateTime(EndTimeUpdate.Value.ToString("g"));
                }
                return null;
            }
        }

        /// <summary>
        /// Always reports the server's current local offset in milliseconds; a UTC+2 server gives
        /// 7200000. Posted values are ignored.
        /// </summary>
        public int UtcOffset
        {
            get { return (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalMilliseconds; }
            // The empty setter keeps model binding and serializers from failing on this computed
            // value.
            set {  }
        }

        public class DataSourcePassword
        {
            public string Text { get; set; }
            public string Value { get; set; }
        }

        public bool IncrementPWNextUpdate { get; set; }
      
        public bool EnableAudit
        { get; set; }

        public DateTime NextAuditScheduleInDate
        { get; set; }
      
        public string NextAuditSchedule
        { get; set; }
        
        public string DateTimePickerFormat
        { get; set; }
       
        /// <summary>
        /// Takes the Daily or Once choice used for scheduled audits.
        /// </summary>
        public PasswordEnums.MonitorPasswordFrequency AuditFrequency //Daily or Once
        { get; set; }

        [XDMRequiredValidation("SDE_ENTER_1_AND1")]
        public bool EnableOldPwRetry
        { get; set; }

        public bool EnableSerialNumberAttempt
        { get; set; }
               
        public bool EnableDefaultPwAttempt
        { get; set; }

        [DataType(DataType.Password)]
        public string DefaultPassword
        { get; set; }

        public bool EnableWorkingPwSwap
        { get; set; }
               
        public bool EnableUpdate
        { get; set; }
        public DateTime? NextUpdateScheduleInDate
        { get; set; }

        public string NextUpdateSchedule
        { get; set; }

        [XDMRequiredValidation("SDE_ENTER_7_AND1")]
        public int UpdateDays
        { get; set; }

        /// <summary>
        /// With Every, UpdateDays sets the repeat interval; Once runs a single update.
        /// </summary>
        public PasswordEnums.UpdatePasswordFrequency UpdateFrequency //Every or Once
        { get; set; }

        [DataType(DataType.Password)]
        public string Password
        { get; set; }

        [DataType(DataType.Password)]
        public string VerifyPassword
        { get; set; }

        public bool UniquePWEachDevice
        { get; set; }

        /// <summary>
        /// Chooses whether and how a per-device password is derived, from serial number or MAC
        /// address, optionally plus date.
        /// </summary>
        public PasswordEnums.UniquePasswordPerDevice UniquenessPattern
        { get; set; }

        public List<int> PolicyGroupsList { get; set; }

        public bool BindPolicyWithGroups { get; set; }

        /// <summary>
        /// Password data type here only affects editor rendering; the value is an enum choice, not
        /// a secret.
        /// </summary>
        [DataType(DataType.Password)]
        public PasswordEnums.PasswordSource PasswordSource
        { get; set; } // 'Generate a random password' or 'Use this password' for the new password.

        [DataType(DataType.Password)]
        public PasswordEnums.PasswordComplexity PasswordComplexity
        { get; set; }

        [DataType(DataType.Password)]
        public int PasswordLength
        { get; set; }

        public PasswordEnums.DefaultPolicyType DefaultPolicyType { get; set; }

        /// <summary>
        /// Base and Regular are mutually exclusive, since both test the same DefaultPolicyType
        /// value.
        /// </summary>
        public bool IsBasePasswordPolicy
        {
            get
            {
                return DefaultPolicyType == PasswordEnums.DefaultPolicyType.Base;
            }
        }
        
        public bool IsRegularPasswordPolicy
        {
            get
            {
                return DefaultPolicyType == PasswordEnums.DefaultPolicyType.Regular;
            }
            
        }

        public bool IsBaseTemplate { get; set;}

        /// <summary>
        /// Defaults: success results and old/new values are included in notifications, and the
        /// policy binds to groups, starting with an empty group list.
        /// </summary>
        public PasswordPolicy()
        {
            IncludeSuccess = true;
            IncludeOldNewValue = true;
            PolicyGroupsList = new List<int>();
            BindPolicyWithGroups = true;
        }
    }
}
