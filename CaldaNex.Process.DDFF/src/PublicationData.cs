using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CaldaNex.Process.DDFF
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public class PublicationData : EntityBase<PublicationData>
    {
        
        private string schemaVersionField;
        
        private string publisherTypeField;
        
        private string publisherNameField;
        
        private string publisherVersionField;
        
        private string embeddedProxyVersionField;
        
        private string proxyCoreVersionField;
        
        private string publisherIDField;
        
        private string deviceUniqueIDField;
        
        private string deviceIDField;
        
        private string deviceToProxyAssociationIDField;
        
        private string deviceMacAddressField;
        
        private string remoteProxyAppMacAddressField;
        
        private int deviceManufacturerField;
        
        private string deviceModelField;
        
        private System.DateTime publishedTimestampField;
        
        private string productIDField;
        
        private System.DateTime valuesCollectedAtField;
        
        private uint publisherDataEntryRoleField;
        
        private string publisherDataEntryUserNameField;

        public PublicationData()
        {
            this.schemaVersionField = "unknown";
            this.publisherTypeField = "unknown";
            this.publisherNameField = null;
            this.publisherVersionField = "unknown";
            this.embeddedProxyVersionField = null;
            this.proxyCoreVersionField = null;
            this.publisherIDField = "unknown";
            this.deviceUniqueIDField = null;
            this.deviceIDField = null;
            this.deviceToProxyAssociationIDField = null;
            this.deviceMacAddressField = "unknown";
            this.remoteProxyAppMacAddressField = null;
            this.deviceManufacturerField = ((int)(253));
            this.deviceModelField = "unknown";
            this.publishedTimestampField = new System.DateTime(621356166000000000L);
            this.productIDField = "unknown";
            this.valuesCollectedAtField = new System.DateTime(621356166000000000L);
            this.publisherDataEntryRoleField = ((uint)(0));
            this.publisherDataEntryUserNameField = null;
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string SchemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string PublisherType {
            get {
                return this.publisherTypeField;
            }
            set {
                this.publisherTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string PublisherName {
            get {
                return this.publisherNameField;
            }
            set {
                this.publisherNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public string PublisherVersion {
            get {
                return this.publisherVersionField;
            }
            set {
                this.publisherVersionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public string EmbeddedProxyVersion {
            get {
                return this.embeddedProxyVersionField;
            }
            set {
                this.embeddedProxyVersionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        public string ProxyCoreVersion {
            get {
                return this.proxyCoreVersionField;
            }
            set {
                this.proxyCoreVersionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public string PublisherID {
            get {
                return this.publisherIDField;
            }
            set {
                this.publisherIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=7)]
        public string DeviceUniqueID {
            get {
                return this.deviceUniqueIDField;
            }
            set {
                this.deviceUniqueIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=8)]
        public string DeviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=9)]
        public string DeviceToProxyAssociationID {
            get {
                return this.deviceToProxyAssociationIDField;
            }
            set {
                this.deviceToProxyAssociationIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=10)]
        public string DeviceMacAddress {
            get {
                return this.deviceMacAddressField;
            }
            set {
                this.deviceMacAddressField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=11)]
        public string RemoteProxyAppMacAddress {
            get {
                return this.remoteProxyAppMacAddressField;
            }
            set {
                this.remoteProxyAppMacAddressField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=12)]
        public int DeviceManufacturer {
            get {
                return this.deviceManufacturerField;
            }
            set {
                this.deviceManufacturerField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=13)]
        public string DeviceModel {
            get {
                return this.deviceModelField;
            }
            set {
                this.deviceModelField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=14)]
        public System.DateTime PublishedTimestamp {
            get {
                return this.publishedTimestampField;
            }
            set {
                this.publishedTimestampField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=15)]
        public string ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=16)]
        public System.DateTime ValuesCollectedAt {
            get {
                return this.valuesCollectedAtField;
            }
            set {
                this.valuesCollectedAtField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=17)]
        [System.ComponentModel.DefaultValueAttribute(typeof(uint), "0")]
        public uint PublisherDataEntryRole {
            get {
                return this.publisherDataEntryRoleField;
            }
            set {
                this.publisherDataEntryRoleField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=18)]
        public string PublisherDataEntryUserName {
            get {
                return this.publisherDataEntryUserNameField;
            }
            set {
                this.publisherDataEntryUserNameField = value;
            }
        }
    }
}
