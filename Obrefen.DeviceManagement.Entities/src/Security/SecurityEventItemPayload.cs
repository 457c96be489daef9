using System;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Obrefen.DeviceManagement.Entities.Security
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/webservices/SecurityEvent/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example/webservices/SecurityEvent/1", IsNullable=false)]
    public class SecurityEventItemPayload 
    {
        private string breachDateField;

        private string breachTimeField;

        private string objectTamperedWithField;

        private string tamperingTypeField;

        private string processNameField;

        private string mACAddressField;

        private string userNameField;

        public string SecurityEventDate
        {
            get
            {
                return this.breachDateField;
            }
            set
            {
                this.breachDateField = value;
            }
        }

        public string SecurityEventTime
        {
            get
            {
                return this.breachTimeField;
            }
            set
            {
                this.breachTimeField = value;
            }
        }

        public string ObjectTamperedWith
        {
            get
            {
                return this.objectTamperedWithField;
            }
            set
            {
                this.objectTamperedWithField = value;
            }
        }

        public string TamperingType
        {
            get
            {
                return this.tamperingTypeField;
            }
            set
            {
                this.tamperingTypeField = value;
            }
        }

        public string ProcessName
        {
            get
            {
                return this.processNameField;
            }
            set
            {
                this.processNameField = value;
            }
        }

        public string MACAddress
        {
            get
            {
                return this.mACAddressField;
            }
            set
            {
                this.mACAddressField = value;
            }
        }

        public string UserName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }
    }
}
