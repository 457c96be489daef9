using System;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class GetAuthenticationDetailsByCompanyCodeRequest : BasicRequest
    {
        /// <summary>
        /// companyCode and domain go into the query string without escaping.
        /// </summary>
        public GetAuthenticationDetailsByCompanyCodeRequest(Guid applicationId, string companyCode, string domain)
            : base("GET", "CommonLoginService.svc/GetAuthenticationDetailsByCompanyCode?companyCode=" + companyCode + "&domain=" + domain, false, new JsonSerializer())
        {
            this.ApplicationId = applicationId;
        }
    }
}
