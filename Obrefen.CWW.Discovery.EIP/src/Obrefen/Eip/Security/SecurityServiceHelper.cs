using System;

namespace Obrefen.EIP.Security {
	/// <summary>
	/// Wraps two generated proxies for the device's security configuration service. ServiceProxy
	/// handles general settings, while SslServiceProxy handles certificate and CSR calls. Both
	/// point at the same endpoint and share one set of credentials.
	/// </summary>
	public class SecurityServiceHelper {
		private const string FMT_URL = "https://{0}/{1}";
		private const string FMT_NOSSL_URL = "http://{0}/{1}";

		/// <summary>
		/// By default the helper uses plain http, a hashed password, required login and SOAP 1.2,
		/// as set by the field initialisers.
		/// </summary>
		private bool bSecured = false;
		private bool bSendPlainText = false;

		public string ApplicationLabel {
			get {
				return "EIP WSE Security Client";
			}
		}

		public string Device {
			get {
				return sDevice;
			}
			set {
				sDevice = value;
			}
		}

		public bool RequiresLogin {
			get {
				return bRequiresLogin;
			}
			set {
				bRequiresLogin = value;
			}
		}

		public string User {
			get {
				return sUser;
			}
			set {
				sUser = value;
			}
		}

		public string Password {
			get {
				return sPassword;
			}
			set {
				sPassword = value;
			}
		}

		public bool SendPlainTextPassword {
			get {
				return bSendPlainText;
			}
			set {
				bSendPlainText = value;
			}
		}

		public bool Secured {
			get {
				return bSecured;
			}
			set {
				bSecured = value;
			}
		}

		public System.Web.Services.Protocols.SoapProtocolVersion SoapVersion {
			get {
				return spvSoapVersion;
			}
			set {
				spvSoapVersion = value;
			}
		}

	    private XConfigSecurityBinding ServiceProxy = new XConfigSecurityBinding();
		private XConfigSslBinding SslServiceProxy = new XConfigSslBinding();

		private string sPassword = "";
		private string sUser = "";
		private string sDevice = "";
		/// <summary>
		/// The path includes the trailing slash, and BuildUri appends it directly after the host.
		/// </summary>
		private string sWebserviceLocation = "webservices/XConfig-Security/1/";
		private System.Web.Services.Protocols.SoapProtocolVersion spvSoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
		private bool bRequiresLogin = true;

        public SecurityServiceHelper() {
            // ServiceProxy never uses MTOM. SslServiceProxy starts without it and switches it on
            // only for the duration of individual certificate calls.
            this.ServiceProxy.RequireMtom = false;
        }

        /// <summary>
        /// Call this after setting Device, Secured, SoapVersion, User, Password and
        /// SendPlainTextPassword. The proxies copy these values only here, so later property
        /// changes take effect only after calling SetupService again.
        /// </summary>
        public void SetupService() {
            this.ServiceProxy.SoapVersion = this.spvSoapVersion;
			this.SslServiceProxy.SoapVersion = this.spvSoapVersion;

            // BuildUri reads bSecured now, so the scheme is fixed at this point. Each proxy gets
            // its own EndpointReference instance built from the same address.
            this.ServiceProxy.Destination = new Microsoft.Web.Services3.Addressing.EndpointReference(this.BuildUri(this.sDevice));
            this.SslServiceProxy.Destination = new Microsoft.Web.Services3.Addressing.EndpointReference(this.BuildUri(this.sDevice));

			if (bRequiresLogin) {
                // Each proxy receives its own freshly built token and policy. When RequiresLogin
                // is false, neither proxy is given a credential or a policy.
                this.ServiceProxy.SetClientCredential<Microsoft.Web.Services3.Security.Tokens.UsernameToken>(this.CreateUserNameToken());
                // The UsernameOverTransport policy sends the username token and relies on the
                // transport to protect it. This is why Secured (https) matters when login is
                // required.
                this.ServiceProxy.SetPolicy(this.CreateClientPolicy());
                this.SslServiceProxy.SetClientCredential<Microsoft.Web.Services3.Security.Tokens.UsernameToken>(this.CreateUserNameToken());
                this.SslServiceProxy.SetPolicy(this.CreateClientPolicy());
			}
		}

		protected Microsoft.Web.Services3.Security.Tokens.UsernameToken CreateUserNameToken() {
			// The password is sent hashed unless SendPlainTextPassword is set.
			Microsoft.Web.Services3.Security.Tokens.PasswordOption passwordType = Microsoft.Web.Services3.Security.Tokens.PasswordOption.SendHashed;
			if (bSendPlainText)
				passwordType = Microsoft.Web.Services3.Security.Tokens.PasswordOption.SendPlainText;
			return new Microsoft.Web.Services3.Security.Tokens.UsernameToken(this.sUser, this.sPassword, passwordType);
		}

		protected Microsoft.Web.Services3.Design.Policy CreateClientPolicy() {
			return new Microsoft.Web.Services3.Design.Policy(new Microsoft.Web.Services3.Design.PolicyAssertion[0]) { Assertions = { 
                                                                                                                          new Microsoft.Web.Services3.Design.UsernameOverTransportAssertion() 
                                                                                                                      }};
		}

		/// <summary>
		/// Reflects the destination set by the last SetupService call.
		/// </summary>
		public string Url {
			get {
				return this.ServiceProxy.Destination.Address.Value.AbsoluteUri;
			}
		}

		private Uri BuildUri(string Destination) {
			Uri svcUri = null;
			if (bSecured)
				svcUri = new Uri(string.Format(FMT_URL, Destination, sWebserviceLocation));
			else svcUri = new Uri(string.Format(FMT_NOSSL_URL, Destination, sWebserviceLocation));

			return svcUri;
		}

		/// <summary>
		/// Every service call follows the same pattern: the proxy call is wrapped, and any failure
		/// is passed through HandleExceptions and rethrown. Callers therefore see EipSoapException
		/// or an annotated WebException instead of raw SOAP faults where a mapping exists.
		/// </summary>
		public GetInterfaceVersionResponseType GetInterfaceVersion() {
			try {
				return this.ServiceProxy.GetInterfaceVersion(new GetInterfaceVersionRequestType());
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public GetSSLStatusResponseType GetSSLStatus() {
			try {
				return this.ServiceProxy.GetSSLStatus(new GetSSLStatusRequestType());
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public SetSSLStatusResponseType SetSSLStatus(bool bRequest) {
			try {
				SetSSLStatusRequestType req = new SetSSLStatusRequestType();
				req.ProvidedData= bRequest;

				return this.ServiceProxy.SetSSLStatus(req);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public GetFIPSModeResponseType GetFIPSMode() {
			try {
				return this.ServiceProxy.GetFIPSMode(new GetFIPSModeRequestType());
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public GetFIPSCapabilityResponseType GetFIPSCapability() {
			try {
				GetFIPSCapabilityRequestType req = new GetFIPSCapabilityRequestType();
				return this.ServiceProxy.GetFIPSCapability(req);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public CreateSelfSignedCertificateResponseType CreateSelfSignedCertificate(CreateSelfSignedCertificateRequestType SSLReq)
		{
			try
			{
				// The certificate operations exchange binary certificate data, so MTOM is switched
				// on just for this call. The flag is held by the shared SslServiceProxy instance.
				this.SslServiceProxy.RequireMtom = true;
				return this.SslServiceProxy.CreateSelfSignedCertificate(SSLReq);
			}
			catch (System.Exception Generic)
			{
				throw this.HandleExceptions(Generic);
			}
            finally
            {
                // Resetting in finally restores MTOM to off even when the call throws. Without
                // this, the next call on this proxy would still go out as MTOM.
                this.SslServiceProxy.RequireMtom = false;
            }
		}

        public GetServerCertificateResponseType GetServerCertificate()
        {
            try
            {
                this.SslServiceProxy.RequireMtom = true;
                return this.SslServiceProxy.GetServerCertificate(new GetServerCertificateRequestType());
            }
            catch (System.Exception Generic)
            {
                throw this.HandleExceptions(Generic);
            }
            finally
            {
                this.SslServiceProxy.RequireMtom = false;
            }
        }

		public AddCertificateResponseType AddCertificate(AddCertificateRequestType CertificateRequest) {
			try {
				this.SslServiceProxy.RequireMtom = true;
				return this.SslServiceProxy.AddCertificate(CertificateRequest);
			}
			catch(System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
            finally
            {
                this.SslServiceProxy.RequireMtom = false;
            }
		}

		public CertificateInfoResponseType ListCertificates(CertificateInfoRequestType ListCertificatesRequest) {
			try {
				this.SslServiceProxy.RequireMtom = true;
				return this.SslServiceProxy.ListCertificates(ListCertificatesRequest);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
            finally
            {
                this.SslServiceProxy.RequireMtom = false;
            }
		}

		public byte[][] GetCertificate(CertificateInfoRequestType GetCertificateRequest) {
			try {
				this.SslServiceProxy.RequireMtom = true;
				return this.SslServiceProxy.GetCertificate(GetCertificateRequest);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
            finally
            {
                this.SslServiceProxy.RequireMtom = false;
            }
		}

		public RemoveCertificateResponseType RemoveCertificate(CertificateInfoRequestType RemoveCertificateRequest) {
			try {
				return this.SslServiceProxy.RemoveCertificate(RemoveCertificateRequest);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public GetEmbeddedSecurityConfigResponseArgs GetEmbedSecurityConfiguration() {
			try {
				return this.ServiceProxy.GetEmbeddedSecurityConfiguration(new VoidRequestType());
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public void SetEmbedSecurityConfiguration(SetEmbeddedSecurityConfigRequestArgs EmbedSecurity) {
			try {
				this.ServiceProxy.SetEmbeddedSecurityConfiguration(EmbedSecurity);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public CreateCSRResponseType CreateCSR(CreateCSRRequestType CreateCSRRequest) {
			try {
                this.SslServiceProxy.RequireMtom = true;
                return SslServiceProxy.CreateCSR(CreateCSRRequest);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
            finally
            {
                this.SslServiceProxy.RequireMtom = false;
            }
		}

		public RetrieveCSRResponseType RetrieveCurrentCSR() {
			try {
                this.SslServiceProxy.RequireMtom = true;
                return SslServiceProxy.RetrieveCurrentCSR(new RetrieveCSRRequestType());
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
            finally
            {
                this.SslServiceProxy.RequireMtom = false;
            }
		}

		public UploadSignedServerCertificateResponseType UploadSignedServerCertificate(UploadSignedServerCertificateRequestType UploadSignedServerCertificateRequest) {
			try {
				this.SslServiceProxy.RequireMtom = true;
				return this.SslServiceProxy.UploadSignedServerCertificate(UploadSignedServerCertificateRequest);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
            finally
            {
                this.SslServiceProxy.RequireMtom = false;
            }
		}

		public AddRootCertificateResponseType AddRootCertificate(AddRootCertificateRequestType AddRootCertificateRequest) {
			try {
				this.SslServiceProxy.RequireMtom = true;
				return this.SslServiceProxy.AddRootCertificate(AddRootCertificateRequest);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
            finally
            {
                this.SslServiceProxy.RequireMtom = false;
            }
		}

		public ListRootCertificatesResponseType ListRootCertificates() {
			try {
				return this.SslServiceProxy.ListRootCertificates(new ListRootCertificatesRequestType());
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public GetRootCertificateResponseType GetRootCertificate(GetRootCertificateRequestType GetRootCertificateRequest) {
			try {
				this.SslServiceProxy.RequireMtom = true;
				return this.SslServiceProxy.GetRootCertificate(GetRootCertificateRequest);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
            finally
            {
                this.SslServiceProxy.RequireMtom = false;
            }
		}

		public RemoveRootCertificateResponseType RemoveRootCertificate(RemoveRootCertificateRequestType RemoveRootCertificateRequest) {
			try {
				return this.SslServiceProxy.RemoveRootCertificate(RemoveRootCertificateRequest);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public GetDeviceCACertificateResponseType GetDeviceCACertificate() {
			try {
				this.SslServiceProxy.RequireMtom = true;
				return this.SslServiceProxy.GetDeviceCACertificate(new GetDeviceCACertificateRequestType());
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
            finally
            {
                this.SslServiceProxy.RequireMtom = false;
            }
		}

		// CORS
		public SetCORSTrustedDomainsResponseArgsType SetCORSTrustedDomains(SetCORSTrustedDomainsRequestArgsType SetCORSTrustedDomainsRequestArgs) {
			try {
				return this.ServiceProxy.SetCORSTrustedDomains(SetCORSTrustedDomainsRequestArgs);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}
		public GetCORSStatusResponseArgsType GetCORSStatus() {
			try {
				return this.ServiceProxy.GetCORSStatus(new GetCORSStatusRequestArgsType());
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}
		public SetCORSStatusResponseArgsType SetCORSStatus(SetCORSStatusRequestArgsType SetCORSStatusRequestArgs) {
			try {
				return this.ServiceProxy.SetCORSStatus(SetCORSStatusRequestArgs);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public GetCORSTrustedDomainsResponseArgsType GetCORSTrustedDomains() {
			try {
				return this.ServiceProxy.GetCORSTrustedDomains(new GetCORSTrustedDomainsRequestArgsType());
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public TrustedHostsByHostType[] GetTrustedHostListByHost(string[] GetTrustedHostListByHostRequestArgs) {
			try {
				return this.ServiceProxy.GetTrustedHostListByHost(GetTrustedHostListByHostRequestArgs);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public TrustedHostsByServiceType[] GetTrustedHostListByService(string[] GetTrustedHostListByServiceRequestArgs) {
			try {
				return this.ServiceProxy.GetTrustedHostListByService(GetTrustedHostListByServiceRequestArgs);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public VoidResponseType ClearTrustedHostList() {
			try {
				return this.ServiceProxy.ClearTrustedHostList(new VoidRequestType());
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public GetTrustedHostConfigResponseArgsType GetTrustedHostConfig() {
			try {
				return this.ServiceProxy.GetTrustedHostConfig(new VoidRequestType());
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public VoidResponseType AddTrustedHostsByHost(TrustedHostsByHostType[] AddTrustedHostByHostRequestArgs) {
			try {
				return this.ServiceProxy.AddTrustedHostsByHost(AddTrustedHostByHostRequestArgs);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public VoidResponseType AddTrustedHostsByService(TrustedHostsByServiceType[] AddTrustedHostByServiceRequestArgs) {
			try {
				return this.ServiceProxy.AddTrustedHostsByService(AddTrustedHostByServiceRequestArgs);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public VoidResponseType RemoveTrustedHostsByHost(TrustedHostsByHostType[] RemoveTrustedHostByHostRequestArgs) {
			try {
				return this.ServiceProxy.RemoveTrustedHostsByHost(RemoveTrustedHostByHostRequestArgs);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		public VoidResponseType RemoveTrustedHostsByService(TrustedHostsByServiceType[] RemoveTrustedHostByServiceRequestArgs) {
			try {
				return this.ServiceProxy.RemoveTrustedHostsByService(RemoveTrustedHostByServiceRequestArgs);
			}
			catch (System.Exception Generic) {
				throw this.HandleExceptions(Generic);
			}
		}

		/// <summary>
		/// Returns the exception for the caller to throw rather than throwing it here. A
		/// SoapException or FormatException is converted. A WebException is rewritten only in the
		/// case below. Anything else comes back unchanged.
		/// </summary>
		private System.Exception HandleExceptions(System.Exception Generic) {
			if (Generic is System.Web.Services.Protocols.SoapException) {
				return ParseSoapException((System.Web.Services.Protocols.SoapException) Generic);
			} else if (Generic is System.FormatException) {
				return ParseFormatException((System.FormatException) Generic);
			} else if (Generic is System.Net.WebException) {
				System.Net.WebException webExc = (System.Net.WebException) Generic;
				// A protocol error whose response has ContentLength -1, meaning no length was
				// given, gets a hint appended to check the device SSL settings. The new
				// WebException carries only the message.
				if ( webExc.Status == System.Net.WebExceptionStatus.ProtocolError
				  && webExc.Response.ContentLength == -1 ) {
					return new System.Net.WebException(webExc.Message + " Verify device SSL settings.");
				}
			}

			return Generic;
		}

		/// <summary>
		/// Turns a FormatException into a synthetic SoapException so it follows the same path as
		/// device faults. Its detail holds a single InvalidArgumentException element.
		/// ParseSoapException loads that element as the root, and HandleSoapException reaches its
		/// default branch and returns this synthetic exception. The caller then sees "One or more
		/// arguments were incorrectly specified."
		/// </summary>
		private System.Exception ParseFormatException(System.FormatException soapExc) {
			System.Xml.XmlDocument detailDocument = new System.Xml.XmlDocument();

			System.Xml.XmlNode detail = detailDocument.CreateNode(System.Xml.XmlNodeType.Element, System.Web.Services.Protocols.SoapException.DetailElementName.Name, System.Web.Services.Protocols.SoapException.DetailElementName.Namespace);
			System.Xml.XmlNode inner = detailDocument.CreateNode(System.Xml.XmlNodeType.Element, "InvalidArgumentException", System.Web.Services.Protocols.SoapException.DetailElementName.Namespace);
			detail.AppendChild(inner);

			System.Web.Services.Protocols.SoapException newException = new System.Web.Services.Protocols.SoapException("One or more arguments were incorrectly specified.", new System.Xml.XmlQualifiedName(""), "", detail);

			return ParseSoapException(newException);
		}

		private System.Exception ParseSoapException(System.Web.Services.Protocols.SoapException soapExc) {
			// With no usable detail, the result is an EipSoapException carrying the message and
			// the subcode name, or "" when there is no subcode.
			if ( soapExc.Detail == null
			  || soapExc.Detail.InnerXml == null
			  || soapExc.Detail.InnerXml == "" )
			{
				string faultCode = "";
				if ( soapExc.SubCode != null ) {
					faultCode = soapExc.SubCode.Code.Name;
				}
				return new EipSoapException(soapExc.Message, faultCode);
			}

			System.Xml.XmlDocument detailDoc = new System.Xml.XmlDocument();
			try {
				// InnerXml loads only if it forms a single well-formed root. Several sibling
				// elements or bare text will fail to load. The fallback loads OuterXml instead,
				// which wraps everything in the detail element itself.
				detailDoc.LoadXml(soapExc.Detail.InnerXml);
			}
			catch (System.Exception) {
				try {
					detailDoc.LoadXml(soapExc.Detail.OuterXml);
				}
				catch (System.Exception) {
					// If neither form parses, the original fault is kept as the inner exception of
					// the XmlException.
					return new System.Xml.XmlException("Unable to parse soap exception detail!", soapExc);
				}
			}
			return HandleSoapException(soapExc, detailDoc);
		}

		private System.Exception HandleSoapException(System.Web.Services.Protocols.SoapException soapExc, System.Xml.XmlDocument detailDoc) {
			string faultCode = "";
			// SubCode.Code is checked here as well, so a subcode without a code yields an empty
			// fault code.
			if ( soapExc.SubCode != null
			  && soapExc.SubCode.Code != null )
			{
				faultCode = soapExc.SubCode.Code.Name;
			}

			string message = soapExc.Message;

			// The dispatch depends on the root element name. "Detail" or "detail" appears when the
			// OuterXml fallback was used, and the result keeps the inner detail XML.
			// FailedAuthentication keeps only the message and code. Any other root returns the
			// original SoapException unchanged.
			switch ( detailDoc.DocumentElement.LocalName ) {
				case "Detail":
				case "detail": {

					if ( soapExc.Detail.InnerXml == "" ) {
						return new System.Exception("Invalid \"Detail\" fault element, tag is empty.");
					}
					break;
				}
				case "FailedAuthentication": {
					return new EipSoapException(message, faultCode);
				}

				default: {
					return soapExc;
				}
			}
			// Reached only from the Detail/detail case. The raw inner detail XML is passed along
			// so callers can inspect the device's own fault elements.
			return new EipSoapException(message, faultCode, soapExc.Detail.InnerXml);
		}
	}
}
