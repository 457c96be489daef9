using Obrefen.ZendeNex.Utility.DTOs.Common;

namespace Obrefen.ZendeNex.Utility.DTOs.Auth
{
    public class TokenDto : ResponseDto
    {
        /// <summary>
        /// Authentication token which is returned by API call
        /// </summary>
        public string Access_Token { get; set; }

        /// <summary>
        /// Token Age
        /// </summary>
        public string Expires_In { get; set; }

        /// <summary>
        /// Token type eg.Barear
        /// </summary>
        public string Token_Type { get; set; }
    }
}
