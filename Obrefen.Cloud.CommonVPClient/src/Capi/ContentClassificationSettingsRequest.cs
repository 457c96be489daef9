namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// GET for the account's content classification settings; authorized by the token.
    /// </summary>
    public class ContentClassificationSettingsRequest : BasicRequest
    {
        public ContentClassificationSettingsRequest(string authenticationToken)
            : base("GET", $"account/ContentClassificationSettings", false, new JsonSerializer())
        {
            AuthenticationToken = authenticationToken;
        }
    }
}
