using System.Threading.Tasks;
using Obrefen.ZendeNex.Utility.DTOs.Auth;
using Obrefen.ZendeNex.Utility.DTOs.Certificate;

namespace Obrefen.ZendeNex.Utility.IUtilities
{
    /// <summary>
    /// Utility class to manage the device certificates
    /// </summary>
    public interface ICertUtility
    {
        /// <summary>
        /// Creates a self signed certificate
        /// </summary>
        /// <param name="ipAddress">device ipaddress</param>
        /// <param name="authDetails">authentication details to access the device</param>
        /// <param name="certificate">certificate details</param>
        /// <returns></returns>
        Task<CertificateDto> CreateCertificate(string ipAddress, AuthDto authDetails, CertificateDto certificate);

        /// <summary>
        /// Get the default certificate
        /// </summary>
        /// <param name="ipAddress">device ipaddress</param>
        /// <param name="authDetails">authentication details to access the device</param>
        Task<CertificateResponseDto> GetDefaultCertificate(string ipAddress, AuthDto authDetails);
    }
}
