using System.Collections.Generic;
using System.Threading.Tasks;
using Obrefen.ZendeNex.Utility.DTOs.Auth;
using Obrefen.ZendeNex.Utility.DTOs.Common;
using Obrefen.ZendeNex.Utility.DTOs.Vcc;

namespace Obrefen.ZendeNex.Utility.IUtilities
{
    /// <summary>
    /// Utility class to abstract implementation of Vcc API calls
    /// </summary>
    public interface IVCCUtility
    {
        /// <summary>
        /// Apply Bundle Settings
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="deviceSettings"></param>
        /// <returns></returns>

        Task<ResponseDto> ApplyBundleSettings(string ipAddress, List<DeviceSettingsDto> deviceSettings,AuthDto authDetails);

        /// <summary>
        /// Export Settings
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="deviceSettings"></param>
        /// <returns></returns>
        Task<ExportSettingsResponseDto> ExportSettings(string ipAddress, List<DeviceSettingsDto> deviceSettings, AuthDto authDetails);
    }
}
