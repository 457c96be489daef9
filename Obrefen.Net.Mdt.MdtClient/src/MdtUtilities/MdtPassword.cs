namespace Obrefen.Net.Mdt.MdtUtilities
{
    using System.Configuration;

    /// <summary>
    /// The password the client signs in to the MDT service with, for a user name (the publisher
    /// id): the appSettings value "MdtPassword.&lt;userName&gt;" where one is set, else "MdtPassword";
    /// null when neither is.
    /// </summary>
    public static class MdtPassword
    {
        public static string GetPassword(string userName)
        {
            string password = null;
            if (!string.IsNullOrEmpty(userName))
            {
                password = ConfigurationManager.AppSettings["MdtPassword." + userName];
            }
            return password ?? ConfigurationManager.AppSettings["MdtPassword"];
        }
    }
}
