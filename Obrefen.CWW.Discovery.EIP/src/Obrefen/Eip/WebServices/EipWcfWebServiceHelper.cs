using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

namespace Obrefen.EIP
{
    /// <summary>
    /// A SOAP fault returned by a device's EIP web service: the fault message, its subcode name and,
    /// where the device sent one, the inner XML of the fault detail.
    /// </summary>
    public class EipSoapException : Exception
    {
        public EipSoapException(string message, string subCode)
            : this(message, subCode, null)
        {
        }

        public EipSoapException(string message, string subCode, string detail)
            : base(message)
        {
            SubCode = subCode;
            Detail = detail;
        }

        public string SubCode { get; private set; }

        public string Detail { get; private set; }
    }
}

namespace Obrefen.EIP.WebServices
{
    /// <summary>
    /// Base of the WCF EIP service helpers: holds the device address and login settings, builds a
    /// client for the service at https?://Device/WebserviceLocation, and turns device faults into
    /// EipSoapException.
    /// </summary>
    public class EipWcfWebServiceHelper
    {
        private const string FMT_URL = "https://{0}/{1}";
        private const string FMT_NOSSL_URL = "http://{0}/{1}";

        public EipWcfWebServiceHelper()
        {
            Device = "";
            User = "";
            Password = "";
            WebserviceLocation = "";
            SoapVersion = MessageVersion.Soap12;
        }

        public string Device { get; set; }

        public bool Secured { get; set; }

        public bool RequiresLogin { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public bool SendPlainTextPassword { get; set; }

        public string WebserviceLocation { get; set; }

        public MessageVersion SoapVersion { get; set; }

        /// <summary>The service address built from Device, Secured and WebserviceLocation.</summary>
        public string Url
        {
            get { return string.Format(Secured ? FMT_URL : FMT_NOSSL_URL, Device, WebserviceLocation); }
        }

        /// <summary>Derived helpers call this first, then create their clients.</summary>
        public virtual void SetupService()
        {
        }

        /// <summary>Creates a client of the given generated WCF client type for this device.</summary>
        protected T CreateClient<T>(bool useMtom) where T : class
        {
            BindingElementCollection elements = new BindingElementCollection();
            if (useMtom)
            {
                elements.Add(new MtomMessageEncodingBindingElement(SoapVersion, System.Text.Encoding.UTF8));
            }
            else
            {
                elements.Add(new TextMessageEncodingBindingElement(SoapVersion, System.Text.Encoding.UTF8));
            }
            elements.Add(Secured ? new HttpsTransportBindingElement() : new HttpTransportBindingElement());

            Binding binding = new CustomBinding(elements);
            EndpointAddress address = new EndpointAddress(Url);
            T client = (T)Activator.CreateInstance(typeof(T), binding, address);

            System.ServiceModel.Description.ClientCredentials credentials =
                (System.ServiceModel.Description.ClientCredentials)typeof(T).GetProperty("ClientCredentials").GetValue(client, null);
            if (RequiresLogin && credentials != null)
            {
                credentials.UserName.UserName = User;
                credentials.UserName.Password = Password;
            }
            return client;
        }

        /// <summary>
        /// Maps a failed call: a SOAP fault from the device becomes an EipSoapException with its
        /// subcode and detail; other failures are returned unchanged.
        /// </summary>
        protected Exception HandleExceptions(Exception e)
        {
            FaultException fault = e as FaultException;
            if (fault != null)
            {
                string subCode = "";
                if (fault.Code != null && fault.Code.SubCode != null)
                {
                    subCode = fault.Code.SubCode.Name;
                }
                string detail = null;
                if (fault.CreateMessageFault().HasDetail)
                {
                    using (XmlReader reader = fault.CreateMessageFault().GetReaderAtDetailContents())
                    {
                        detail = reader.ReadOuterXml();
                    }
                }
                return new EipSoapException(fault.Message, subCode, detail);
            }

            System.Web.Services.Protocols.SoapException soapExc = e as System.Web.Services.Protocols.SoapException;
            if (soapExc != null)
            {
                return ParseSoapException(soapExc);
            }
            return e;
        }

        /// <summary>
        /// Reads the fault detail of a SOAP exception and maps it through HandleSoapException; a
        /// fault with no detail becomes an EipSoapException with its message and subcode.
        /// </summary>
        protected Exception ParseSoapException(System.Web.Services.Protocols.SoapException soapExc)
        {
            if (soapExc.Detail == null || string.IsNullOrEmpty(soapExc.Detail.InnerXml))
            {
                string faultCode = "";
                if (soapExc.SubCode != null && soapExc.SubCode.Code != null)
                {
                    faultCode = soapExc.SubCode.Code.Name;
                }
                return new EipSoapException(soapExc.Message, faultCode);
            }
            XmlDocument detailDoc = new XmlDocument();
            try
            {
                detailDoc.LoadXml(soapExc.Detail.InnerXml);
            }
            catch (XmlException)
            {
                try
                {
                    detailDoc.LoadXml(soapExc.Detail.OuterXml);
                }
                catch (XmlException)
                {
                    return new XmlException("Unable to parse soap exception detail!", soapExc);
                }
            }
            bool defaultCase;
            return HandleSoapException(soapExc, detailDoc, out defaultCase);
        }

        /// <summary>
        /// Builds the WS-Security UsernameToken element for the security header of a change
        /// request: the user name and the password, as a digest (SHA-1 of nonce, creation time and
        /// password) unless SendPlainTextPassword is set.
        /// </summary>
        protected XmlElement GenerateSecurityElement()
        {
            const string wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
            const string wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
            const string profile = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0";

            XmlDocument doc = new XmlDocument();
            XmlElement token = doc.CreateElement("wsse", "UsernameToken", wsse);
            XmlElement user = doc.CreateElement("wsse", "Username", wsse);
            user.InnerText = User;
            token.AppendChild(user);

            XmlElement password = doc.CreateElement("wsse", "Password", wsse);
            if (SendPlainTextPassword)
            {
                password.SetAttribute("Type", profile + "#PasswordText");
                password.InnerText = Password;
                token.AppendChild(password);
                return token;
            }

            byte[] nonce = new byte[16];
            using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(nonce);
            }
            string created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture);
            byte[] createdBytes = System.Text.Encoding.UTF8.GetBytes(created);
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(Password ?? "");
            byte[] all = new byte[nonce.Length + createdBytes.Length + passwordBytes.Length];
            Buffer.BlockCopy(nonce, 0, all, 0, nonce.Length);
            Buffer.BlockCopy(createdBytes, 0, all, nonce.Length, createdBytes.Length);
            Buffer.BlockCopy(passwordBytes, 0, all, nonce.Length + createdBytes.Length, passwordBytes.Length);
            using (System.Security.Cryptography.SHA1 sha1 = System.Security.Cryptography.SHA1.Create())
            {
                password.InnerText = Convert.ToBase64String(sha1.ComputeHash(all));
            }
            password.SetAttribute("Type", profile + "#PasswordDigest");
            token.AppendChild(password);

            XmlElement nonceElement = doc.CreateElement("wsse", "Nonce", wsse);
            nonceElement.InnerText = Convert.ToBase64String(nonce);
            token.AppendChild(nonceElement);

            XmlElement createdElement = doc.CreateElement("wsu", "Created", wsu);
            createdElement.InnerText = created;
            token.AppendChild(createdElement);
            return token;
        }

        /// <summary>
        /// Maps the faults every EIP service shares; DefaultCase tells a derived helper that the
        /// fault was not one of them.
        /// </summary>
        protected virtual Exception HandleSoapException(System.Web.Services.Protocols.SoapException soapExc, XmlDocument detailDoc, out bool DefaultCase)
        {
            DefaultCase = false;
            string faultCode = "";
            if (soapExc.SubCode != null && soapExc.SubCode.Code != null)
            {
                faultCode = soapExc.SubCode.Code.Name;
            }
            switch (detailDoc.DocumentElement.LocalName)
            {
                case "FailedAuthentication":
                case "FailedNoAuthenticationProvided":
                    return new EipSoapException(soapExc.Message, faultCode, soapExc.Detail.InnerXml);
                default:
                    DefaultCase = true;
                    return soapExc;
            }
        }
    }
}
