/*
 * Holds a printer's controller family name and derived firmware version.
 */
namespace MimeZo.Domain
{
    public class FirmwareModelVersion
    {
        public string ModelName { get; set; }
        public string FirmwareVersion { get; set; }
    }
}
