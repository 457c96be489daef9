using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    // The device library's enums (values the device takes), not CWWLib's like-named display lists.
    using ScanResolution = Obrefen.CWW.Discovery.ConfigSet.ScanResolution;
    public partial class ScanServiceManager
    {
        #region private methods
        /// <summary>
        /// Create Message Attachment Types Results with the given communication response and configuration result
        /// </summary>
        private static void CreateMessageAttachmentTypeResultsApply(ref Discovery.ConfigSet.ConfigSetResults results, int OldValue, int NewValue, CommunicationResponse commResp, ConfigurationResult confRes)
        {
            // Both masks are cast straight from int without validation. Bits outside the seven
            // tested flags are ignored, and zero gives a "SDE_NO" row for every type.
            MessageAttachmentTypes Oldv = (MessageAttachmentTypes)OldValue;
            MessageAttachmentTypes Newv = (MessageAttachmentTypes)NewValue;
            // The same two locals are reused for every flag, and each section overwrites both
            // before use.
            bool vOldvalue = false;
            bool vNewValue = false;

            //Word
            vOldvalue = (Oldv & MessageAttachmentTypes.Word) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Word) != 0;
            // In apply mode every row shares the caller's response and result, so a single failed
            // set marks all seven attachment rows the same way even when only one flag changed.
            // For example, old 0 and new Pdf still produce seven rows, six of them "SDE_NO" to
            // "SDE_NO".
            ConfigSetResult msgAtt1 = CreateResult(DeviceProperty.ScanMessageAttchTypeWord, commResp, confRes, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO");
            results.Add(msgAtt1);

            //Excel
            vOldvalue = (Oldv & MessageAttachmentTypes.Excel) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Excel) != 0;
            ConfigSetResult msgAtt2 = CreateResult(DeviceProperty.ScanMessageAttchTypeExcel, commResp, confRes, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO");
            results.Add(msgAtt2);

            //PowerPoint
            vOldvalue = (Oldv & MessageAttachmentTypes.Powerpoint) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Powerpoint) != 0;
            ConfigSetResult msgAtt3 = CreateResult(DeviceProperty.ScanMessageAttchTypePowerpoint, commResp, confRes, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO");
            results.Add(msgAtt3);

            //Text
            vOldvalue = (Oldv & MessageAttachmentTypes.Text) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Text) != 0;
            ConfigSetResult msgAtt4 = CreateResult(DeviceProperty.ScanMessageAttchTypeText, commResp, confRes, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO");
            results.Add(msgAtt4);

            //PDF
            vOldvalue = (Oldv & MessageAttachmentTypes.Pdf) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Pdf) != 0;
            ConfigSetResult msgAtt5 = CreateResult(DeviceProperty.ScanMessageAttchTypePdf, commResp, confRes, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO");
            results.Add(msgAtt5);

            //XPS
            vOldvalue = (Oldv & MessageAttachmentTypes.Xps) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Xps) != 0;
            ConfigSetResult msgAtt6 = CreateResult(DeviceProperty.ScanMessageAttchTypeXps, commResp, confRes, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO");
            results.Add(msgAtt6);

            //HTML
            vOldvalue = (Oldv & MessageAttachmentTypes.Html) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Html) != 0;
            ConfigSetResult msgAtt7 = CreateResult(DeviceProperty.ScanMessageAttchTypeHtml, commResp, confRes, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO");
            results.Add(msgAtt7);

        }

        /// <summary>
        /// Audit mode compares stored bits against device bits and sets the status itself, so it
        /// takes no communication response or configuration result from the caller. Each of the
        /// seven attachment types always gets one row, in the same order as in apply mode.
        /// </summary>
        private static void CreateMessageAttachmentTypeResultsAudit(ref Discovery.ConfigSet.ConfigSetResults results, int OldValue, int NewValue)
        {
            // Same decoding as the apply variant. Old and new are the two sides being compared for
            // each flag.
            MessageAttachmentTypes Oldv = (MessageAttachmentTypes)OldValue;
            MessageAttachmentTypes Newv = (MessageAttachmentTypes)NewValue;
            bool vOldvalue = false;
            bool vNewValue = false;

            //Word
            vOldvalue = (Oldv & MessageAttachmentTypes.Word) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Word) != 0;
            // When both sides agree the row passes, and the old value is written into both
            // columns. A mismatch is recorded as a failed get with feature-not-found rather than
            // as a value difference, and the row shows both sides.
            if (vOldvalue == vNewValue)
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypeWord, CommunicationResponse.Success, ConfigurationResult.Pass, vOldvalue ? "SDE_YES" : "SDE_NO", vOldvalue ? "SDE_YES" : "SDE_NO"));
            else
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypeWord, CommunicationResponse.DeviceGetFailFeatureNotFound, ConfigurationResult.Fail, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO"));

            //Excel
            vOldvalue = (Oldv & MessageAttachmentTypes.Excel) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Excel) != 0;
            if (vOldvalue == vNewValue)
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypeExcel, CommunicationResponse.Success, ConfigurationResult.Pass, vOldvalue ? "SDE_YES" : "SDE_NO", vOldvalue ? "SDE_YES" : "SDE_NO"));
            else
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypeExcel, CommunicationResponse.DeviceGetFailFeatureNotFound, ConfigurationResult.Fail, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO"));

            //PowerPoint
            vOldvalue = (Oldv & MessageAttachmentTypes.Powerpoint) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Powerpoint) != 0;
            if (vOldvalue == vNewValue)
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypePowerpoint, CommunicationResponse.Success, ConfigurationResult.Pass, vOldvalue ? "SDE_YES" : "SDE_NO", vOldvalue ? "SDE_YES" : "SDE_NO"));
            else
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypePowerpoint, CommunicationResponse.DeviceGetFailFeatureNotFound, ConfigurationResult.Fail, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO"));

            //Text
            vOldvalue = (Oldv & MessageAttachmentTypes.Text) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Text) != 0;
            if (vOldvalue == vNewValue)
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypeText, CommunicationResponse.Success, ConfigurationResult.Pass, vOldvalue ? "SDE_YES" : "SDE_NO", vOldvalue ? "SDE_YES" : "SDE_NO"));
            else
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypeText, CommunicationResponse.DeviceGetFailFeatureNotFound, ConfigurationResult.Fail, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO"));

            //PDF
            vOldvalue = (Oldv & MessageAttachmentTypes.Pdf) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Pdf) != 0;
            if (vOldvalue == vNewValue)
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypePdf, CommunicationResponse.Success, ConfigurationResult.Pass, vOldvalue ? "SDE_YES" : "SDE_NO", vOldvalue ? "SDE_YES" : "SDE_NO"));
            else
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypePdf, CommunicationResponse.DeviceGetFailFeatureNotFound, ConfigurationResult.Fail, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO"));

            //XPS
            vOldvalue = (Oldv & MessageAttachmentTypes.Xps) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Xps) != 0;
            if (vOldvalue == vNewValue)
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypeXps, CommunicationResponse.Success, ConfigurationResult.Pass, vOldvalue ? "SDE_YES" : "SDE_NO", vOldvalue ? "SDE_YES" : "SDE_NO"));
            else
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypeXps, CommunicationResponse.DeviceGetFailFeatureNotFound, ConfigurationResult.Fail, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO"));

            //HTML
            vOldvalue = (Oldv & MessageAttachmentTypes.Html) != 0;
            vNewValue = (Newv & MessageAttachmentTypes.Html) != 0;
            if (vOldvalue == vNewValue)
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypeHtml, CommunicationResponse.Success, ConfigurationResult.Pass, vOldvalue ? "SDE_YES" : "SDE_NO", vOldvalue ? "SDE_YES" : "SDE_NO"));
            else
                results.Add(CreateResult(DeviceProperty.ScanMessageAttchTypeHtml, CommunicationResponse.DeviceGetFailFeatureNotFound, ConfigurationResult.Fail, vOldvalue ? "SDE_YES" : "SDE_NO", vNewValue ? "SDE_YES" : "SDE_NO"));

        }

        /// <summary>
        /// Create individual result for a given property
        /// </summary>
        private static ConfigSetResult CreateResult(DeviceProperty prop, CommunicationResponse commResp, ConfigurationResult confResult, string oldValue, string newValue)
        {
            ConfigSetResult result;

            // The constructor receives only the property. Status, result and both display values
            // are set afterwards, so callers pass localization keys, not raw values.
            result = new ConfigSetResult(prop);
            result.CommunicationResponse = commResp;
            result.OldValue = oldValue;
            result.NewValue = newValue;
            result.ConfigurationResult = confResult;

            return result;
        }

        /// <summary>
        /// Manipulate the values for the different properties inside the Scan Setting Sets
        /// </summary>
        private static ConfigSetResults ManipulateImageSettingNewValues(ConfigSetResults results, ImageSetting imageSetting)
        {
            //Modify the results collection manipulating the new values for each result that corresponds to this setting set, according to the specifications

            foreach (ConfigSetResult result in results)
            {
                //Check only settings that are enabled
                if (result.DevicePropertyID == (int)DeviceProperty.CompressionQuality && imageSetting.ImageAdjustQualityFileSizeEnabled)
                {
                    // The lookup is by raw stored value. A value with no matching
                    // CompressionQuality field depends on how CwwEnumHelper handles a missing
                    // field, and the result is dereferenced here without a null check.
                    result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(CompressionQuality), imageSetting.ImageAdjustQualityFileSizeValue).LocalizationEnum;
                }
                // These checks are separate ifs rather than else-ifs. A row can match at most one
                // property ID, so their order does not matter, but each new property needs both
                // its ID test and its enabled flag.
                if (result.DevicePropertyID == (int)DeviceProperty.ImageSettingsScanFilter && imageSetting.ImageAdjustLightenDarkenEnabled)
                {
                    // The stored int goes through DocumentLevel and back to int before lookup. The
                    // cast changes no value, so the lookup key equals the stored value, and
                    // SaturationLevels and SharpenSoftenLevels are keyed by the same numbers.
                    DocumentLevel lighten = (DocumentLevel)imageSetting.ImageAdjustLightenDarkenValue;
                    result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(LightenDarkenLevels), (int)lighten).LocalizationEnum;
                }
                if (result.DevicePropertyID == (int)DeviceProperty.ImageSettingsScanSaturation && imageSetting.ImageAdjustSaturationEnabled)
                {
                    DocumentLevel saturation = (DocumentLevel)imageSetting.ImageAdjustSaturationValue;
                    result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(SaturationLevels), (int)saturation).LocalizationEnum;
                }
                if (result.DevicePropertyID == (int)DeviceProperty.ImageSettingsScanResolution && imageSetting.ImageAdjustScanResolutionEnabled)
                {
                    // Resolution uses a local switch instead of CwwEnumHelper, because the
                    // ScanResolution values arriving here do not carry the Cww enum attributes, as
                    // the summary above notes.
                    ScanResolution resolution = (ScanResolution)imageSetting.ImageAdjustScanResolutionValue;
                    // Any resolution missing from the switch in GetScanResolutionNewValue shows as
                    // "SDE_INVALID". It does not throw.
                    result.NewValue = GetScanResolutionNewValue(resolution);
                }
                if (result.DevicePropertyID == (int)DeviceProperty.ImageSettingsScanSharpen && imageSetting.ImageAdjustSharpenSoftenEnabled)
                {
                    DocumentLevel sharp = (DocumentLevel)imageSetting.ImageAdjustSharpenSoftenValue;
                    result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(SharpenSoftenLevels), (int)sharp).LocalizationEnum;
                }
            }

            // The collection is changed in place and the same instance is returned. Only NewValue
            // is replaced. OldValue, status and result are left as they were, and rows for
            // disabled settings keep their original new value.
            return results;
        }

        /// <summary>
        /// Many ScanService lib doesnt reach the CwwEnumHelper, then we lose the Enum value. Then here I get the Cww localization
        /// </summary>
        private static string GetScanResolutionNewValue(ScanResolution resolution)
        {
            // The initial empty string is always overwritten, because the switch has a default.
            string retValue = string.Empty;

            // Each case maps to a localization key for display, not to a numeric resolution.
            // Adding a ScanResolution member needs a case here, or the member falls through to the
            // default.
            switch (resolution)
            {
                case ScanResolution.ix100iX100I:
                    retValue = "SDE_72X72";
                    break;
                case ScanResolution.ix100iX100:
                    retValue = "SDE_100X100";
                    break;
                case ScanResolution.ix100iX200:
                    retValue = "SDE_100X200";
                    break;
                case ScanResolution.ix200iX100:
                    retValue = "SDE_200X100";
                    break;
                case ScanResolution.ix200iX200:
                    retValue = "SDE_200X200";
                    break;
                case ScanResolution.ix300iX300:
                    retValue = "SDE_300X300";
                    break;
                case ScanResolution.ix400iX400:
                    retValue = "SDE_400X400";
                    break;
                case ScanResolution.ix600iX600:
                    retValue = "SDE_600X600";
                    break;
                // Unknown or uncast values, including out-of-range ints, map to this key instead
                // of an empty string.
                default:
                    retValue = "SDE_INVALID";
                    break;
            }

            return retValue;
        }
        #endregion
    }
}
