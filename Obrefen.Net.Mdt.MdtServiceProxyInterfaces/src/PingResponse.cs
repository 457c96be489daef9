namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// ServerTime is kept as text, so no parsing or time zone is applied here.
    /// </summary>
    public class PingResponse : IPingResponse
    {
        public string ServerTime { get; set; }
    }
}
