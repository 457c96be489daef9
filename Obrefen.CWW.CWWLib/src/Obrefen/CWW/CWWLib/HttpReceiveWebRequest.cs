namespace Obrefen.CWW.CWWLib
{
    using System.Net.Sockets;

    /// <summary>
    /// HTTP receive delegate.
    /// </summary>
    /// <param name="tcpClient">TCP Client.</param>
    public delegate void HttpReceiveWebRequest(TcpClient tcpClient);
}
