using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MimeZo.Internationalization;
using System.Globalization;

namespace MimeZo.Models
{
    /// <summary>
    /// Upgrade task with display helpers that format dates and names in the current culture.
    /// </summary>
    public class FirmwareTask
    {
        [Key]
        public int FirmwareTaskID { get; set; }
        public string TaskName { get; set; }
        /// <summary>
        /// Pipe separators become spaces before the lookup. A null TaskName throws
        /// NullReferenceException.
        /// </summary>
        public string TaskNameText
        {
            get
            {
                return StringLocalizer.getAllStringsByEnumName(TaskName.Replace("|", " "));
            }
            set { }
        }

        public FirmwareEnums.FirmwareTaskStatus TaskStatus { get; set; }
        public String TaskStatusText
        {
            get
            {
                return StringLocalizer.getString(EnumerationHelper.Description(this.TaskStatus));
            }
            set { }
        }

        public string PolicyName { get; set; }
        public int TaskCompleteProgress { get; set; }
        public DateTime? StartDate { get; set; }

        public string StartDateString
        {
            get
            {
                return StartDate.ToString();
            }
        }

        /// <summary>
        /// A null StartDate formats as an empty string, which gives null. Otherwise it is reparsed
        /// with the short date and short time patterns, which drops the seconds.
        /// </summary>
        public DateTime? StartDateDisplay
        {
            get
            {
                if (string.IsNullOrEmpty(StartDate.ToString()))
                    return null;
                else
                    return Convert.ToDateTime(DateTime.Parse(StartDate.ToString()).ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern));
                    
            }
        }

        public DateTime? EndDate { get; set; }

        public string EndDateString
        {
            get
            {
                return EndDate.ToString();
            }
        }

        /// <summary>
        /// Same rule as StartDateDisplay: null stays null, and seconds are dropped.
        /// </summary>
        public DateTime? EndDateDisplay
        {
            get
            {
                if (string.IsNullOrEmpty(EndDate.ToString()))
                    return null;
                else
                    return Convert.ToDateTime(DateTime.Parse(EndDate.ToString()).ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern));

            }
        }

        public DateTime? TaskScheduledTime { get; set; }
        public bool? ModelSelectExact { get; set; }
        public string ModelSelectString { get; set; }
        public int UpgradeMethod { get; set; }
        public string UpgradeFileName { get; set; }
        /// <summary>
        /// Only methods 0 and 5 show the uploaded file name. Every other method shows one localized
        /// label.
        /// </summary>
        public string UpgradeFileNameDisplay
        {
            get
            {
                if (UpgradeMethod == 0 | UpgradeMethod == 5)
                    return UpgradeFileName;
                else
                    return StringLocalizer.getString("SDE_UPGRADE_FROM_XSM");
            }
            set
            {

            }
        }
        public int FileId { get; set; }
        public Guid RemoteCommandID { get; set; }
        public bool? RestartOnlyFailed { get; set; }
        public bool? RestartAll { get; set; }

        public int? PrinterUpgradeFirmwarePolicyId { get; set; }
        public string AttachedFileName { get; set; }
        public string AttachedFilePath { get; set; }      
        /// <summary>
        /// Last segment of AttachedFilePath after the final backslash. A path with no backslash is
        /// returned whole.
        /// </summary>
        public string FileSubDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(AttachedFilePath))
                    return string.Empty;
                else
                    return AttachedFilePath.Substring(AttachedFilePath.LastIndexOf(@"\") + 1);
            }
        }

        public List<PrinterUpgradeStatus> PrinterUpgradeCollection { get; set; }
         
        public bool IsChecked { get; set; }

        public bool IsDFDTask { get; set; }

        public bool IsFirmawarePolicyEnabled { get; set; }
    }

    /// <summary>
    /// Post-upgrade check row. CheckEveryTotal counts the checks made for one printer upgrade
    /// status.
    /// </summary>
    public class PrinterUpgradePostStatus
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("PrinterUpgradeStatusID")]
        public int PrinterUpgradeStatusID { get; set; }
        [Column("CheckEveryTotal")]
        public int CheckEveryTotal { get; set; }
        [Column("Status")]
        public FirmwareEnums.PrinterUpgradePostStatus Status { get; set; }
    }
}
