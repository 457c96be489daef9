using System;
using System.Net;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class EmailLookupRequest : BasicRequest
    {
        private readonly string _email;

        /// <summary>
        /// The email is placed into the {0} slot of the path template.
        /// </summary>
        public EmailLookupRequest(Guid applicationId, string email)
            : base("GET", "CommonLoginService.svc/EmailLookup/email={0}", false, new JsonSerializer())
        {
            ApplicationId = applicationId;
            _email = email;
        }

        public override HttpWebRequest GetRequest(string serviceBaseUrl, IWebProxy proxy)
        {
            // Supplies the stored email as the path template argument.
            return CreateRequest(serviceBaseUrl, proxy, _email);
        }
    }
}
