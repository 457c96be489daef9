namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class SubmitProcessingDocumentRequest : BasicRequest
    {
        public SubmitProcessingDocumentRequest(ConvertedJobSpecification requestParameter) : base("POST", "job/submitprocessing", false, new JsonSerializer())
        {
            // JSON body sent as the spec itself, unlike SubmitConvertedDocumentRequest, which uses
            // headers.
            ContentType = "application/json";
            Content = requestParameter;
        }
    }
}
