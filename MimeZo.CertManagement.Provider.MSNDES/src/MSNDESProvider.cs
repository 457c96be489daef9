using MimeZo.CertManagement.Provider.Interface;
using MimeZo.CertManagement.Entity;
namespace MimeZo.CertManagement.Provider.MSNDES
{
    public sealed class MSNDESProvider : IProvider
    {
        public static int RequestNumber = 0;
        private static MSNDESProvider instance = null;
        private static readonly object padlock = new object();

        /// <summary>
        /// The constructor is public, so callers can create instances besides the shared one
        /// returned by Instance.
        /// </summary>
        public MSNDESProvider()
        {
        }
        public static MSNDESProvider Instance
        {
            get {
                // The lock is taken on every read, so concurrent first callers cannot each create
                // an instance; later reads still pay for the lock.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new MSNDESProvider();
                    }
                    return instance;
                }
            }
        }
        /// <summary>
        /// Request For a Certificate
        /// </summary>
        public ISignResponse RequestCertificate(ISignRequest objRequest)
        {
            // The request is not read; a new empty response is returned on every call.
            return new MSNDESSignResponse() ;
        }

        /// <summary>
        /// Download a Certificate
        /// </summary>
        public IDownloadResponse DownloadCertificate(IDownloadRequest objDownloadRequest)
        {
            return new MSNDESDownloadResponse();
        }
    }
}
