using Obrefen.ZendeNex.Utility.DTOs.Common;

namespace Obrefen.ZendeNex.Utility.DTOs.Auth
{
    /// <summary>
    /// DTO to store information coming in request body of export settings, device settings request or import settings bundle request.
    /// </summary>
    public class DeviceSettingsDto : ResponseDto
    {
        /// <summary>
        /// SettingName should be one of the DeviceSettingNames values, and Index is used only with
        /// Port9100.
        /// </summary>
        public string SettingName { get; set; }
        public string SettingValue { get; set; }
        public string Index { get; set; }
    }
}
