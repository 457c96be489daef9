using MimeZo.Models.Devices;
using System.ComponentModel.DataAnnotations;
namespace MimeZo.Models
{
    /// <summary>
    /// One device target row of a policy; the UIHint names select the editor templates for the two
    /// choice fields.
    /// </summary>
    public class PrinterGroup
    {
        public int PrinterGroupID { get; set; }
        public int PolicyID { get; set; }

        [UIHint("PrinterIdMode")]
        public PasswordPolicy.DataSourcePassword RowPrinterIdMode { get; set; }

        [UIHint("DevicesValue")]
        public PasswordPolicy.DataSourcePassword RowDevicesValue { get; set; }
        
        public bool Selected { get; set; }
        public int DeviceGroup { get; set; }
        public string Value { get; set; }
        public string DevicesValue { get; set; }
        
        [DataType(DataType.Password)]
        public string Password { get; set; }
        public bool ExecuteTestAction { get; set; }
    }
}
