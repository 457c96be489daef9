using MimeZo.CertManagement.Entity;

namespace MimeZo.CertManagement.Provider.Sectigo
{
    /// <summary>
    /// Holds the connection settings for the certificate service; the properties are plain values
    /// with no checks.
    /// </summary>
    public class ClientBuilder
    {
        public string CustomerURI{get;set;}
        public string Instance{get;set;}
        public string ClientId{get;set;}
        public string ClientSecret{get;set;}
    }
}
