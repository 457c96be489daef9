using MimeZo.CertManagement.Entity;
using MimeZo.CertManagement.Provider.Factory.Base;
using MimeZo.CertManagement.Provider.Factory.MSNDES;
using MimeZo.CertManagement.Provider.Factory.VenafiUUM;

namespace MimeZo.CertManagement.Provider.Factory
{
  public class ProviderFactory
  {
    /// <summary>
    /// Returns a new factory on each call. Any provider value other than VenafiUUM or MSNDES leaves
    /// the result null, so callers must check it before use.
    /// </summary>
    public BaseProviderFactory CreateFactory(Entity.provider Certificateprovider)
    {
      BaseProviderFactory baseProviderFactory = null;
      switch (Certificateprovider)
      {
        case Entity.provider.VenafiUUM:
          baseProviderFactory = new VenafiUUMProviderFactory();
          break;
        case Entity.provider.MSNDES:
          baseProviderFactory = new MSNDESProviderProviderFactory();
          break;
      }
      return baseProviderFactory;
    }
  }
}
