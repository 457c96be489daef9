namespace Obrefen.Cloud.CommonVPClient.ServiceClient {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceInstallParameter", Namespace="http://cloudprint.cloudapp.net/contract")]
    [System.SerializableAttribute()]
    public partial class DeviceInstallParameter : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrefen.Cloud.CommonVPClient.ServiceClient.DeviceDriver DeviceDriverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DeviceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinisherKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FinisherKeySupportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IpAddressV4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SysObjectIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrefen.Cloud.CommonVPClient.ServiceClient.AutoInstallDefinitionFileMetadata[] DefinitionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrefen.Cloud.CommonVPClient.ServiceClient.AutoInstallIPPDeviceMetadata[] IPPDriversField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrefen.Cloud.CommonVPClient.ServiceClient.DeviceDriver DeviceDriver {
            get {
                return this.DeviceDriverField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceDriverField, value) != true)) {
                    this.DeviceDriverField = value;
                    this.RaisePropertyChanged("DeviceDriver");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                if ((this.DeviceIdField.Equals(value) != true)) {
                    this.DeviceIdField = value;
                    this.RaisePropertyChanged("DeviceId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceName {
            get {
                return this.DeviceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceNameField, value) != true)) {
                    this.DeviceNameField = value;
                    this.RaisePropertyChanged("DeviceName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinisherKey {
            get {
                return this.FinisherKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.FinisherKeyField, value) != true)) {
                    this.FinisherKeyField = value;
                    this.RaisePropertyChanged("FinisherKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FinisherKeySupported {
            get {
                return this.FinisherKeySupportedField;
            }
            set {
                if ((this.FinisherKeySupportedField.Equals(value) != true)) {
                    this.FinisherKeySupportedField = value;
                    this.RaisePropertyChanged("FinisherKeySupported");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IpAddressV4 {
            get {
                return this.IpAddressV4Field;
            }
            set {
                if ((object.ReferenceEquals(this.IpAddressV4Field, value) != true)) {
                    this.IpAddressV4Field = value;
                    this.RaisePropertyChanged("IpAddressV4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SysObjectId {
            get {
                return this.SysObjectIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SysObjectIdField, value) != true)) {
                    this.SysObjectIdField = value;
                    this.RaisePropertyChanged("SysObjectId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public Obrefen.Cloud.CommonVPClient.ServiceClient.AutoInstallDefinitionFileMetadata[] Definitions {
            get {
                return this.DefinitionsField;
            }
            set {
                if ((object.ReferenceEquals(this.DefinitionsField, value) != true)) {
                    this.DefinitionsField = value;
                    this.RaisePropertyChanged("Definitions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public Obrefen.Cloud.CommonVPClient.ServiceClient.AutoInstallIPPDeviceMetadata[] IPPDrivers {
            get {
                return this.IPPDriversField;
            }
            set {
                if ((object.ReferenceEquals(this.IPPDriversField, value) != true)) {
                    this.IPPDriversField = value;
                    this.RaisePropertyChanged("IPPDrivers");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceDriver", Namespace="http://cloudprint.cloudapp.net/contract")]
    [System.SerializableAttribute()]
    public partial class DeviceDriver : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CatFileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DeviceDriverIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obrefen.Cloud.CommonVPClient.ServiceClient.DriverModelByOSLanguage[] DriverModelByOSLanguageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InfFileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsGpdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManufacturerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrinterLanguageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObrefenGlobalPrintDriverField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CatFile {
            get {
                return this.CatFileField;
            }
            set {
                if ((object.ReferenceEquals(this.CatFileField, value) != true)) {
                    this.CatFileField = value;
                    this.RaisePropertyChanged("CatFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DeviceDriverId {
            get {
                return this.DeviceDriverIdField;
            }
            set {
                if ((this.DeviceDriverIdField.Equals(value) != true)) {
                    this.DeviceDriverIdField = value;
                    this.RaisePropertyChanged("DeviceDriverId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrefen.Cloud.CommonVPClient.ServiceClient.DriverModelByOSLanguage[] DriverModelByOSLanguage {
            get {
                return this.DriverModelByOSLanguageField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverModelByOSLanguageField, value) != true)) {
                    this.DriverModelByOSLanguageField = value;
                    this.RaisePropertyChanged("DriverModelByOSLanguage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNameField, value) != true)) {
                    this.FileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InfFile {
            get {
                return this.InfFileField;
            }
            set {
                if ((object.ReferenceEquals(this.InfFileField, value) != true)) {
                    this.InfFileField = value;
                    this.RaisePropertyChanged("InfFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGpd {
            get {
                return this.IsGpdField;
            }
            set {
                if ((this.IsGpdField.Equals(value) != true)) {
                    this.IsGpdField = value;
                    this.RaisePropertyChanged("IsGpd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Manufacturer {
            get {
                return this.ManufacturerField;
            }
            set {
                if ((object.ReferenceEquals(this.ManufacturerField, value) != true)) {
                    this.ManufacturerField = value;
                    this.RaisePropertyChanged("Manufacturer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model {
            get {
                return this.ModelField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelField, value) != true)) {
                    this.ModelField = value;
                    this.RaisePropertyChanged("Model");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrinterLanguage {
            get {
                return this.PrinterLanguageField;
            }
            set {
                if ((object.ReferenceEquals(this.PrinterLanguageField, value) != true)) {
                    this.PrinterLanguageField = value;
                    this.RaisePropertyChanged("PrinterLanguage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObrefenGlobalPrintDriver {
            get {
                return this.ObrefenGlobalPrintDriverField;
            }
            set {
                if ((object.ReferenceEquals(this.ObrefenGlobalPrintDriverField, value) != true)) {
                    this.ObrefenGlobalPrintDriverField = value;
                    this.RaisePropertyChanged("ObrefenGlobalPrintDriver");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
