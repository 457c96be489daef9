namespace Obrefen.GALDELOR.RemoteDeviceManagement.PagePackCustom {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.Xml.Serialization.XmlRootAttribute("PagePackCustom", Namespace="http://www.obrefen.com/sdi/100/", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ExtendedData {
        private string billingUnitField;
        private string descriptionField;
        private bool useChargebackForRegistrationField;

        /// <remarks/>
        public ExtendedData() {
            this.useChargebackForRegistrationField = false;
        }

        /// <remarks/>
        public string BillingUnit {
            get {
                return this.billingUnitField;
            }
            set {
                this.billingUnitField = value;
            }
        }

        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        public bool UseChargebackForRegistration {
            get { return useChargebackForRegistrationField; }
            set { this.useChargebackForRegistrationField = value; }
        }
    }
}
