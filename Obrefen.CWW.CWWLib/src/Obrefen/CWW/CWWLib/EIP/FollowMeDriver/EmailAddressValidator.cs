using System;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{
    /// <summary>
    /// Returns true when the address is accepted as valid.
    /// </summary>
    public interface EmailAddressValidator
    {
        Boolean IsValidEmailAddress(String emailAddress);
    }
}
