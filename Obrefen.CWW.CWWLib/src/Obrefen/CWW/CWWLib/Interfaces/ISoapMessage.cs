using System.Net;

namespace Obrefen.CWW.CWWLib.Interfaces
{
    /// <summary>
    /// Everything needed to send one SOAP request, including the HTTP method and credentials.
    /// </summary>
    public interface ISoapMessage
    {
        #region Properties
        string Uri { get; set; }
        string ContentXml { get; set; }
        string ContentType { get; set; }
        string SoapAction { get; set; }
        string Method { get; set; }
        ICredentials Credentials { get; set; }
        #endregion
    }
}
