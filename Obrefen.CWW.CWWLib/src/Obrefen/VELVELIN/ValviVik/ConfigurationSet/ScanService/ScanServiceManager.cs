using System;
using System.Resources;
using System.Security.Principal;
using System.ServiceModel;

using CaldaNex.Utilities;
using Obrefen.Net.Address;
using Obrefen.Net.Mdt;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Security.AccessControl;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public partial class ScanServiceManager
    {
        #region ScanDefaults

        /// <summary>
        /// Pushes or checks the default scan template settings. Each setting is touched only when
        /// its Enabled flag is set, and a read-only device value is overwritten only when
        /// bConfigset is true. When bCompCheck is true the values are compared with the device
        /// instead of applied.
        /// </summary>
        public static ConfigSetResults ScanDefaultsUpdateDevice(ScanDefaultsBase scanDefaults, ref ScanServiceServices scanService, Boolean bConfigset, Boolean bCompCheck)
        {
            ConfigSetResults configSetResults = new ConfigSetResults();

            Boolean applyTemplateServices = false;

            // The file name extension lives in its own service and is applied or checked right
            // away, separate from the template settings gathered below.
            if (scanDefaults.FileNameExtensionsEnabled)
            {
                DefaultTemplateFileNameExtension fileNameExtensionService = scanService.DefaultTemplateFileNameExtension;
                if (!fileNameExtensionService.FileNameExtensionsIsReadOnly || bConfigset)
                    fileNameExtensionService.FileNameExtensions = (FileNameExtensions)scanDefaults.FileNameExtensionsValue;
                if (bCompCheck)
                    configSetResults = fileNameExtensionService.CheckCompliance();
                else
                    configSetResults = fileNameExtensionService.Apply();
            }


            if (scanDefaults.BgImageSuppressionEnabled)
            {
                // A read-only setting still marks the template for apply or check, so its current
                // device value is compared even though it is not changed.
                if (!scanService.ScanDefaultTemplateService.BackGroundSuppressionIsReadOnly || bConfigset)
                {
                    // The Enabled flag is always true inside this block, so the setting is sent as
                    // enabled.
                    scanService.ScanDefaultTemplateService.BackGroundSuppressionEnabled = scanDefaults.BgImageSuppressionEnabled;
                    scanService.ScanDefaultTemplateService.BackGroundSuppression = (BackGroundSuppression)scanDefaults.BgImageSuppressionValue;
                }
                applyTemplateServices = true;
            }

            if (scanDefaults.FileQualitySizeEnabled)
            {
                if (!scanService.ScanDefaultTemplateService.QualityFileSizeIsReadOnly || bConfigset)
                {
                    scanService.ScanDefaultTemplateService.QualityFileSize = (QualityFileSize)scanDefaults.FileQualitySizeValue;
                    scanService.ScanDefaultTemplateService.QualityFileSizeEnabled = scanDefaults.FileQualitySizeEnabled;
                }

                applyTemplateServices = true;
            }

            if (scanDefaults.OriginalTypeEnabled)
            {
                if (!scanService.ScanDefaultTemplateService.OriginalTypeIsReadOnly || bConfigset)
                {
                    scanService.ScanDefaultTemplateService.OriginalType = (OriginalType)scanDefaults.OriginalTypeValue;
                    scanService.ScanDefaultTemplateService.OriginalTypeEnabled = scanDefaults.OriginalTypeEnabled;
                }

                applyTemplateServices = true;
            }

            if (scanDefaults.OutputColorEnabled)
            {
                if (!scanService.ScanDefaultTemplateService.OutputColorReadOnly || bConfigset)
                {
                    scanService.ScanDefaultTemplateService.OutputColor = (OutputColor)scanDefaults.OutputColorValue;
                    scanService.ScanDefaultTemplateService.OutputColorEnabled = scanDefaults.OutputColorEnabled;
                }

                applyTemplateServices = true;
            }

            if (scanDefaults.TwoSidedScanningEnabled)
            {
                if (!scanService.ScanDefaultTemplateService.TwoSidedScanningReadOnly || bConfigset)
                {
                    scanService.ScanDefaultTemplateService.TwoSidedScanning = (TwoSidedScanning)scanDefaults.TwoSidedScanningValue;
                    scanService.ScanDefaultTemplateService.TwoSidedScanningEnabled = scanDefaults.TwoSidedScanningEnabled;
                }

                applyTemplateServices = true;
            }

            if (scanDefaults.HowOriginalWasProducedEnabled)
            {
                if (!scanService.ScanDefaultTemplateService.HowOriginalProducedIsReadOnly || bConfigset)
                {
                    scanService.ScanDefaultTemplateService.HowOriginalProduced = (HowOriginalProduced)scanDefaults.HowOriginalWasProducedValue;
                    scanService.ScanDefaultTemplateService.HowOriginalProducedTypeEnabled = scanDefaults.HowOriginalWasProducedEnabled;
                }

                applyTemplateServices = true;
            }

            if (scanDefaults.DocumentNameEnabled)
            {
                if (!scanService.ScanDefaultTemplateService.DocumentNameIsReadOnly || bConfigset)
                {
                    scanService.ScanDefaultTemplateService.DocumentName = scanDefaults.DocumentNameValue;
                    scanService.ScanDefaultTemplateService.DocumentNameEnabled = scanDefaults.DocumentNameEnabled;
                }

                applyTemplateServices = true;
            }

            if (scanDefaults.SaturationEnabled)
            {
                if (!scanService.ScanDefaultTemplateService.SaturationIsReadOnly || bConfigset)
                {
                    scanService.ScanDefaultTemplateService.Saturation = (Saturation)scanDefaults.SaturationValue;
                    scanService.ScanDefaultTemplateService.SaturationEnabled = scanDefaults.SaturationEnabled;
                }

                applyTemplateServices = true;
            }

            if (scanDefaults.LightenDarkenEnabled)
            {
                if (!scanService.ScanDefaultTemplateService.LightenDarkenIsReadOnly || bConfigset)
                {
                    scanService.ScanDefaultTemplateService.LightenDarken = (LightenDarken)scanDefaults.LightenDarkenValue;
                    scanService.ScanDefaultTemplateService.LightenDarkenEnabled = scanDefaults.LightenDarkenEnabled;
                }

                applyTemplateServices = true;
            }

            if (scanDefaults.SharpnessEnabled)
            {
                if (!scanService.ScanDefaultTemplateService.SharpnessIsReadOnly || bConfigset)
                {
                    scanService.ScanDefaultTemplateService.Sharpness = (Sharpness)scanDefaults.SharpnessValue;
                    scanService.ScanDefaultTemplateService.SharpnessEnabled = scanDefaults.SharpnessEnabled;
                }

                applyTemplateServices = true;
            }

            if (scanDefaults.ContrastEnabled)
            {
                if (!scanService.ScanDefaultTemplateService.ContrastIsReadOnly || bConfigset)
                {
                    scanService.ScanDefaultTemplateService.Contrast = (Contrast)scanDefaults.ContrastValue;
                    scanService.ScanDefaultTemplateService.ContrastEnabled = scanDefaults.ContrastEnabled;
                }

                applyTemplateServices = true;
            }


            if (scanDefaults.ConfirmationSheetEnabled)
            {
                if (!scanService.ScanDefaultTemplateService.ConfirmationSheetIsReadOnly || bConfigset)
                {
                    scanService.ScanDefaultTemplateService.ConfirmationSheet = (YesNoEnum1)scanDefaults.ConfirmationSheetValue;
                    scanService.ScanDefaultTemplateService.ConfirmationSheetEnabled = scanDefaults.ConfirmationSheetEnabled;
                }

                applyTemplateServices = true;
            }

            if (scanDefaults.SaveJobLogInRepositoryEnabled)
            {
                if (!scanService.ScanDefaultTemplateService.SaveJobLogInRepositoryIsReadOnly || bConfigset)
                {
                    scanService.ScanDefaultTemplateService.SaveJobLogInRepository = (YesNoEnum1)scanDefaults.SaveJobLogInRepositoryValue;
                    scanService.ScanDefaultTemplateService.SaveJobLogInRepositoryEnabled = scanDefaults.SaveJobLogInRepositoryEnabled;
                }

                applyTemplateServices = true;
            }

            // All template settings are sent in one apply or check call, and only if at least one
            // of them was enabled; with none enabled the template service is not contacted.
            if (applyTemplateServices)
            {
                if (bCompCheck)
                    configSetResults.Add(scanService.ScanDefaultTemplateService.CheckCompliance());
                else
                    configSetResults.Add(scanService.ScanDefaultTemplateService.Apply());
            }

            return configSetResults;
        }

        #endregion

        #region ScanToUSB

        /// <summary>
        /// Pushes or checks the Scan to USB setting for one printer. With skipNonCompliantSettings
        /// the printer's property score can veto the setting before anything is sent; without it
        /// the score is never read.
        /// </summary>
        public static ConfigSetResults ScanToUSBUpdateDevice(ScanToUSBBase scanToUSB, int printerID, ref ScanServiceServices scanService, Boolean bConfigset, Boolean bCompCheck, Boolean skipNonCompliantSettings = false)
        {
            ConfigSetResults configSetResults = new ConfigSetResults();
            ConfigSetDCFeatures dcFeatures = new ConfigSetDCFeatures();
            Boolean scanToUSBCanBeSet = true;

            if (scanToUSB.IsScanToUSBEnabled)
            {
                if (skipNonCompliantSettings)
                {
                    // Only the results 2 and 3 block the setting, each with its own skip reason;
                    // any other score lets Scan to USB be set and applied as usual.
                    int numChars = dcFeatures.GetDCPropertyScore(printerID, 1609, string.Empty);
                    // A skipped setting is still recorded as NotConfigured, so the caller sees why
                    // nothing was sent instead of a missing result.
                    if (numChars == 2)
                    {
                        ConfigSetResult result = new ConfigSetResult(DeviceProperty.SCAN_SCANTOUSBPORT);
                        result.ConfigurationResult = ConfigurationResult.NotConfigured;
                        result.CommunicationResponse = CommunicationResponse.SkipByCollectionFeature;
                        configSetResults.Add(result);
                        scanToUSBCanBeSet = false;
                    }
                    else if (numChars == 3)
                    {
                        ConfigSetResult result = new ConfigSetResult(DeviceProperty.SCAN_SCANTOUSBPORT);
                        result.ConfigurationResult = ConfigurationResult.NotConfigured;
                        result.CommunicationResponse = CommunicationResponse.SkipByCollectionField;
                        configSetResults.Add(result);
                        scanToUSBCanBeSet = false;
                    }
                }

                // The device value changes only when the setting is writable on the device or the
                // change comes from a configuration set.
                if (scanToUSBCanBeSet && scanToUSB.IsScanToUSBEnabled && (!scanService.ScanToUSBService.IsScanToUSBEnabledIsReadOnly || bConfigset))
                    scanService.ScanToUSBService.IsScanToUSBEnabled = scanToUSB.IsScanToUSBEnabledValue;

                // A skipped setting is neither applied nor checked, so a skip never produces a
                // compliance failure.
                if (scanToUSBCanBeSet)
                {
                    if (bCompCheck)
                        configSetResults.Add(scanService.ScanToUSBService.CheckCompliance());
                    else
                        configSetResults.Add(scanService.ScanToUSBService.Apply());
                }
            }
            return configSetResults;
        }

        #endregion

        #region ScanToFile

        /// <summary>
        /// Pushes or checks Scan to File settings: job log, confirmation sheet, the default and
        /// numbered repositories, validation servers, the template pool, general settings and
        /// compression. Each repository and server goes through FileShareUpdateDevice, which
        /// returns its own results.
        /// </summary>
        public static ConfigSetResults ScanToFileUpdateDevice(ScanToFile scanToFile, ref ScanServiceServices scanServiceServices, Boolean bConfigset, Boolean bCompCheck)
        {
            ConfigSetResults configSetResults = new ConfigSetResults();

            Boolean applyServices = false;
            Boolean applyDomain = false;
            Boolean applyUserName = false;

            // Domain and user name share one job log property on the device, so the two flags are
            // collected first and combined into a single value below.
            if (scanToFile.JobLogDomainEnabled)
            {
                // Both parts test the same read-only flag, so either both may be written or
                // neither, unless the change comes from a configuration set.
                applyDomain = scanToFile.JobLogDomainEnabled && (!scanServiceServices.RepositoryServices.DefaultRepository.JobLogInformationIsReadOnly || bConfigset);

                applyServices = true;
            }

            if (scanToFile.JobLogUserNameEnabled)
            {
                applyUserName = scanToFile.JobLogUserNameEnabled && (!scanServiceServices.RepositoryServices.DefaultRepository.JobLogInformationIsReadOnly || bConfigset);

                applyServices = true;
            }

            // With both parts writable the two values choose one of four combinations, e.g. domain
            // true and user name false gives DomainName.
            if (applyDomain & applyUserName)
            {
                if (scanToFile.JobLogDomainValue && scanToFile.JobLogUserNameValue) scanServiceServices.RepositoryServices.DefaultRepository.JobLogInformation = JobLogInformation.DomainAndUserName;
                if (scanToFile.JobLogDomainValue && !scanToFile.JobLogUserNameValue) scanServiceServices.RepositoryServices.DefaultRepository.JobLogInformation = JobLogInformation.DomainName;
                if (!scanToFile.JobLogDomainValue && scanToFile.JobLogUserNameValue) scanServiceServices.RepositoryServices.DefaultRepository.JobLogInformation = JobLogInformation.UserName;
                if (!scanToFile.JobLogDomainValue && !scanToFile.JobLogUserNameValue) scanServiceServices.RepositoryServices.DefaultRepository.JobLogInformation = JobLogInformation.None;
            }
            // With only the domain part enabled, its value alone decides between DomainName and
            // None, and the user name part is dropped from the device value.
            if (applyDomain && !applyUserName)
            {
                if (scanToFile.JobLogDomainValue) scanServiceServices.RepositoryServices.DefaultRepository.JobLogInformation = JobLogInformation.DomainName;
                else scanServiceServices.RepositoryServices.DefaultRepository.JobLogInformation = JobLogInformation.None;
            }
            // With only the user name part enabled, its value alone decides between UserName and
            // None.
            if (!applyDomain & applyUserName)
            {
                if (scanToFile.JobLogUserNameValue) scanServiceServices.RepositoryServices.DefaultRepository.JobLogInformation = JobLogInformation.UserName;
                else scanServiceServices.RepositoryServices.DefaultRepository.JobLogInformation = JobLogInformation.None;
            }

            if (scanToFile.JobConfirmationSheetEnabled)
            {
                if (!scanServiceServices.RepositoryServices.DefaultRepository.JobConfirmationSheetIsReadOnly || bConfigset)
                    scanServiceServices.RepositoryServices.DefaultRepository.JobConfirmationSheet = (JobConfirmation)scanToFile.JobConfirmationSheetValue;

                applyServices = true;
            }

            // Repository and validation server settings are sent in their own calls, whatever
            // applyServices ends up being.
            configSetResults.Add(FileShareUpdateDevice(scanToFile.DefaultRepository, ref scanServiceServices, bConfigset, bCompCheck));
            configSetResults.Add(FileShareUpdateDevice(scanToFile.Repository1, ref scanServiceServices, bConfigset, bCompCheck));
            configSetResults.Add(FileShareUpdateDevice(scanToFile.Repository2, ref scanServiceServices, bConfigset, bCompCheck));
            configSetResults.Add(FileShareUpdateDevice(scanToFile.Repository3, ref scanServiceServices, bConfigset, bCompCheck));
            configSetResults.Add(FileShareUpdateDevice(scanToFile.Repository4, ref scanServiceServices, bConfigset, bCompCheck));

            configSetResults.Add(FileShareUpdateDevice(scanToFile.DefaultValidationServer, ref scanServiceServices, bConfigset, bCompCheck));
            configSetResults.Add(FileShareUpdateDevice(scanToFile.ValidationServer1, ref scanServiceServices, bConfigset, bCompCheck));
            configSetResults.Add(FileShareUpdateDevice(scanToFile.ValidationServer2, ref scanServiceServices, bConfigset, bCompCheck));
            configSetResults.Add(FileShareUpdateDevice(scanToFile.ValidationServer3, ref scanServiceServices, bConfigset, bCompCheck));
            configSetResults.Add(FileShareUpdateDevice(scanToFile.ValidationServer4, ref scanServiceServices, bConfigset, bCompCheck));
            configSetResults.Add(FileShareUpdateDevice(scanToFile.ValidationServer5, ref scanServiceServices, bConfigset, bCompCheck));

            if (scanToFile.LoginSourceEnabled)
            {
                if (!scanServiceServices.TemplatePoolService.DistributionLoginCredentialSourceIsReadOnly || bConfigset)
                    scanServiceServices.TemplatePoolService.DistributionLoginCredentialSource = (DistributionLoginCredentialSource)scanToFile.LoginSourceValue;

                applyServices = true;
            }

            // The login source is written before the template pool share is handled.
            configSetResults.Add(FileShareUpdateDevice(scanToFile.TemplatePool, ref scanServiceServices, bConfigset, bCompCheck));

            if (scanToFile.DefaultTemplateDisplayEnabled)
            {
                if (!scanServiceServices.S2FGeneralSettingsService.DefaultTemplateDisplayIsReadOnly || bConfigset)
                    scanServiceServices.S2FGeneralSettingsService.DefaultTemplateDisplay = (DefaultTemplateDisplay)scanToFile.DefaultTemplateDisplayValue;

                applyServices = true;

            }

            if (scanToFile.DefaultTemplateSelectionEnabled)
            {
                if (!scanServiceServices.S2FGeneralSettingsService.TemplateSelectionIsReadOnly || bConfigset)
                    scanServiceServices.S2FGeneralSettingsService.TemplateSelection = (TemplateSelection)scanToFile.DefaultTemplateSelectionValue;

                applyServices = true;

            }

            if (scanToFile.AllowManualEntryOfDestEnabled)
            {
                if (!scanServiceServices.S2FGeneralSettingsService.ManualEntryOfFileDestIsReadOnly || bConfigset)
                    scanServiceServices.S2FGeneralSettingsService.ManualEntryOfFileDest = scanToFile.AllowManualEntryOfDestValue;

                applyServices = true;

            }

            if (scanToFile.ArithmeticEncodingEnabled)
            {
                if (!scanServiceServices.ScanToCompressionService.ArithmeticEncodingIsReadOnly || bConfigset)
                    scanServiceServices.ScanToCompressionService.ArithmeticEncoding = (scanToFile.ArithmeticEncodingValue == true) ? 1 : 2;

                applyServices = true;
            }

            if (scanToFile.HuffmanEncodingEnabled)
            {
                if (!scanServiceServices.ScanToCompressionService.HuffmanEncodingIsReadOnly || bConfigset)
                    scanServiceServices.ScanToCompressionService.HuffmanEncoding = (scanToFile.HuffmanEncodingValue == true) ? 1 : 2;

                applyServices = true;
            }

            if (scanToFile.MRCCompressionEnabled)
            {
                if (!scanServiceServices.ScanToCompressionService.MRCCompressionEnabledIsReadOnly || bConfigset)
                    scanServiceServices.ScanToCompressionService.MRCCompressionEnabled = scanToFile.MRCCompressionValue;

                applyServices = true;
            }

            if (scanToFile.MRCCompressionFormatEnabled)
            {
                if (!scanServiceServices.ScanToCompressionService.MRCCompressionFormatIsReadOnly || bConfigset)
                {
                    scanServiceServices.ScanToCompressionService.MRCCompressionFormat = (MRCCompressionFormats)scanToFile.MRCCompressionFormatValue;
                }

                applyServices = true;
            }

            if (scanToFile.JBIG2ArithmeticEncodingEnabled)
            {
                // The JBIG2 encoding settings use the same 1 and 2 form, but on the file
                // compression service instead of the general compression service.
                if (!scanServiceServices.ScanToFileCompressionService.ArithmeticEncodingIsReadOnly || bConfigset)
                    scanServiceServices.ScanToFileCompressionService.ArithmeticEncoding = (scanToFile.JBIG2ArithmeticEncodingValue == true) ? 1 : 2;

                applyServices = true;
            }

            if (scanToFile.JBIG2HuffmanEncodingEnabled)
            {
                if (!scanServiceServices.ScanToFileCompressionService.HuffmanEncodingIsReadOnly || bConfigset)
                    scanServiceServices.ScanToFileCompressionService.HuffmanEncoding = (scanToFile.JBIG2HuffmanEncodingValue == true) ? 1 : 2;

                applyServices = true;
            }

            // The remaining Scan to File settings are applied or checked together only if at least
            // one of them was enabled.
            if (applyServices)
            {
                if (bCompCheck)
                    configSetResults.Add(scanServiceServices.CheckCompliance());
                else
                    configSetResults.Add(scanServiceServices.Apply());
            }


            return configSetResults;
        }

        #endregion

        #region ScanToFax

        /// <summary>
        /// Pushes or checks server fax settings: the fax server share, the confirmation sheet, job
        /// log information, delayed send and image settings.
        /// </summary>
        public static ConfigSetResults ScanToFaxUpdateDevice(ScanToFax scanToFax, ref ScanServiceServices scanServiceServices, Boolean bConfigset, Boolean bCompCheck)
        {
            ConfigSetResults result = new ConfigSetResults();
            // The fax server share is handled first, in its own call, so its results come before
            // the fax option results.
            result.Add(FileShareUpdateDevice(scanToFax.FaxServer, ref scanServiceServices, bConfigset, bCompCheck));

            Boolean applyServices = false;

            if (scanToFax.JobConfirmationSheetEnabled)
            {
                // As in the other sections, the read-only test is bypassed by bConfigset.
                if (!scanServiceServices.ScanToServerFaxOptionService.JobConfirmationSheetIsReadOnly || bConfigset)
                    scanServiceServices.ScanToServerFaxOptionService.JobConfirmationSheet = (JobConfirmation)scanToFax.JobConfirmationSheetValue;
                applyServices = true;
            }

            Boolean applyDomain = false;
            Boolean applyUserName = false;
            // As for Scan to File, domain and user name are combined into one job log value on the
            // device.
            if (scanToFax.JobLogDomainEnabled)
            {
                applyDomain = !scanServiceServices.ScanToServerFaxOptionService.JobLogInformationIsReadOnly || bConfigset;
                applyServices = true;
            }

            if (scanToFax.JobLogUserNameEnabled)
            {
                applyUserName = !scanServiceServices.ScanToServerFaxOptionService.JobLogInformationIsReadOnly || bConfigset;
                applyServices = true;
            }

            // The combination follows the same table as for Scan to File, e.g. both values false
            // gives None.
            if (applyDomain & applyUserName)
            {
                if (scanToFax.JobLogDomainValue && scanToFax.JobLogUserNameValue) scanServiceServices.ScanToServerFaxOptionService.JobLogInformation = JobLogInformation.DomainAndUserName;
                if (scanToFax.JobLogDomainValue && !scanToFax.JobLogUserNameValue) scanServiceServices.ScanToServerFaxOptionService.JobLogInformation = JobLogInformation.DomainName;
                if (!scanToFax.JobLogDomainValue && scanToFax.JobLogUserNameValue) scanServiceServices.ScanToServerFaxOptionService.JobLogInformation = JobLogInformation.UserName;
                if (!scanToFax.JobLogDomainValue && !scanToFax.JobLogUserNameValue) scanServiceServices.ScanToServerFaxOptionService.JobLogInformation = JobLogInformation.None;
            }
            if (applyDomain && !applyUserName)
            {
                if (scanToFax.JobLogDomainValue) scanServiceServices.ScanToServerFaxOptionService.JobLogInformation = JobLogInformation.DomainName;
                else scanServiceServices.ScanToServerFaxOptionService.JobLogInformation = JobLogInformation.None;
            }
            if (!applyDomain & applyUserName)
            {
                if (scanToFax.JobLogUserNameValue) scanServiceServices.ScanToServerFaxOptionService.JobLogInformation = JobLogInformation.UserName;
                else scanServiceServices.ScanToServerFaxOptionService.JobLogInformation = JobLogInformation.None;
            }

            if (scanToFax.DelayStartEnabled)
            {
                if (!scanServiceServices.ScanToServerFaxOptionService.EnableDelayedSendIsReadOnly || bConfigset)
                {
                    // The delayed send flag is written before the time, and the time is written
                    // only when delayed send is switched on.
                    scanServiceServices.ScanToServerFaxOptionService.EnableDelayedSend = scanToFax.DelayStartValue;

                    if (scanToFax.DelayStartValue && (!scanServiceServices.ScanToServerFaxOptionService.DelayedSendTimeIsReadOnly || bConfigset))
                        scanServiceServices.ScanToServerFaxOptionService.DelayedSendTime = scanToFax.DelayStartTime;
                }
                applyServices = true;
            }

            // Image settings may set applyServices, so this call must come before the check below
            // or their changes would never be applied.
            ImageSettingUpdateDevice(scanToFax.ImageSetting, ref scanServiceServices, bConfigset, bCompCheck, ref applyServices);

            // Only the fax option service is applied or checked here; the image settings take part
            // only through applyServices.
            if (applyServices)
            {
                if (bCompCheck)
                    result.Add(scanServiceServices.ScanToServerFaxOptionService.CheckCompliance());
                else
                    result.Add(scanServiceServices.ScanToServerFaxOptionService.Apply());
            }


            // Fax results carry generic increase/decrease labels for two properties; this loop
            // rewrites their old and new values into direction-specific labels so the reported
            // change reads correctly. Values not listed in a switch are left unchanged.
            foreach (ConfigSetResult cs in result)
            {
                // Property 635 is the lighten/darken setting: an increase maps to a darken level
                // and a decrease to a lighten level.
                if (cs.DevicePropertyID == 635) //property id ScanLightenDarkenID
                {
                    switch (cs.OldValueString)
                    {
                        case "SDE_INCREASE_3":
                            cs.OldValue = "SDE_DARKEN_3";
                            break;
                        case "SDE_INCREASE_2":
                            cs.OldValue = "SDE_DARKEN_2";
                            break;
                        case "SDE_INCREASE_1":
                            cs.OldValue = "SDE_DARKEN_1";
                            break;
                        case "SDE_DECREASE_1":
                            cs.OldValue = "SDE_LIGHTEN_11";
                            break;
                        // Both spellings of the first decrease level map to the same label, so
                        // either form from the device is reported alike.
                        case "SDE_DECREASE1":
                            cs.OldValue = "SDE_LIGHTEN_11";
                            break;
                        case "SDE_DECREASE_2":
                            cs.OldValue = "SDE_LIGHTEN_21";
                            break;
                        case "SDE_DECREASE_3":
                            cs.OldValue = "SDE_LIGHTEN_31";
                            break;
                        default:
                            break;
                    }

                    switch (cs.NewValueString)
                    {
                        case "SDE_INCREASE_3":
                            cs.NewValue = "SDE_DARKEN_3";
                            break;
                        case "SDE_INCREASE_2":
                            cs.NewValue = "SDE_DARKEN_2";
                            break;
                        case "SDE_INCREASE_1":
                            cs.NewValue = "SDE_DARKEN_1";
                            break;
                        case "SDE_DECREASE_1":
                            cs.NewValue = "SDE_LIGHTEN_11";
                            break;
                        case "SDE_DECREASE1":
                            cs.NewValue = "SDE_LIGHTEN_11";
                            break;
                        case "SDE_DECREASE_2":
                            cs.NewValue = "SDE_LIGHTEN_21";
                            break;
                        case "SDE_DECREASE_3":
                            cs.NewValue = "SDE_LIGHTEN_31";
                            break;
                        default:
                            break;
                    }
                }
                // Property 637 is the sharpness setting: an increase maps to a soften level and a
                // decrease to a sharpen level.
                if (cs.DevicePropertyID == 637) //property id ScanSharpnessID
                {
                    // The old and new values are relabelled separately, so a result whose old
                    // value is unlisted still gets its new value rewritten.
                    switch (cs.OldValueString)
                    {
                        case "SDE_INCREASE_3":
                            cs.OldValue = "SDE_SOFTEN_3";
                            break;
                        case "SDE_INCREASE_2":
                            cs.OldValue = "SDE_SOFTEN_2";
                            break;
                        case "SDE_INCREASE_1":
                            cs.OldValue = "SDE_SOFTEN_1";
                            break;
                        case "SDE_DECREASE_1":
                            cs.OldValue = "SDE_SHARPEN_1";
                            break;
                        case "SDE_DECREASE_2":
                            cs.OldValue = "SDE_SHARPEN_2";
                            break;
                        case "SDE_DECREASE_3":
                            cs.OldValue = "SDE_SHARPEN_3";
                            break;
                        default:
                            break;
                    }

                    switch (cs.NewValueString)
                    {
                        case "SDE_INCREASE_3":
                            cs.NewValue = "SDE_SOFTEN_3";
                            break;
                        case "SDE_INCREASE_2":
                            cs.NewValue = "SDE_SOFTEN_2";
                            break;
                        case "SDE_INCREASE_1":
                            cs.NewValue = "SDE_SOFTEN_1";
                            break;
                        case "SDE_DECREASE_1":
                            cs.NewValue = "SDE_SHARPEN_1";
                            break;
                        case "SDE_DECREASE_2":
                            cs.NewValue = "SDE_SHARPEN_2";
                            break;
                        case "SDE_DECREASE_3":
                            cs.NewValue = "SDE_SHARPEN_3";
                            break;
                        default:
                            break;
                    }
                }
            }

            return result;
        }

        #endregion
    }
}
