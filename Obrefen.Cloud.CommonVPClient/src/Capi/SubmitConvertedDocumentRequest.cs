using System.Net;


namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Posts a converted document. The request metadata travels in headers, not the body.
    /// </summary>
    public class SubmitConvertedDocumentRequest : BasicRequest
    {
        public SubmitConvertedDocumentRequest(ConvertedJobSpecification requestParameter) : base("POST", "job/submitconverted", false, new JsonSerializer())
        {
            // Content holds the local file path here, not the serialized spec.
            Content = requestParameter.LocalFileName;

            // The copy keeps UrlEncode from altering the caller's object; only the listed fields
            // are carried over.
            ConvertedJobSpecification requestParameterEncode = new ConvertedJobSpecification()
            {
                FileName = requestParameter.FileName,
                DomainName = requestParameter.DomainName,
                Owner = requestParameter.Owner,
                DeviceId = requestParameter.DeviceId,
                Size = requestParameter.Size,
                JobOption = requestParameter.JobOption,
                ClientId = requestParameter.ClientId,
                LocalPrintOptimization = requestParameter.LocalPrintOptimization,
                JobSession = requestParameter.JobSession,
                StreamMetaData = requestParameter.StreamMetaData,
                ClientInformationId = requestParameter.ClientInformationId
            };
            requestParameterEncode.UrlEncode();

            // Takes the file name after encoding, so header values are URL-encoded.
            Headers.Add("filename", requestParameterEncode.FileName);

            JsonSerializer extSerilizer = new JsonSerializer();
            string convertedJobSpecification = extSerilizer.SerializeObject(requestParameterEncode);
            Headers.Add("ConvertedJobSpecification", convertedJobSpecification);
            ClientLogger.Log(string.Format("SubmitConvertedDocumentRequest:{0}", convertedJobSpecification), "CommonVPClient", ClientLogLevel.Information);
        }

        /// <summary>
        /// Left empty so the base class writes no body from Content.
        /// </summary>
        protected override void CreateContent(HttpWebRequest request)
        {
        }
    }
}
