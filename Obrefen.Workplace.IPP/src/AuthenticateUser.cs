using System;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Credential bag passed to authentication; any combination of fields may be empty.
    /// </summary>
    public class AuthenticateUser
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string Email { get; set; }

        public string ShortUserName { get; set; }

        public AuthenticateUserActions Action { get; set; }

        public string UserPrimaryPin { get; set; }

        /// <summary>
        /// Property name spelled as it stands; renaming it changes the public surface.
        /// </summary>
        public string AuthenticationTocken { get; set; }

        public string IdToken { get; set; }

        public string AccessToken { get; set; }
    }
}
