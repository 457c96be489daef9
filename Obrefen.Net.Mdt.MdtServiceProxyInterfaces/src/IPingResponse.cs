namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// Minimal reply used to check the server.
    /// </summary>
    public interface IPingResponse
    {
        string ServerTime { get; set; }
    }
}
