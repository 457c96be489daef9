using System;
using System.Collections.Generic;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Authenticates a user against the cloud print service.
    /// </summary>
    public class AuthenticationRequest : BasicRequest
    {
        /// <summary>
        ///  Authendication request constructor.
        /// </summary>
        /// <param name="applicationId">ID of the application making the request.</param>
        /// <param name="credentials">List of credentials to use for authentication.</param>
        public AuthenticationRequest(Guid applicationId, IDictionary<string, string> credentials)
            : base("POST", "CommonLoginService.svc/Authenticate", false, new JsonSerializer())
        {
            // ApplicationId is sent as the appId header, and the credentials go as the JSON body.
            this.ApplicationId = applicationId;
            this.Content = credentials;
        }
    }
}
