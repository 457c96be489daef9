using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.GALDELOR.RemoteDeviceManagement.XDMPolicy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute("XDMPolicy", Namespace="http://www.obrefen.com/gardetra/100/", IsNullable=false)]
    [Serializable]
    public class XDMPolicyType {
        
        private bool isObrefenOnlyField;
        
        private bool isManufacturerOverrideRestrictedField;
        
        private AssetPartioningMode assetPartioningModeField;

        /// <summary>
        /// Constructor of XDMPolicyType class
        /// </summary>
        public XDMPolicyType()
        {
            this.isObrefenOnlyField = false;
            this.isManufacturerOverrideRestrictedField = false;
        }

        public bool IsObrefenOnly {
            get {
                return this.isObrefenOnlyField;
            }
            set {
                this.isObrefenOnlyField = value;
            }
        }
        
        public bool IsManufacturerOverrideRestricted {
            get {
                return this.isManufacturerOverrideRestrictedField;
            }
            set {
                this.isManufacturerOverrideRestrictedField = value;
            }
        }

        public AssetPartioningMode AssetPartioningMode
        {
            get
            {
                return this.assetPartioningModeField;
            }
            set
            {
                this.assetPartioningModeField = value;
            }
        }
    }
}
