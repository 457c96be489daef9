namespace Obrefen.GALDELOR.RemoteDeviceManagement.PrintGovernance {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.Xml.Serialization.XmlRootAttribute("PrintAgentDataInfo", Namespace="http://www.obrefen.com/sdi/100/", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PrintAgentData {
        private string computerNameField;
        private string computerStatusField;
        private string computerOsTypeField;
        private bool agentInstalledField;
        private bool agentInstalledFieldSpecified;
        private string agentReportingServerField;
        private string agentversionField;
        private string agentStatusField;
        private System.Nullable<System.DateTime> agentInstallationDtField;
        private bool agentInstallationDtFieldSpecified;
        private System.Nullable<System.DateTime> agentStatusDtField;
        private bool agentStatusDtFieldSpecified;
        private System.Nullable<System.DateTime> agentLastCommunicationField;
        private bool agentLastCommunicationFieldSpecified;

        /// <remarks/>
        public string ComputerName {
            get {
                return this.computerNameField;
            }
            set {
                this.computerNameField = value;
            }
        }

        /// <remarks/>
        public string ComputerStatus {
            get {
                return this.computerStatusField;
            }
            set {
                this.computerStatusField = value;
            }
        }

        /// <remarks/>
        public string ComputerOsType {
            get {
                return this.computerOsTypeField;
            }
            set {
                this.computerOsTypeField = value;
            }
        }

        /// <remarks/>
        public bool AgentInstalled {
            get {
                return this.agentInstalledField;
            }
            set {
                this.agentInstalledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgentInstalledSpecified {
            get {
                return this.agentInstalledFieldSpecified;
            }
            set {
                this.agentInstalledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentReportingServer {
            get {
                return this.agentReportingServerField;
            }
            set {
                this.agentReportingServerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Agentversion {
            get {
                return this.agentversionField;
            }
            set {
                this.agentversionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentStatus {
            get {
                return this.agentStatusField;
            }
            set {
                this.agentStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> AgentInstallationDt {
            get {
                return this.agentInstallationDtField;
            }
            set {
                this.agentInstallationDtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgentInstallationDtSpecified {
            get {
                return this.agentInstallationDtFieldSpecified;
            }
            set {
                this.agentInstallationDtFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> AgentStatusDt {
            get {
                return this.agentStatusDtField;
            }
            set {
                this.agentStatusDtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgentStatusDtSpecified {
            get {
                return this.agentStatusDtFieldSpecified;
            }
            set {
                this.agentStatusDtFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> AgentLastCommunication {
            get {
                return this.agentLastCommunicationField;
            }
            set {
                this.agentLastCommunicationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgentLastCommunicationSpecified {
            get {
                return this.agentLastCommunicationFieldSpecified;
            }
            set {
                this.agentLastCommunicationFieldSpecified = value;
            }
        }
    }
}
