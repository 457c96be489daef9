namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// All members are settable so implementations can be filled in after construction.
    /// </summary>
    public interface IBeginSessionResponse
    {
        bool MultipartUploadSupported { get; set; }

        IResponseStatus ResponseStatus { get; set; }

        string SessionId { get; set; }

        string SessionServer { get; set; }
    }
}
