namespace MimeZo.SecurityProvider
{
    /// <summary>
    /// Names of the Windows groups the controllers' [Authorize] attributes admit (the same groups the
    /// other controllers name literally).
    /// </summary>
    public static class WebSecurityConstants
    {
        public static class RoleNames
        {
            public const string ROLE_ADMIN = "CWW Administrators";
            public const string ROLE_POWER_USER = "CWW Power Users";
        }
    }
}
