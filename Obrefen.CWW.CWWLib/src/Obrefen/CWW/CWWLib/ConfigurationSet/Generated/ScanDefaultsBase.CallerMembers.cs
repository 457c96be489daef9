// Members of the generated base ScanDefaultsBase that ScanDefaults's callers use and the generated files lacked (fields the derived
// class sets, and the change-tracking properties over them), in the same generated form; types from how the callers
// read and write them.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public partial class ScanDefaultsBase
    {
        protected bool _BgImageSuppressionEnabled;
        protected int _BgImageSuppressionValue;
        protected bool _FileQualitySizeEnabled;
        protected int _FileQualitySizeValue;
        protected bool _OriginalTypeEnabled;
        protected int _OriginalTypeValue;
        protected bool _HowOriginalWasProducedEnabled;
        protected int _HowOriginalWasProducedValue;
        protected bool _SaturationEnabled;
        protected int _SaturationValue;
        protected bool _LightenDarkenEnabled;
        protected int _LightenDarkenValue;
        protected bool _SharpnessEnabled;
        protected int _SharpnessValue;
        protected bool _ContrastEnabled;
        protected int _ContrastValue;
        protected bool _ConfirmationSheetEnabled;
        protected int _ConfirmationSheetValue;
        protected bool _SaveJobLogInRepositoryEnabled;
        protected int _SaveJobLogInRepositoryValue;
        protected bool _OutputColorEnabled;
        protected int _OutputColorValue;
        protected bool _TwoSidedScanningEnabled;
        protected int _TwoSidedScanningValue;

        [DataMember]
        [XmlAttribute]
        public virtual bool BgImageSuppressionEnabled
        {
            get { return _BgImageSuppressionEnabled; }
            set { _Changed = _Changed || !Equals(value, _BgImageSuppressionEnabled); _BgImageSuppressionEnabled = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int BgImageSuppressionValue
        {
            get { return _BgImageSuppressionValue; }
            set { _Changed = _Changed || !Equals(value, _BgImageSuppressionValue); _BgImageSuppressionValue = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FileQualitySizeEnabled
        {
            get { return _FileQualitySizeEnabled; }
            set { _Changed = _Changed || !Equals(value, _FileQualitySizeEnabled); _FileQualitySizeEnabled = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int FileQualitySizeValue
        {
            get { return _FileQualitySizeValue; }
            set { _Changed = _Changed || !Equals(value, _FileQualitySizeValue); _FileQualitySizeValue = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool OriginalTypeEnabled
        {
            get { return _OriginalTypeEnabled; }
            set { _Changed = _Changed || !Equals(value, _OriginalTypeEnabled); _OriginalTypeEnabled = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int OriginalTypeValue
        {
            get { return _OriginalTypeValue; }
            set { _Changed = _Changed || !Equals(value, _OriginalTypeValue); _OriginalTypeValue = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool HowOriginalWasProducedEnabled
        {
            get { return _HowOriginalWasProducedEnabled; }
            set { _Changed = _Changed || !Equals(value, _HowOriginalWasProducedEnabled); _HowOriginalWasProducedEnabled = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int HowOriginalWasProducedValue
        {
            get { return _HowOriginalWasProducedValue; }
            set { _Changed = _Changed || !Equals(value, _HowOriginalWasProducedValue); _HowOriginalWasProducedValue = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SaturationEnabled
        {
            get { return _SaturationEnabled; }
            set { _Changed = _Changed || !Equals(value, _SaturationEnabled); _SaturationEnabled = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SaturationValue
        {
            get { return _SaturationValue; }
            set { _Changed = _Changed || !Equals(value, _SaturationValue); _SaturationValue = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool LightenDarkenEnabled
        {
            get { return _LightenDarkenEnabled; }
            set { _Changed = _Changed || !Equals(value, _LightenDarkenEnabled); _LightenDarkenEnabled = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int LightenDarkenValue
        {
            get { return _LightenDarkenValue; }
            set { _Changed = _Changed || !Equals(value, _LightenDarkenValue); _LightenDarkenValue = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SharpnessEnabled
        {
            get { return _SharpnessEnabled; }
            set { _Changed = _Changed || !Equals(value, _SharpnessEnabled); _SharpnessEnabled = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SharpnessValue
        {
            get { return _SharpnessValue; }
            set { _Changed = _Changed || !Equals(value, _SharpnessValue); _SharpnessValue = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ContrastEnabled
        {
            get { return _ContrastEnabled; }
            set { _Changed = _Changed || !Equals(value, _ContrastEnabled); _ContrastEnabled = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ContrastValue
        {
            get { return _ContrastValue; }
            set { _Changed = _Changed || !Equals(value, _ContrastValue); _ContrastValue = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ConfirmationSheetEnabled
        {
            get { return _ConfirmationSheetEnabled; }
            set { _Changed = _Changed || !Equals(value, _ConfirmationSheetEnabled); _ConfirmationSheetEnabled = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ConfirmationSheetValue
        {
            get { return _ConfirmationSheetValue; }
            set { _Changed = _Changed || !Equals(value, _ConfirmationSheetValue); _ConfirmationSheetValue = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SaveJobLogInRepositoryEnabled
        {
            get { return _SaveJobLogInRepositoryEnabled; }
            set { _Changed = _Changed || !Equals(value, _SaveJobLogInRepositoryEnabled); _SaveJobLogInRepositoryEnabled = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SaveJobLogInRepositoryValue
        {
            get { return _SaveJobLogInRepositoryValue; }
            set { _Changed = _Changed || !Equals(value, _SaveJobLogInRepositoryValue); _SaveJobLogInRepositoryValue = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool OutputColorEnabled
        {
            get { return _OutputColorEnabled; }
            set { _Changed = _Changed || !Equals(value, _OutputColorEnabled); _OutputColorEnabled = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int OutputColorValue
        {
            get { return _OutputColorValue; }
            set { _Changed = _Changed || !Equals(value, _OutputColorValue); _OutputColorValue = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TwoSidedScanningEnabled
        {
            get { return _TwoSidedScanningEnabled; }
            set { _Changed = _Changed || !Equals(value, _TwoSidedScanningEnabled); _TwoSidedScanningEnabled = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TwoSidedScanningValue
        {
            get { return _TwoSidedScanningValue; }
            set { _Changed = _Changed || !Equals(value, _TwoSidedScanningValue); _TwoSidedScanningValue = value; }
        }
    }
}
