using System;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Carries the server Error; the message is taken from Error.Detail.
    /// </summary>
    public class ServiceProviderException : Exception
    {
        private Error _error;

        public Error Error
        {
            get { return _error; }
        }

        public ServiceProviderException(Error error, Exception innerException = null)
            : base(error.Detail, innerException)
        {
            _error = error;
        }
    }
}
