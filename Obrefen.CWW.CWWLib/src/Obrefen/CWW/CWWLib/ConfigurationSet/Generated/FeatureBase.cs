// The generated base of Feature (Feature.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of the settings its callers use,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults;
using System.Xml;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    public partial class FeatureBase : ConfigSetBase
    {
        protected bool _Changed;

        public FeatureBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public FeatureBase(System.Guid id)
        {
            _FeatureID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public FeatureBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected Guid _FeatureID;
        protected bool _BannerSheetEnabled;
        protected bool _BannerSheetValue;
        protected bool _DeviceStartupEnabled;
        protected bool _DeviceStartupValue;
        protected bool _InputTrayEnabled;
        protected int _InputTrayValue;
        protected bool _OrientationEnabled;
        protected int _OrientationValue;
        protected bool _SidesEnabled;
        protected int _SidesValue;
        protected bool _OutputBinEnabled;
        protected int _OutputBinValue;
        protected bool _BannerSheetTypeEnabled;
        protected int _BannerSheetTypeValue;
        protected bool _WalkUpPathwayServiceEnabled;
        protected string _WalkUpPathwayServiceValue;
        protected bool _WalkUpPathwayApplicationEnabled;
        protected string _WalkUpPathwayApplicationValue;
        protected bool _BannerSheetPrinterDriverOverrideEnabled;
        protected bool _BannerSheetPrinterDriverOverrideValue;
        protected bool _PCLBlankPageSuppressionEnabled;
        protected int _PCLBlankPageSuppressionValue;
        protected bool _XPSDefaultPrintModeEnabled;
        protected int _XPSDefaultPrintModeValue;
        protected bool _PaperFeedEdgeEnabled;
        protected int _PaperFeedEdgeValue;
        protected bool _PSDefaultPrintModeEnabled;
        protected int _PSDefaultPrintModeValue;
        protected bool _DeleteHeldJobsAfterEnabled;
        protected int _DeleteHeldJobsAfterValue;
        protected bool _DisplayOptionsEnabled;
        protected int _DisplayOptionsValue;
        protected bool _SoftwareLinksEnabled;
        protected int _SoftwareLinksValue;
        protected string _SoftwareLinksCustomValue;
        protected bool _DisplayNetworkInformationEnabled;
        protected int _DisplayNetworkInformationValue;
        protected bool _MethodReleasingSecurePrintJobsEnabled;
        protected int _MethodReleasingSecurePrintJobsValue;
        protected bool _ReleasePolicySecurePrintJobsEnabled;
        protected int _ReleasePolicySecurePrintJobsValue;
        protected bool _PasscodeLengthEnabled;
        protected int _PasscodeLengthValue;
        protected bool _ConcealJobNamesEnabled;
        protected int _ConcealJobNamesValue;
        protected bool _UserValidationPoliciesEnabled;
        protected int _UserValidationPoliciesValue;
        protected bool _UnidentifiedjobpoliciesEnabled;
        protected int _UnidentifiedjobpoliciesValue;
        protected bool _EnablementEnabled;
        protected int _Enablementvalue;
        protected bool _DisplayLoginNameEnabled;
        protected int _DisplayLoginNameValue;
        protected bool _DisplayJobOwnerEnabled;
        protected int _DisplayJobOwnerValue;
        protected bool _TwoSidedCopyEnabled;
        protected int _TwoSidedCopyValue;
        protected bool _CopyPresetScreenEnabled;
        protected int _CopyPresetScreenValue;
        protected bool _CopyOutputColorEnabled;
        protected int _CopyOutputColorValue;
        protected bool _ConfigResultRestrictToSAEnabled;
        protected bool _ConfigResultRestrictToSAValue;
        protected bool _PrintErrorSheetsEnabled;
        protected bool _PrintErrorSheetsValue;
        protected bool _ConfigDefaultCollateEnabled;
        protected bool _ConfigDefaultCollateValue;
        protected bool _OutputSpeedOptimizeForEnabled;
        protected int _OutputSpeedOptimizeForValue;
        protected bool _ScalePostScriptPCLEnabled;
        protected int _ScalePostScriptPCLValue;
        protected bool _InterruptPrintingEnabled;
        protected bool _InterruptPrintingValue;
        protected bool _AllowPrintAroundEnabled;
        protected int _AllowPrintAroundValue;
        protected bool _AllowPrintAroundAlternateEnabled;
        protected int _AllowPrintAroundAlternateValue;
        protected bool _FinisherHolePunchModeEnabled;
        protected int _FinisherHolePunchModeValue;
        protected bool _UnitsOfMeasureEnabled;
        protected int _UnitsOfMeasureValue;
        protected bool _OffsetCatchTrayOffsetModeEnabledEnabled;
        protected int _OffsetCatchTrayOffsetModeEnabledValue;

        [DataMember]
        [XmlAttribute]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set
            {
                _Changed = _Changed || !Equals(value, _IsNew);
                _IsNew = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid FeatureID
        {
            get { return _FeatureID; }
            set
            {
                _Changed = _Changed || !Equals(value, _FeatureID);
                _FeatureID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool BannerSheetEnabled
        {
            get { return _BannerSheetEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _BannerSheetEnabled);
                _BannerSheetEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool BannerSheetValue
        {
            get { return _BannerSheetValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _BannerSheetValue);
                _BannerSheetValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DeviceStartupEnabled
        {
            get { return _DeviceStartupEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DeviceStartupEnabled);
                _DeviceStartupEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DeviceStartupValue
        {
            get { return _DeviceStartupValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DeviceStartupValue);
                _DeviceStartupValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool InputTrayEnabled
        {
            get { return _InputTrayEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _InputTrayEnabled);
                _InputTrayEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int InputTrayValue
        {
            get { return _InputTrayValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _InputTrayValue);
                _InputTrayValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool OrientationEnabled
        {
            get { return _OrientationEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _OrientationEnabled);
                _OrientationEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int OrientationValue
        {
            get { return _OrientationValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _OrientationValue);
                _OrientationValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SidesEnabled
        {
            get { return _SidesEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SidesEnabled);
                _SidesEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SidesValue
        {
            get { return _SidesValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SidesValue);
                _SidesValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool OutputBinEnabled
        {
            get { return _OutputBinEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _OutputBinEnabled);
                _OutputBinEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int OutputBinValue
        {
            get { return _OutputBinValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _OutputBinValue);
                _OutputBinValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool BannerSheetTypeEnabled
        {
            get { return _BannerSheetTypeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _BannerSheetTypeEnabled);
                _BannerSheetTypeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int BannerSheetTypeValue
        {
            get { return _BannerSheetTypeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _BannerSheetTypeValue);
                _BannerSheetTypeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool WalkUpPathwayServiceEnabled
        {
            get { return _WalkUpPathwayServiceEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _WalkUpPathwayServiceEnabled);
                _WalkUpPathwayServiceEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string WalkUpPathwayServiceValue
        {
            get { return _WalkUpPathwayServiceValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _WalkUpPathwayServiceValue);
                _WalkUpPathwayServiceValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool WalkUpPathwayApplicationEnabled
        {
            get { return _WalkUpPathwayApplicationEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _WalkUpPathwayApplicationEnabled);
                _WalkUpPathwayApplicationEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string WalkUpPathwayApplicationValue
        {
            get { return _WalkUpPathwayApplicationValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _WalkUpPathwayApplicationValue);
                _WalkUpPathwayApplicationValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool BannerSheetPrinterDriverOverrideEnabled
        {
            get { return _BannerSheetPrinterDriverOverrideEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _BannerSheetPrinterDriverOverrideEnabled);
                _BannerSheetPrinterDriverOverrideEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool BannerSheetPrinterDriverOverrideValue
        {
            get { return _BannerSheetPrinterDriverOverrideValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _BannerSheetPrinterDriverOverrideValue);
                _BannerSheetPrinterDriverOverrideValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PCLBlankPageSuppressionEnabled
        {
            get { return _PCLBlankPageSuppressionEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PCLBlankPageSuppressionEnabled);
                _PCLBlankPageSuppressionEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PCLBlankPageSuppressionValue
        {
            get { return _PCLBlankPageSuppressionValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PCLBlankPageSuppressionValue);
                _PCLBlankPageSuppressionValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool XPSDefaultPrintModeEnabled
        {
            get { return _XPSDefaultPrintModeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _XPSDefaultPrintModeEnabled);
                _XPSDefaultPrintModeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int XPSDefaultPrintModeValue
        {
            get { return _XPSDefaultPrintModeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _XPSDefaultPrintModeValue);
                _XPSDefaultPrintModeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperFeedEdgeEnabled
        {
            get { return _PaperFeedEdgeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperFeedEdgeEnabled);
                _PaperFeedEdgeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperFeedEdgeValue
        {
            get { return _PaperFeedEdgeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperFeedEdgeValue);
                _PaperFeedEdgeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PSDefaultPrintModeEnabled
        {
            get { return _PSDefaultPrintModeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PSDefaultPrintModeEnabled);
                _PSDefaultPrintModeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PSDefaultPrintModeValue
        {
            get { return _PSDefaultPrintModeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PSDefaultPrintModeValue);
                _PSDefaultPrintModeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DeleteHeldJobsAfterEnabled
        {
            get { return _DeleteHeldJobsAfterEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DeleteHeldJobsAfterEnabled);
                _DeleteHeldJobsAfterEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DeleteHeldJobsAfterValue
        {
            get { return _DeleteHeldJobsAfterValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DeleteHeldJobsAfterValue);
                _DeleteHeldJobsAfterValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DisplayOptionsEnabled
        {
            get { return _DisplayOptionsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisplayOptionsEnabled);
                _DisplayOptionsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DisplayOptionsValue
        {
            get { return _DisplayOptionsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisplayOptionsValue);
                _DisplayOptionsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SoftwareLinksEnabled
        {
            get { return _SoftwareLinksEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoftwareLinksEnabled);
                _SoftwareLinksEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SoftwareLinksValue
        {
            get { return _SoftwareLinksValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoftwareLinksValue);
                _SoftwareLinksValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string SoftwareLinksCustomValue
        {
            get { return _SoftwareLinksCustomValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoftwareLinksCustomValue);
                _SoftwareLinksCustomValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DisplayNetworkInformationEnabled
        {
            get { return _DisplayNetworkInformationEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisplayNetworkInformationEnabled);
                _DisplayNetworkInformationEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DisplayNetworkInformationValue
        {
            get { return _DisplayNetworkInformationValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisplayNetworkInformationValue);
                _DisplayNetworkInformationValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MethodReleasingSecurePrintJobsEnabled
        {
            get { return _MethodReleasingSecurePrintJobsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MethodReleasingSecurePrintJobsEnabled);
                _MethodReleasingSecurePrintJobsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int MethodReleasingSecurePrintJobsValue
        {
            get { return _MethodReleasingSecurePrintJobsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MethodReleasingSecurePrintJobsValue);
                _MethodReleasingSecurePrintJobsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ReleasePolicySecurePrintJobsEnabled
        {
            get { return _ReleasePolicySecurePrintJobsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ReleasePolicySecurePrintJobsEnabled);
                _ReleasePolicySecurePrintJobsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ReleasePolicySecurePrintJobsValue
        {
            get { return _ReleasePolicySecurePrintJobsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ReleasePolicySecurePrintJobsValue);
                _ReleasePolicySecurePrintJobsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PasscodeLengthEnabled
        {
            get { return _PasscodeLengthEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PasscodeLengthEnabled);
                _PasscodeLengthEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PasscodeLengthValue
        {
            get { return _PasscodeLengthValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PasscodeLengthValue);
                _PasscodeLengthValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ConcealJobNamesEnabled
        {
            get { return _ConcealJobNamesEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ConcealJobNamesEnabled);
                _ConcealJobNamesEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ConcealJobNamesValue
        {
            get { return _ConcealJobNamesValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ConcealJobNamesValue);
                _ConcealJobNamesValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool UserValidationPoliciesEnabled
        {
            get { return _UserValidationPoliciesEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserValidationPoliciesEnabled);
                _UserValidationPoliciesEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int UserValidationPoliciesValue
        {
            get { return _UserValidationPoliciesValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserValidationPoliciesValue);
                _UserValidationPoliciesValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool UnidentifiedjobpoliciesEnabled
        {
            get { return _UnidentifiedjobpoliciesEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _UnidentifiedjobpoliciesEnabled);
                _UnidentifiedjobpoliciesEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int UnidentifiedjobpoliciesValue
        {
            get { return _UnidentifiedjobpoliciesValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _UnidentifiedjobpoliciesValue);
                _UnidentifiedjobpoliciesValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnablementEnabled
        {
            get { return _EnablementEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnablementEnabled);
                _EnablementEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Enablementvalue
        {
            get { return _Enablementvalue; }
            set
            {
                _Changed = _Changed || !Equals(value, _Enablementvalue);
                _Enablementvalue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DisplayLoginNameEnabled
        {
            get { return _DisplayLoginNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisplayLoginNameEnabled);
                _DisplayLoginNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DisplayLoginNameValue
        {
            get { return _DisplayLoginNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisplayLoginNameValue);
                _DisplayLoginNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DisplayJobOwnerEnabled
        {
            get { return _DisplayJobOwnerEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisplayJobOwnerEnabled);
                _DisplayJobOwnerEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DisplayJobOwnerValue
        {
            get { return _DisplayJobOwnerValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisplayJobOwnerValue);
                _DisplayJobOwnerValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TwoSidedCopyEnabled
        {
            get { return _TwoSidedCopyEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _TwoSidedCopyEnabled);
                _TwoSidedCopyEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TwoSidedCopyValue
        {
            get { return _TwoSidedCopyValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _TwoSidedCopyValue);
                _TwoSidedCopyValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool CopyPresetScreenEnabled
        {
            get { return _CopyPresetScreenEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _CopyPresetScreenEnabled);
                _CopyPresetScreenEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int CopyPresetScreenValue
        {
            get { return _CopyPresetScreenValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _CopyPresetScreenValue);
                _CopyPresetScreenValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool CopyOutputColorEnabled
        {
            get { return _CopyOutputColorEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _CopyOutputColorEnabled);
                _CopyOutputColorEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int CopyOutputColorValue
        {
            get { return _CopyOutputColorValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _CopyOutputColorValue);
                _CopyOutputColorValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ConfigResultRestrictToSAEnabled
        {
            get { return _ConfigResultRestrictToSAEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ConfigResultRestrictToSAEnabled);
                _ConfigResultRestrictToSAEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ConfigResultRestrictToSAValue
        {
            get { return _ConfigResultRestrictToSAValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ConfigResultRestrictToSAValue);
                _ConfigResultRestrictToSAValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PrintErrorSheetsEnabled
        {
            get { return _PrintErrorSheetsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrintErrorSheetsEnabled);
                _PrintErrorSheetsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PrintErrorSheetsValue
        {
            get { return _PrintErrorSheetsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrintErrorSheetsValue);
                _PrintErrorSheetsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ConfigDefaultCollateEnabled
        {
            get { return _ConfigDefaultCollateEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ConfigDefaultCollateEnabled);
                _ConfigDefaultCollateEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ConfigDefaultCollateValue
        {
            get { return _ConfigDefaultCollateValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ConfigDefaultCollateValue);
                _ConfigDefaultCollateValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool OutputSpeedOptimizeForEnabled
        {
            get { return _OutputSpeedOptimizeForEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _OutputSpeedOptimizeForEnabled);
                _OutputSpeedOptimizeForEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int OutputSpeedOptimizeForValue
        {
            get { return _OutputSpeedOptimizeForValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _OutputSpeedOptimizeForValue);
                _OutputSpeedOptimizeForValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ScalePostScriptPCLEnabled
        {
            get { return _ScalePostScriptPCLEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScalePostScriptPCLEnabled);
                _ScalePostScriptPCLEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ScalePostScriptPCLValue
        {
            get { return _ScalePostScriptPCLValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScalePostScriptPCLValue);
                _ScalePostScriptPCLValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool InterruptPrintingEnabled
        {
            get { return _InterruptPrintingEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _InterruptPrintingEnabled);
                _InterruptPrintingEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool InterruptPrintingValue
        {
            get { return _InterruptPrintingValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _InterruptPrintingValue);
                _InterruptPrintingValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AllowPrintAroundEnabled
        {
            get { return _AllowPrintAroundEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _AllowPrintAroundEnabled);
                _AllowPrintAroundEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int AllowPrintAroundValue
        {
            get { return _AllowPrintAroundValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _AllowPrintAroundValue);
                _AllowPrintAroundValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AllowPrintAroundAlternateEnabled
        {
            get { return _AllowPrintAroundAlternateEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _AllowPrintAroundAlternateEnabled);
                _AllowPrintAroundAlternateEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int AllowPrintAroundAlternateValue
        {
            get { return _AllowPrintAroundAlternateValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _AllowPrintAroundAlternateValue);
                _AllowPrintAroundAlternateValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FinisherHolePunchModeEnabled
        {
            get { return _FinisherHolePunchModeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _FinisherHolePunchModeEnabled);
                _FinisherHolePunchModeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int FinisherHolePunchModeValue
        {
            get { return _FinisherHolePunchModeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _FinisherHolePunchModeValue);
                _FinisherHolePunchModeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool UnitsOfMeasureEnabled
        {
            get { return _UnitsOfMeasureEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _UnitsOfMeasureEnabled);
                _UnitsOfMeasureEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int UnitsOfMeasureValue
        {
            get { return _UnitsOfMeasureValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _UnitsOfMeasureValue);
                _UnitsOfMeasureValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool OffsetCatchTrayOffsetModeEnabledEnabled
        {
            get { return _OffsetCatchTrayOffsetModeEnabledEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _OffsetCatchTrayOffsetModeEnabledEnabled);
                _OffsetCatchTrayOffsetModeEnabledEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int OffsetCatchTrayOffsetModeEnabledValue
        {
            get { return _OffsetCatchTrayOffsetModeEnabledValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _OffsetCatchTrayOffsetModeEnabledValue);
                _OffsetCatchTrayOffsetModeEnabledValue = value;
            }
        }

        /// <summary>Persists the settings when they changed: a printer is written to directly.</summary>
        public override void Save()
        {
            if (_Changed && IsPrinter)
                SaveToDevice();
        }

        protected override void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }
    }
}
