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
    public class ScanJob {
        
        private schemaVersionType schemaVersionField;
        
        private JobInfo jobInfoField;
        
        private ScanJobTicket scanJobTicketField;
        
        private ScanJobTicket scanJobReceiptField;
        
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
        
        public ScanJobTicket ScanJobTicket {
            get {
                return this.scanJobTicketField;
            }
            set {
                this.scanJobTicketField = value;
            }
        }
        
        public ScanJobTicket ScanJobReceipt {
            get {
                return this.scanJobReceiptField;
            }
            set {
                this.scanJobReceiptField = value;
            }
        }
    }
}
