namespace Obrefen.CWW.Discovery {
    using System;
    using System.ServiceModel;
    using System.Security.Cryptography;
    using System.Text;
    using Obrefen.CWW.Discovery.EIPDDK;
    using Obrefen.CWW.Discovery.WebProxyService.EIPDDK.DiagnosticsProxy;   
    
    /// <summary>
    /// This is a generic factory class to create eip web proxy,based on the service, responds for all EIP web service proxies
    /// </summary>    
    public class EIPDDKWebProxyFactory
    {
        private EndpointAddress CreateEndpoint(string webService, string deviceAddress, bool useSSL)
        {
            string basicEndPointAddr = "http{0}://{1}/{2}";
            string enableSSL = string.Empty;
            if (useSSL == true)
                enableSSL = "s";
            return new EndpointAddress(new Uri(string.Format(basicEndPointAddr, enableSSL, deviceAddress, webService)));
        }

        private CustomUsernameToken GetUserCredentialToken(string deviceAdminUserName, string deviceAdminCW)
        {
            // With no user name or password, no token is built and the caller gets null.
            if (string.IsNullOrEmpty(deviceAdminUserName) || string.IsNullOrEmpty(deviceAdminCW))
                return null;

            // The GUID in "N" format has no dashes, so the id is "UsernameToken" followed by 32
            // hex digits, and each token gets a new one.
            string TokenID = "UsernameToken" + Guid.NewGuid().ToString("N");
            // The nonce is a hash of a fresh random GUID, not of the password; SHA-256 gives 32
            // bytes, which is 44 Base64 characters.
            string DigestPassword = GetUsernameTokenNonceHash(Guid.NewGuid().ToString());

            return new CustomUsernameToken(TokenID, deviceAdminUserName, deviceAdminCW, DigestPassword);
        }

        private string GetUsernameTokenNonceHash(string phrase)
        {
            string strPassword = string.Empty;
            SHA256CryptoServiceProvider sha256CryptoService = null;
            byte[] hashValue = null;
            try
            {
                sha256CryptoService = new SHA256CryptoServiceProvider();
                hashValue = sha256CryptoService.ComputeHash(Encoding.UTF8.GetBytes(phrase));
                strPassword = Convert.ToBase64String(hashValue);
            }
            catch (ArgumentException argEx)
            {
                throw new ArgumentException("ArgumentException from:- Method: GetUsernameTokenNonceHash of Class: EIPDDKWebProxyFactory");
            }
            catch (ObjectDisposedException objEx)
            {
                throw new ObjectDisposedException("ObjectDisposedException from:- Method: GetUsernameTokenNonceHash of Class: EIPDDKWebProxyFactory");
            }
            finally
            {
                // The hash bytes and provider state are wiped on every path, including the rethrow
                // paths.
                if (sha256CryptoService != null)
                    sha256CryptoService.Clear();

                if (hashValue != null)
                {
                    Array.Clear(hashValue, 0, hashValue.Length);
                    hashValue = null;
                }
            }
            return strPassword;
        }

        #region Common Method Implementation
        public SecurityHeaderType GetSecurityHeaderToken(string deviceAdminUsername, string deviceAdminCW)
        {
            SecurityHeaderType xSecurityToken = new SecurityHeaderType();
            // UsernameToken is null when either credential is null or empty, so the header is sent
            // without a user token.
            xSecurityToken.UsernameToken = GetUserCredentialToken(deviceAdminUsername, deviceAdminCW);
            return xSecurityToken;
        }
        #endregion

        #region Prepare web client for diagnostics
        public DiagnosticsPortClient GetDiagnosticsWebProxyClient(string deviceAddress, string deviceAdminUsername, string deviceAdminCW, bool useSSL)
        {
            EndpointAddress diagnosticWebServiceEndpoint = CreateEndpoint("webservices/Diagnostics/1", deviceAddress, useSSL);
            // "Diagnostics" names an endpoint configuration that must exist in the application
            // config, while its address is replaced by this endpoint.
            DiagnosticsPortClient diagnosticWebClient = new DiagnosticsPortClient("Diagnostics", diagnosticWebServiceEndpoint);
            diagnosticWebClient.ClientCredentials.UserName.UserName = deviceAdminUsername;
            diagnosticWebClient.ClientCredentials.UserName.Password = deviceAdminCW;

            // Add the custom validation behavior to the endpoint.
            diagnosticWebClient.Endpoint.Behaviors.Add(new CustomValidationBehavior());

            return diagnosticWebClient;
        }
        #endregion
    }    
}
namespace Obrefen.CWW.Discovery.FX {
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Schema;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using System.ServiceModel.Security;
    using System.Diagnostics;    

    /// <summary>
    /// Validate the message packet from/to devices
    /// </summary>    
    public class CustomInspectorFX : IClientMessageInspector
    {
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            XmlDocument xmlDocument = new XmlDocument();

            //store the reply infomation
            MemoryStream memoryStream = new MemoryStream();
            XmlWriter xmlWriter = XmlWriter.Create(memoryStream);

            //Write the message from the device to xml Writter
            reply.WriteMessage(xmlWriter);
            xmlWriter.Flush();

            //The position of the current stream is set to the beginning of the Stream.
            memoryStream.Position = 0;

            //Disable the Xml Resolver
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(memoryStream);

            //Modify the reply packet
            ChangeMessageForGenerate(xmlDocument);
            // The stream is emptied before reuse; without this, a shorter rewritten reply would
            // keep trailing bytes of the original.
            memoryStream.SetLength(0);

            //Write the message to XmlWriter
            xmlWriter = XmlWriter.Create(memoryStream);
            xmlDocument.WriteTo(xmlWriter);
            xmlWriter.Flush();
            memoryStream.Position = 0;

            //Get the xml reader validation settings.
            var reader = XmlReader.Create(memoryStream, GetXmlReaderValidationSettings());
            // The reply is rebuilt from the cleaned document because a WCF Message can be read
            // only once; the original was consumed by WriteMessage above. int.MaxValue lifts the
            // header size limit on the rebuilt message.
            reply = Message.CreateMessage(reader, int.MaxValue, reply.Version);
        }

        private void ChangeMessageForGenerate(XmlDocument FXResponsedoc)
        {
            string replyMessage = FXResponsedoc.OuterXml;

            //Remove the default XmlNameSpace from the FX response message
            replyMessage = replyMessage.Replace("xmlns=\"http://www.talvitec.co.jp/2003/12/ssm/management/key\"", "");

            //Disable the default xml resolver.
            FXResponsedoc.XmlResolver = null;
            // LoadXml replaces the whole content of the passed document, so the caller sees the
            // cleaned tree without a return value.
            FXResponsedoc.LoadXml(replyMessage);
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // No correlation state is needed, because AfterReceiveReply does not use it.
            return null;
        }

        public static XmlReaderSettings GetXmlReaderValidationSettings()
        {
            var settings = new XmlReaderSettings();

            //Disable the xml resolver.
            settings.XmlResolver = null;
            settings.ValidationType = ValidationType.None;
            // These flags have no effect while ValidationType is None, so the handler below is not
            // expected to fire.
            settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
            settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation;
            settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;

            settings.ValidationEventHandler +=
                (sender, args) =>
                {
                    switch (args.Severity)
                    {
                        case XmlSeverityType.Warning: System.Diagnostics.EventLog.WriteEntry("talriraDiscoveryEventSource", "Warning: Matching schema not found. No validation occurred. " + args.Message, System.Diagnostics.EventLogEntryType.Warning, 2); break;
                        case XmlSeverityType.Error: System.Diagnostics.EventLog.WriteEntry("talriraDiscoveryEventSource", "Validation Error: " + args.Message, System.Diagnostics.EventLogEntryType.Error, 2); break;
                    }
                };

            return settings;
        }
    }
}
