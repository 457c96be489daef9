using System.Net;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Serializes request and response content
    /// </summary>
    public interface ISerializer
    {
        T DeserializeObject<T>(string input);

        string SerializeObject<T>(T input);
    }

    /// <summary>
    /// Executes requests against a service
    /// </summary>
    public interface IServiceProvider
    {
        /// <summary>
        /// Shares its name with System.IServiceProvider, so files importing System need the
        /// namespace to tell the two apart.
        /// </summary>
        string ServiceBaseUrl { get; set; }

        T ExecuteRequest<T>(IServiceRequest serviceRequest);
    }

    /// <summary>
    /// Request sent to a service
    /// </summary>
    public interface IServiceRequest
    {
        bool Cache { get; set; }

        string Method { get; set; }

        string ServiceUrl { get; set; }

        object Content { get; set; }

        string AuthenticationToken { get; set; }

        ISerializer Serializer { get; }

        /// <summary>
        /// A null proxy means none is supplied to the request.
        /// </summary>
        HttpWebRequest GetRequest(string serviceBaseUrl, IWebProxy proxy = null);
    }
}
