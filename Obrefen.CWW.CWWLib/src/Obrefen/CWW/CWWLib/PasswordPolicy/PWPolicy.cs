using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.PasswordPolicy
{
    
    /// <summary>
    /// Business object to represent password policy for storage to database
    /// </summary>
    public class PWPolicy : PWPolicyBase
    {

        /// <summary>
        /// Property names mirror the pp_ columns that PasswordPolicyDataAccess reads; fields that
        /// loader never reads keep their default values.
        /// </summary>
        public int pwPolicyID { get; set; }
        public bool pwPolicyEnabled { get; set; }
        public DateTime pwAuditTime { get; set; }
        public int pwAuditInterval { get; set; }
        /// <summary>
        /// Loaded from the same pp_isApplyPolicy column as pwIsApplyPolicy in GetPolicyById, and
        /// left unset by GetAllPolicies.
        /// </summary>
        public bool pwScheduled { get; set; }
        public bool pwIsApplyPolicy { get; set; }
        public bool pwEnableOldPWRetry { get; set; }
        public bool pwEnableSerialNumberAttempt { get; set; }
        public bool pwEnableDefaultPwAttempt { get; set; }
        public bool pwEnableWorkingPWSwap { get; set; }
        public DateTime pwUpdateTime { get; set; }
        public int pwUpdateInterval { get; set; }
        public bool pwIncrementPWNextUpdate { get; set; }
        public int pwIncrementPWInteger { get; set; }
        public PasswordEnums.PasswordPolicyAction pwPolicyAction { get; set; }
        public PasswordEnums.PasswordPolicyStatus pwPolicyStatus { get; set; }
        /// <summary>
        /// Read from pp_updateDays by both loaders; auditDays is read by neither, so it stays 0
        /// after a load.
        /// </summary>
        public int updateDays { get; set; }
        public int auditDays { get; set; }
        // UI parameters specifically
        public bool EnableUpdate { get; set; }
        /// <summary>
        /// Not set by either database loader, so on a loaded policy this stays at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime NextUpdateSchedule { get; set; }
        public PasswordEnums.PasswordFrequency UpdateFrequency { get; set; }
        public bool WriteRandomnewPW { get; set; }
        public string AssignednewPW { get; set; }
        public bool UniquePWEachDevice { get; set; }
        public List<int> PolicyGroupsList { get; set; }
        public bool BindPolicyWithGroups { get; set; }
        public PasswordEnums.UniquePasswordPerDevice UniquenessPattern { get; set; }
        public DateTime auditStartTime { get; set; }
        /// <summary>
        /// Nullable, so a run that is still in progress can be stored without an end time.
        /// </summary>
        public DateTime? auditEndTime { get; set; }
        public DateTime updateStartTime { get; set; }
        public DateTime? updateEndTime { get; set; }
        public string pwPolicyName { get; set; }
        public string pwPolicyUser { get; set; }
        public bool EnableAudit { get; set; }
        public string defaultnewPW { get; set; }
        public string resultTypeInclusion { get; set; }
        public bool emailNotificationEnabled { get; set; }
        public string emailAddresses { get; set; }
        public PasswordEnums.NotificationSubject automaticSubject { get; set; }
        public string customSubject { get; set; }
        /// <summary>
        /// Held as a plain int and not as an enum, so any stored number passes through unchecked.
        /// </summary>
        public int customBodyType { get; set; }
        public string customBodyText { get; set; }
        public bool resultAsAttachment { get; set; }
        public PasswordEnums.EmailNotificationAttachmentFormat attachmentFormat { get; set; }

        public PasswordEnums.PasswordSource pwSource { get; set; }
        public PasswordEnums.PasswordComplexity pwComplexity { get; set; }
        /// <summary>
        /// Set to 0 when the column is null, so 0 means no length was stored.
        /// </summary>
        public int pwLength { get; set; }

        public PasswordEnums.DefaultPolicyType pwPolicyDefaultType { get; set; }
        
    }
}
