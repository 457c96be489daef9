using MimeZo.Models.Devices;
using System.ComponentModel.DataAnnotations;

namespace MimeZo.Models
{
    /// <summary>
    /// Per-model compliance row; the failure-reason counts sit beside the totals.
    /// </summary>
    public class ModelDetails
    {
        /// <summary>
        /// Row position for paging or display.
        /// </summary>
        public int RowNum { get; set; }
        public int PolicyID { get; set; }
        public string ModelName { set; get; }
        public string CompliantType { set; get; }
        public int ComplianceCount { set; get; }
        public int Count { set; get; }
        /// <summary>
        /// An integer, so fractions are lost before they reach here.
        /// </summary>
        public int Percentage { set; get; }
        public int Connection { set; get; }
        public int SNMPAccess { set; get; }
        public int WrongDeviceAdminCredentials { set; get; }
        public int SettingNotApplicable { set; get; }
        public int ValueNotApplicable { set; get; }
        public int NotAccessible { set; get; }
        public int NotSettable { set; get; }
        public int TotalDevice { set; get; }
        public int FailedAudit { set; get; }

    }
}
