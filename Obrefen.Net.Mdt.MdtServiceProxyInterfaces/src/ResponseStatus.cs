namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// Code, Reason and Detail are stored as received; what a given Code means is decided
    /// elsewhere.
    /// </summary>
    public class ResponseStatus : IResponseStatus
    {
        public int Code { get; set; }

        public string Detail { get; set; }

        public string Reason { get; set; }
    }
}
