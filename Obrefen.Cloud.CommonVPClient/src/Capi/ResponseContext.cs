using System.Net.Http;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Holds the HTTP response, the deserialized body and an error text. The error text is not
    /// checked against the other two fields.
    /// </summary>
    public class ResponseContext<T>
    {
        #region Properties

        public HttpResponseMessage Context;

        public T Response;

        public string Error;

        #endregion

        #region Constructor

        public ResponseContext(HttpResponseMessage context, T response, string error)
        {
            this.Context = context;
            this.Response = response;
            this.Error = error;
        }

        #endregion
    }
}
