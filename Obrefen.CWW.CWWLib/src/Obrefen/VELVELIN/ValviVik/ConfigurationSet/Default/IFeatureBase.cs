using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// IFeatureBase
    /// </summary>
    [ConfigurationSummaryInfo("Common_FeatureConfigurationOption", IndexType.ConfigurationSummaryDefault, SimpleType.FeaturePlaceholderEnableAction)]
    public interface IFeatureBase
    {


        /// <summary>
        /// Check if it is a new created item
        /// </summary>
        [DataMember]
        bool IsNew { get; set; }

        /// <summary>
        /// Internal identifier of this feature set, kept out of the editable settings. It is
        /// serialized with the rest, so a saved configuration keeps the same identity when it is
        /// loaded again.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.Internal)]
        Guid FeatureID { get; set; }

        /// <summary>
        /// Each setting is a pair: an EnableSetting switch that says whether the setting takes part
        /// in the configuration, and a ConfigurationValue member holding what to apply. Keep both
        /// members of a pair together when adding, removing or renaming.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Copy_BannerSheet", "XrxApp_Copy_BannerSheet", "StringBannerFunctionDescription", SimpleType.BoolOnOff)]
        bool BannerSheetEnabled { get; set; }


        /// <summary>
        /// Value half of the banner sheet pair. It is a plain bool, so its On/Off state carries
        /// meaning only while BannerSheetEnabled is set.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Copy_BannerSheetTray ", "XrxApp_Copy_BannerSheetTray ", "StringBannerSheetTray", SimpleType.BoolOnOff)]
        bool BannerSheetValue { get; set; }


        /// <summary>
        /// Switch for the device startup setting. The property name becomes the XML attribute name,
        /// so renaming it stops configurations saved earlier from restoring this value.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_NetworkFeature_DeviceStartup", "XrxApp_NetworkFeature_DeviceStartup",       "StringDeviceStartupFunctionDescription", SimpleType.BoolOnOff)]
        bool DeviceStartupEnabled { get; set; }


        /// <summary>
        /// Value for device startup. Its On/Off state is read only together with
        /// DeviceStartupEnabled.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_DeviceStartupValue", "XrxApp_Feature_DeviceStartupValue", "StringDeviceStartupValueDescription", SimpleType.BoolOnOff)]
        bool DeviceStartupValue { get; set; }




        /// <summary>
        /// Switch for the input tray setting, paired with InputTrayValue below.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_InputTray ", "XrxApp_Feature_InputTray ", "StringInputTrayDescription", SimpleType.BoolOnOff)]
        bool InputTrayEnabled { get; set; }


        /// <summary>
        /// Stored as an int rather than an enum type so that it serializes as a simple XML
        /// attribute. The number is a position in the UsInputTray choice list, so reordering that
        /// list changes the meaning of stored values.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumParameterInputTray, "XrxApp_Feature_InputTrayValue", "XrxApp_Feature_InputTrayValue", "StringInputTrayValueDescription", SimpleType.UsInputTray, 0)]
        int InputTrayValue { get; set; }

        
        /// <summary>
        /// Switch for the orientation setting, paired with OrientationValue.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_Orientation", "XrxApp_Feature_Orientation", "StringOrientationDescription", SimpleType.BoolOnOff)]
        bool OrientationEnabled { get; set; }


        /// <summary>
        /// Index into the DuplexPlexType choices, the same list SidesValue uses. A change to that
        /// list affects both settings.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumOrientation, "XrxApp_Feature_OrientationValue", "XrxApp_Feature_OrientationValue", "StringOrientationValueDescription", SimpleType.DuplexPlexType, 0)]
        int OrientationValue { get; set; }




        /// <summary>
        /// Switch for the sides setting, paired with SidesValue.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_Sides", "XrxApp_Feature_Sides", "StringSidesDescription", SimpleType.BoolOnOff)]
        bool SidesEnabled { get; set; }


        /// <summary>
        /// Index into the DuplexPlexType choices. The list is shared with OrientationValue.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumSides, "XrxApp_Feature_SidesValue", "XrxApp_Feature_SidesValue", "StringSidesValueDescription", SimpleType.DuplexPlexType, 0)]
        int SidesValue { get; set; }




        /// <summary>
        /// Switch for the output bin setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_OutputBin ", "XrxApp_Feature_OutputBin ", "StringOutputBinDescription", SimpleType.BoolOnOff)]
        bool OutputBinEnabled { get; set; }


        /// <summary>
        /// Index into the UsOutputBin choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumOutputBin, "XrxApp_Feature_OutputBinValue", "XrxApp_Feature_OutputBinValue", "StringOutputBinValueDescription", SimpleType.UsOutputBin, 0)]
        int OutputBinValue { get; set; }



        /// <summary>
        /// Switch for the banner sheet type setting. It is separate from BannerSheetEnabled, so the
        /// type can be configured on its own.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_BannerSheetType", "XrxApp_Feature_BannerSheetType", "StringBannerSheetTypeDescription", SimpleType.BoolOnOff)]
        bool BannerSheetTypeEnabled { get; set; }


        /// <summary>
        /// Index into the PinitBannerSheetType choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumParameterBannerSheetType, "XrxApp_Feature_BannerSheetTypeValue", "XrxApp_Feature_BannerSheetTypeValue", "StringBannerSheetTypeValueDescription", SimpleType.PinitBannerSheetType, 0)]
        int BannerSheetTypeValue { get; set; }





        /// <summary>
        /// Switch for the walk-up pathway service setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_WalkUpPathwayService ", "XrxApp_Feature_WalkUpPathwayService ", "StringWalkUpPathwayServiceDescription", SimpleType.BoolOnOff)]
        bool WalkUpPathwayServiceEnabled { get; set; }


        /// <summary>
        /// Free text rather than an index. As an XML attribute, a null value is omitted from the
        /// output instead of being written as empty.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.StringDefault, "XrxApp_Feature_WalkUpPathwayServiceValue", "XrxApp_Feature_WalkUpPathwayServiceValue", "StringWalkUpPathwayServiceValueDescription", SimpleType.TwoStringValueText, 0)]
        string WalkUpPathwayServiceValue { get; set; }




        /// <summary>
        /// Switch for the walk-up pathway application setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_WalkUpPathwayApplication ", "XrxApp_Feature_WalkUpPathwayApplication ", "StringWalkUpPathwayApplicationDescription", SimpleType.BoolOnOff)]
        bool WalkUpPathwayApplicationEnabled { get; set; }


        /// <summary>
        /// Free text, described with the same TwoStringValueText kind as the pathway service value.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.StringDefault, "XrxApp_Feature_WalkUpPathwayApplicationValue", "XrxApp_Feature_WalkUpPathwayApplicationValue", "StringWalkUpPathwayApplicationValueDescription", SimpleType.TwoStringValueText, 0)]
        string WalkUpPathwayApplicationValue { get; set; }




        /// <summary>
        /// Switch for the printer driver override of banner sheets.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_BannerSheetPrinterDriverOverride", "XrxApp_Feature_BannerSheetPrinterDriverOverride", "StringBannerSheetPrinterDriverOverrideDescription", SimpleType.BoolOnOff)]
        bool BannerSheetPrinterDriverOverrideEnabled { get; set; }


        /// <summary>
        /// On/Off value for the driver override, applied only together with its switch.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_BannerSheetPrinterDriverOverrideValue ", "XrxApp_Feature_BannerSheetPrinterDriverOverrideValue ", "StringBannerSheetPrinterDriverOverrideValueDescription", SimpleType.BoolOnOff)]
        bool BannerSheetPrinterDriverOverrideValue { get; set; }




        /// <summary>
        /// Switch for PCL blank page suppression.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PCLBlankPageSuppression", "XrxApp_Feature_PCLBlankPageSuppression", "StringPCLBlankPageSuppressionDescription", SimpleType.BoolOnOff)]
        bool PCLBlankPageSuppressionEnabled { get; set; }


        /// <summary>
        /// Index into the PCLBlankPageSuppressionMode choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumPCLBlankPageSuppression, "XrxApp_Feature_PCLBlankPageSuppressionValue ", "XrxApp_Feature_PCLBlankPageSuppressionValue ", "StringPCLBlankPageSuppressionDescription", SimpleType.PCLBlankPageSuppressionMode, 0)]
        int PCLBlankPageSuppressionValue { get; set; }





        /// <summary>
        /// Switch for the XPS default print mode.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_XPSDefaultPrintMode", "XrxApp_Feature_XPSDefaultPrintMode", "StringXPSDefaultPrintModeDescription", SimpleType.BoolOnOff)]
        bool XPSDefaultPrintModeEnabled { get; set; }


        /// <summary>
        /// Index into the XPSPrintMode choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumXPSDefaultPrintMode, "XrxApp_Feature_XPSDefaultPrintModeValue", "XrxApp_Feature_XPSDefaultPrintModeValue", "StringXPSDefaultPrintModeDescription", SimpleType.XPSPrintMode, 0)]
        int XPSDefaultPrintModeValue { get; set; }




        /// <summary>
        /// Switch for the paper feed edge setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperFeedEdge ", "XrxApp_Feature_PaperFeedEdge ", "StringPaperFeedEdgeDescription", SimpleType.BoolOnOff)]
        bool PaperFeedEdgeEnabled { get; set; }


        /// <summary>
        /// Index into the PaperFeedEdge choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumPaperFeedEdge, "XrxApp_Feature_PaperFeedEdgeValue", "XrxApp_Feature_PaperFeedEdgeValue", "StringPaperFeedEdgeValueDescription", SimpleType.PaperFeedEdge, 0)]
        int PaperFeedEdgeValue { get; set; }




        /// <summary>
        /// Switch for the PostScript default print mode. The descriptor uses the keys exactly as
        /// they are written here.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PSDefaultPrintMode", "XrxApp_Feature_PDFDefaultPrintMode", "StringPSDefaultPrintModeDescription", SimpleType.BoolOnOff)]
        bool PSDefaultPrintModeEnabled { get; set; }


        /// <summary>
        /// Index into the PDFPrintMode choices for this print mode setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumPSDefaultPrintMode, "XrxApp_Feature_PSDefaultPrintMode ", "XrxApp_Feature_PDFDefaultPrintMode ", "StringPSDefaultPrintModeDescription", SimpleType.PDFPrintMode, 0)]
        int PSDefaultPrintModeValue { get; set; }





        /// <summary>
        /// Switch for deleting held jobs after a period.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_NetworkFeature_DeleteHeldJobsAfter", "XrxApp_Feature_DeleteHeldJobsAfter", "StringDeleteHeldJobsAfterDescription", SimpleType.BoolOnOff)]
        bool DeleteHeldJobsAfterEnabled { get; set; }


        /// <summary>
        /// Index into the DeleteAfter choices. It is a list position, not a time amount.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumDeleteHeldJobsAfter, "XrxApp_NetworkFeature_DeleteHeldJobsAfterValue", "XrxApp_Feature_DeleteHeldJobsAfterValue", "StringDeleteHeldJobsAfterValueDescription", SimpleType.DeleteAfter, 0)]
        int DeleteHeldJobsAfterValue { get; set; }





        /// <summary>
        /// Switch for the display options setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_DisplayOptions ", "XrxApp_Feature_DisplayOptions ", "StringDisplayOptionsDescription", SimpleType.BoolOnOff)]
        bool DisplayOptionsEnabled { get; set; }


        /// <summary>
        /// Index into the PrimarySecondary choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumDisplayOptions, "XrxApp_Feature_DisplayOptionsValue", "XrxApp_Feature_DisplayOptionsValue", "StringDisplayOptionsValueDescription", SimpleType.PrimarySecondary, 0)]
        int DisplayOptionsValue { get; set; }





        /// <summary>
        /// Switch for software links. It governs both SoftwareLinksValue and
        /// SoftwareLinksCustomValue.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_SoftwareLinks  ", "XrxApp_Feature_SoftwareLinks  ", "StringSoftwareLinksDescription", SimpleType.BoolOnOff)]
        bool SoftwareLinksEnabled { get; set; }


        /// <summary>
        /// Index into the AppsSoftwareLinks choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumSoftwareLinks, "XrxApp_Feature_SoftwareLinksValue", "XrxApp_Feature_SoftwareLinksValue", "StringSoftwareLinksValueDescription", SimpleType.AppsSoftwareLinks, 0)]
        int SoftwareLinksValue { get; set; }


        /// <summary>
        /// Free text that goes with the selected link choice. It shares descriptor keys with
        /// SoftwareLinksValue, so the two are presented under one setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.StringDefault, "XrxApp_Feature_SoftwareLinksValue", "XrxApp_Feature_SoftwareLinksValue", "StringSoftwareLinksValueDescription", SimpleType.TextValue, 0)]
        string SoftwareLinksCustomValue { get; set; }





        /// <summary>
        /// Switch for displaying network information.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_NetworkFeature_DisplayNetworkInformation            ", "XrxApp_NetworkFeature_DisplayNetworkInformation", "StringDisplayNetworkInformationDescription    ", SimpleType.BoolOnOff)]
        bool DisplayNetworkInformationEnabled { get; set; }


        /// <summary>
        /// Index into PrimarySecondary2, a different list from the one DisplayOptionsValue uses.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumDisplayNetworkInformation, "XrxApp_Feature_DisplayNetworkInformationValue", "XrxApp_Feature_DisplayNetworkInformationValue", "StringDisplayNetworkInformationValueDescription", SimpleType.PrimarySecondary2, 0)]
        int DisplayNetworkInformationValue { get; set; }





        /// <summary>
        /// Switch for the method of releasing secure print jobs.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_MethodReleasingSecurePrintJobs", "XrxApp_Feature_MethodReleasingSecurePrintJobs", "StringMethodReleasingSecurePrintJobsDescription", SimpleType.BoolOnOff)]
        bool MethodReleasingSecurePrintJobsEnabled { get; set; }


        /// <summary>
        /// Index into the ReleasingSecurePrintJobs choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumMethodReleasingSecurePrintJobs, "XrxApp_Feature_MethodReleasingSecurePrintJobsValue", "XrxApp_Feature_MethodReleasingSecurePrintJobsValue", "StringMethodReleasingSecurePrintJobsValueDescription", SimpleType.ReleasingSecurePrintJobs, 0)]
        int MethodReleasingSecurePrintJobsValue { get; set; }





        /// <summary>
        /// Switch for the secure print job release policy.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_ReleasePolicySecurePrintJobs", "XrxApp_Feature_ReleasePolicySecurePrintJobs", "StringReleasePolicySecurePrintJobsDescription", SimpleType.BoolOnOff)]
        bool ReleasePolicySecurePrintJobsEnabled { get; set; }


        /// <summary>
        /// Index into the ReleaseSecurePolicy choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumReleasePolicySecurePrintJobs, "XrxApp_Feature_ReleasePolicySecurePrintJobsValue", "XrxApp_Feature_ReleasePolicySecurePrintJobsValue", "StringReleasePolicySecurePrintJobsValueDescription", SimpleType.ReleaseSecurePolicy, 0)]
        int ReleasePolicySecurePrintJobsValue { get; set; }





        /// <summary>
        /// Switch for the passcode length setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PasscodeLength", "XrxApp_Feature_PasscodeLength", "StringPasscodeLength", SimpleType.BoolOnOff)]
        bool PasscodeLengthEnabled { get; set; }


        /// <summary>
        /// Index into the PasscodeLength choices. It is a list position, not the number of digits.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumPasscodeLength, "XrxApp_Feature_PasscodeLengthValue", "XrxApp_Feature_PasscodeLengthValue", "XrxApp_Feature_PasscodeLengthValue", SimpleType.PasscodeLength, 0)]
        int PasscodeLengthValue { get; set; }




        /// <summary>
        /// Switch for concealing job names.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_ConcealJobNames", "XrxApp_Feature_ConcealJobNames", "StringConcealJobNamesDescription", SimpleType.BoolOnOff)]
        bool ConcealJobNamesEnabled { get; set; }


        /// <summary>
        /// Index into the ConcealActive choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumConcealJobNames, "XrxApp_Feature_ConcealJobNamesValue", "XrxApp_Feature_ConcealJobNamesValue", "StringConcealJobNamesValueDescription", SimpleType.ConcealActive, 0)]
        int ConcealJobNamesValue { get; set; }





        /// <summary>
        /// Switch for user validation policies.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_UserValidationPolicies", "XrxApp_Feature_UserValidationPolicies", "StringUserValidationPoliciesDescription", SimpleType.BoolOnOff)]
        bool UserValidationPoliciesEnabled { get; set; }


        /// <summary>
        /// Index into the UserValidation choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumUserValidationPolicies, "XrxApp_Feature_UserValidationPoliciesValue", "XrxApp_Feature_UserValidationPoliciesValue", "StringUserValidationPoliciesValueDescription", SimpleType.UserValidation, 0)]
        int UserValidationPoliciesValue { get; set; }





        /// <summary>
        /// Switch for unidentified job policies. The lower-case spelling is part of the attribute
        /// name and must stay unchanged for saved data to load.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_Unidentifiedjobpolicies ", "XrxApp_Feature_Unidentifiedjobpolicies ", "StringUnidentifiedjobpoliciesDescription", SimpleType.BoolOnOff)]
        bool UnidentifiedjobpoliciesEnabled { get; set; }


        /// <summary>
        /// Index into the UnidentifiedJob choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumUnidentifiedjobpolicies, "XrxApp_Feature_UnidentifiedjobpoliciesValue", "XrxApp_Feature_UnidentifiedjobpoliciesValue", "StringUnidentifiedjobpoliciesValueDescription", SimpleType.UnidentifiedJob, 0)]
        int UnidentifiedjobpoliciesValue { get; set; }





        /// <summary>
        /// Switch for the enablement setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_Enablement", "XrxApp_Feature_Enablement", "StringEnablementDescription", SimpleType.BoolOnOff)]
        bool EnablementEnabled { get; set; }


        /// <summary>
        /// The lower-case "value" is part of the serialized attribute name, so correcting the
        /// spelling would break loading of saved files.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumEnablement, "XrxApp_Feature_Enablement", "XrxApp_Feature_Enablement", "StringEnablementValueDescription", SimpleType.Enablement, 0)]
        int Enablementvalue { get; set; }




        /// <summary>
        /// Switch for displaying the login name.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_DisplayLoginName  ", "XrxApp_Feature_DisplayLoginName", "StringDisplayLoginNameDescription", SimpleType.BoolOnOff)]
        bool DisplayLoginNameEnabled { get; set; }


        /// <summary>
        /// Index into EnablementReverse. The list order differs from Enablement, so values cannot
        /// be copied between the two.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumDisplayLoginName, "XrxApp_Feature_DisplayLoginNameValue", "XrxApp_Feature_DisplayLoginNameValue", "StringDisplayLoginNameValueDescription", SimpleType.EnablementReverse, 0)]
        int DisplayLoginNameValue { get; set; }





        /// <summary>
        /// Switch for displaying the job owner.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_DisplayJobOwner ", "XrxApp_Feature_DisplayJobOwner ", "StringDisplayJobOwnerDescription", SimpleType.BoolOnOff)]
        bool DisplayJobOwnerEnabled { get; set; }


        /// <summary>
        /// Index into EnablementReverse, the same list DisplayLoginNameValue uses.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumDisplayJobOwner, "XrxApp_Feature_DisplayJobOwnerValue", "XrxApp_Feature_DisplayJobOwnerValue", "StringDisplayJobOwnerValueDescription", SimpleType.EnablementReverse, 0)]
        int DisplayJobOwnerValue { get; set; }




        /// <summary>
        /// Switch for two-sided copy.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_2SidedCopy", "XrxApp_Feature_2SidedCopy", "StringTwoSidedCopyDescription", SimpleType.BoolOnOff)]
        bool TwoSidedCopyEnabled { get; set; }


        /// <summary>
        /// Index into the IdCardCopy choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumTwoSidedCopy, "XrxApp_Feature_2SidedCopyValue", "XrxApp_Feature_2SidedCopyValue", "StringTwoSidedCopyDescription", SimpleType.IdCardCopy, 0)]
        int TwoSidedCopyValue { get; set; }





        /// <summary>
        /// Switch for the copy preset screen.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_CopyPresetScreen", "XrxApp_Feature_CopyPresetScreen", "StringCopyPresetScreenDescription", SimpleType.BoolOnOff)]
        bool CopyPresetScreenEnabled { get; set; }


        /// <summary>
        /// Index into the PresetScreenPlex choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumCopyPresetScreen, "XrxApp_Feature_CopyPresetScreenValue", "XrxApp_Feature_CopyPresetScreenValue", "StringCopyPresetScreenDescription", SimpleType.PresetScreenPlex, 0)]
        int CopyPresetScreenValue { get; set; }




        /// <summary>
        /// Switch for the copy output colour.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_CopyOutputColor                 ", "XrxApp_Feature_CopyOutputColor", "StringCopyOutputColorDirectDescription", SimpleType.BoolOnOff)]
        bool CopyOutputColorEnabled { get; set; }


        /// <summary>
        /// Index into the TypePrintColor choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumCopyOutputColor, "XrxApp_Feature_CopyOutputColorValue", "XrxApp_Feature_CopyOutputColorValue", "StringCopyOutputColorDescription", SimpleType.TypePrintColor, 0)]
        int CopyOutputColorValue { get; set; }





        /// <summary>
        /// Switch for restricting configuration results.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_ConfigResultRestrictToSA", "XrxApp_Feature_ConfigResultRestrictToSA", "StringConfigResultRestrictToSADescription", SimpleType.BoolOnOff)]
        bool ConfigResultRestrictToSAEnabled { get; set; }


        /// <summary>
        /// On/Off value for the restriction.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_ConfigResultRestrictToSAValue", "XrxApp_Feature_ConfigResultRestrictToSAValue", "StringConfigResultRestrictToSAValueDescription", SimpleType.BoolOnOff)]
        bool ConfigResultRestrictToSAValue { get; set; }




        /// <summary>
        /// Switch for printing error sheets.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PrintErrorSheets", "XrxApp_Feature_PrintErrorSheets", "StringConfigResultRestrictToSADescription", SimpleType.BoolOnOff)]
        bool PrintErrorSheetsEnabled { get; set; }


        /// <summary>
        /// On/Off value for printing error sheets.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PrintErrorSheetsValue", "XrxApp_Feature_PrintErrorSheetsValue", "StringPrintErrorSheetsValueDescription", SimpleType.BoolOnOff)]
        bool PrintErrorSheetsValue { get; set; }





        /// <summary>
        /// Switch for the default collate setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_ConfigDefaultCollate", "XrxApp_Feature_ConfigDefaultCollate", "StringConfigDefaultCollateDescription", SimpleType.BoolOnOff)]
        bool ConfigDefaultCollateEnabled { get; set; }


        /// <summary>
        /// On/Off value for default collation.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_ConfigDefaultCollateValue", "XrxApp_Feature_ConfigDefaultCollateValue", "StringConfigDefaultCollateValueDescription", SimpleType.BoolOnOff)]
        bool ConfigDefaultCollateValue { get; set; }




        /// <summary>
        /// Switch for the output speed optimisation setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_OutputSpeedOptimizeFor", "XrxApp_Feature_OutputSpeedOptimizeFor", "StringOutputSpeedOptimizeForDescription", SimpleType.BoolOnOff)]
        bool OutputSpeedOptimizeForEnabled { get; set; }


        /// <summary>
        /// Index into the CopyAutoPolicy choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumOutputSpeedOptimizeFor, "XrxApp_Feature_OutputSpeedOptimizeForValue", "XrxApp_Feature_OutputSpeedOptimizeForValue", "StringOutputSpeedOptimizeForValueDescription", SimpleType.CopyAutoPolicy, 0)]
        int OutputSpeedOptimizeForValue { get; set; }





        /// <summary>
        /// Switch for PostScript/PCL scaling.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_ScalePostScriptPCL", "XrxApp_Feature_ScalePostScriptPCL", "StringScalePostScriptPCLDescription", SimpleType.BoolOnOff)]
        bool ScalePostScriptPCLEnabled { get; set; }


        /// <summary>
        /// Index into the RegularCustom choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumScalePostScriptPCL, "XrxApp_Feature_ScalePostScriptPCLValue", "XrxApp_Feature_ScalePostScriptPCL", "StringScalePostScriptPCLDescription", SimpleType.RegularCustom, 0)]
        int ScalePostScriptPCLValue { get; set; }




        /// <summary>
        /// Switch for interrupt printing.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_InterruptPrinting", "XrxApp_Feature_InterruptPrinting", "StringInterruptPrintingDescription", SimpleType.BoolOnOff)]
        bool InterruptPrintingEnabled { get; set; }


        /// <summary>
        /// A bool described with the XYesNo kind, so Yes and No map to true and false.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_InterruptPrintingValue", "XrxApp_Feature_InterruptPrintingValue", "StringInterruptPrintingValueDescription", SimpleType.XYesNo, 0)]
        bool InterruptPrintingValue { get; set; }





        /// <summary>
        /// Switch for allowing print-around.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_AllowPrintAround", "XrxApp_Feature_AllowPrintAround", "StringAllowPrintAroundDescription", SimpleType.BoolOnOff)]
        bool AllowPrintAroundEnabled { get; set; }


        /// <summary>
        /// Index into the AroundState choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumAllowPrintAround, "XrxApp_Feature_AllowPrintAroundValue", "XrxApp_Feature_AllowPrintAroundValue", "StringAllowPrintAroundValueDescription", SimpleType.AroundState, 0)]
        int AllowPrintAroundValue { get; set; }




        /// <summary>
        /// Switch for the alternate print-around setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_AllowPrintAroundAlternate", "XrxApp_Feature_AllowPrintAroundAlternate", "StringAllowPrintAroundAlternateDescription", SimpleType.BoolOnOff)]
        bool AllowPrintAroundAlternateEnabled { get; set; }


        /// <summary>
        /// Index into the AroundStateAlternateAvailable choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumAllowPrintAroundAlternate, "XrxApp_Feature_AllowPrintAroundAlternateValue", "XrxApp_Feature_AllowPrintAroundAlternateValue", "StringAllowPrintAroundAlternateValueDescription", SimpleType.AroundStateAlternateAvailable, 0)]
        int AllowPrintAroundAlternateValue { get; set; }





        /// <summary>
        /// Switch for the finisher hole punch mode.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_FinisherHolePunchMode", "XrxApp_Feature_FinisherHolePunchMode", "StringFinisherHolePunchModeDescription", SimpleType.BoolOnOff)]
        bool FinisherHolePunchModeEnabled { get; set; }


        /// <summary>
        /// Index into the USHolePunchMode choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumFinisherHolePunchMode, "XrxApp_Feature_FinisherHolePunchModeValue", "XrxApp_Feature_FinisherHolePunchModeValue", "StringFinisherHolePunchModeValueDescription", SimpleType.USHolePunchMode, 0)]
        int FinisherHolePunchModeValue { get; set; }





        /// <summary>
        /// Switch for units of measure.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_UnitsOfMeasure", "XrxApp_Feature_UnitsOfMeasure", "StringUnitsOfMeasureDescription", SimpleType.BoolOnOff)]
        bool UnitsOfMeasureEnabled { get; set; }


        /// <summary>
        /// Index into the Unit choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumUnitsOfMeasure, "XrxApp_Feature_UnitsOfMeasureValue", "XrxApp_Feature_UnitsOfMeasureValue", "StringUnitsOfMeasureValueDescription", SimpleType.Unit, 0)]
        int UnitsOfMeasureValue { get; set; }





        /// <summary>
        /// The doubled "Enabled" is part of the member name. Anything that reads this pair by name
        /// must use it exactly as written.
        /// </summary>
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_OffsetCatchTrayOffsetMode", "XrxApp_Feature_OffsetCatchTrayOffsetMode", "StringOffsetCatchTrayOffsetModeDescription", SimpleType.BoolOnOff)]
        bool OffsetCatchTrayOffsetModeEnabledEnabled { get; set; }

        /// <summary>
        /// Value half of the offset catch tray pair. The name repeats the pattern of its switch.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_OffsetCatchTrayOffsetModeValue", "XrxApp_Feature_OffsetCatchTrayOffsetModeValue", "StringOffsetCatchTrayOffsetModeValueDescription", SimpleType.BoolOnOff)]
        int OffsetCatchTrayOffsetModeEnabledValue { get; set; }




    }
}
