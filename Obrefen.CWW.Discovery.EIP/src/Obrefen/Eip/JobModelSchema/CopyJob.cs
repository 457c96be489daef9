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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1", IsNullable=false)]
    public class CopyJob {
        
        private schemaVersionType schemaVersionField;
        
        private JobInfo jobInfoField;
        
        private CopyJobTicket copyJobTicketField;
        
        private CopyJobTicket copyJobReceiptField;
        
        public schemaVersionType schemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
            }
        }
        
        public JobInfo JobInfo {
            get {
                return this.jobInfoField;
            }
            set {
                this.jobInfoField = value;
            }
        }
        
        public CopyJobTicket CopyJobTicket {
            get {
                return this.copyJobTicketField;
            }
            set {
                this.copyJobTicketField = value;
            }
        }
        
        public CopyJobTicket CopyJobReceipt {
            get {
                return this.copyJobReceiptField;
            }
            set {
                this.copyJobReceiptField = value;
            }
        }
    }
}
