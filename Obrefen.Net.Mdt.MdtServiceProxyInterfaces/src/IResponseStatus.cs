namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// Common status shape returned by session and upload calls.
    /// </summary>
    public interface IResponseStatus
    {
        int Code { get; set; }

        string Detail { get; set; }

        string Reason { get; set; }
    }
}
