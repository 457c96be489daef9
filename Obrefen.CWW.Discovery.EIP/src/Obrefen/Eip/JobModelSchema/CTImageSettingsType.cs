using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Obrefen.EIP.JobModelSchema {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CTImageSettingsType {
        
        private string bitsPerPixelField;
        
        private bool optimizedForFastWebViewField;

        private bool optimizedForFastWebViewFieldSpecified;

        private string searchableTextField;
        
        private string sourceDocumentLanguagesField;

        private CTCompressionQualitySettingType compressionQualitySettingField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string BitsPerPixel {
            get {
                return this.bitsPerPixelField;
            }
            set {
                this.bitsPerPixelField = value;
            }
        }
        
        public bool OptimizedForFastWebView {
            get {
                return this.optimizedForFastWebViewField;
            }
            set {
                this.optimizedForFastWebViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OptimizedForFastWebViewSpecified {
            get {
                return this.optimizedForFastWebViewFieldSpecified;
            }
            set {
                this.optimizedForFastWebViewFieldSpecified = value;
            }
        }
        
        public string SearchableText {
            get {
                return this.searchableTextField;
            }
            set {
                this.searchableTextField = value;
            }
        }
        
        public string SourceDocumentLanguages {
            get {
                return this.sourceDocumentLanguagesField;
            }
            set {
                this.sourceDocumentLanguagesField = value;
            }
        }

        public CTCompressionQualitySettingType CompressionQualitySetting {
            get {
                return this.compressionQualitySettingField;
            }
            set {
                this.compressionQualitySettingField = value;
            }
        }
    }
}
