using System;
using System.Collections.Generic;
using MimeZo.Models;
using MimeZo.Models.Devices;
using MimeZo.Internationalization;
using System.ComponentModel.DataAnnotations;

namespace MimeZo.Models
{
	/// <summary>
	/// Firmware policy as edited and listed in the UI. The computed "Text" properties have empty
	/// setters, so model binding or deserialization can assign them without error while the getters
	/// still recompute them.
	/// </summary>
	public class FirmwarePolicy
    {
        [Key]
        public int FirmwarePolicyID { get; set; }
        public FirmwareEnums.FirmwarePolicyStatus PolicyStatus { get; set; }
        public string PolicyStatusIcon { get; set; }
        public string PolicyStatusText { get; set; }
        [XDMRequiredValidation("SDE_POLICY_NAME_REQUIRED")]
        public string PolicyName { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// Enables/Disables Automatic client push as the upgrade method to use when using DFD
        /// </summary>
        public bool UseDFDMethod { get; set; }

        public FirmwareEnums.FirmwarePolicyType PolicyType { get; set; }

        /// <summary>
        /// Localized name of PolicyType, looked up through its enum description. Anything assigned
        /// to it is discarded.
        /// </summary>
        public string PolicyTypeText
        {
            get
            {
                return StringLocalizer.getString(EnumerationHelper.Description(this.PolicyType));
            }
            set { }
        }

        public FirmwareEnums.FirmwarePolicyMatchType MatchType { get; set; }

        public string MatchTypeText
        {
            get
            {
                return StringLocalizer.getString(EnumerationHelper.Description(this.MatchType));
            }
            set { }
        }

        public string TargetComplianceVersion { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime? LastEnforcementStartDate { get; set; }
        public DateTime? LastEnforcementEndDate { get; set; }
        /// <summary>
        /// Shown only for policies that are not Upgrade and have a start date. The round trip
        /// through the "g" format drops the seconds, so 10:15:42 becomes 10:15:00.
        /// </summary>
        public DateTime? LastPolicyCheck
        {
            get
            {
                if (PolicyType != FirmwareEnums.FirmwarePolicyType.Upgrade && LastEnforcementStartDate.HasValue)
                    return Convert.ToDateTime(Convert.ToDateTime(LastEnforcementStartDate).ToString("g"));
                else
                    return null;
            }
            set { }
        }

        /// <summary>
        /// Server's current local offset from UTC in milliseconds. For UTC+2 this is 7200000. It is
        /// read at call time, so it follows daylight saving changes.
        /// </summary>
        public int UtcOffset
        {
            get
            {
                return (int)(TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalMilliseconds);
            }
            set { }
        }

        public string LastPolicyCheckString
        {
            get
            {
                return this.LastPolicyCheck.ToString();
            }
        }

        /// <summary>
        /// Only non-Upgrade policies have a recurring check time. It is shown as a short time in
        /// the current culture.
        /// </summary>
        public string NextPolicyCheck
        {
            get
            {
                if (this.PolicyType != FirmwareEnums.FirmwarePolicyType.Upgrade)
                    return CheckStartTime.ToShortTimeString();
                else
                    return string.Empty;
            }
            set { }
        }

        public string Description { get; set; }
        public bool ModelSelectExact { get; set; }
        public string ModelSelectString { get; set; }
        /// <summary>
        /// Filled only when the model match is exact. A partial match string is not shown as a
        /// printer model.
        /// </summary>
        public string PrinterModel
        {
            get
            {
                if (ModelSelectExact)
                    return ModelSelectString;
                else
                    return "";
            }
            set { }
        }
        public bool BindPolicyWithGroups { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public string LastUpdateUser { get; set; }
        public List<Printer> Printers { get; set; }
        public ScheduleTask Schedule { get; set; }

        public bool HoldAutoUpgrade { get; set; }

        public DateTime CheckStartTime { get; set; }

        public int PrintersInPolicy { get; set; }
        public int PrintersCompliant { get; set; }

        /// <summary>
        /// Shown only for non-Upgrade policies. A zero compliant count gives 0% without dividing.
        /// Convert.ToInt32 rounds, so 2 of 3 gives 67%.
        /// </summary>
        public string CompliancePercent
        {
            get
            {
                if (PolicyType != FirmwareEnums.FirmwarePolicyType.Upgrade)
                {
                    int compliancePercentage = PrintersCompliant == 0 ? 0 : Convert.ToInt32(Convert.ToDouble(PrintersCompliant) * 100 / Convert.ToDouble(PrintersInPolicy));
                    return compliancePercentage.ToString() + "%";
                }
                else
                    return string.Empty;
            }
        }


        public int FileId { get; set; }
        public string FileName { get; set; }
        public bool IsChecked { get; set; }
        public bool IsFileQualified { get; set; }

        public bool EnableVersionRange { get; set; }


        public FirmwareEnums.FirmwarePolicyRangeMatchType MinRangeMatchType { get; set; }
        public FirmwareEnums.FirmwarePolicyRangeMatchType MaxRangeMatchType { get; set; }
        public string MinFirmwareValue { get; set; }
        public string MaxFirmwareValue { get; set; }

        public bool DisplayInDashboard { get; set; }

        public string DFDSharingToken { get; set; }
        public int ManufacturerId { get; set; }

        public bool UseHubandSpokeMode { get; set; }

        public bool AdvancedScheduling { get; set; }
        public int RandomizeDownloadCheckInUnits { get; set; }
        public int InstallCheckFrequency { get; set; }
        public int InstallFrequencyInterval { get; set; }
        public DateTime InstallTime { get; set; }
        public bool RepeatInstall { get; set; }

        #region Base Policy Properties
        public FirmwareEnums.DefaultPolicyType DefaultPolicyType { get; set; }
        /// <summary>
        /// Base and regular are told apart only by DefaultPolicyType. Any other value makes both
        /// flags false.
        /// </summary>
        public bool IsBaseFirmwarePolicy
        {
            get
            {
                return this.DefaultPolicyType == FirmwareEnums.DefaultPolicyType.Base;
            }
        }
        public bool IsRegularFirmwarePolicy
        {
            get
            {
                return this.DefaultPolicyType == FirmwareEnums.DefaultPolicyType.Regular;
            }
        }
        #endregion

        public AuditNotification AuditNotification { get; set; }

        public bool EnableFirmwarePatch { get; set; }
        public string FirmwarePatchVersion { get; set; }
    }

    /// <summary>
    /// Text and integer value pair used for option lists.
    /// </summary>
    public class ListItem
    {
        public ListItem()
        { }

        public ListItem(string _text, int _value)
        {
            this.Text = _text;
            this.Value = _value;
        }

        public int Value { get; set; }
        public string Text { get; set; }
    }
}
