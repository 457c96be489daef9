using MimeZo.CertManagement.Entity;

namespace MimeZo.CertManagement.Provider.Factory.Base
{
  public abstract class BaseProviderFactory
  {
    internal abstract IResponse SignCert(IAuthRequest authRequest, ISignRequest request);

    internal abstract IResponse DownloadCert(IDownloadRequest downloadRequest);

    public IResponse GetSignedCertificate(IAuthRequest authRequest, ISignRequest signRequest)
    {
      // Locking on the shared IResponse Type object serializes every sign and download call across
      // all factory instances and subclasses, so only one provider call runs at a time.
      lock (typeof (IResponse))
        return this.SignCert(authRequest, signRequest);
    }

    public IResponse DownloadCertificate(IDownloadRequest downloadRequest)
    {
      lock (typeof (IResponse))
        return this.DownloadCert(downloadRequest);
    }
  }
}
