using Obrefen.ZendeNex.Utility.DTOs.Common;

namespace Obrefen.ZendeNex.Utility.DTOs.Auth
{
    public class AccountDto : ResponseDto
    {
        /// <summary>
        /// Email and FullName have no documentation, and Password sits here as plain text for
        /// update calls.
        /// </summary>
        public string Email { get; set; }
        public string FullName { get; set; }

        /// <summary>
        /// Login id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Pasword
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName { get; set; }
    }
}
