// GENERATED-SKELETON
// EmailSetting: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EmailSetting
    {
        public EmailSetting() { }

        public EmailSetting(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p0, Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.EmailSettingType p1, int p2)
        {
            throw new NotImplementedException();
        }

        public EmailSetting(long p0, Obrefen.CWW.Discovery.ConfigSet.ScanServiceServices p1, Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.EmailSettingType p2, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p3)
        {
            throw new NotImplementedException();
        }

        public bool AttachmentFileTypeEnabled { get; set; }

        public string AttachmentFileTypeValue { get; set; }

        public bool BodyTextEnabled { get; set; }

        public string BodyTextValue { get; set; }

        public bool CodewordProtectionEnabled { get; set; }

        public int CodewordProtectionValue { get; set; }

        public void Copy()
        {
            throw new NotImplementedException();
        }

        public bool DeviceLocationEnabled { get; set; }

        public string DeviceLocationValue { get; set; }

        public bool DeviceNameEnabled { get; set; }

        public string DeviceNameValue { get; set; }

        public bool DocumentFormatEnabled { get; set; }

        public int DocumentFormatValue { get; set; }

        public bool EmailAddressEnabled { get; set; }

        public string EmailAddressValue { get; set; }

        public System.Guid EmailSettingID { get; set; }

        public Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.EmailSettingType EmailSettingType { get; set; }

        public bool EnableEmailSecurityEnabled { get; set; }

        public bool EnableEmailSecurityValue { get; set; }

        public System.Guid EntityID { get; set; }

        public bool IPAddressEnabled { get; set; }

        public string IPAddressValue { get; set; }

        public bool JobConfirmationSheetEnabled { get; set; }

        public string JobConfirmationSheetValue { get; set; }

        public bool MacAddressEnabled { get; set; }

        public string MacAddressValue { get; set; }

        public bool MinimunLengthEnabled { get; set; }

        public string MinimunLengthValue { get; set; }

        public bool NumberOfImagesEnabled { get; set; }

        public string NumberOfImagesValue { get; set; }

        public bool OnlySendToSelfEnabled { get; set; }

        public string OnlySendToSelfValue { get; set; }

        public void Save()
        {
            throw new NotImplementedException();
        }

        public object SearchableLanguageUseCountry { get; set; }

        public bool SearchableLanguageUseEnabled { get; set; }

        public object SearchableLanguageUseLanguage { get; set; }

        public object SearchableLanguageUseSetAtDevice { get; set; }

        public bool SearchableOptionsEnabled { get; set; }

        public string SearchableOptionsValue { get; set; }

        public bool SerialNumberEnabled { get; set; }

        public string SerialNumberValue { get; set; }

        public bool SignatureText1Enabled { get; set; }

        public string SignatureText1Value { get; set; }

        public bool SignatureText2Enabled { get; set; }

        public string SignatureText2Value { get; set; }

        public bool SignatureText3Enabled { get; set; }

        public string SignatureText3Value { get; set; }

        public bool SignatureText4Enabled { get; set; }

        public string SignatureText4Value { get; set; }

        public bool SignatureText5Enabled { get; set; }

        public string SignatureText5Value { get; set; }

        public bool SignatureText6Enabled { get; set; }

        public string SignatureText6Value { get; set; }

        public bool SubjectTextEnabled { get; set; }

        public string SubjectTextValue { get; set; }

        public bool TextCompressionEnabled { get; set; }

        public bool TextCompressionValue { get; set; }

        public bool UsernameEnabled { get; set; }

        public string UsernameValue { get; set; }
    }
}
