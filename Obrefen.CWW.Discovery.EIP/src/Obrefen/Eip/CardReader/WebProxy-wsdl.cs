using System;
using System.ServiceModel;
using Obrefen.EIP.WebServices;
using System.Xml.Serialization;


namespace Obrefen.EIP.CardReader {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
    public class ClearCardDataClientExtRequestType {
        
        private short deviceNumberField;
        
        private string uRLofClientField;
        
          [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
          public short DeviceNumber {
            get {
                return this.deviceNumberField;
            }
            set {
                this.deviceNumberField = value;
            }
          }

          [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
          public string URLofClient {
            get {
                return this.uRLofClientField;
            }
            set {
                this.uRLofClientField = value;
            }
          }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
    public class SetCardDataClientExtRequestType {
        
        private short deviceNumberField;
        
        private string uRLofClientField;
        
          [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
          public short DeviceNumber {
            get {
                return this.deviceNumberField;
            }
            set {
                this.deviceNumberField = value;
            }
          }

          [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
          public string URLofClient {
            get {
                return this.uRLofClientField;
            }
            set {
                this.uRLofClientField = value;
            }
          }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
    public class GetPeripheralsInfoResponseType {
        
        private string hwInfoField;
        
          [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
          public string hwInfo {
            get {
                return this.hwInfoField;
            }
            set {
                this.hwInfoField = value;
            }
          }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
    public class InterfaceVersionType {
        
        private short majorVersionField;
        
        private short minorVersionField;
        
        private short revisionField;
        
          [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
          public short MajorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                this.majorVersionField = value;
            }
          }

          [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
          public short MinorVersion {
            get {
                return this.minorVersionField;
            }
            set {
                this.minorVersionField = value;
            }
          }

          [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
          public short Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
          }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
    public class GetInterfaceVersionResponseType {
        
        private InterfaceVersionType versionField;
        
          [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
          public InterfaceVersionType Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
          }
    }
}
