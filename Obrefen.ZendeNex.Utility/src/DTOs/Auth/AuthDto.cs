using Obrefen.ZendeNex.Utility.DTOs.Common;

namespace Obrefen.ZendeNex.Utility.DTOs.Auth
{
    public class AuthDto : ResponseDto
    {
        /// <summary>
        /// UserName
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Pasword
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// Defaults give the password flow, the same values as the GetBearerToken parameter
        /// defaults.
        /// </summary>
        public string GrantType { get; set; } = "password";

        public string Method { get; set; } = "2";
    }
}
