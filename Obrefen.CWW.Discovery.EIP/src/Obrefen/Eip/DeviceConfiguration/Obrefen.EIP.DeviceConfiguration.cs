namespace Obrefen.EIP.DeviceConfiguration {
    using System.Xml.Serialization;

    #region DeviceInformationVersionEIPBrowserInfo Class
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.obrefen.com/office/cui/deviceinformation/1")]
    public partial class DeviceInformationVersionEIPBrowserInfo {
        
        private string browserTypeField;
        
        private string browserVersionField;
        
        private string eipWidgetsField;
        
        private bool embeddedKeyboardSupportedField;
        
        private bool embeddedKeyboardSupportedFieldSpecified;
        
        /// <remarks/>
        public string BrowserType {
            get {
                return this.browserTypeField;
            }
            set {
                this.browserTypeField = value;
            }
        }
        
        /// <remarks/>
        public string BrowserVersion {
            get {
                return this.browserVersionField;
            }
            set {
                this.browserVersionField = value;
            }
        }
        
        /// <remarks/>
        public string EipWidgets {
            get {
                return this.eipWidgetsField;
            }
            set {
                this.eipWidgetsField = value;
            }
        }
        
        /// <remarks/>
        public bool EmbeddedKeyboardSupported {
            get {
                return this.embeddedKeyboardSupportedField;
            }
            set {
                this.embeddedKeyboardSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmbeddedKeyboardSupportedSpecified {
            get {
                return this.embeddedKeyboardSupportedFieldSpecified;
            }
            set {
                this.embeddedKeyboardSupportedFieldSpecified = value;
            }
        }
    }
    #endregion

    #region DeviceInformationEIP Class
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.obrefen.com/office/cui/deviceinformation/1")]
    public partial class DeviceInformationEIP {
        
        private DeviceInformationEIPEIPBrowsers eIPBrowsersField;
        
        private string[] registrationTypesSupportedField;
        
        private DeviceInformationEIPScanToEmail scanToEmailField;
        
        private DeviceInformationEIPScanTemplateManagement scanTemplateManagementField;
        
        /// <remarks/>
        public DeviceInformationEIPEIPBrowsers EIPBrowsers {
            get {
                return this.eIPBrowsersField;
            }
            set {
                this.eIPBrowsersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RegistrationType", IsNullable=false)]
        public string[] RegistrationTypesSupported {
            get {
                return this.registrationTypesSupportedField;
            }
            set {
                this.registrationTypesSupportedField = value;
            }
        }
        
        /// <remarks/>
        public DeviceInformationEIPScanToEmail ScanToEmail {
            get {
                return this.scanToEmailField;
            }
            set {
                this.scanToEmailField = value;
            }
        }
        
        /// <remarks/>
        public DeviceInformationEIPScanTemplateManagement ScanTemplateManagement {
            get {
                return this.scanTemplateManagementField;
            }
            set {
                this.scanTemplateManagementField = value;
            }
        }
    }
    #endregion

    #region DeviceInformationAddressBook Class
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.obrefen.com/office/cui/deviceinformation/1")]
    public partial class DeviceInformationAddressBook {
        
        private string maxSizeofDeviceAddressBookSupportedField;
        
        private string maxPageSizeSupportedforDeviceAddressBookField;
        
        private string[] allowedSearchPropertiesField;
        
        private DeviceInformationAddressBookAddressBookFieldsSupported addressBookFieldsSupportedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string MaxSizeofDeviceAddressBookSupported {
            get {
                return this.maxSizeofDeviceAddressBookSupportedField;
            }
            set {
                this.maxSizeofDeviceAddressBookSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string MaxPageSizeSupportedforDeviceAddressBook {
            get {
                return this.maxPageSizeSupportedforDeviceAddressBookField;
            }
            set {
                this.maxPageSizeSupportedforDeviceAddressBookField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AllowedValue", IsNullable=false)]
        public string[] AllowedSearchProperties {
            get {
                return this.allowedSearchPropertiesField;
            }
            set {
                this.allowedSearchPropertiesField = value;
            }
        }
        
        /// <remarks/>
        public DeviceInformationAddressBookAddressBookFieldsSupported AddressBookFieldsSupported {
            get {
                return this.addressBookFieldsSupportedField;
            }
            set {
                this.addressBookFieldsSupportedField = value;
            }
        }
    }
    #endregion

    #region DeviceInformationAddressBookAddressBookFieldsSupported Class
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.obrefen.com/office/cui/deviceinformation/1")]
    public partial class DeviceInformationAddressBookAddressBookFieldsSupported {
        
        private object fnField;
        
        private string[] kindField;
        
        private object uidField;
        
        private object nField;
        
        private object orgField;
        
        private object emailField;
        
        private DeviceInformationAddressBookAddressBookFieldsSupportedTel telField;
        
        private object xmemberField;
        
        private string[] xfavoritesField;
        
        private DeviceInformationAddressBookAddressBookFieldsSupportedXscanto xscantoField;
        
        private object xinternetfaxField;
        
        /// <remarks/>
        public object fn {
            get {
                return this.fnField;
            }
            set {
                this.fnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AllowedValue", IsNullable=false)]
        public string[] kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }
        
        /// <remarks/>
        public object uid {
            get {
                return this.uidField;
            }
            set {
                this.uidField = value;
            }
        }
        
        /// <remarks/>
        public object n {
            get {
                return this.nField;
            }
            set {
                this.nField = value;
            }
        }
        
        /// <remarks/>
        public object org {
            get {
                return this.orgField;
            }
            set {
                this.orgField = value;
            }
        }
        
        /// <remarks/>
        public object email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public DeviceInformationAddressBookAddressBookFieldsSupportedTel tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("x-member")]
        public object xmember {
            get {
                return this.xmemberField;
            }
            set {
                this.xmemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("x-favorites")]
        [System.Xml.Serialization.XmlArrayItemAttribute("AllowedValue", IsNullable=false)]
        public string[] xfavorites {
            get {
                return this.xfavoritesField;
            }
            set {
                this.xfavoritesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("x-scanto")]
        public DeviceInformationAddressBookAddressBookFieldsSupportedXscanto xscanto {
            get {
                return this.xscantoField;
            }
            set {
                this.xscantoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("x-internetfax")]
        public object xinternetfax {
            get {
                return this.xinternetfaxField;
            }
            set {
                this.xinternetfaxField = value;
            }
        }
    }
    #endregion

    #region DeviceInformationAddressBookAddressBookFieldsSupportedXscanto Class
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.obrefen.com/office/cui/deviceinformation/1")]
    public partial class DeviceInformationAddressBookAddressBookFieldsSupportedXscanto {
        
        private object xscantonameField;
        
        private string[] xprotocolField;
        
        private object xscantoserverField;
        
        private object xscantopathField;
        
        private object xscantoshareField;
        
        private object xscantologinnameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("x-scanto-name")]
        public object xscantoname {
            get {
                return this.xscantonameField;
            }
            set {
                this.xscantonameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("x-protocol")]
        [System.Xml.Serialization.XmlArrayItemAttribute("AllowedValue", IsNullable=false)]
        public string[] xprotocol {
            get {
                return this.xprotocolField;
            }
            set {
                this.xprotocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("x-scantoserver")]
        public object xscantoserver {
            get {
                return this.xscantoserverField;
            }
            set {
                this.xscantoserverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("x-scantopath")]
        public object xscantopath {
            get {
                return this.xscantopathField;
            }
            set {
                this.xscantopathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("x-scantoshare")]
        public object xscantoshare {
            get {
                return this.xscantoshareField;
            }
            set {
                this.xscantoshareField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("x-scantologinname")]
        public object xscantologinname {
            get {
                return this.xscantologinnameField;
            }
            set {
                this.xscantologinnameField = value;
            }
        }
    }
    #endregion

}
