using MimeZo.CertManagement.Entity;

namespace MimeZo.CertManagement.Provider.Interface
{
    /// <summary>
    /// What every certificate provider offers: a certificate request and its download.
    /// </summary>
    public interface IProvider
    {
        ISignResponse RequestCertificate(ISignRequest objRequest);

        IDownloadResponse DownloadCertificate(IDownloadRequest objDownloadRequest);
    }
}
