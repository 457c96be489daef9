namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// ServiceProvider preset with the DataContract-based JsonSerializer.
    /// </summary>
    public class JsonServiceProvider : ServiceProvider
    {
        public JsonServiceProvider(string serviceBaseUrl)
            : base(serviceBaseUrl, new JsonSerializer())
        {
        }
    }
}
