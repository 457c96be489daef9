#pragma warning disable CS0105
using System.Linq;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Data.Common;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    using PrinterDefaults = Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults;
    public partial class ScanServiceManager
    {
        #region EmailSetting
        /// <summary>
        /// Builds the scan-to-email or internet-fax service objects only for the settings whose
        /// Enabled flag is set, then either applies them or checks compliance. bConfigset lets a
        /// value be written even when the device reports the field as read-only. The result holds
        /// at most two entries, one per service that was touched, and is empty when no setting is
        /// enabled.
        /// </summary>
        public static ConfigSetResults EmailSettingUpdateDevice(EmailSetting emailSetting, ref ScanServiceServices scanServiceServices, bool bConfigset, bool bCompCheck)
        {

            ConfigSetResults result = new ConfigSetResults();
            bool IsScanToSrvService = false;
            bool IsScanToOption = false;

            IScanToSrvService iScanToSrvService = null;
            IScanToOptionService iScanToOption = null;

            if (emailSetting.SubjectTextEnabled)
            {
                // Each enabled block calls the create helper again with the same ref variable, so
                // all settings in this group are meant to land on one shared service object before
                // the single Apply or CheckCompliance at the end.
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                // With bConfigset true the null check is bypassed by the OR, so the assignment
                // runs even if the helper left the service null.
                if ((iScanToSrvService != null && !iScanToSrvService.S2ESubjetLineIsReadOnly) || bConfigset)
                    iScanToSrvService.S2ESubjetLine = emailSetting.SubjectTextValue;
                IsScanToSrvService = true;
            }

            if (emailSetting.BodyTextEnabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.S2EMessageBodyIsReadOnly) || bConfigset)
                    iScanToSrvService.S2EMessageBody = emailSetting.BodyTextValue;

                IsScanToSrvService = true;
            }

            if (emailSetting.UsernameEnabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.IsUserNameEnabledIsReadOnly) || bConfigset)
                    iScanToSrvService.IsUserNameEnabled = emailSetting.UsernameValue;
                IsScanToSrvService = true;
            }

            if (emailSetting.EmailAddressEnabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.IsEmailAddressEnabledIsReadOnly) || bConfigset)
                    iScanToSrvService.IsEmailAddressEnabled = emailSetting.EmailAddressValue;
                IsScanToSrvService = true;
            }
            if (emailSetting.NumberOfImagesEnabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.IsNumOfImagesEnabledIsReadOnly) || bConfigset)
                    iScanToSrvService.IsNumOfImagesEnabled = emailSetting.NumberOfImagesValue;
                IsScanToSrvService = true;
            }
            if (emailSetting.AttachmentFileTypeEnabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.IsAttachmentFileTypeEnabledIsReadOnly) || bConfigset)
                    iScanToSrvService.IsAttachmentFileTypeEnabled = emailSetting.AttachmentFileTypeValue;
                IsScanToSrvService = true;
            }
            if (emailSetting.DeviceNameEnabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.IsDeviceNameEnabledIsReadOnly) || bConfigset)
                    iScanToSrvService.IsDeviceNameEnabled = emailSetting.DeviceNameValue;
                IsScanToSrvService = true;
            }
            if (emailSetting.DeviceLocationEnabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.IsLocationEnabledIsReadOnly) || bConfigset)
                    iScanToSrvService.IsLocationEnabled = emailSetting.DeviceLocationValue;
                IsScanToSrvService = true;
            }
            if (emailSetting.SerialNumberEnabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.IsSerialNumberEnabledIsReadOnly) || bConfigset)
                    iScanToSrvService.IsSerialNumberEnabled = emailSetting.SerialNumberValue;
                IsScanToSrvService = true;
            }
            if (emailSetting.IPAddressEnabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.IsIpAddressEnabledIsReadOnly) || bConfigset)
                    iScanToSrvService.IsIpAddressEnabled = emailSetting.IPAddressValue;
                IsScanToSrvService = true;
            }
            if (emailSetting.MacAddressEnabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.IsMacAddressEnabledIsReadOnly) || bConfigset)
                    iScanToSrvService.IsMacAddressEnabled = emailSetting.MacAddressValue;
                IsScanToSrvService = true;
            }

            if (emailSetting.SignatureText1Enabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.S2ESignature1IsReadOnly) || bConfigset)
                    iScanToSrvService.S2ESignature1 = emailSetting.SignatureText1Value;
                IsScanToSrvService = true;
            }
            if (emailSetting.SignatureText2Enabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.S2ESignature2IsReadOnly) || bConfigset)
                    iScanToSrvService.S2ESignature2 = emailSetting.SignatureText2Value;
                IsScanToSrvService = true;
            }
            if (emailSetting.SignatureText3Enabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.S2ESignature3IsReadOnly) || bConfigset)
                    iScanToSrvService.S2ESignature3 = emailSetting.SignatureText3Value;
                IsScanToSrvService = true;
            }
            if (emailSetting.SignatureText4Enabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                // This block sets the signature and IsScanToSrvService, so even when
                // Signature 4 is the only enabled setting it is applied or checked.
                if ((iScanToSrvService != null && !iScanToSrvService.S2ESignature4IsReadOnly) || bConfigset)
                    iScanToSrvService.S2ESignature4 = emailSetting.SignatureText4Value;
                IsScanToSrvService = true;
            }
            if (emailSetting.SignatureText5Enabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.S2ESignature5IsReadOnly) || bConfigset)
                    iScanToSrvService.S2ESignature5 = emailSetting.SignatureText5Value;
                IsScanToSrvService = true;
            }
            if (emailSetting.SignatureText6Enabled)
            {
                CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                if ((iScanToSrvService != null && !iScanToSrvService.S2ESignature6IsReadOnly) || bConfigset)
                    iScanToSrvService.S2ESignature6 = emailSetting.SignatureText6Value;
                IsScanToSrvService = true;
            }

            // Security, send-to-self, searchable language and codeword protection are handled only
            // for scan-to-email. Internet fax shares just the job confirmation, format, searchable
            // and compression settings.
            if (emailSetting.EmailSettingType == EmailSettingType.ScanToEmail)
            {
                if (emailSetting.EnableEmailSecurityEnabled)
                {
                    CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                    // Unlike the shared settings above, these blocks dereference the service
                    // without a null check, so the create helper must return an instance here.
                    if (!iScanToSrvService.IsMailSecureIsReadOnly || bConfigset)
                        iScanToSrvService.IsMailSecure = emailSetting.EnableEmailSecurityValue;
                    IsScanToSrvService = true;
                }
                if (emailSetting.OnlySendToSelfEnabled)
                {
                    CreateScanToSrvServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToSrvService);
                    if (!iScanToSrvService.IsOnlySendToSelfReadOnly || bConfigset)
                        iScanToSrvService.IsOnlySendToSelfEnable = emailSetting.OnlySendToSelfValue;
                    IsScanToSrvService = true;
                }

                if (emailSetting.JobConfirmationSheetEnabled)
                {
                    CreateScanToOptionServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToOption);
                    if (!iScanToOption.JobConfirmationSheetIsReadOnly || bConfigset)
                        iScanToOption.JobConfirmationSheet = (Obrefen.CWW.Discovery.ConfigSet.JobConfirmation)emailSetting.JobConfirmationSheetValue;

                    IsScanToOption = true;
                }
                if (emailSetting.DocumentFormatEnabled)
                {
                    CreateScanToOptionServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToOption);
                    if (!iScanToOption.ScanFormatIsReadOnly || bConfigset)
                        iScanToOption.ScanFormat = (Obrefen.CWW.Discovery.ConfigSet.ScanFormat)emailSetting.DocumentFormatValue;

                    IsScanToOption = true;
                }
                if (emailSetting.SearchableOptionsEnabled)
                {
                    CreateScanToOptionServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToOption);
                    if (!iScanToOption.SearchableIsReadOnly || bConfigset)
                        iScanToOption.Searchable = (Obrefen.CWW.Discovery.ConfigSet.ScanServicesSearchable)emailSetting.SearchableOptionsValue;

                    IsScanToOption = true;
                }
                if (emailSetting.SearchableLanguageUseEnabled)
                {
                    CreateScanToOptionServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToOption);
                    if (!iScanToOption.SearchableLanguageIsReadOnly || bConfigset)
                    {
                        // The current language object is read, edited and then assigned back as a
                        // whole. The setter runs only on that final assignment at the end of this
                        // block.
                        SearchableLanguage SearchableLanguageT = iScanToOption.SearchableLanguage;
                        SearchableLanguageT.UseDeviceLanguage = emailSetting.SearchableLanguageUseSetAtDevice;
                        SearchableLanguageT.SearchLanguage = emailSetting.SearchableLanguageUseLanguage;
                        SearchableLanguageT.SearchLanguageCountry = emailSetting.SearchableLanguageUseCountry;
                        // In config-set mode the list of selectable languages comes from the
                        // printer localization table in the database rather than from a device.
                        if (bConfigset)
                        {
                            //Load from database
                            Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PrinterDefaultConfigSetDB tempDB = new Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PrinterDefaultConfigSetDB(Common.getDSN());
                            Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PrinterLocalizationTableConf tempPrinterLocalizationTableConf = tempDB.GetPrinterLocalizationInfo();
                            iScanToOption.SearchableLanguageCollection = tempPrinterLocalizationTableConf.PrinterLanguageCollection;
                        }
                        iScanToOption.SearchableLanguage = SearchableLanguageT;
                    }

                    IsScanToOption = true;
                }
                // Codeword protection is considered only when the document format is enabled and
                // its value is 3. It is skipped when the format setting is off, even if codeword
                // protection is enabled.
                if (emailSetting.DocumentFormatEnabled && emailSetting.DocumentFormatValue == 3)
                {
                    if (emailSetting.CodewordProtectionEnabled)
                    {
                        CreateScanToOptionServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToOption);
                        if (!iScanToOption.PasswordProtectionIsReadOnly || bConfigset)
                            iScanToOption.Passwordprotection = (Obrefen.CWW.Discovery.ConfigSet.PasswordProtection)emailSetting.CodewordProtectionValue;

                        // The minimum length is written only for protection values 1 and 2. It
                        // relies on the option service created a few lines above.
                        if (emailSetting.CodewordProtectionValue == 1 || emailSetting.CodewordProtectionValue == 2)
                        {
                            if (emailSetting.MinimunLengthEnabled)
                            {
                                if (!iScanToOption.MinimumvalueIsReadOnly||bConfigset)
                                    iScanToOption.Minimumvalue = emailSetting.MinimunLengthValue;
                            }
                        }
                        IsScanToOption = true;
                    }
                }
                if (emailSetting.TextCompressionEnabled)
                {
                    CreateScanToOptionServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToOption);
                    if (!iScanToOption.TextCompressionIsReadOnly || bConfigset)
                        iScanToOption.TextCompression = (emailSetting.TextCompressionValue ? Obrefen.CWW.Discovery.ConfigSet.TextCompression.on : Obrefen.CWW.Discovery.ConfigSet.TextCompression.off);

                    IsScanToOption = true;
                }
            }
            else if (emailSetting.EmailSettingType == EmailSettingType.InternetFax)
            {

                if (emailSetting.JobConfirmationSheetEnabled)
                {
                    CreateScanToOptionServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToOption);
                    if (!iScanToOption.JobConfirmationSheetIsReadOnly || bConfigset)
                        iScanToOption.JobConfirmationSheet = (Obrefen.CWW.Discovery.ConfigSet.JobConfirmation)emailSetting.JobConfirmationSheetValue;
                    IsScanToOption = true;
                }
                if (emailSetting.DocumentFormatEnabled)
                {
                    CreateScanToOptionServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToOption);
                    if (!iScanToOption.ScanFormatIsReadOnly || bConfigset)
                        iScanToOption.ScanFormat = (Obrefen.CWW.Discovery.ConfigSet.ScanFormat)emailSetting.DocumentFormatValue;
                    IsScanToOption = true;
                }
                if (emailSetting.SearchableOptionsEnabled)
                {
                    CreateScanToOptionServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToOption);
                    if (!iScanToOption.SearchableIsReadOnly || bConfigset)
                        iScanToOption.Searchable = (Obrefen.CWW.Discovery.ConfigSet.ScanServicesSearchable)emailSetting.SearchableOptionsValue;
                    IsScanToOption = true;
                }
                if (emailSetting.TextCompressionEnabled)
                {
                    CreateScanToOptionServiceByEmailSettingInstance(emailSetting, ref scanServiceServices, ref iScanToOption);
                    if (!iScanToOption.TextCompressionIsReadOnly || bConfigset)
                        iScanToOption.TextCompression =  (emailSetting.TextCompressionValue? Obrefen.CWW.Discovery.ConfigSet.TextCompression.on:Obrefen.CWW.Discovery.ConfigSet.TextCompression.off);
                    IsScanToOption = true;
                }
            }

            // The option service is sent before the server service. Each one runs only if some
            // setting in its group was enabled and an instance exists.
            if (IsScanToOption && iScanToOption != null)
            {
                // bCompCheck selects a read-only compliance check instead of pushing the values to
                // the device.
                if (bCompCheck)
                {
                    result.Add(iScanToOption.CheckCompliance());
                }
                else
                {
                    result.Add(iScanToOption.Apply());
                }

            }

            if (IsScanToSrvService && iScanToSrvService != null)
            {
                if (bCompCheck)
                {
                    result.Add(iScanToSrvService.CheckCompliance());
                }
                else
                {
                    result.Add(iScanToSrvService.Apply());
                }
            }

            return result;
        }
        #endregion
        #region FileShare
        /// <summary>
        /// Copies the enabled file-share fields onto the validation server settings. Nothing is
        /// applied to the device here; the caller receives the change through the shared
        /// validationService object.
        /// </summary>
        public static void ValidationServicesUpdateDevice(Obrefen.CWW.Discovery.ConfigSet.ValidationServerConfService validationService, FileShare fileshare, ref ScanServiceServices scanServiceServices, bool bConfigset)
        {
            // Nothing is copied when both the new address and the current address are 0.0.0.0. The
            // fileshare argument must not be null once validationService is non-null.
            if (validationService != null && (fileshare.IPAddressOrDNSNameValue != "0.0.0.0" || validationService.SystemNameOrAddress != "0.0.0.0"))
            {
                if (fileshare.ProtocolEnabled)
                {
                    if (fileshare.ProtocolEnabled && (!validationService.RepProtocolTypeIsReadOnly || bConfigset)) validationService.RepProtocolType = (Obrefen.CWW.Discovery.ConfigSet.RepositoryProtocolType)fileshare.ProtocolValue;
                }
                if (fileshare.IPAddressOrDNSNameEnabled)
                {
                    if (fileshare.IPAddressOrDNSNameEnabled && (!validationService.SystemNameOrAddressIsReadOnly || bConfigset)) validationService.SystemNameOrAddress = fileshare.IPAddressOrDNSNameValue;
                }
                if (fileshare.PortEnabled)
                {
                    if (fileshare.PortEnabled && (!validationService.SystemNameOrAddressPortIsReadOnly || bConfigset)) validationService.SystemNameOrAddressPort = fileshare.PortValue;
                }
                if (fileshare.PathEnabled)
                {
                    if (fileshare.PathEnabled && (!validationService.SystemPathIsReadOnly || bConfigset)) validationService.SystemPath = fileshare.PathValue;
                }
                if (fileshare.ResponseTimeEnabled)
                {
                    if (fileshare.ResponseTimeEnabled && (!validationService.TimeOutInSecondsIsReadOnly || bConfigset)) validationService.TimeOutInSeconds = fileshare.ResponseTimeValue;
                }
            }
        }
        #endregion
    }
}
#pragma warning restore CS0105
