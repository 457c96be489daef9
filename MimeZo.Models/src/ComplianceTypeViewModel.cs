using System.Collections.Generic;

namespace MimeZo.Models
{
    /// <summary>
    /// Constructor fills every member so a view can read them without null checks.
    /// </summary>
    public class ComplianceTypeViewModel
    {   
        public ComplianceTypeViewModel()
        {
            this.ComplianceProgressStat = new ComplianceProgress();
            this.PrinterSettingsDetail = new SettingDetails();
            // Starts empty rather than null, so enumerating it in a view is always valid.
            this.PrinterSettingsDetailList = new List<SettingDetails>();
        }
       
        public ComplianceProgress ComplianceProgressStat
        { get; set; }

        public SettingDetails PrinterSettingsDetail
        { get; set; }

        public IEnumerable<SettingDetails> PrinterSettingsDetailList
        { get; set; }


    }
}
