namespace Obrefen.Workplace.IPP.DataTypes
{
    /// <summary>
    /// The credentials a client sent with a request (HTTP Basic), handed to IAuthenticationCallbacks.
    /// </summary>
    public class AuthenticationInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
