// Stand-in for Web Services Enhancements 3.0 (Microsoft.Web.Services3): the parts of its client
// protocol the EIP proxies of Obrefen.CWW.Discovery.EIP set up - WS-Addressing destination, client policy, credential
// token, MTOM flag, request SOAP context. The destination is where the SOAP call goes (Url);
// policy and token are held for the call; no WS-Security headers are written (see WebServicesClientProtocol.cs).
using System;
using System.Collections.ObjectModel;

namespace Microsoft.Web.Services3
{
    public partial class WebServicesClientProtocol
    {
        private Addressing.EndpointReference destination;
        private Design.Policy policy;
        private object clientCredential;
        private readonly SoapContext requestSoapContext = new SoapContext();

        /// <summary>The endpoint the calls go to; setting it points the SOAP client's Url there.</summary>
        public Addressing.EndpointReference Destination
        {
            get { return destination; }
            set
            {
                destination = value;
                if (value != null && value.Address != null && value.Address.Value != null)
                    Url = value.Address.Value.AbsoluteUri;
            }
        }

        public bool RequireMtom { get; set; }

        public SoapContext RequestSoapContext { get { return requestSoapContext; } }

        public void SetPolicy(Design.Policy policy) { this.policy = policy; }

        public Design.Policy GetPolicy() { return policy; }

        public void SetClientCredential<TSecurityToken>(TSecurityToken token)
        {
            clientCredential = token;
        }

        public TSecurityToken GetClientCredential<TSecurityToken>() where TSecurityToken : class
        {
            return clientCredential as TSecurityToken;
        }
    }

    /// <summary>The WSE context of one SOAP message.</summary>
    public class SoapContext
    {
        private readonly Security.Security security = new Security.Security();
        public Security.Security Security { get { return security; } }
    }

    /// <summary>Thrown when a response can't be processed (e.g. its security header fails).</summary>
    public class ResponseProcessingException : Exception
    {
        public ResponseProcessingException() { }
        public ResponseProcessingException(string message) : base(message) { }
        public ResponseProcessingException(string message, Exception inner) : base(message, inner) { }
    }
}

namespace Microsoft.Web.Services3.Security
{
    /// <summary>The WS-Security header of a message: the tokens it carries.</summary>
    public class Security
    {
        private readonly Collection<object> tokens = new Collection<object>();
        public Collection<object> Tokens { get { return tokens; } }
    }
}

namespace Microsoft.Web.Services3.Security.Tokens
{
    public enum PasswordOption
    {
        SendNone,
        SendHashed,
        SendPlainText
    }

    public partial class UsernameToken
    {
        public UsernameToken(string username, string password, PasswordOption passwordOption)
            : this(username, password)
        {
            PasswordOption = passwordOption;
        }

        public PasswordOption PasswordOption { get; private set; }
    }
}

namespace Microsoft.Web.Services3.Addressing
{
    /// <summary>A WS-Addressing address: the URI of a service.</summary>
    public class Address
    {
        public Address(Uri value) { Value = value; }
        public Uri Value { get; private set; }
    }

    /// <summary>A WS-Addressing endpoint reference.</summary>
    public class EndpointReference
    {
        public EndpointReference(Uri address) { Address = new Address(address); }
        public Address Address { get; private set; }
    }
}

namespace Microsoft.Web.Services3.Design
{
    public abstract class PolicyAssertion
    {
    }

    /// <summary>Username token sent over a protected transport (https).</summary>
    public class UsernameOverTransportAssertion : PolicyAssertion
    {
    }

    /// <summary>A client policy: the assertions its messages must satisfy.</summary>
    public class Policy
    {
        private readonly Collection<PolicyAssertion> assertions = new Collection<PolicyAssertion>();

        public Policy() { }

        public Policy(PolicyAssertion[] assertions)
        {
            foreach (PolicyAssertion a in assertions) this.assertions.Add(a);
        }

        public Collection<PolicyAssertion> Assertions { get { return assertions; } }
    }
}
