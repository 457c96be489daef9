using MimeZo.CertManagement.Entity;
using MimeZo.CertManagement.Provider.Factory.Base;
using MimeZo.CertManagement.Provider.MSNDES;

namespace MimeZo.CertManagement.Provider.Factory.MSNDES
{
  public class MSNDESProviderProviderFactory : BaseProviderFactory
  {
    /// <summary>
    /// No authentication step here. The request is sent and a download follows, in that order,
    /// within one call.
    /// </summary>
    internal override Entity.IResponse SignCert(
      IAuthRequest authRequest,
      ISignRequest signRequest)
    {
      MSNDESProvider instance = MSNDESProvider.Instance;
      Entity.MSNDESResponse msndesResponse = new Entity.MSNDESResponse();
      instance.RequestCertificate(signRequest);
      instance.DownloadCertificate(new Entity.MSNDESDownloadRequest());
      return msndesResponse;
    }

    /// <summary>
    /// The provider receives the caller's download request.
    /// </summary>
    internal override Entity.IResponse DownloadCert(IDownloadRequest downloadRequest)
    {
      MSNDESProvider instance = MSNDESProvider.Instance;
      Entity.MSNDESResponse msndesResponse = new Entity.MSNDESResponse();
      instance.DownloadCertificate(downloadRequest);
      return msndesResponse;
    }
  }
}
