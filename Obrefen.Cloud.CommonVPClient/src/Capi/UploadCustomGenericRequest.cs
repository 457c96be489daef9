using System.Net;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Same headers as a converted submit, but posted to another endpoint.
    /// </summary>
    public class UploadCustomGenericRequest : SubmitConvertedDocumentRequest
    {
        public UploadCustomGenericRequest(ConvertedJobSpecification requestParameter)
            : base(requestParameter)
        {
            // Replaces the URL set by the base constructor after it has run.
            this.ServiceUrl = "job/uploadcustomgenericdocument";
        }

        protected override void CreateContent(HttpWebRequest request)
        {
        }
    }
}
