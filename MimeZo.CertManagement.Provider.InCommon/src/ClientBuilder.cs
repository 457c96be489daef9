namespace MimeZo.CertManagement.Provider.InCommon
{
    /// <summary>
    /// The Client Builder to create Client objects
    /// </summary>
    public class ClientBuilder
    {
        /// <summary>
        /// Gets or sets the User ID string that will be used while making the API calls
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// Gets or sets the Code Word string that will be used while making the API calls
        /// </summary>
        public string CodeWord { get; set; }
        /// <summary>
        /// Gets or sets the CustomerUri string that will be used while making the API calls
        /// </summary>
        public string CustomerUri { get; set; }
        /// <summary>
        /// Gets or sets the BaseURL string that will be used while making the API calls
        /// </summary>
        public string BaseURL { get; set; }
    }
}
