namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCustomerDataReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceManagerMigrationCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetPrinterInstallUrlReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetPrinterDetailsReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindSimilarPrinterReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteDeviceCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceWebRequestReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInScopeAssetsCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportDataCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RestoreCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetAssetPropertiesReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetAssetReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetAssetNumberAndLocationCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StopDiscoveryCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RunDiscoveryCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetLicenseCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MoveAccountRegistrationCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetSiteInfoCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintTestPageCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FetchDeviceFileCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TroubleshootDeviceCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateFirmwareCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUpdatedStatusCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeManagedStatusCommandReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetBackupFileReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetSettingsReturnType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RebootCommandReturnType))]
    public abstract class CommandReturnType {
        
        private CommandStatusType statusField;

        public CommandStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
}
