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
    public class CTRequiredMediaType {
        
        private string trayNameField;
        
        private string mediaTypeField;
        
        private string mediaColorField;
        
        private CTInputMediaSize mediaSizeField;
        
        private string feedOrientationField;
        
        public string TrayName {
            get {
                return this.trayNameField;
            }
            set {
                this.trayNameField = value;
            }
        }
        
        public string MediaType {
            get {
                return this.mediaTypeField;
            }
            set {
                this.mediaTypeField = value;
            }
        }
        
        public string MediaColor {
            get {
                return this.mediaColorField;
            }
            set {
                this.mediaColorField = value;
            }
        }
        
        public CTInputMediaSize MediaSize {
            get {
                return this.mediaSizeField;
            }
            set {
                this.mediaSizeField = value;
            }
        }
        
        public string FeedOrientation {
            get {
                return this.feedOrientationField;
            }
            set {
                this.feedOrientationField = value;
            }
        }
    }
}
