namespace Obrefen.GALDELOR.RemoteDeviceManagement.Incident {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/sdi/100/", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IncidentLogin {
        private string usernameField;
        private string passwordField;

        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }

        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceStatusData {
        private string nameField;
        private string statusIDField;

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceData {
        private string nameField;
        private string serviceMappingIDField;

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IncidentData {
        private string numberField;
        private string summaryField;
        private string descriptionField;
        private System.DateTime dateOccurredField;
        private IncidentStatusTypes statusField;
        private bool cancellationRequestedField;
        private string customerField;
        private string dispatcherField;
        private string agentField;
        private System.Nullable<DeviceOperabilityTypes> deviceOperabilityField;
        private string customerRequestedServiceIDField;

        /// <remarks/>
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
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
        public System.DateTime DateOccurred {
            get {
                return this.dateOccurredField;
            }
            set {
                this.dateOccurredField = value;
            }
        }

        /// <remarks/>
        public IncidentStatusTypes Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        /// <remarks/>
        public bool CancellationRequested {
            get {
                return this.cancellationRequestedField;
            }
            set {
                this.cancellationRequestedField = value;
            }
        }

        /// <remarks/>
        public string Customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Dispatcher {
            get {
                return this.dispatcherField;
            }
            set {
                this.dispatcherField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Agent {
            get {
                return this.agentField;
            }
            set {
                this.agentField = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CustomerRequestedServiceID {
            get {
                return this.customerRequestedServiceIDField;
            }
            set {
                this.customerRequestedServiceIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ValidationErrorMessage {
        private string propertyNameField;
        private string validatorNameField;
        private string errorMessageField;
        private System.Nullable<PropertyValidationErrors> errorCodeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PropertyName {
            get {
                return this.propertyNameField;
            }
            set {
                this.propertyNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ValidatorName {
            get {
                return this.validatorNameField;
            }
            set {
                this.validatorNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<PropertyValidationErrors> ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentGetServiceStatusesReturn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentCancelReturn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentAddActivityReturn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentSubmitReturn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentGetServiceMappingsReturn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentGetReturn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncidentLoginReturn))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BaseReturn {
        private bool successField;
        private ValidationErrorMessage[] errorsField;

        /// <remarks/>
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Errors", IsNullable=true)]
        public ValidationErrorMessage[] Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }

        /// <remarks/>
        public BaseReturn() {
            this.Success = true;
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/sdi/100/", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IncidentLoginReturn : BaseReturn {
        private string userIDField;
        private bool isAgentField;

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
        public bool IsAgent {
            get {
                return this.isAgentField;
            }
            set {
                this.isAgentField = value;
            }
        }

        /// <remarks/>
        public IncidentLoginReturn() {
            this.IsAgent = false;
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/sdi/100/", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IncidentGet {
        private string userIDField;
        private string deviceAssociationIDField;
        private bool openIncidentsField;
        private string incidentNumberField;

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
        public bool OpenIncidents {
            get {
                return this.openIncidentsField;
            }
            set {
                this.openIncidentsField = value;
            }
        }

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

        /// <remarks/>
        public IncidentGet() {
            this.OpenIncidents = true;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/sdi/100/", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IncidentGetReturn : BaseReturn {
        private IncidentData[] incidentsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Incidents")]
        public IncidentData[] Incidents {
            get {
                return this.incidentsField;
            }
            set {
                this.incidentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.obrefen.com/sdi/100/", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IncidentGetServiceMappings {
        private string userIDField;
        private string deviceAssociationIDField;
        private string languageCodeField;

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
        public string LanguageCode {
            get {
                return this.languageCodeField;
            }
            set {
                this.languageCodeField = value;
            }
        }

        /// <remarks/>
        public IncidentGetServiceMappings() {
            this.LanguageCode = "en-US";
        }
    }
}
