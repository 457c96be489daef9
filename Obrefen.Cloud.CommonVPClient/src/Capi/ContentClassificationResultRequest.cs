namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class ContentClassificationResultRequest : BasicRequest
    {
        /// <summary>
        /// Posts the classification result as the body, authenticated with the token.
        /// </summary>
        public ContentClassificationResultRequest(string authenticationToken, ContentClassificationResult result) : base("POST", "job/part/ContentClassificationResult", false, new JsonSerializer())
        {
            this.AuthenticationToken = authenticationToken;
            Content = result;
        }
    }
}
