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
    public class ScanJobTicketJobProcessingInput {
        
        private string colorModeField;
        
        private string sidesField;
        
        private CTOriginalType originalTypeField;
        
        private ScanJobTicketJobProcessingInputImageOptions imageOptionsField;
        
        private CTLayoutAdjustmentType layoutAdjustmentField;
        
        private CTImageSettingsType imageSettingsField;
        
        private CTAccountingType accountingField;
        
        public string ColorMode {
            get {
                return this.colorModeField;
            }
            set {
                this.colorModeField = value;
            }
        }
        
        public string Sides {
            get {
                return this.sidesField;
            }
            set {
                this.sidesField = value;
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
        
        public ScanJobTicketJobProcessingInputImageOptions ImageOptions {
            get {
                return this.imageOptionsField;
            }
            set {
                this.imageOptionsField = value;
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
        
        public CTImageSettingsType ImageSettings {
            get {
                return this.imageSettingsField;
            }
            set {
                this.imageSettingsField = value;
            }
        }
        
        public CTAccountingType Accounting {
            get {
                return this.accountingField;
            }
            set {
                this.accountingField = value;
            }
        }
    }
}
