/*
 * Builds SOAP client proxies for the device's User, StatusConfig and KeyManagement services with
 * WSE 3, and a WCF client for the KeyManagementLocal service. The WSE getters share one path:
 * reset process-wide ServicePointManager settings, set SOAP 1.1 and an http or https destination,
 * apply a username-over-transport policy, then attach a hashed UsernameToken and a Base64
 * user:code-word HeaderAttrs value when both credentials are non-empty. The WCF client instead
 * gets a custom SOAP 1.1 binding with HTTP Basic authentication fed by ClientCredentials. The two
 * key getters are instance methods, so callers need an FXWebProxyFactory object for them.
 */
namespace Obrefen.CWW.Discovery.WebProxyService
{
    using System;
    using System.Net;
    using System.Security.Cryptography;
    using System.Text;
    using Obrefen.CWW.Discovery.WebProxyService.FX;
    using Microsoft.Web.Services3.Addressing;
    using Microsoft.Web.Services3.Design;
    using Microsoft.Web.Services3.Security.Policy;
    using Microsoft.Web.Services3.Security.Tokens;
    using System.ServiceModel;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using Obrefen.CWW.Discovery.EIPDDK;

    /// <summary>
    /// Factory for web service client proxies
    /// </summary>
    public class FXWebProxyFactory
    {
        /// <summary>
        /// Creates a destination
        /// </summary>
        /// <param name="webService">Service name</param>
        /// <param name="deviceAddress">Address of target device</param>
        /// <param name="useSSL">Whether or not to use https</param>
        /// <returns>Endpoint reference</returns>		
        private static EndpointReference CreateUriDestination( string webService, string deviceAddress, bool useSSL )
        {
            var uriFormat = "http{0}://{1}/{2}";
            string sslComponent = String.Empty;
            if ( useSSL == true )
            {
                sslComponent = "s";
            }

            return ( new EndpointReference( new Uri( String.Format( uriFormat, sslComponent, deviceAddress, webService ) ) ) );
        }

        /// <summary>
        /// Return a web service proxy for the User Management service
        /// </summary>
        /// <param name="deviceAddress">IP address of target device</param>
        /// <param name="userName">User name</param>
        /// <param name="codeWord">Code word</param>
        /// <param name="useSSL">Whether or not to use SSL</param>
        /// <returns>Web service proxy instance</returns>		
        public static FX.UserManagement GetUserManagementWebProxy( string deviceAddress, string userName, string codeWord, bool useSSL )
        {
            // Called first because its settings are global to the process; every getter except
            // GetKeyLocalPortTypeClient calls it.
            SetUpServicePoint();

            var webProxy = new FX.UserManagement();
            webProxy.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap11;
            webProxy.Destination = CreateUriDestination( "ssm/Management/User", deviceAddress, useSSL );
            webProxy.SetPolicy( GetClientPolicy() );

            // Null when either credential is null or empty; then the proxy gets neither a token
            // nor a HeaderAttrs value.
            UsernameToken usernameToken = GetClientCredentialToken( userName, codeWord );
            if ( usernameToken != null )
            {
                webProxy.SetClientCredential<UsernameToken>( usernameToken );
            }

            webProxy.HeaderAttrs = GetAuthHeader( userName, codeWord );
            // Cleared only in the User Management getters; the StatusConfig and KeyManagement
            // getters keep the generated proxy's setting.
            webProxy.Proxy = null;
            return ( webProxy );
        }

        /// <summary>
        /// Return a web service proxy for the StatusConfig service
        /// </summary>
        /// <param name="deviceAddress">IP address of target device</param>
        /// <param name="userName">User name</param>
        /// <param name="codeWord">Code word</param>
        /// <param name="useSSL">Whether or not to use SSL</param>
        /// <returns>Web service proxy instance</returns>		
        public static FX.StatusConfigManagement GetStatusConfigWebProxy( string deviceAddress, string userName, string codeWord, bool useSSL )
        {
            SetUpServicePoint();

            var webProxy = new FX.StatusConfigManagement();
            webProxy.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap11;
            webProxy.Destination = CreateUriDestination( "ssm/Management/StatusConfig", deviceAddress, useSSL );
            webProxy.SetPolicy( GetClientPolicy() );

            UsernameToken usernameToken = GetClientCredentialToken( userName, codeWord );
            if ( usernameToken != null )
            {
                webProxy.SetClientCredential<UsernameToken>( usernameToken );
            }

            webProxy.HeaderAttrs = GetAuthHeader( userName, codeWord );
            return ( webProxy );
        }

        /// <summary>
        /// Sets up service point manager (mostly to do with HTTPS/SSL)
        /// </summary>		
        private static void SetUpServicePoint()
        {
            // The callback assigned below accepts a server certificate only when SslPolicyErrors
            // is None, so a chain, name or availability error makes the https request fail.
            ServicePointSSLManager spManager = new ServicePointSSLManager();
            spManager.SSLCertificationTrustType = SSLCertificationTrustType.Ignore;

            // Set SSL settings for all connections
            ServicePointManager.ServerCertificateValidationCallback = ( sender, certificate, chain, sslPolicyErrors ) => sslPolicyErrors == SslPolicyErrors.None;
            ServicePointManager.MaxServicePointIdleTime = spManager.MaxServicePointIdleTime;
            // The OR keeps any protocols already enabled and adds TLS 1.1, 1.2 and 1.3, so calling
            // this again changes nothing further.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 |
                                                    SecurityProtocolType.Tls12 |
                                                    SecurityProtocolType.Tls13;
        }

        /// <summary>
        /// Returns a wse username token for the supplied username and password, intended for client use
        /// </summary>
        /// <param name="userName">User name</param>
        /// <param name="password">Password</param>
        /// <returns>Username token or null</returns>		
        private static UsernameToken GetClientCredentialToken( string userName, string password )
        {
            // Either value null or empty returns null so callers skip SetClientCredential;
            // otherwise SendHashed has WSE send a password digest, not the plain text.
            if ( String.IsNullOrEmpty( userName ) || String.IsNullOrEmpty( password ) )
            {
                return ( null );
            }

            return ( new UsernameToken( userName, password, PasswordOption.SendHashed ) );
        }

        /// <summary>
        /// Returns the Base64 encoded authentication header, formatted as needed by the custom filters
        /// </summary>
        /// <param name="userName">User name</param>
        /// <param name="codeWord">Code word</param>
        /// <returns>Encoded string</returns>		
        private static string GetAuthHeader( string userName, string codeWord )
        {
            if ( String.IsNullOrEmpty( userName ) || String.IsNullOrEmpty( codeWord ) )
            {
                return ( null );
            }

            // Example: user "op" and code word "pw" give "op:pw", bytes 6F 70 3A 70 77, which
            // encode to "b3A6cHc="; non-ASCII characters become '?' first.
            var phrase = String.Format( "{0}:{1}", userName, codeWord );
            return ( Convert.ToBase64String( Encoding.ASCII.GetBytes( phrase ) ) );
        }

        private static Policy GetClientPolicy()
        {
            Policy clientPolicy = new Policy();
            clientPolicy.Assertions.Add( new UsernameOverTransportAssertion() );
            return ( clientPolicy );
        }

        /// <summary>
        /// Return a web service proxy for the Key Management Local service
        /// </summary>
        /// <param name="deviceAddress">IP address of target device</param>
        /// <param name="useSSL">Whether or not to use SSL</param>
        /// <returns>Web service proxy instance</returns>		
        public Obrefen.CWW.Discovery.FX.KeyLocalPortTypeClient GetKeyLocalPortTypeClient(string deviceAddress,  string Uname, string Cword, bool useSSL)
        {
            // Unlike the WSE getters this builds a WCF client and does not call SetUpServicePoint,
            // so the certificate callback and TLS flags it meets are whatever an earlier call set,
            // if any.
            string URL = useSSL ? "https://{0}/{1}" : "http://{0}/{1}";
            EndpointAddress endpoint = new EndpointAddress(new Uri(string.Format(URL, deviceAddress, "ssm/Management/KeyManagementLocal")));

            TextMessageEncodingBindingElement textBindingElement = new TextMessageEncodingBindingElement(MessageVersion.Soap11, Encoding.UTF8);

            // The https element derives from the http element, so one variable holds either; the
            // scheme matches the URL chosen above because both follow useSSL, and a mismatch would
            // make WCF reject the address.
            HttpTransportBindingElement httpBindingElement = useSSL ? new HttpsTransportBindingElement() : new HttpTransportBindingElement();
            // Basic authentication takes the user name and password from
            // ClientCredentials.UserName, which SetClientCredentialsSecurity fills before the
            // client is returned.
            httpBindingElement.AuthenticationScheme = System.Net.AuthenticationSchemes.Basic;
            CustomBinding binding = new CustomBinding(textBindingElement, httpBindingElement);

            EndpointAddress iRESTServiceHost = new EndpointAddress(new Uri(string.Format(URL, deviceAddress, "ssm/Management/KeyManagementLocal")));
            // Binding and address are fixed at construction; the behavior and credentials added
            // next must be set before the client opens its channel, after which they can no longer
            // be changed.
            Obrefen.CWW.Discovery.FX.KeyLocalPortTypeClient eIPMKMClient = new Obrefen.CWW.Discovery.FX.KeyLocalPortTypeClient (binding, iRESTServiceHost);
            // Endpoint behaviors are applied when the channel opens, so this must stay before the
            // first call on the client.
            eIPMKMClient.Endpoint.Behaviors.Add(new Obrefen.CWW.Discovery.FX.CustomValidationBehavior());
            // The token id is "UsernameToken" plus a Guid in "N" format, 32 hex digits, and the
            // last argument is the Base64 SHA-256 of a second, fresh Guid string, so each client
            // gets different values.
            CustomUsernameToken custUsernameToken =
                    new CustomUsernameToken("UsernameToken" + Guid.NewGuid().ToString("N"), Uname,
                                            Cword, this.GetSHA1String(Guid.NewGuid().ToString()));
            Obrefen.CWW.Discovery.FX.SecurityHeaderType secHeader = new Obrefen.CWW.Discovery.FX.SecurityHeaderType();
            secHeader.UsernameToken = custUsernameToken;
            // Sets username and password as credentials
            SetClientCredentialsSecurity(eIPMKMClient.ClientCredentials, Uname, Cword);

            return eIPMKMClient;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of phrase with SHA-256 and returns the 32-byte digest as Base64,
        /// always 44 characters ending in a single '='; GetKeyLocalPortTypeClient is its caller
        /// here.
        /// </summary>
        protected String GetSHA1String(String phrase)
        {
            String sha1String = String.Empty;
            SHA256CryptoServiceProvider sha1 = null;
            Byte[] rawData = null;
            try
            {
                sha1 = new SHA256CryptoServiceProvider();
                var utf8 = new UTF8Encoding();
                rawData = sha1.ComputeHash(utf8.GetBytes(phrase));
                sha1String = Convert.ToBase64String(rawData);
            }
            catch (ArgumentException)
            {
                throw new ArgumentException("ArgumentException from:- Method: GetSHA1String of Class: FXWebProxyFactory");
            }
            catch (ObjectDisposedException)
            {
                throw new ObjectDisposedException("ObjectDisposedException from:- Method: GetSHA1String of Class: FXWebProxyFactory");
            }
            finally
            {
                // Runs on success and on failure: Clear releases the hash object, and the digest
                // bytes are zeroed after the Base64 string has already been built from them.
                if (sha1 != null)
                    sha1.Clear();
                if (rawData != null)
                {
                    Array.Clear(rawData, 0, rawData.Length);
                    rawData = null;
                }
            }
            return sha1String;
        }

        /// <summary>
        /// Sets the user name and code word that the Basic-authenticated WCF binding sends; values
        /// are copied as given, null or empty included.
        /// </summary>
        private static void SetClientCredentialsSecurity(System.ServiceModel.Description.ClientCredentials clientCredentials, string Uname, string Cword)
        {
            clientCredentials.UserName.UserName = Uname;
            clientCredentials.UserName.Password = Cword;
        }

        /// <summary>
        /// Return a web service proxy for the Key Management service
        /// </summary>
        /// <param name="deviceAddress">IP address of target device</param>
        /// <param name="userName">User name</param>
        /// <param name="codeWord">Code word</param>
        /// <param name="useSSL">Whether or not to use SSL</param>
        /// <returns>Web service proxy instance</returns>		
        public Obrefen.CWW.Discovery.FX.GetKey.KeyManagement GetKeyManagementProxy( string deviceAddress, string userName, string codeWord, bool useSSL )
        {
            // An instance method, though it uses no instance state; otherwise it repeats the
            // static getters with the ssm/Management/KeyManagement path and the proxy type from
            // FX.GetKey.
            SetUpServicePoint();

            var webProxy = new Obrefen.CWW.Discovery.FX.GetKey.KeyManagement();
            webProxy.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap11;
            webProxy.Destination = CreateUriDestination( "ssm/Management/KeyManagement", deviceAddress, useSSL );
            webProxy.SetPolicy( GetClientPolicy() );

            UsernameToken usernameToken = GetClientCredentialToken( userName, codeWord );
            if ( usernameToken != null )
            {
                webProxy.SetClientCredential<UsernameToken>( usernameToken );
            }

            webProxy.HeaderAttrs = GetAuthHeader( userName, codeWord );
            return ( webProxy );
        }
    }
}
