using MimeZo.Internationalization;
using System.Web.Mvc;

namespace MimeZo.Models
{
    /// <summary>
    /// One row per device for a policy. RowNum and Percentage are taken as given; nothing here
    /// computes them.
    /// </summary>
    public class DeviceDetails
    {
        public int RowNum { get; set; }
        public int PolicyID { get; set; }

        public int PrinterID { get; set; }

        public string ModelName { get; set; }

        public string PrinterStatus { get; set; }

        public string CompliantType { get; set; }

        public int ComplianceCount { get; set; }

        public int Count { get; set; }

        public int Percentage { get; set; }

        public bool Connection { get; set; }

        public bool SNMPAccess { get; set; }

        public int WrongDeviceAdminCredentials { get; set; }

        public int SettingNotApplicable { get; set; }

        public int ValueNotApplicable { get; set; }

        public int NotAccessible { get; set; }

        public int NotSettable { get; set; }

        public int FailedAudit { get; set; }
    }
}
