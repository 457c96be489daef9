namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Configuration : EntityBase<Configuration> {
        private PrinterQueue[] printerQueueCollectionField;

        private SoftwareConfiguration[] softwareConfigurationCollectionField;

        private InstalledComponent[] installedComponentCollectionField;

        private SystemSetting[] systemSettingCollectionField;

        private GenericSetting[] genericSettingCollectionField;

        private PlatformInformation[] platformInformationCollectionField;

        private SystemNetworkConfiguration[] systemNetworkConfigurationCollectionField;

        private MachineModuleConfiguration[] machineModuleConfigurationCollectionField;

        private Policy[] policyCollectionField;

        private ModuleInfo[] moduleInfoCollectionField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PrinterQueue", IsNullable=false)]
        public PrinterQueue[] PrinterQueueCollection {
            get {
                return this.printerQueueCollectionField;
            }
            set {
                this.printerQueueCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SoftwareConfiguration", IsNullable=false)]
        public SoftwareConfiguration[] SoftwareConfigurationCollection {
            get {
                return this.softwareConfigurationCollectionField;
            }
            set {
                this.softwareConfigurationCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("InstalledComponent", IsNullable=false)]
        public InstalledComponent[] InstalledComponentCollection {
            get {
                return this.installedComponentCollectionField;
            }
            set {
                this.installedComponentCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SystemSetting", IsNullable=false)]
        public SystemSetting[] SystemSettingCollection {
            get {
                return this.systemSettingCollectionField;
            }
            set {
                this.systemSettingCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("GenericSetting", IsNullable=false)]
        public GenericSetting[] GenericSettingCollection {
            get {
                return this.genericSettingCollectionField;
            }
            set {
                this.genericSettingCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PlatformInformation", IsNullable=false)]
        public PlatformInformation[] PlatformInformationCollection {
            get {
                return this.platformInformationCollectionField;
            }
            set {
                this.platformInformationCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SystemNetworkConfiguration", IsNullable=false)]
        public SystemNetworkConfiguration[] SystemNetworkConfigurationCollection {
            get {
                return this.systemNetworkConfigurationCollectionField;
            }
            set {
                this.systemNetworkConfigurationCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MachineModuleConfiguration", IsNullable=false)]
        public MachineModuleConfiguration[] MachineModuleConfigurationCollection {
            get {
                return this.machineModuleConfigurationCollectionField;
            }
            set {
                this.machineModuleConfigurationCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Policy", IsNullable=false)]
        public Policy[] PolicyCollection {
            get {
                return this.policyCollectionField;
            }
            set {
                this.policyCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ModuleInfo", IsNullable=false)]
        public ModuleInfo[] ModuleInfoCollection {
            get {
                return this.moduleInfoCollectionField;
            }
            set {
                this.moduleInfoCollectionField = value;
            }
        }
    }
}
