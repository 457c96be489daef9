namespace Obrefen.GALDELOR.RemoteDeviceManagement.Incident {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/gardetra/100/", IsNullable=false)]
    public partial class IncidentGetServiceMappingsReturn : BaseReturn {
        
        private ServiceData[] serviceMappingsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceMappings")]
        public ServiceData[] ServiceMappings {
            get {
                return this.serviceMappingsField;
            }
            set {
                this.serviceMappingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/gardetra/100/", IsNullable=false)]
    public partial class IncidentSubmit {
        
        private string userIDField;
        
        private string deviceAssociationIDField;
        
        private string serviceMappingIDField;
        
        private string descriptionField;
        
        private string languageCodeField;
        
        public IncidentSubmit() {
            this.languageCodeField = "en-US";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        /// <remarks/>
        public string DeviceAssociationID {
            get {
                return this.deviceAssociationIDField;
            }
            set {
                this.deviceAssociationIDField = value;
            }
        }
        
        /// <remarks/>
        public string ServiceMappingID {
            get {
                return this.serviceMappingIDField;
            }
            set {
                this.serviceMappingIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string LanguageCode {
            get {
                return this.languageCodeField;
            }
            set {
                this.languageCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/gardetra/100/", IsNullable=false)]
    public partial class IncidentSubmitReturn : BaseReturn {
        
        private string incidentNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IncidentNumber {
            get {
                return this.incidentNumberField;
            }
            set {
                this.incidentNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/gardetra/100/", IsNullable=false)]
    public partial class IncidentAddActivity {
        
        private string userIDField;
        
        private string incidentNumberField;
        
        private string statusIDField;
        
        private string descriptionField;
        
        private System.Nullable<DeviceOperabilityTypes> deviceOperabilityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        /// <remarks/>
        public string IncidentNumber {
            get {
                return this.incidentNumberField;
            }
            set {
                this.incidentNumberField = value;
            }
        }
        
        /// <remarks/>
        public string StatusID {
            get {
                return this.statusIDField;
            }
            set {
                this.statusIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<DeviceOperabilityTypes> DeviceOperability {
            get {
                return this.deviceOperabilityField;
            }
            set {
                this.deviceOperabilityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/gardetra/100/", IsNullable=false)]
    public partial class IncidentAddActivityReturn : BaseReturn {
        
        private System.Nullable<int> activityNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ActivityNumber {
            get {
                return this.activityNumberField;
            }
            set {
                this.activityNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/gardetra/100/", IsNullable=false)]
    public partial class IncidentCancel {
        
        private string userIDField;
        
        private string incidentNumberField;
        
        private string reasonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        /// <remarks/>
        public string IncidentNumber {
            get {
                return this.incidentNumberField;
            }
            set {
                this.incidentNumberField = value;
            }
        }
        
        /// <remarks/>
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/gardetra/100/", IsNullable=false)]
    public partial class IncidentCancelReturn : BaseReturn {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/gardetra/100/", IsNullable=false)]
    public partial class IncidentGetAvailableStatuses {
        
        private string incidentNumberField;
        
        /// <remarks/>
        public string IncidentNumber {
            get {
                return this.incidentNumberField;
            }
            set {
                this.incidentNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/gardetra/100/", IsNullable=false)]
    public partial class IncidentGetServiceStatusesReturn : BaseReturn {
        
        private ServiceStatusData[] statusesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Statuses", IsNullable=true)]
        public ServiceStatusData[] Statuses {
            get {
                return this.statusesField;
            }
            set {
                this.statusesField = value;
            }
        }
    }
}
