using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Obrefen.EIP.WebServices;

namespace Obrefen.EIP.Registration
{
    public class RegistrationServiceHelper : EipWcfWebServiceHelper
    {
        public string ApplicationLabel { get { return "EIP WCF Registration Client"; } }

        #region Constructor/Destructor
        public RegistrationServiceHelper()
        {
            this.SecuredHeader = new SecurityHeaderType();
            this.SecuredHeader.Any = new XmlElement[1];
            this.WebserviceLocation = "webservices/office/cuiregistration/1/";
            this.SoapVersion = System.ServiceModel.Channels.MessageVersion.Soap11;
            this.RequiresLogin = true;
        }
        #endregion

        #region SetupService
        public override void SetupService()
        {
            base.SetupService();

            // With no device set there is no endpoint to build, so any existing proxies are left
            // as they are.
            if (this.Device == String.Empty)
                return;

            // Existing proxies are closed (or aborted when faulted) before replacement so a
            // re-setup after a device change does not leak open channels.
            if (this.ServiceProxy != null) {
                if (this.ServiceProxy.State == CommunicationState.Faulted)
                    this.ServiceProxy.Abort();
                else
                    this.ServiceProxy.Close();
            }
            if (this.ServiceProxyMtom != null) {
                if (this.ServiceProxyMtom.State == CommunicationState.Faulted)
                    this.ServiceProxyMtom.Abort();
                else
                    this.ServiceProxyMtom.Close();
            }

            this.ServiceProxy = this.CreateClient<CUIRegistrationPortClient>(false);
            this.ServiceProxyMtom = this.CreateClient<CUIRegistrationPortClient>(true);
        }
        #endregion

        #region Properties
        CUIRegistrationPortClient ServiceProxy = null;
        CUIRegistrationPortClient ServiceProxyMtom = null;
        private readonly SecurityHeaderType SecuredHeader;
        #endregion

        #region Service Methods
        public InterfaceVersion GetInterfaceVersion(){
            try{
                return this.ServiceProxy.GetInterfaceVersion(new GetInterfaceVersionRequest());
            }catch(Exception exc){
                if(exc is System.Web.Services.Protocols.SoapException)
                    throw this.ParseSoapException((System.Web.Services.Protocols.SoapException)exc);
                throw this.HandleExceptions(exc);
            }
        }
        public ListRegistrationsResponseElement[] ListRegistrations(){
            try{
                return this.ServiceProxy.ListRegistrations(new ListRegistrationsRequest());
			}catch(Exception exc){
                if(exc is System.Web.Services.Protocols.SoapException)
                    throw this.ParseSoapException((System.Web.Services.Protocols.SoapException)exc);
                throw this.HandleExceptions(exc);
			}
        }
        public GetRegistrationResponse GetRegistration(string regName) {
            GetRegistrationRequest request = new GetRegistrationRequest();
            request.name = regName;
            try {
                return this.ServiceProxy.GetRegistration(request);
			}catch(Exception exc){
                if(exc is System.Web.Services.Protocols.SoapException)
                    throw this.ParseSoapException((System.Web.Services.Protocols.SoapException)exc);
                throw this.HandleExceptions(exc);
			}
        }
        /// <summary>
        /// The checksum is presumably the one the service returned from the last put or update; the
        /// service rejects a mismatch with InvalidChecksumException.
        /// </summary>
        public void DeleteRegistration(string regName, int checksum) {
            DeleteRegistrationRequest request = new DeleteRegistrationRequest();
            request.checksum = checksum;
            request.name = regName;
            try {
                // The one-slot header is reused on every secured call, and a fresh security
                // element is written into slot 0 each time, so the caller never sends a stale
                // element. Because the header is a shared field, concurrent calls on one helper
                // instance overwrite each other's element.
                this.SecuredHeader.Any.SetValue(this.GenerateSecurityElement(), 0);
                this.ServiceProxy.DeleteRegistration(this.SecuredHeader, request);
			}catch(Exception exc){
                if(exc is System.Web.Services.Protocols.SoapException)
                    throw this.ParseSoapException((System.Web.Services.Protocols.SoapException)exc);
                throw this.HandleExceptions(exc);
			}
        }
        public ChecksumResponse PutRegistration(PutRegistrationRequest regEntry) {
            try {
                this.SecuredHeader.Any.SetValue(this.GenerateSecurityElement(), 0);
                return this.ServiceProxy.PutRegistration(this.SecuredHeader, regEntry);
			}catch(Exception exc){
                if(exc is System.Web.Services.Protocols.SoapException)
                    throw this.ParseSoapException((System.Web.Services.Protocols.SoapException)exc);
                throw this.HandleExceptions(exc);
			}
        }
        public VoidResponse PutWebletRegistration(Byte[] WebletFile)
        {
            PutWebletRequestType request = new PutWebletRequestType();
            request.WebletFile = WebletFile;
            try {
                this.SecuredHeader.Any.SetValue(this.GenerateSecurityElement(), 0);
                // Weblet uploads go through the MTOM client so the byte array is sent as a binary
                // attachment rather than inline base64; every other operation uses the plain
                // client.
                return this.ServiceProxyMtom.PutWeblet(this.SecuredHeader, request);
            } catch (Exception exc) {
                if (exc is System.Web.Services.Protocols.SoapException)
                    throw this.ParseSoapException((System.Web.Services.Protocols.SoapException)exc);
                throw this.HandleExceptions(exc);
            }
        }
        public ChecksumResponse UpdateRegistration(RegistrationSettings regEntry, int checksum) {
            UpdateRegistrationRequest request = new UpdateRegistrationRequest();
            // The browser type travels beside the entry in the request rather than inside the
            // Registration item.
            request.entry = regEntry.RegistrationItem;
            request.checksum = checksum;
            request.BrowserType = regEntry.BrowserType;
            try {
                this.SecuredHeader.Any.SetValue(this.GenerateSecurityElement(), 0);
                return this.ServiceProxy.UpdateRegistration(this.SecuredHeader, request);
			}catch(Exception exc){
                if(exc is System.Web.Services.Protocols.SoapException)
                    throw this.ParseSoapException((System.Web.Services.Protocols.SoapException)exc);
                throw this.HandleExceptions(exc);
			}
        }
        public GetAdditionalRegInfoResponse GetAdditionalRegInfo(string Name, string Key) {
            GetAdditionalRegInfoRequest request = new GetAdditionalRegInfoRequest();
            request.Name = Name;
            request.Key = Key;
            try {
                return this.ServiceProxy.GetAdditionalRegInfo(request);
            } catch (Exception exc) {
                if (exc is System.Web.Services.Protocols.SoapException)
                    throw this.ParseSoapException((System.Web.Services.Protocols.SoapException)exc);
                throw this.HandleExceptions(exc);
            }
        }
        public VoidResponse CreateAdditionalRegInfo(string Name, string Key, string AppData) {
            CreateAdditionalRegInfoRequest request = new CreateAdditionalRegInfoRequest();
            request.Name = Name;
            request.Key = Key;
            request.AppData = AppData;
            try {
                return this.ServiceProxy.CreateAdditionalRegInfo(request);
            } catch (Exception exc) {
                if (exc is System.Web.Services.Protocols.SoapException)
                    throw this.ParseSoapException((System.Web.Services.Protocols.SoapException)exc);
                throw this.HandleExceptions(exc);
            }
        }
        public VoidResponse UpdateAdditionalRegInfo(string Name, string Key, string AppData) {
            UpdateAdditionalRegInfoRequest request = new UpdateAdditionalRegInfoRequest();
            request.Name = Name;
            request.Key = Key;
            request.AppData = AppData;
            try {
                return this.ServiceProxy.UpdateAdditionalRegInfo(request);
            } catch (Exception exc) {
                if (exc is System.Web.Services.Protocols.SoapException)
                    throw this.ParseSoapException((System.Web.Services.Protocols.SoapException)exc);
                throw this.HandleExceptions(exc);
            }
        }
        public VoidResponse DeleteAdditionalRegInfo(string Name, string Key) {
            DeleteAdditionalRegInfoRequest request = new DeleteAdditionalRegInfoRequest();
            request.Name = Name;
            request.Key = Key;
            try {
                return this.ServiceProxy.DeleteAdditionalRegInfo(request);
            } catch (Exception exc) {
                if (exc is System.Web.Services.Protocols.SoapException)
                    throw this.ParseSoapException((System.Web.Services.Protocols.SoapException)exc);
                throw this.HandleExceptions(exc);
            }
        }

        #endregion

        #region Read/Write Registration Files
        public void ReadRegistrationFile(string fName, out RegistrationSettings Settings) {
            Settings = null;

            // The old format is tried first because it is read with a strict XmlSerializer that
            // fails fast on a new-format file; only when that fails is the looser tag-by-tag
            // reader used. If neither format loads, Settings ends up null or partly filled, and no
            // exception reaches the caller.
            if (!ReadOldRegistration(fName, ref Settings))
                ReadCurrentRegistration(fName, ref Settings);
        }

        public void ReadCurrentRegistration(string fName, ref RegistrationSettings Settings) {
            Settings = null;
            XmlDocument registration = new XmlDocument();
            try{
                registration.Load(fName);

                Settings = new RegistrationSettings();
                XmlNodeList regInfo = registration.GetElementsByTagName("Registration");
                if (regInfo != null) {
                    // GetElementsByTagName never returns null, so this check always passes; a file
                    // with no Registration element throws on regInfo[0], and the catch below then
                    // leaves Settings as a half-filled object rather than null.
                    foreach(XmlNode node in regInfo[0]) {
                        switch(node.Name) {
                            case "Name":
                                Settings.RegistrationItem.Name = node.InnerText;
                                break;
                            case "Url":
                                Settings.RegistrationItem.Url = node.InnerText;
                                break;
                            case "VendorName":
                                Settings.RegistrationItem.VendorName = node.InnerText;
                                break;
                            case "ToolsIconUrl":
                                Settings.RegistrationItem.ToolsIconUrl = node.InnerText;
                                break;
                            case "SmallIconUrl":
                                Settings.RegistrationItem.SmallIconUrl = node.InnerText;
                                break;
                            case "DescriptionUrl":
                                Settings.RegistrationItem.DescriptionUrl = node.InnerText;
                                break;
                            case "Description":
                                Settings.RegistrationItem.Description = node.InnerText;
                                break;
                            case "AllowSoftKeypad":
                                Settings.RegistrationItem.AllowSoftKeypadSpecified = true;
                                // Convert.ToBoolean accepts only "True" or "False" in any case,
                                // with surrounding spaces allowed. A value such as "1" throws and
                                // abandons the rest of the file.
                                Settings.RegistrationItem.AllowSoftKeypad = Convert.ToBoolean(node.InnerText);
                                break;
                        }
                    }
                }
                    
                XmlNodeList uses = registration.GetElementsByTagName("Use");
                if (uses != null){
                    // With no Use elements the count is 0, so Uses becomes an empty array rather
                    // than null. WriteRegistrationFile then still emits an empty Uses element.
                    Settings.RegistrationItem.Uses = new string[uses.Count];
                    for (int i = 0; i < uses.Count; i++) {
                        XmlNode node = uses[i];
                        Settings.RegistrationItem.Uses[i] = node.InnerText;
                    }                    
                }

                XmlNodeList provides = registration.GetElementsByTagName("Provides");
                if (provides != null) {
                    // Each Provides entry starts from defaults. A missing MustProvide reads as
                    // false and a missing Type keeps the enum default; an unknown Type name makes
                    // Enum.Parse throw and ends the whole read.
                    Settings.RegistrationItem.Provides = new RegistrationProvides[provides.Count];
                    for (int i = 0; i < provides.Count; i++) {
                        RegistrationProvides regProvide = new RegistrationProvides();
                        foreach (XmlNode provideChildNode in provides[i].ChildNodes) {
                            switch (provideChildNode.LocalName) {
                                case "MustProvide":
                                    regProvide.MustProvide = Convert.ToBoolean(provideChildNode.InnerText);
                                    break;
                                case "Type":
                                   // Type names must match ApplicationType member names exactly,
                                   // because Enum.Parse is called here without ignoring case.
                                   regProvide.Type = (ApplicationType) Enum.Parse(typeof(ApplicationType), provideChildNode.InnerText);
                                   break;
                            }
                        }
                        Settings.RegistrationItem.Provides[i] = regProvide;
                    }
                }

                XmlNodeList browserNode = registration.GetElementsByTagName("BrowserType");
                if(browserNode != null){
                    // An absent BrowserType element throws here, but only after every earlier
                    // field has been filled, so a missing browser type loses nothing else.
                    Settings.BrowserType = browserNode[0].InnerText;
                }
            } catch {
                // This just means that we didn't find our expected file format.
                // Try the other registration format
            }
        }

        private bool ReadOldRegistration(string fName, ref RegistrationSettings Settings) {
            XmlSerializer serializer;
            Eip_Reg regFileReader;
            FileStream regFile = null;
            bool regFileLoaded = false;
            try {
                serializer = new System.Xml.Serialization.XmlSerializer(typeof(Eip_Reg));
                regFile = new FileStream(fName, FileMode.Open);
                regFileReader = (Eip_Reg)serializer.Deserialize(regFile);
                // The flag is set as soon as deserialization succeeds, so a later failure such as
                // Urls being absent (a null reference on regFileReader.Urls) still returns true.
                // In that case the new-format reader is skipped and Settings keeps only the fields
                // assigned before the failure.
                regFileLoaded = true;

                Settings = new RegistrationSettings();
                Settings.RegistrationItem.Name = regFileReader.ApplicationName;
                Settings.RegistrationItem.Url = regFileReader.Urls.ApplicationUrl;
                Settings.RegistrationItem.IsDisabled = false;
                Settings.RegistrationItem.VendorName = regFileReader.VendorName;
                Settings.RegistrationItem.SmallIconUrl = regFileReader.Urls.SmallIconUrl;
                Settings.RegistrationItem.DescriptionUrl = regFileReader.Urls.DescriptionUrl;
                Settings.RegistrationItem.ToolsIconUrl = regFileReader.Urls.ToolsIconUrl;
                Settings.RegistrationItem.Description = regFileReader.Description;
            } catch (Exception exc) {
                Console.WriteLine(exc.Message);
                // This just means that we didn't find our expected file format.
                // Try the other registration format
            }
            // The stream is closed outside the try, so the file handle is released whether or not
            // deserialization threw.
            if (regFile != null)
                regFile.Close();

            return regFileLoaded;
        }

        public void WriteRegistrationFile(string SaveFile, String Client, String ClientVersion, RegistrationSettings Settings) {
            XmlWriter regFile = XmlWriter.Create(SaveFile);
            regFile.WriteStartElement("Registration");
            regFile.WriteAttributeString("Version", "1.7.2");
            regFile.WriteAttributeString("ClientVersion", ClientVersion);
            regFile.WriteAttributeString("Client", Client);
            // The date uses the current culture's short format, so it is informational only and is
            // never read back.
            regFile.WriteAttributeString("Date", DateTime.Now.ToShortDateString());
            
            // Registration Info
            regFile.WriteElementString("Name", "http://www.obrefen.com/webservices/office/cuiregistration/1", Settings.RegistrationItem.Name);
            regFile.WriteElementString("Description", "http://www.obrefen.com/webservices/office/cuiregistration/1", Settings.RegistrationItem.Description);
            regFile.WriteElementString("VendorName", "http://www.obrefen.com/webservices/office/cuiregistration/1", Settings.RegistrationItem.VendorName);
            regFile.WriteElementString("SmallIconUrl", "http://www.obrefen.com/webservices/office/cuiregistration/1", Settings.RegistrationItem.SmallIconUrl);
            regFile.WriteElementString("ToolsIconUrl", "http://www.obrefen.com/webservices/office/cuiregistration/1", Settings.RegistrationItem.ToolsIconUrl);
            regFile.WriteElementString("Url", "http://www.obrefen.com/webservices/office/cuiregistration/1", Settings.RegistrationItem.Url);
            regFile.WriteElementString("DescriptionUrl", "http://www.obrefen.com/webservices/office/cuiregistration/1", Settings.RegistrationItem.DescriptionUrl);
            
            // Provides Info
            if (Settings.RegistrationItem.Provides != null) {
                foreach (RegistrationProvides regProv in Settings.RegistrationItem.Provides) {
                    // Every entry is written, optional ones included, with its own MustProvide
                    // value.
                    {
                        regFile.WriteStartElement("Provides", "http://www.obrefen.com/webservices/office/cuiregistration/1");
                        regFile.WriteElementString("Type", "http://www.obrefen.com/webservices/office/cuiregistration/1", regProv.Type.ToString());
                        regFile.WriteElementString("MustProvide", "http://www.obrefen.com/webservices/office/cuiregistration/1", regProv.MustProvide.ToString());
                        regFile.WriteEndElement();
                    }
                }
            }

            // Additional Info
            if (Settings.RegistrationItem.AllowSoftKeypadSpecified) {
                regFile.WriteElementString("AllowSoftKeypad", "http://www.obrefen.com/webservices/office/cuiregistration/1", Settings.RegistrationItem.AllowSoftKeypad.ToString());
            }

            // Uses
            if (Settings.RegistrationItem.Uses != null) {
                regFile.WriteStartElement("Uses", "http://www.obrefen.com/webservices/office/cuiregistration/1");
                foreach (string use in Settings.RegistrationItem.Uses) {
                    // Use elements are written with no namespace while their Uses parent is
                    // namespaced. The reader matches on tag name alone, so it still finds them.
                    regFile.WriteElementString("Use", use);
                }
                regFile.WriteEndElement();
            }

            // BrowserType is always written, as an empty element when the value is empty, so the
            // reader's BrowserType lookup succeeds for files made here.
            regFile.WriteElementString("BrowserType", Settings.BrowserType);

            regFile.WriteEndElement();

            // Close flushes the writer; if an exception is thrown before this point the file may
            // be left truncated and locked.
            regFile.Close();
        }

        #endregion

        #region Exception Handling
        protected override Exception HandleSoapException(System.Web.Services.Protocols.SoapException soapExc, System.Xml.XmlDocument detailDoc, out bool DefaultCase) {
            Exception exc = base.HandleSoapException(soapExc, detailDoc, out DefaultCase);

            // Only faults the base class did not recognise are mapped here; anything it handled is
            // returned unchanged.
            if (DefaultCase) {
                // Handle Business Rule and blank Exceptions
                string faultNode = detailDoc.DocumentElement.LocalName;
                switch (faultNode) {
                    case "Detail":
                    case "detail":
                        // An empty detail element would otherwise produce an exception with a
                        // blank message.
                        if (soapExc.Detail.InnerXml == "")
                            return new Exception("Invalid \"Detail\" fault element, tag is empty.");
                        else
                            return new Exception(soapExc.Detail.InnerXml);
                    case "RegistrationExistsException":
                        return new Exception(String.Format("Registration exists."));
                    case "RegistryFullException":
                        return new Exception(soapExc.Message);
                    case "RegistrationNotFoundException":
                        return new Exception(String.Format("Registration not found."));
                    case "UnsupportedArgumentException":
                        StringBuilder appTypes = new StringBuilder("Unsupported App Type(s): ");
                        // This query is relative to the document node, so it only matches an
                        // ApplicationType root element, not children of the fault element; in that
                        // case the message lists no types.
                        foreach (XmlElement node in detailDoc.SelectNodes("ApplicationType"))
                            appTypes.Append(node.InnerText + " ");
                        return new Exception(appTypes.ToString());
                    case "InvalidArgumentException":
                        return new Exception(soapExc.Message);
                    case "InvalidChecksumException":
                        try {
                            // A missing Checksum node or a non-numeric value both fall to the
                            // catch and yield the generic message rather than a second fault.
                            int checksum = int.Parse(detailDoc.SelectSingleNode("//Checksum").InnerText);
                            return new Exception("Invalid checksum: " + checksum);
                        }catch (Exception){
                            return new Exception("Invalid checksum (unable to parse).");
                        }
                    case "FailedAuthentication":
                        return new Exception(soapExc.Message);
                    case "InvalidStateException":
                        return new Exception(soapExc.Message);
                    case "OperationNotSupportedException":
                        return new Exception(soapExc.Message);
                }
            }

            // Unmatched fault names fall through to whatever the base class produced.
            return exc;
        }
        #endregion
    }

    public class RegistrationSettings {
        /// <summary>
        /// Initialised eagerly so the readers can assign fields on a new instance without a null
        /// check.
        /// </summary>
        public Registration RegistrationItem = new Registration();
        public string BrowserType = "";

        public RegistrationSettings() { }

        public RegistrationSettings(Registration Settings, String Browser) {
            this.RegistrationItem = Settings;
            this.BrowserType = Browser;
        }
    }

    #region Old Registration.xml structure
    /// <summary>
    /// Shape of the older registration file. Element names must match the file exactly for
    /// XmlSerializer to load it, and LargeIconUrl is read but never copied into the settings.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://tempuri.org/XMLSchema_EIP_Reg.xsd")]
    [XmlRootAttribute(Namespace = "http://tempuri.org/XMLSchema_EIP_Reg.xsd", IsNullable = false)]
    public class Eip_Reg {
        public string ApplicationName;
        public string Description;
        public string VendorName;
        public Eip_RegUrls Urls;
    }
    [XmlTypeAttribute(Namespace = "http://tempuri.org/XMLSchema_EIP_Reg.xsd")]
    public class Eip_RegUrls {
        public string ApplicationUrl;
        public string LargeIconUrl;
        public string ToolsIconUrl;
        public string SmallIconUrl;
        public string DescriptionUrl;
    }
    #endregion
}
