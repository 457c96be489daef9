#pragma warning disable 1591

namespace Obrefen.CWW.Discovery.WebProxyService {
    using System.Xml.Serialization;
    
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public class ProxyManualConfigType {
        
        private ProxyProtoConfigType[] protocolConfigField;
        
        private string proxyExceptionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProtocolConfig")]
        public ProxyProtoConfigType[] ProtocolConfig {
            get {
                return this.protocolConfigField;
            }
            set {
                this.protocolConfigField = value;
            }
        }
        
        /// <remarks/>
        public string ProxyExceptions {
            get {
                return this.proxyExceptionsField;
            }
            set {
                this.proxyExceptionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public class ProxyProtoConfigType {
        
        private string protocolField;
        
        private bool enabledField;
        
        private ProxyProtoSettingsType settingsField;
        
        /// <remarks/>
        public string Protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        /// <remarks/>
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        public ProxyProtoSettingsType Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public class ProxyProtoSettingsType {
        
        private string proxyServerHostField;
        
        private string proxyServerPortField;
        
        private string proxyUsernameField;
        
        private string proxyPasswordField;
        
        /// <remarks/>
        public string ProxyServerHost {
            get {
                return this.proxyServerHostField;
            }
            set {
                this.proxyServerHostField = value;
            }
        }
        
        /// <remarks/>
        public string ProxyServerPort {
            get {
                return this.proxyServerPortField;
            }
            set {
                this.proxyServerPortField = value;
            }
        }
        
        /// <remarks/>
        public string ProxyUsername {
            get {
                return this.proxyUsernameField;
            }
            set {
                this.proxyUsernameField = value;
            }
        }
        
        /// <remarks/>
        public string ProxyPassword {
            get {
                return this.proxyPasswordField;
            }
            set {
                this.proxyPasswordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public class ProxyPACConfigType {
        
        private string uRLField;
        
        /// <remarks/>
        public string URL {
            get {
                return this.uRLField;
            }
            set {
                this.uRLField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public class GetProxyResponseType {
        
        private ProxyType configField;
        
        /// <remarks/>
        public ProxyType Config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetProxyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetProxyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetProxyResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetProxyResponseType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetProxyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetProxyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SetProxyResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SetProxyResponseType)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
