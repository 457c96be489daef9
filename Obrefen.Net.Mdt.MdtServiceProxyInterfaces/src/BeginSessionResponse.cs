namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// Mutable data holder for the session-start reply; no property is validated or defaulted
    /// beyond the language default, so SessionId may be null.
    /// </summary>
    public class BeginSessionResponse : IBeginSessionResponse
    {
        public bool MultipartUploadSupported { get; set; }

        public IResponseStatus ResponseStatus { get; set; }

        public string SessionId { get; set; }

        public string SessionServer { get; set; }
    }
}
