/*
 * Declares the user action enum and an authentication callback that takes an AuthenticationInfo
 * and returns a bool.
 */
using Obrefen.Workplace.IPP.DataTypes;

namespace Obrefen.Workplace.IPP
{
    #region Enums
    public enum AuthenticateUserActions
    {
        None,
        EmailOnBoarding,
        EmailLookup
    }
    #endregion
}

namespace Obrefen.Workplace.IPP.Interfaces
{
    public interface IAuthenticationCallbacks
    {
        bool Authenticate(AuthenticationInfo authInfo);
    }
}
