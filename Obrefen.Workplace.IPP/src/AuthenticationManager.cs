using System.Globalization;
using System.Net;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Every method here ends on a null result.
    /// </summary>
    public class AuthenticationManager
    {
        public static string Authenticate(string username, string password, string email = null, CultureInfo culture = null)
        {
            AuthenticationResult authenticationResult = null;

            // authenticationResult is null here, so this throws NullReferenceException.
            return authenticationResult.ReturnToken;
        }

        public static string Authenticate(AuthenticateUser authenticateUser, CultureInfo culture = null)
        {
            AuthenticationResult authenticationResult = null;

            return authenticationResult.ReturnToken;

        }

        public static AuthenticationResult AuthenticateFX(AuthenticateUser authenticateUser, CultureInfo culture = null)
        {
            AuthenticationResult authenticationResult = null;

            return authenticationResult;
        }
    }
}
