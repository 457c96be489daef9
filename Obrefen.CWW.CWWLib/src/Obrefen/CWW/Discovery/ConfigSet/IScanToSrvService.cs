// IScanToSrvService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public interface IScanToSrvService
    {
        Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply();
        Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance();
        Obrefen.CWW.Discovery.ConfigSet.TRiState1 ClearToFieldSetting { get; set; }
        bool ClearToFieldSettingIsReadOnly { get; set; }
        bool ClearToFieldSettingIsSupported { get; set; }
        string DefaultDisplayName { get; set; }
        bool DefaultDisplayNameIsReadOnly { get; set; }
        bool DefaultDisplayNameIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.DomainFilter DomainFilterSetting { get; set; }
        bool DomainFilterSettingIsReadOnly { get; set; }
        bool DomainFilterSettingIsSupported { get; set; }
        string DomainListSetting { get; set; }
        bool DomainListSettingIsReadOnly { get; set; }
        bool DomainListSettingIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.EMailSigning EMailSigning { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.EMailSigningAlgorithm EMailSigningAlgorithm { get; set; }
        bool EMailSigningAlgorithmIsReadOnly { get; set; }
        bool EMailSigningAlgorithmIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.EMailSigningDefault EMailSigningDefault { get; set; }
        bool EMailSigningDefaultIsReadOnly { get; set; }
        bool EMailSigningDefaultltIsSupported { get; set; }
        bool EMailSigningIsReadOnly { get; set; }
        bool EMailSigningIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.EmailEncryption EmailEncryption { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.EmailEncryptionAlgorithm EmailEncryptionAlgorithm { get; set; }
        bool EmailEncryptionAlgorithmIsReadOnly { get; set; }
        bool EmailEncryptionAlgorithmIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.EmailEncryptionDefault EmailEncryptionDefault { get; set; }
        bool EmailEncryptionDefaultIsReadOnly { get; set; }
        bool EmailEncryptionDefaultIsSupported { get; set; }
        bool EmailEncryptionIsReadOnly { get; set; }
        bool EmailEncryptionIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.ScanToEmailFilteringAllow FilteringAllowSetting { get; set; }
        bool FilteringAllowSettingIsReadOnly { get; set; }
        bool FilteringAllowSettingIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.EmailFrom FromEditableWithAuthEnabled { get; set; }
        bool FromEditableWithAuthEnabledIsReadOnly { get; set; }
        bool FromEditableWithAuthEnabledIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.MessageAttachmentTypes IFaxAttachmentType { get; set; }
        bool IFaxAttachmentTypeIsReadOnly { get; set; }
        string IFaxFinisherSupport { get; set; }
        bool IFaxFinisherSupportIsReadOnly { get; set; }
        string IFaxSideSupport { get; set; }
        bool IFaxSideSupportIsReadOnly { get; set; }
        string IsAttachmentAccepted { get; set; }
        bool IsAttachmentAcceptedIsReadOnly { get; set; }
        bool IsAttachmentFileTypeEnabled { get; set; }
        bool IsAttachmentFileTypeEnabledIsReadOnly { get; set; }
        bool IsCopySenderEnabled { get; set; }
        bool IsCopySenderEnabledIsReadOnly { get; set; }
        bool IsCopySenderEnabledIsSupported { get; set; }
        bool IsDeviceNameEnabled { get; set; }
        bool IsDeviceNameEnabledIsReadOnly { get; set; }
        bool IsEmailAddressEnabled { get; set; }
        bool IsEmailAddressEnabledIsReadOnly { get; set; }
        string IsFaxActivityReportEnabled { get; set; }
        bool IsFaxActivityReportEnabledIsReadOnly { get; set; }
        bool IsFromEditableInGuestMode { get; set; }
        bool IsFromEditableInGuestModeIsReadOnly { get; set; }
        bool IsFromEditableInGuestModeIsSupported { get; set; }
        bool IsFromEditableWithOutAuth { get; set; }
        bool IsFromEditableWithOutAuthIsReadOnly { get; set; }
        bool IsFromEditableWithOutAuthIsSupported { get; set; }
        bool IsIpAddressEnabled { get; set; }
        bool IsIpAddressEnabledIsReadOnly { get; set; }
        string IsJobConfiramtionReplyEnabled { get; set; }
        bool IsJobConfiramtionReplyEnabledIsReadOnly { get; set; }
        string IsJobCoverSheetEnabled { get; set; }
        bool IsJobCoverSheetEnabledIsReadOnly { get; set; }
        bool IsLocationEnabled { get; set; }
        bool IsLocationEnabledIsReadOnly { get; set; }
        bool IsMacAddressEnabled { get; set; }
        bool IsMacAddressEnabledIsReadOnly { get; set; }
        string IsMailFeatureReplyEnabled { get; set; }
        bool IsMailFeatureReplyEnabledIsReadOnly { get; set; }
        bool IsMailSecure { get; set; }
        bool IsMailSecureIsReadOnly { get; set; }
        bool IsNumOfImagesEnabled { get; set; }
        bool IsNumOfImagesEnabledIsReadOnly { get; set; }
        bool IsOnlySendToSelfEnable { get; set; }
        bool IsOnlySendToSelfReadOnly { get; set; }
        bool IsSerialNumberEnabled { get; set; }
        bool IsSerialNumberEnabledIsReadOnly { get; set; }
        bool IsSupported { get; set; }
        bool IsUserNameEnabled { get; set; }
        bool IsUserNameEnabledIsReadOnly { get; set; }
        string JobConfirmationTimeOutInHours { get; set; }
        bool JobConfirmationTimeOutInHoursIsReadOnly { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.ScanToEmailPreventManualEntry PreventManualEntrySetting { get; set; }
        bool PreventManualEntrySettingIsReadOnly { get; set; }
        bool PreventManualEntrySettingIsSupported { get; set; }
        string S2EFromAddress { get; set; }
        bool S2EFromAddressIsReadOnly { get; set; }
        bool S2EFromAddressIsSupported { get; set; }
        string S2EMessageBody { get; set; }
        bool S2EMessageBodyIsReadOnly { get; set; }
        string S2ESignature1 { get; set; }
        bool S2ESignature1IsReadOnly { get; set; }
        string S2ESignature2 { get; set; }
        bool S2ESignature2IsReadOnly { get; set; }
        string S2ESignature3 { get; set; }
        bool S2ESignature3IsReadOnly { get; set; }
        string S2ESignature4 { get; set; }
        bool S2ESignature4IsReadOnly { get; set; }
        string S2ESignature5 { get; set; }
        bool S2ESignature5IsReadOnly { get; set; }
        string S2ESignature6 { get; set; }
        bool S2ESignature6IsReadOnly { get; set; }
        string S2ESubjetLine { get; set; }
        bool S2ESubjetLineIsReadOnly { get; set; }
        string S2FaxActivityReportEnabled { get; set; }
        string S2MailFeatureReplyEnabled { get; set; }
        string S2jobConfirmationTimeout { get; set; }
    }
}
