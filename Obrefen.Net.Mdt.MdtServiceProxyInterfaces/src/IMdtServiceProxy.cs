using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// Initialize takes both a certificate and a username and password, so callers should call it
    /// before any other member.
    /// </summary>
    public interface IMdtServiceProxy
    {
        IBeginSessionResponse BeginSession(string publisherId, string platformId);

        IResponseStatus CloseSession(string sessionId);

        IGetSessionStatusResponse GetSessionStatus(string sessionId);

        void Initialize(Binding binding, EndpointAddress endpointAddress, X509Certificate2 certificate, string username, string password);

        IPingResponse Ping();

        IResponseStatus Upload(ITransactionInfo transactionInfo, IManifest manifest, byte[] attachment);

        /// <summary>
        /// Sends several containers in one call but returns only one status for all of them.
        /// </summary>
        IResponseStatus UploadList(IUploadContainer[] containers);
    }
}
