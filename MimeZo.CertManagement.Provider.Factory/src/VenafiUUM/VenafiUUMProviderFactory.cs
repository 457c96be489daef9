using MimeZo.CertManagement.Entity;
using MimeZo.CertManagement.Provider.Factory.Base;
using MimeZo.CertManagement.Provider.VenafiUUM;

namespace MimeZo.CertManagement.Provider.Factory.VenafiUUM
{
  public class VenafiUUMProviderFactory : BaseProviderFactory
  {
    /// <summary>
    /// Authentication runs first. The certificate is requested only when it reports Success;
    /// otherwise the response holds just the auth result.
    /// </summary>
    internal override Entity.IResponse SignCert(IAuthRequest authRequest, ISignRequest signRequest)
    {
      Entity.VenafiUUMResponse venafiUumResponse = new Entity.VenafiUUMResponse();
      VenafiUUMProvider instance = VenafiUUMProvider.Instance;
      venafiUumResponse.AuthResponse = instance.Authenticate(authRequest);
      if (venafiUumResponse.AuthResponse.AuthResponseStatus == Entity.responsestatus.Success)
        venafiUumResponse.RequestResponse = instance.RequestCertificate(signRequest);
      return venafiUumResponse;
    }

    /// <summary>
    /// Download skips authentication and hands the caller's request straight to the provider.
    /// </summary>
    internal override Entity.IResponse DownloadCert(IDownloadRequest downloadRequest)
    {
      Entity.VenafiUUMResponse venafiUumResponse = new Entity.VenafiUUMResponse();
      VenafiUUMProvider instance = VenafiUUMProvider.Instance;
      Entity.VenafiUUMDownloadRequest downloadRequest1 = new Entity.VenafiUUMDownloadRequest();
      venafiUumResponse.DownloadRequestResponse = instance.DownloadCertificate(downloadRequest);
      return venafiUumResponse;
    }
  }
}
