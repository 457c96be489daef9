using System;
using System.ComponentModel.DataAnnotations;
using MimeZo.Models.Devices;
using MimeZo.Internationalization;
using System.Web.Mvc;

namespace MimeZo.Models
{
    /// <summary>
    /// One step in a multi-step upgrade. Order sets the step sequence within a policy.
    /// </summary>
    public class MultiHopFiles
    {
        public int ID { get; set; }
        public int FirmwarePolicyID { get; set; }

        [UIHint("VersionType")]
        public FirmwareEnums.VersionType VersionType { get; set; }
        public string VersionTypeName
        {
            get
            {
                return StringLocalizer.getString(EnumerationHelper.Description(this.VersionType));
            }
            set { }
        }

        [UIHint("UpgradeCondition")]
        public string UpgradeCondition { get; set; }
        /// <summary>
        /// UpgradeCondition holds the enum's integer value as text. Empty gives an empty name, and
        /// non-numeric text makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public string UpgradeConditionName
        {
            get
            {
                if (String.IsNullOrEmpty(UpgradeCondition))
                    return String.Empty;
                else
                    return StringLocalizer.getString(EnumerationHelper.Description((FirmwareEnums.UpgradeCondition)Convert.ToInt32(this.UpgradeCondition)));
            }
            set { }
        }

        public string VersionToCheck { get; set; }

        [UIHint("TimeToWait")]
        public FirmwareEnums.FirmwarePolicyMinutes TimeToWait { get; set; }

        public string TimeToWaitText
        {
            get
            {
                return StringLocalizer.getString(EnumerationHelper.Description(this.TimeToWait));
            }
            set { }
        }

        public string FileName { get; set; }

        /// <summary>
        /// Mirrors FileName for display. Anything assigned to it is ignored.
        /// </summary>
        public string FileNameDisplay
        {
            get { return FileName; }
            set { }
        }

        /// <summary>
        /// The validation attribute receives a fixed message text rather than a resource key like
        /// the other uses.
        /// </summary>
        [XDMRequiredValidation("File is required")]
        public int FileId { get; set; }

        public UpgradeFile UpgradeFile { get; set; }
        public int TaskId { get; set; }

        public int Order { get; set; }

        public bool IsFileQualified { get; set; }

        
    }
}
