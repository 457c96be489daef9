namespace MimeZo.Services.API.Client.Models
{
    /// <summary>
    /// Pairs a user name with its domain. Neither property is checked for null.
    /// </summary>
    public class DomainUserModel
    {
        public string UserName { get; set; }
        public string DomainName { get; set; }
    }
}
