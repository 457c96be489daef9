using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Obrefen.EIP.JobModelSchema {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ScanJobTicketJobProcessingInputImageOptions {
        
        private string darknessField;
        
        private string sharpnessField;
        
        private CTContrast contrastField;
        
        private string autoExposureField;
        
        private string resolutionField;
        
        private string saturationField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Darkness {
            get {
                return this.darknessField;
            }
            set {
                this.darknessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Sharpness {
            get {
                return this.sharpnessField;
            }
            set {
                this.sharpnessField = value;
            }
        }
        
        public CTContrast Contrast {
            get {
                return this.contrastField;
            }
            set {
                this.contrastField = value;
            }
        }
        
        public string AutoExposure {
            get {
                return this.autoExposureField;
            }
            set {
                this.autoExposureField = value;
            }
        }
        
        public string Resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Saturation {
            get {
                return this.saturationField;
            }
            set {
                this.saturationField = value;
            }
        }
    }
}
