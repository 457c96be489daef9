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
    public class CopyJobTicketJobProcessingInput {
        
        private string sidesField;
        
        private CTScaling scalingField;
        
        private string darknessField;
        
        private string sharpnessField;
        
        private CTContrast contrastField;
        
        private CTOriginalType originalTypeField;
        
        private string autoExposureField;
        
        private string saturationField;
        
        private string colorPresetField;
        
        private CTColorBalanceType colorBalanceField;
        
        private CTLayoutAdjustmentType layoutAdjustmentField;
        
        private CTNup nupField;
        
        public string Sides {
            get {
                return this.sidesField;
            }
            set {
                this.sidesField = value;
            }
        }
        
        public CTScaling Scaling {
            get {
                return this.scalingField;
            }
            set {
                this.scalingField = value;
            }
        }
        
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
        
        public CTOriginalType OriginalType {
            get {
                return this.originalTypeField;
            }
            set {
                this.originalTypeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Saturation {
            get {
                return this.saturationField;
            }
            set {
                this.saturationField = value;
            }
        }
        
        public string ColorPreset {
            get {
                return this.colorPresetField;
            }
            set {
                this.colorPresetField = value;
            }
        }
        
        public CTColorBalanceType ColorBalance {
            get {
                return this.colorBalanceField;
            }
            set {
                this.colorBalanceField = value;
            }
        }
        
        public CTLayoutAdjustmentType LayoutAdjustment {
            get {
                return this.layoutAdjustmentField;
            }
            set {
                this.layoutAdjustmentField = value;
            }
        }
        
        public CTNup Nup {
            get {
                return this.nupField;
            }
            set {
                this.nupField = value;
            }
        }
    }
}
