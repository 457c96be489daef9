using System.Collections.Generic;
using System.Xml.Serialization;
using Obrefen.ZendeNex.Utility.DTOs.Common;

namespace Obrefen.ZendeNex.Utility.DTOs.Vcc
{
    /// <summary>
    /// Export settings response
    /// </summary>
    public class ExportSettingsResponseDto : ResponseDto
    {
        /// <summary>
        /// Bundle info name
        /// </summary>
        public string BundleInfoName { get; set; }

        /// <summary>
        /// Bundle info description
        /// </summary>
        public string BundleInfoDescription { get; set; }

        /// <summary>
        /// List of device settings
        /// </summary>
        public List<Auth.DeviceSettingsDto> DeviceSettings { get; set; }
    }
}
