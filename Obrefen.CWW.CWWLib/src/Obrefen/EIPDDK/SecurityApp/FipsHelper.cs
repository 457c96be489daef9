/*
 * Wraps a device's security web service behind one SecurityServiceHelper proxy, created in the
 * constructor, and turns its faults into exceptions with readable messages. Most methods forward a
 * single call to the proxy. On failure they pass SOAP faults through ParseSoapException, which
 * maps the root element name in the fault detail to a plain Exception. A FormatException is first
 * rebuilt as an InvalidArgumentException fault whose text comes from the last traced incoming SOAP
 * message. The embedded security settings travel as XML in the nested SecurityPayload: GenerateXml
 * serializes it for the set call, and ReadXml fills it from the get response. Setting the
 * configuration reports failure through an out flag and the static
 * SecurityPolicyException.printerStatus rather than by throwing, except on an authentication
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Data.SqlClient;
using System.Text;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Obrefen.EIP;
using Obrefen.EIP.Security;
using Obrefen.CWW.Discovery.WebProxyService;
using Obrefen.CWW.CWWLib;
using Obrefen.EIPDDK.EIPXMLValidator;
using System.Web.Services.Protocols;
using System.Globalization;


namespace Obrefen.EIPDDK.SecurityApp {
    /// <summary>
    /// Holds one proxy for one device address and set of credentials; each public method makes a
    /// single call on it, with no retries.
    /// </summary>
    public class FipsHelper {
       /// <summary>
       /// Per-line limit handed to SecurityCommon.GetFileContentLineByLine when
       /// ParseCertificateData scans the certificate text.
       /// </summary>
       private const int CHARLIMIT = 1000;

        /// <summary>
        /// This default helper is always replaced in the constructor by the one EIPWebProxyFactory
        /// builds, so every call goes to the device given there.
        /// </summary>
        private SecurityServiceHelper _proxy = new
          Obrefen.EIP.Security.SecurityServiceHelper();


        /// <summary>
        /// The protocol flags and the certificate callback are set on ServicePointManager, so they
        /// apply to the whole process, not just this instance. The flags are OR-ed in, which keeps
        /// any protocols that were already enabled.
        /// </summary>
        public FipsHelper(string deviceAddr, 
            string username, string password, bool useSSL)
        {
            SecurityServiceHelper secHelper = EIPWebProxyFactory.GetSecurityServiceHelper(deviceAddr, username, password, useSSL);

            // In order to correctly use TLS 1.2, we also need to specify the version number
            ServicePointManager.SecurityProtocol |= (
                SecurityProtocolType.Tls13
                | SecurityProtocolType.Tls12
                | SecurityProtocolType.Tls11);

            // Only SSL connections replace the process-wide callback; with useSSL false, any
            // callback set earlier stays in place.
            if(useSSL)
            {
                // the device uses a self-signed certificate and hence calling/sending SOAP message
                // results in "The request failed with an empty response". so adding below   line to
                // tell the program that our certificate is valid and thus preventing the below error
                ServicePointManager.ServerCertificateValidationCallback =
                    new System.Net.Security.RemoteCertificateValidationCallback(delegate { return true; });
            }

            _proxy = secHelper;
        }

        /// <summary>
        /// Fills Settings from the device's embedded security configuration. A null Settings makes
        /// this a no-op: no request is sent and nothing is thrown. Any failure, including a proxy
        /// fault, reaches the caller unchanged, without ParseSoapException translation.
        /// </summary>
        public void GetEmbedSecurityConfiguration(SecurityPayload Settings)
        {
            if (Settings != null) 
            {
                // Placeholder only; it is replaced by the proxy's response before it is read.
                GetEmbeddedSecurityConfigResponseArgs Resp = new GetEmbeddedSecurityConfigResponseArgs();
                try 
                {
                    Resp = _proxy.GetEmbedSecurityConfiguration(new VoidRequestType());

                    // ReadXml resets every field first, so values from a previous read never
                    // survive, and it reports parse problems through ReadError rather than by
                    // throwing.
                    Settings.ReadXml(Resp.EmbeddedSecurityConfigSchema_EmbeddedSecurityConfigPayload);

                    // ReadError is empty only when the payload loaded cleanly through EIPXML. A
                    // payload that needed the XmlDocument fallback still fails here, even though
                    // its fields were filled.
                    if (Settings.ReadError != "") 
                    {
                        throw new Exception(Settings.ReadError);
                    }                   
                }
                
                catch(Exception e)
                {
                    throw e;
                }
                 
            }
        }


        /// <summary>
        /// Sends Settings to the device and reports the outcome in isSuccess. Only the four fields
        /// GenerateXml writes go out. Failures are not thrown, except for an authentication
        /// failure. The caller instead reads isSuccess together with the static
        /// SecurityPolicyException.printerStatus, which this method overwrites on every failure and
        /// leaves untouched on success.
        /// </summary>
        public void SetEmbedSecurityConfiguration(SecurityPayload Settings, out bool isSuccess)
        {
            SetEmbeddedSecurityConfigRequestArgs Req = new SetEmbeddedSecurityConfigRequestArgs();
            Req.EmbeddedSecurityConfigSchema_EmbeddedSecurityConfigPayload = Settings.GenerateXml();
            // A fixed type string sent with every request, whatever the payload holds.
            Req.EmbeddedSecurityType = "McAfee";
            
            try
            {
                _proxy.SetEmbedSecurityConfiguration(Req);
                isSuccess = true;
            }
            catch (Exception e)
            {
                // Faults from the service, in either exception type, are sorted into AccessDenied
                // or NotSupported; every other exception counts as no answer.
                if (e is EipSoapException || e is SoapException)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo( e.Message);
                    isSuccess = false;
                    // The match is a case-sensitive substring test, so only that exact lower-case
                    // phrase, anywhere in the message, triggers it.
                    if (e.Message != null && e.Message.Contains("user authentication failed"))
                    {
                        // This is the one failure that is thrown. The status is set first so the
                        // caller can read it after catching, and the new fault keeps the message
                        // but uses the standard server fault code.
                        SecurityPolicyException.printerStatus = SecurityPolicy.SecurityPolicyPrinterStatus.AccessDenied;
                        throw new SoapException(e.Message, new XmlQualifiedName(SoapException.ServerFaultCode.Name));
                    }
                    else if ((string.Compare(e.Message, "The Method is not supported.", true) == 0)
                        || (e is EipSoapException
                            ? (Convert.ToString(((EipSoapException)e).SubCode) != null) && ((EipSoapException)e).SubCode == "UnsupportedMethod"
                            : ((SoapException)e).SubCode != null && ((SoapException)e).SubCode.Code != null && ((SoapException)e).SubCode.Code.Name == "UnsupportedMethod"))
                        SecurityPolicyException.printerStatus = SecurityPolicy.SecurityPolicyPrinterStatus.NotSupported;
                    else
                        SecurityPolicyException.printerStatus = SecurityPolicy.SecurityPolicyPrinterStatus.AccessDenied;
                 }
                else
                {
                    // Any other exception type is logged and swallowed; the caller sees only
                    // isSuccess false and the NoAnswer status.
                    isSuccess = false;
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo( e.Message);
                    SecurityPolicyException.printerStatus = SecurityPolicy.SecurityPolicyPrinterStatus.NoAnswer;
                }
            }
        }

        /// <summary>
        /// Returns the raw audit log bytes. Every failure is logged and rethrown: faults are
        /// translated by ParseSoapException, and a FormatException while reading the response
        /// becomes an exception whose message comes from the incoming SOAP text.
        /// </summary>
        public byte[] GetAuditLog()
        {
            GetAuditLogResponseType Resp = null;

            try
            {
                Resp = _proxy.GetAuditLog(new GetAuditLogRequestType());
               
            }
            catch (Exception e)
            {
                // The FormatException is rebuilt as a fault whose detail holds an
                // InvalidArgumentException element, so ParseSoapException maps it to a plain
                // Exception carrying errMsg.
                if (e is FormatException)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo( e.Message);

                    XmlDocument doc = new XmlDocument() ;
                    doc.XmlResolver = null ;

                    // detail and errorNode are created by doc but never attached to it, so the
                    // later doc.LoadXml, which replaces the document's content, leaves them
                    // intact.
                    XmlNode detail = doc.CreateNode( XmlNodeType.Element, SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace );
                    XmlNode errorNode = doc.CreateNode( XmlNodeType.Element, "InvalidArgumentException", SoapException.DetailElementName.Namespace );
                    detail.AppendChild(errorNode);
                    String errMsg = "GetAuditLog: Invalid device audit log format received.  Device may not support audit log retrieval.";
                    try
                    {
                        // Reuses doc to parse the last traced incoming message; on success, the
                        // inner text of its whole root element replaces the default message. Any
                        // failure here keeps the default text.
                        doc.LoadXml( TraceSoapMessage.CASoapMessage.XMLIn );
                        errMsg = doc.DocumentElement.InnerText;
                    }catch(Exception xmlex)
                    {
                        Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo( xmlex.Message);
                        // If unable to get the message from SoapMessage, then just go with the original message.
                    }

                    // Empty fault code and actor; ParseSoapException looks only at the message and
                    // the detail.
                    SoapException nex = new SoapException(errMsg, new XmlQualifiedName(""), "", detail);
                    throw ParseSoapException( nex, null );
                }
                else if (e is SoapException)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo( e.Message);
                    throw ParseSoapException( (SoapException)e, null );
                }
                else if (e is EipSoapException)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo( e.Message);
                    throw ParseSoapException( (EipSoapException)e, null );
                 }

                // Exceptions of any other type are logged and rethrown unchanged.
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo( e.Message);
                throw e ;
            }

            // Reached only when the call returned, so Resp has been assigned by the proxy.
            return Resp.Bytes ;
        }

        /// <summary>
        /// Forwards to the proxy. Service faults are translated by ParseSoapException and any other
        /// exception is rethrown as is. The next five methods follow the same pattern.
        /// </summary>
        public ListRootCertificatesResponseType ListRootCertificates()
        {
            try
            {
                return _proxy.ListRootCertificates();
            }
            catch (Exception e)
            {
                // regName is null, so a registration fault would read "Registration  exists." with
                // nothing between the words, since String.Format writes null as empty.
                if (e is SoapException)
                    throw ParseSoapException((SoapException)e, null);
                if (e is EipSoapException)
                    throw ParseSoapException((EipSoapException)e, null);
                throw e;
            }
        }

        /// <summary>
        /// Same forward-and-translate pattern; the response object is returned as the proxy built
        /// it.
        /// </summary>
        public GetInterfaceVersionResponseType GetInterfaceVersion()
        {
            try
            {
                return _proxy.GetInterfaceVersion();
            }
            catch (Exception e)
            {
                if (e is SoapException)
                    throw ParseSoapException((SoapException)e, null);
                if (e is EipSoapException)
                    throw ParseSoapException((EipSoapException)e, null);
                throw e;
            }
        }

        /// <summary>
        /// Same pattern; no status value is interpreted here.
        /// </summary>
        public GetSSLStatusResponseType GetSSLStatus()
        {
            try
            {
                return _proxy.GetSSLStatus();
            }
            catch (Exception e)
            {
                if (e is SoapException)
                    throw ParseSoapException((SoapException)e, null);
                if (e is EipSoapException)
                    throw ParseSoapException((EipSoapException)e, null);
                throw e;
            }
        }

        /// <summary>
        /// bRequest is passed to the proxy unchanged; no value is checked here.
        /// </summary>
        public SetSSLStatusResponseType SetSSLStatus(Boolean bRequest)
        {
            try
            {
                return _proxy.SetSSLStatus(bRequest);
            }
            catch (Exception e)
            {
                if (e is SoapException)
                    throw ParseSoapException((SoapException)e, null);
                if (e is EipSoapException)
                    throw ParseSoapException((EipSoapException)e, null);
                throw e;
            }
        }
       
       /// <summary>
       /// Same pattern as the other forwarding methods.
       /// </summary>
       public GetFIPSModeResponseType GetFIPSMode()
        {
            try
            {
                return _proxy.GetFIPSMode();
            }
            catch (Exception e)
            {
                if (e is SoapException)
                    throw ParseSoapException((SoapException)e, null);
                if (e is EipSoapException)
                    throw ParseSoapException((EipSoapException)e, null);
                throw e;
            }
        }

        /// <summary>
        /// Same pattern as the other forwarding methods.
        /// </summary>
        public GetFIPSCapabilityResponseType GetFIPSCapability()
        {
            try
            {
                return _proxy.GetFIPSCapability();
            }
            catch (Exception e)
            {
                if (e is SoapException)
                    throw ParseSoapException((SoapException)e, null);
                if (e is EipSoapException)
                    throw ParseSoapException((EipSoapException)e, null);
                throw e;
            }
        }

        /// <summary>
        /// Handles errors like GetAuditLog, but logs only a failed trace parse and uses a generic
        /// argument-error text as the default message.
        /// </summary>
        public CreateSelfSignedCertificateResponseType CreateSelfSignedCertificate(
            CreateSelfSignedCertificateRequestType SSLReq)
        {
            try
            {
                return _proxy.CreateSelfSignedCertificate(SSLReq);
            }
            catch (Exception e)
            {
                // A FormatException is rebuilt as an InvalidArgumentException fault so it reaches
                // the caller as a plain Exception, with the message taken from the traced incoming
                // SOAP text when that parses.
                if (e is FormatException)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;

                    XmlNode detail = doc.CreateNode(XmlNodeType.Element, SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace);

                    XmlNode errorNode = doc.CreateNode(XmlNodeType.Element, "InvalidArgumentException", SoapException.DetailElementName.Namespace);
                    detail.AppendChild(errorNode);
                    String errMsg = "One or more arguments were incorectly specified.";
                    try
                    {
                        doc.LoadXml(TraceSoapMessage.CASoapMessage.XMLIn);
                        errMsg = doc.DocumentElement.InnerText;
                    }
                    catch (Exception xmlex)
                    {
                        Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(xmlex.Message);
                        // If unable to get the message from SoapMessage, then just go with the original message.
                    }

                    SoapException nex = new SoapException(errMsg, new XmlQualifiedName(""), "", detail);
                    throw ParseSoapException(nex, null);
                }
                else if (e is SoapException)
                {
                    throw ParseSoapException((SoapException)e, null);
                }
                else if (e is EipSoapException)
                {
                    throw ParseSoapException((EipSoapException)e, null);
                }
                throw e;
            }
        }

        /// <summary>
        /// Fetches the certificate whose Bytes ParseCertificateData reads; errors are handled
        /// exactly as in CreateSelfSignedCertificate.
        /// </summary>
        public GetServerCertificateResponseType GetServerCertificate()
        {
            try
            {
                return _proxy.GetServerCertificate();
            }
            catch (Exception e)
            {
                if (e is FormatException)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;

                    XmlNode detail = doc.CreateNode(XmlNodeType.Element, SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace);

                    XmlNode errorNode = doc.CreateNode(XmlNodeType.Element, "InvalidArgumentException", SoapException.DetailElementName.Namespace);
                    detail.AppendChild(errorNode);
                    String errMsg = "One or more arguments were incorectly specified.";
                    try
                    {
                        doc.LoadXml(TraceSoapMessage.CASoapMessage.XMLIn);
                        errMsg = doc.DocumentElement.InnerText;
                    }
                    catch (Exception xmlex)
                    {
                        Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(xmlex.Message);
                        // If unable to get the message from SoapMessage, then just go with the original message.
                    }

                    SoapException nex = new SoapException(errMsg, new XmlQualifiedName(""), "", detail);
                    throw ParseSoapException(nex, null);
                }
                else if (e is SoapException)
                {
                    throw ParseSoapException((SoapException)e, null);
                }
                else if (e is EipSoapException)
                {
                    throw ParseSoapException((EipSoapException)e, null);
                }
                throw e;
            }
        }

        /// <summary>
        /// Reads the validity dates and subject fields from the certificate response, treating it
        /// as UTF-8 text with lines starting "Not Before:", "Not After :" and "Subject:". Returns
        /// false only for a null response; otherwise it fills the ref values and returns true.
        /// Subject fields are written only when a Subject line is found, so they keep the caller's
        /// values if it is missing. A key missing from the subject gives an empty string.
        /// </summary>
        public Boolean ParseCertificateData(
            GetServerCertificateResponseType sslResp,
            ref DateTime before, ref DateTime after,
            ref String state, ref String country,
            ref String location, ref String organization, 
            ref String organizationUnit, ref String email)
        {
            if (sslResp == null)
                return false;

             // The StringWriter only turns the decoded text back into a string for the reader.
             StringWriter writer = new StringWriter();
                writer.Write(Encoding.UTF8.GetString(sslResp.Bytes));

            StringReader sr = null;
                   try
            {
                sr = new StringReader(writer.ToString());
            }
            catch (ArgumentException)
            {
                return false;
            }

            String line = "";
            String noBefore = "";
            String noAfter = "";
            String subject = "";

               // Reads one line at a time with CHARLIMIT passed along, and a null line ends the
               // scan. Lines are trimmed before the prefix test, so indented lines match. A
               // repeated prefix overwrites the earlier line until all three are found.
               line = SecurityCommon.GetFileContentLineByLine(sr, CHARLIMIT);  
           while (line != null)
            {
                line = line.Trim();

                if (line.StartsWith("Not Before:"))
                    noBefore = line;
                else if (line.StartsWith("Not After :"))
                    noAfter = line;
                else if (line.StartsWith("Subject:"))
                    subject = line;

                // Stops as soon as all three lines are found, so the rest of the text is not read.
                if (noBefore != "" && noAfter != "" && subject != "")
                    break;

                  line = SecurityCommon.GetFileContentLineByLine(sr, CHARLIMIT); 
            }

             sr.Close();

            if (subject != "")
            {
                String item;
                // Drops the 8 characters of "Subject:" and splits the rest at commas;
                // GetCertificateItem trims each part. For " C=C1, ST=S1, O=O1" the parts give
                // country C1, state S1 and organization O1.
                subject = subject.Substring(8);
                String[] subjectItems = subject.Split(',');
                GetCertificateItem(subjectItems, "ST", out item);
                state = item;
                GetCertificateItem(subjectItems, "L", out item);
                location = item;
                GetCertificateItem(subjectItems, "O", out item);
                organization = item;
                GetCertificateItem(subjectItems, "OU", out item);
                organizationUnit = item;
                 GetCertificateItem(subjectItems, "C", out item);
                country = item;
                GetCertificateItem(subjectItems, "emailAddress", out item);
                email = item;
            }

            // Both date lines are required. The first 12 characters, "Not Before: " or "Not After
            // : ", are cut off, so a missing line makes Substring throw instead of returning
            // false. The GMT suffix is blanked and trimmed, leaving month abbreviation, day,
            // hour:minute:second and year.
            String strBefore = noBefore.Substring(12).Replace("GMT", " ").Trim();
            String strAfter = noAfter.Substring(12).Replace("GMT", " ").Trim();
            String strFormat = "MMM d H:mm:ss yyyy";
            // AllowInnerWhite lets the extra space before a one-digit day pass the single spaces
            // of the format. The invariant culture lets English month abbreviations match on any
            // machine. The result has DateTimeKind Unspecified and is not converted.
            before = DateTime.ParseExact(strBefore, strFormat, CultureInfo.InvariantCulture, DateTimeStyles.AllowInnerWhite);
            after = DateTime.ParseExact(strAfter, strFormat, CultureInfo.InvariantCulture, DateTimeStyles.AllowInnerWhite);

            return true;
        }

        /// <summary>
        /// Finds the value for ItemKey among key=value parts and returns it in ItemData, or an
        /// empty string when no part matches. The first match wins, and keys are compared exactly
        /// and case-sensitively.
        /// </summary>
        private void GetCertificateItem(String[] CertificateItems, String ItemKey, out String ItemData)
        {
            ItemData = "";
            foreach (String item in CertificateItems)
            {
                String trimmedItem = item.Trim();
                string[] itemKeyValue = trimmedItem.Split('=');
                // When looking for C or emailAddress, a part with two equals signs is treated as
                // slash-joined pairs. For example, "OU=U1/emailAddress=E1" splits at '/' into
                // "OU=U1" and "emailAddress=E1", and the recursive call returns E1. If the
                // recursion finds nothing, the scan moves on to the next part.
                if (itemKeyValue.Length==3  && (ItemKey == "C" || ItemKey == "emailAddress"))
                {
                    GetCertificateItem(item.Split('/'), ItemKey, out ItemData);
                    if(ItemData != "")
                        break;
                }
                else if (itemKeyValue.Length >= 2)
                {
                    // Only the text between the first and second '=' is taken as the value.
                    String itemKey = itemKeyValue[0];
                    String itemData = itemKeyValue[1];
                    if (itemKey == ItemKey)
                    {
                        ItemData = itemData;
                        break;
                    }
                }
            }
        }


     
        /// <summary>
        /// Turns a SOAP fault into an exception with a readable message, based on the local name of
        /// the root element in its detail. Known names map to a plain Exception; unknown names, and
        /// faults without detail, return the original fault. Callers throw whatever is returned.
        /// </summary>
        private static System.Exception ParseSoapException( System.Web.Services.Protocols.SoapException soapExc, string regName )
        {
            if ( soapExc.Detail == null || soapExc.Detail.InnerXml == null )
                return soapExc;

            XmlDocument doc = null ;

            try
            {
                doc = new XmlDocument() ;
                doc.XmlResolver = null ;
                // The detail's inner XML must be exactly one root element. An empty detail or
                // several sibling elements fail to load and yield an XmlException that wraps the
                // original fault.
                doc.LoadXml( soapExc.Detail.InnerXml );
            }
            catch( XmlException )
            {
                return new XmlException("Unable to parse soap exception detail!", soapExc );
            }

            switch( doc.DocumentElement.LocalName )
            {
                // regName is always null from this class, so both registration messages print with
                // an empty name.
                case "RegistrationExistsException":
                    return new Exception( String.Format( "Registration {0} exists.", regName ) );
                case "RegistryFullException":
                    return new Exception( soapExc.Message );
                case "RegistrationNotFoundException":
                    return new Exception( String.Format( "Registration {0} not found.", regName ) );
                // Appends the text of every node the path ApplicationType selects from the
                // document, each followed by a space.
                case "UnsupportedArgumentException":
                    StringBuilder strBldr = new StringBuilder( "Unsupported App Type(s): " );
                    foreach( XmlElement elem in doc.SelectNodes( "ApplicationType" ) )
                    {
                        strBldr.Append( elem.InnerText + " " );
                    }
                    return new Exception(strBldr.ToString());
                case "InvalidArgumentException":
                    return new Exception( soapExc.Message );
                case "InvalidChecksumException":
                    // Looks for a Checksum element anywhere in the detail. A missing node,
                    // non-numeric text or a value outside the int range is caught and gives the
                    // fallback message. For a Checksum of 42 the message is "Invalid checksum:
                    // 42".
                    try
                    {
                        string checksumStr = doc.SelectSingleNode("//Checksum").InnerText;
                        int checksum = int.Parse( checksumStr );
                        return new Exception( "Invalid checksum: " + checksum );
                    }
                    catch(Exception)
                    {}
                    return new Exception( "Invalid checksum (unable to parse)." );
                case "FailedAuthentication":
                    return new Exception( soapExc.Message );
                case "InvalidStateException":
                    return new Exception( soapExc.Message );
            }
            return soapExc;
        }
        /// <summary>
        /// Same mapping for the EipSoapException type, whose Detail is already an XML string; its
        /// names and messages must be kept in step with the SoapException overload.
        /// </summary>
        private static System.Exception ParseSoapException( Obrefen.EIP.EipSoapException soapExc, string regName )
        {
            // Only null is passed through; an empty string reaches LoadXml and comes back as the
            // wrapping XmlException.
            if ( soapExc.Detail == null )
                return soapExc;

            XmlDocument doc = null ;

            try
            {
                doc = new XmlDocument() ;
                doc.XmlResolver = null ;
                doc.LoadXml( soapExc.Detail );
            }
            catch( XmlException )
            {
                return new XmlException("Unable to parse soap exception detail!", soapExc );
            }

            switch( doc.DocumentElement.LocalName )
            {
                case "RegistrationExistsException":
                    return new Exception( String.Format( "Registration {0} exists.", regName ) );
                case "RegistryFullException":
                    return new Exception( soapExc.Message );
                case "RegistrationNotFoundException":
                    return new Exception( String.Format( "Registration {0} not found.", regName ) );
                case "UnsupportedArgumentException":
                    StringBuilder strBldr = new StringBuilder( "Unsupported App Type(s): " );
                    foreach( XmlElement elem in doc.SelectNodes( "ApplicationType" ) )
                    {
                        strBldr.Append( elem.InnerText + " " );
                    }
                    return new Exception(strBldr.ToString());
                case "InvalidArgumentException":
                    return new Exception( soapExc.Message );
                case "InvalidChecksumException":
                    try
                    {
                        string checksumStr = doc.SelectSingleNode("//Checksum").InnerText;
                        int checksum = int.Parse( checksumStr );
                        return new Exception( "Invalid checksum: " + checksum );
                    }
                    catch(Exception)
                    {}
                    return new Exception( "Invalid checksum (unable to parse)." );
                case "FailedAuthentication":
                    return new Exception( soapExc.Message );
                case "InvalidStateException":
                    return new Exception( soapExc.Message );
            }
            return soapExc;
        }

        #region Sec App Payload Classes

        /// <summary>
        /// Carries the embedded security settings between the caller and the device. ReadXml fills
        /// all eight public fields from a response, while GenerateXml writes only four of them into
        /// a request. ReadError holds the last read problem and is empty after a clean read.
        /// </summary>
        public class SecurityPayload
        {
            private EIPXML EipXmlInterface = new EIPXML();
            public string ReadError = "";

            /// <summary>
            /// Element names used in the XML; a field's name does not always equal its element
            /// name, as EPOServerEnabled reads and writes EPOServerStatusReadOnly.
            /// </summary>
            private const string XmlAddressType = "AddressType";
            private const string XmlHostName    = "HostName";
            private const string XmlPassword    = "Password";
            private const string XmlUserName    = "UserName";
            private const string XmlEmbeddedSecurityServiceConfig = "EmbeddedSecurityServiceConfig";
            private const string XmlEPOServerEnabled = "EPOServerStatusReadOnly";
            private const string XmlEmailAlertEnabled = "EmailAlertEnabledReadOnly";
            private const string XmlBreachClientURL = "SecurityEventClientURL";

            /// <summary>
            /// Reads and writes the SendBlankValues setting of this payload's own EIPXML instance.
            /// </summary>
            public bool AllowBlankXmlValues
            {
                get { return this.EipXmlInterface.SendBlankValues; }
                set { this.EipXmlInterface.SendBlankValues = value; }
            }

            public SecurityPayload() { }

            // Using Public Variables for ease of status message compares.
            public string AddressType = "";
            public string HostName = "";
            /// <summary>
            /// PW starts from GlobalSettings' gs_EmptyString rather than a literal, and Initalize
            /// resets it the same way.
            /// </summary>
            public string PW = GlobalSettings.getInstance().gs_EmptyString;
            public string UserName = "";
            public string EmbeddedSecurityServiceConfig = "";
            public string EPOServerEnabled = "";
            public string EmailAlertEnabled = "";
            public string BreachClientURL = "";

            /// <summary>
            /// Resets every field, including ReadError, so ReadXml starts from a blank state and a
            /// missing element leaves its default instead of a stale value.
            /// </summary>
            public void Initalize()
            {
                ReadError = "";
                AddressType = "";
                HostName = "";
                PW = Obrefen.CWW.CWWLib.GlobalSettings.getInstance().gs_EmptyString;
                UserName = "";
                EmbeddedSecurityServiceConfig = "";
                EPOServerEnabled = "";
                EmailAlertEnabled = "";
                BreachClientURL = "";
            }

            /// <summary>
            /// Builds the request XML in this order: declaration, root start with the service
            /// namespace, the four settings, root end. Address type, host, user name and password
            /// are not sent.
            /// </summary>
            public String GenerateXml()
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(this.EipXmlInterface.CreateXmlDeclaration());
                sb.Append(this.EipXmlInterface.CreateXmlElementStartString("EmbeddedSecurityConfigPayload", "http://www.obrefen.com/webservices/EmbeddedSecurityConfig/1"));
                sb.Append(this.EipXmlInterface.CreateXmlElementString(XmlEmbeddedSecurityServiceConfig, this.EmbeddedSecurityServiceConfig));
                sb.Append(this.EipXmlInterface.CreateXmlElementString(XmlEPOServerEnabled, this.EPOServerEnabled));
                sb.Append(this.EipXmlInterface.CreateXmlElementString(XmlEmailAlertEnabled, this.EmailAlertEnabled));
                sb.Append(this.EipXmlInterface.CreateXmlElementString(XmlBreachClientURL, this.BreachClientURL, true));
                sb.Append(this.EipXmlInterface.CreateXmlElementEndString("EmbeddedSecurityConfigPayload"));
                return sb.ToString();
            }

            /// <summary>
            /// Parses XmlData and copies the un-escaped text of the first element with each known
            /// name into the matching field. It tries EIPXML first; if that load reports failure,
            /// the error goes to ReadError and the text is parsed again with XmlDocument, so fields
            /// can be filled while ReadError is still set. If the second parse also fails, its
            /// message replaces ReadError.
            /// </summary>
            public void ReadXml(String XmlData)
            {           
                this.Initalize();
                try
                {
                    if (this.EipXmlInterface.LoadXml(XmlData))
                    {
                        // Read Values
                        List<XmlNode> SelectList = null;
              
                        // Elements are looked up by tag name anywhere in the document, not by
                        // path, and only the first match is used.
                        SelectList = this.EipXmlInterface.GetElementsByTagName(XmlAddressType);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.AddressType = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = this.EipXmlInterface.GetElementsByTagName(XmlHostName);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.HostName = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = this.EipXmlInterface.GetElementsByTagName(XmlPassword);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.PW = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = this.EipXmlInterface.GetElementsByTagName(XmlUserName);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.UserName = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = this.EipXmlInterface.GetElementsByTagName(XmlEmbeddedSecurityServiceConfig);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.EmbeddedSecurityServiceConfig = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = this.EipXmlInterface.GetElementsByTagName(XmlEPOServerEnabled);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.EPOServerEnabled = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = this.EipXmlInterface.GetElementsByTagName(XmlEmailAlertEnabled);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.EmailAlertEnabled = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = this.EipXmlInterface.GetElementsByTagName(XmlBreachClientURL);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.BreachClientURL = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }
                    }
                    else
                    {
                        // Set before the fallback parse so the original failure is kept even if
                        // the fallback succeeds.
                        this.ReadError = this.EipXmlInterface.XmlError;

                        // The fallback reads the same element names with the standard DOM but
                        // still un-escapes through EIPXML.
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null ;
                        doc.LoadXml(XmlData);

                        // Read Values
                        XmlNodeList SelectList = null;
                        SelectList = doc.GetElementsByTagName(XmlAddressType);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.AddressType = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = doc.GetElementsByTagName(XmlHostName);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.HostName = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = doc.GetElementsByTagName(XmlPassword);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.PW = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = doc.GetElementsByTagName(XmlUserName);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.UserName = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = doc.GetElementsByTagName(XmlEmbeddedSecurityServiceConfig);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.EmbeddedSecurityServiceConfig = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = doc.GetElementsByTagName(XmlEPOServerEnabled);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.EPOServerEnabled = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = doc.GetElementsByTagName(XmlEmailAlertEnabled);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.EmailAlertEnabled = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }

                        SelectList = doc.GetElementsByTagName(XmlBreachClientURL);
                        if ((SelectList != null) && (SelectList.Count != 0))
                        {
                            this.BreachClientURL = this.EipXmlInterface.DeEscapeXML(SelectList[0].InnerText);
                        }
                    }
                }
                catch (SqlException e)
                {
                    // These errors are stored rather than thrown, so callers such as
                    // GetEmbedSecurityConfiguration must check ReadError; other exception types
                    // propagate.
                    this.ReadError = e.Message;
                }
                catch (XmlException e)
                {
                    this.ReadError = e.Message;
                }


            }
        }
#endregion

    }
}
