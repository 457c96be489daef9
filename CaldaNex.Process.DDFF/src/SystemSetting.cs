namespace CaldaNex.Process.DDFF
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SystemSetting : EntityBase<SystemSetting> {
        private SystemSettingCurrentPurgeSettingType currentPurgeSettingField;

        private bool currentPurgeSettingFieldSpecified;

        private SystemSettingCurrentSubstitutionSettingType currentSubstitutionSettingField;

        private bool currentSubstitutionSettingFieldSpecified;

        private uint billingConfigurationField;

        private SystemSettingChronicJetNVMSettingType chronicJetNVMSettingField;

        private bool chronicJetNVMSettingFieldSpecified;

        private uint paperTraysCurrentInstalledField;

        private bool paperTraysCurrentInstalledFieldSpecified;

        private uint a4BillingImpressionsModeSequenceNumberField;

        private uint marketRegionField;

        private uint servicePlanField;

        private uint _lowSupplyWarning;

        public SystemSetting() {
            this.billingConfigurationField = ((uint)(0));
            this.a4BillingImpressionsModeSequenceNumberField = ((uint)(0));
            this.marketRegionField = ((uint)(2));
            this.servicePlanField = ((uint)(100));
            this._lowSupplyWarning = ((uint)(0));
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SystemSettingCurrentPurgeSettingType CurrentPurgeSetting {
            get {
                return this.currentPurgeSettingField;
            }
            set {
                this.currentPurgeSettingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrentPurgeSettingSpecified {
            get {
                return this.currentPurgeSettingFieldSpecified;
            }
            set {
                this.currentPurgeSettingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SystemSettingCurrentSubstitutionSettingType CurrentSubstitutionSetting {
            get {
                return this.currentSubstitutionSettingField;
            }
            set {
                this.currentSubstitutionSettingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrentSubstitutionSettingSpecified {
            get {
                return this.currentSubstitutionSettingFieldSpecified;
            }
            set {
                this.currentSubstitutionSettingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint BillingConfiguration {
            get {
                return this.billingConfigurationField;
            }
            set {
                this.billingConfigurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SystemSettingChronicJetNVMSettingType ChronicJetNVMSetting {
            get {
                return this.chronicJetNVMSettingField;
            }
            set {
                this.chronicJetNVMSettingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChronicJetNVMSettingSpecified {
            get {
                return this.chronicJetNVMSettingFieldSpecified;
            }
            set {
                this.chronicJetNVMSettingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint PaperTraysCurrentInstalled {
            get {
                return this.paperTraysCurrentInstalledField;
            }
            set {
                this.paperTraysCurrentInstalledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaperTraysCurrentInstalledSpecified {
            get {
                return this.paperTraysCurrentInstalledFieldSpecified;
            }
            set {
                this.paperTraysCurrentInstalledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint A4BillingImpressionsModeSequenceNumber {
            get {
                return this.a4BillingImpressionsModeSequenceNumberField;
            }
            set {
                this.a4BillingImpressionsModeSequenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.ComponentModel.DefaultValueAttribute(typeof(uint), "2")]
        public uint MarketRegion {
            get {
                return this.marketRegionField;
            }
            set {
                this.marketRegionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.ComponentModel.DefaultValueAttribute(typeof(uint), "100")]
        public uint ServicePlan {
            get {
                return this.servicePlanField;
            }
            set {
                this.servicePlanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.ComponentModel.DefaultValueAttribute(typeof(uint), "0")]
        public uint LowSupplyWarning {
            get {
                return this._lowSupplyWarning;
            }
            set {
                this._lowSupplyWarning = value;
            }
        }
    }
}
