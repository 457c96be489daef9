using System.Net.Http;

namespace Obrefen.ZendeNex.Utility.IUtilities
{
    /// <summary>
    /// Utility class to abstract HttpClient Configuration
    /// </summary>
    public interface IHttpClientUtility
    {
        /// <summary>
        /// Getter method to return the httpclient instance
        /// </summary>
        /// <returns></returns>
        HttpClient GetHttpClient();

    }
}
