using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ServiceClient
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AutoInstallIPPDeviceMetadata", Namespace = "http://printservice.example/contract")]
    public class AutoInstallIPPDeviceMetadata : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string DeviceNameField;

        [OptionalField]
        private string ManufacturerField;

        [OptionalField]
        private string ModelNameField;

        [OptionalField]
        private Guid VirtualDeviceIdField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public string DeviceName
        {
            get { return DeviceNameField; }
            set
            {
                if (!object.ReferenceEquals(DeviceNameField, value))
                {
                    DeviceNameField = value;
                    RaisePropertyChanged("DeviceName");
                }
            }
        }

        [DataMember]
        public string Manufacturer
        {
            get { return ManufacturerField; }
            set
            {
                if (!object.ReferenceEquals(ManufacturerField, value))
                {
                    ManufacturerField = value;
                    RaisePropertyChanged("Manufacturer");
                }
            }
        }

        [DataMember]
        public string ModelName
        {
            get { return ModelNameField; }
            set
            {
                if (!object.ReferenceEquals(ModelNameField, value))
                {
                    ModelNameField = value;
                    RaisePropertyChanged("ModelName");
                }
            }
        }

        [DataMember]
        public Guid VirtualDeviceId
        {
            get { return VirtualDeviceIdField; }
            set
            {
                if (!VirtualDeviceIdField.Equals(value))
                {
                    VirtualDeviceIdField = value;
                    RaisePropertyChanged("VirtualDeviceId");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DriverModelByOSLanguage", Namespace = "http://printservice.example/contract")]
    public class DriverModelByOSLanguage : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string ModelNameField;

        [OptionalField]
        private string OSLanguageField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public string ModelName
        {
            get { return ModelNameField; }
            set
            {
                if (!object.ReferenceEquals(ModelNameField, value))
                {
                    ModelNameField = value;
                    RaisePropertyChanged("ModelName");
                }
            }
        }

        [DataMember]
        public string OSLanguage
        {
            get { return OSLanguageField; }
            set
            {
                if (!object.ReferenceEquals(OSLanguageField, value))
                {
                    OSLanguageField = value;
                    RaisePropertyChanged("OSLanguage");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AutoInstallDeviceMetadataBase", Namespace = "http://printservice.example/contract")]
    [KnownType(typeof(AutoInstallDefinitionFileMetadata))]
    public class AutoInstallDeviceMetadataBase : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private Guid AccountIdField;

        [OptionalField]
        private Guid IdField;

        [OptionalField]
        private string IpAddressV4Field;

        [OptionalField]
        private string NameField;

        [OptionalField]
        private DesktopClientOperatingSystems OperatingSystemField;

        [OptionalField]
        private string PrinterLanguageField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public Guid AccountId
        {
            get { return AccountIdField; }
            set
            {
                if (!AccountIdField.Equals(value))
                {
                    AccountIdField = value;
                    RaisePropertyChanged("AccountId");
                }
            }
        }

        [DataMember]
        public Guid Id
        {
            get { return IdField; }
            set
            {
                if (!IdField.Equals(value))
                {
                    IdField = value;
                    RaisePropertyChanged("Id");
                }
            }
        }

        [DataMember]
        public string IpAddressV4
        {
            get { return IpAddressV4Field; }
            set
            {
                if (!object.ReferenceEquals(IpAddressV4Field, value))
                {
                    IpAddressV4Field = value;
                    RaisePropertyChanged("IpAddressV4");
                }
            }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set
            {
                if (!object.ReferenceEquals(NameField, value))
                {
                    NameField = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        [DataMember]
        public DesktopClientOperatingSystems OperatingSystem
        {
            get { return OperatingSystemField; }
            set
            {
                if (!OperatingSystemField.Equals(value))
                {
                    OperatingSystemField = value;
                    RaisePropertyChanged("OperatingSystem");
                }
            }
        }

        [DataMember]
        public string PrinterLanguage
        {
            get { return PrinterLanguageField; }
            set
            {
                if (!object.ReferenceEquals(PrinterLanguageField, value))
                {
                    PrinterLanguageField = value;
                    RaisePropertyChanged("PrinterLanguage");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GhostscriptInstallParams", Namespace = "http://schemas.datacontract.org/2004/07/Obrefen.Cloud.CommonVPClient.ClientService")]
    public class GhostscriptInstallParams : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string InstallPathField;

        [OptionalField]
        private string PackageToInstallField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public string InstallPath
        {
            get { return InstallPathField; }
            set
            {
                if (!object.ReferenceEquals(InstallPathField, value))
                {
                    InstallPathField = value;
                    RaisePropertyChanged("InstallPath");
                }
            }
        }

        [DataMember]
        public string PackageToInstall
        {
            get { return PackageToInstallField; }
            set
            {
                if (!object.ReferenceEquals(PackageToInstallField, value))
                {
                    PackageToInstallField = value;
                    RaisePropertyChanged("PackageToInstall");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "InstallDeviceDefinitionData", Namespace = "http://schemas.datacontract.org/2004/07/Obrefen.Cloud.CommonVPClient.ClientService")]
    public class InstallDeviceDefinitionData : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string DefinitionFilePathField;

        [OptionalField]
        private Guid DeviceIdField;

        [OptionalField]
        private string DeviceNameField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public string DefinitionFilePath
        {
            get { return DefinitionFilePathField; }
            set
            {
                if (!object.ReferenceEquals(DefinitionFilePathField, value))
                {
                    DefinitionFilePathField = value;
                    RaisePropertyChanged("DefinitionFilePath");
                }
            }
        }

        [DataMember]
        public Guid DeviceId
        {
            get { return DeviceIdField; }
            set
            {
                if (!DeviceIdField.Equals(value))
                {
                    DeviceIdField = value;
                    RaisePropertyChanged("DeviceId");
                }
            }
        }

        [DataMember]
        public string DeviceName
        {
            get { return DeviceNameField; }
            set
            {
                if (!object.ReferenceEquals(DeviceNameField, value))
                {
                    DeviceNameField = value;
                    RaisePropertyChanged("DeviceName");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "IPPDeviceInstallationParameter", Namespace = "http://schemas.datacontract.org/2004/07/Obrefen.Cloud.CommonVPClient.ClientService")]
    public class IPPDeviceInstallationParameter : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private Guid DeviceIdField;

        [OptionalField]
        private string DeviceManufactureField;

        [OptionalField]
        private string DeviceModelField;

        [OptionalField]
        private string DeviceNameField;

        [OptionalField]
        private bool IsManualInstallationField;

        [OptionalField]
        private string JobOutputPathField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public Guid DeviceId
        {
            get { return DeviceIdField; }
            set
            {
                if (!DeviceIdField.Equals(value))
                {
                    DeviceIdField = value;
                    RaisePropertyChanged("DeviceId");
                }
            }
        }

        [DataMember]
        public string DeviceManufacture
        {
            get { return DeviceManufactureField; }
            set
            {
                if (!object.ReferenceEquals(DeviceManufactureField, value))
                {
                    DeviceManufactureField = value;
                    RaisePropertyChanged("DeviceManufacture");
                }
            }
        }

        [DataMember]
        public string DeviceModel
        {
            get { return DeviceModelField; }
            set
            {
                if (!object.ReferenceEquals(DeviceModelField, value))
                {
                    DeviceModelField = value;
                    RaisePropertyChanged("DeviceModel");
                }
            }
        }

        [DataMember]
        public string DeviceName
        {
            get { return DeviceNameField; }
            set
            {
                if (!object.ReferenceEquals(DeviceNameField, value))
                {
                    DeviceNameField = value;
                    RaisePropertyChanged("DeviceName");
                }
            }
        }

        [DataMember]
        public bool IsManualInstallation
        {
            get { return IsManualInstallationField; }
            set
            {
                if (!IsManualInstallationField.Equals(value))
                {
                    IsManualInstallationField = value;
                    RaisePropertyChanged("IsManualInstallation");
                }
            }
        }

        [DataMember]
        public string JobOutputPath
        {
            get { return JobOutputPathField; }
            set
            {
                if (!object.ReferenceEquals(JobOutputPathField, value))
                {
                    JobOutputPathField = value;
                    RaisePropertyChanged("JobOutputPath");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
