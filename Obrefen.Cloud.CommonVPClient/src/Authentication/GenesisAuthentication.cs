using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Wraps the authentication service's lookup and step requests. Each call opens its own JSON
    /// provider on the base URL and sends the application id.
    /// </summary>
    public class GenesisAuthentication
    {
        /// <summary>
        /// Values under these keys are logged as "***"; keys are matched without regard to case.
        /// Add any new secret field here before it gets logged.
        /// </summary>
        private static readonly string[] _sensitiveKeys = { "password", "access_token", "id_token", "saml_response" };

        private readonly string _serviceBaseUrl;
        private readonly System.Guid _applicationId;

        public GenesisAuthentication(string serviceBaseUrl, System.Guid applicationId)
        {
            _serviceBaseUrl = serviceBaseUrl;
            _applicationId = applicationId;
        }

        public AuthenticationResponse EmailLookup(string email)
        {
            var serviceRequest = new EmailLookupRequest(_applicationId, email);
            var service = new JsonServiceProvider(_serviceBaseUrl);
            return service.ExecuteRequest<AuthenticationResponse>(serviceRequest);
        }

        public AuthenticationResponse GetAuthenticationDetailsByCompanyCode(string companyCode, string domain)
        {
            var serviceRequest = new GetAuthenticationDetailsByCompanyCodeRequest(_applicationId, companyCode, domain);
            var service = new JsonServiceProvider(_serviceBaseUrl);
            return service.ExecuteRequest<AuthenticationResponse>(serviceRequest);
        }

        public AuthenticationResponse GetAuthenticationDetailsByDomain(string domain)
        {
            var serviceRequest = new GetAuthenticationDetailsByDomainRequest(_applicationId, domain);
            var service = new JsonServiceProvider(_serviceBaseUrl);
            return service.ExecuteRequest<AuthenticationResponse>(serviceRequest);
        }

        public AuthenticationResponse StepGet(string serviceUrl)
        {
            var serviceRequest = new AuthenticationStepGetRequest(_applicationId);
            var service = new JsonServiceProvider(_serviceBaseUrl);
            // ServiceUrl sends the request to the service chosen by the previous step, while the
            // provider still uses the base URL.
            serviceRequest.ServiceUrl = serviceUrl;
            return service.ExecuteRequest<AuthenticationResponse>(serviceRequest);
        }

        public AuthenticationResponse Step(IDictionary<string, string> values, string serviceUrl)
        {
            var serviceRequest = new AuthenticationStepRequest(_applicationId, values);
            serviceRequest.ServiceUrl = serviceUrl;
            var service = new JsonServiceProvider(_serviceBaseUrl);
            return service.ExecuteRequest<AuthenticationResponse>(serviceRequest);
        }

        public string FinalStep(IDictionary<string, string> values, string serviceUrl)
        {
            // The masking applies only to the log copy; the request below is built from the
            // original values.
            var valuesArray = values.Select(kv => { return !_sensitiveKeys.Any(k => string.Compare(kv.Key, k, true) == 0) ? kv : new KeyValuePair<string, string>(kv.Key, "***"); }).ToArray();

            ClientLogger.Log(string.Format("FinalStep: {0}", JsonConvert.SerializeObject(valuesArray)), "CommonVPClient", ClientLogLevel.Information);

            var serviceRequest = new AuthenticationStepRequest(_applicationId, values);
            serviceRequest.ServiceUrl = serviceUrl;
            var service = new JsonServiceProvider(_serviceBaseUrl);
            var result = service.ExecuteRequest<AuthenticationResult>(serviceRequest);
            // A null result makes this throw NullReferenceException instead of returning an empty
            // token.
            return result.ReturnToken;
        }
    }
}
