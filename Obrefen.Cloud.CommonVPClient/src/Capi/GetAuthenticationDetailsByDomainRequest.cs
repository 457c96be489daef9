using System;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class GetAuthenticationDetailsByDomainRequest : BasicRequest
    {
        public GetAuthenticationDetailsByDomainRequest(Guid applicationId, string domain)
            : base("GET", "CommonLoginService.svc/GetAuthenticationDetailsByDomain?domain=" + Uri.EscapeDataString(domain ?? string.Empty), false, new JsonSerializer())
        {
            this.ApplicationId = applicationId;
        }
    }
}
