using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// Scan Service twak settingsmethods.
    /// </summary>
    public partial class ScanServiceManager
    {
        /// <summary>
        /// Server Defaults Scan to Email Update Device.
        /// </summary>
        public static ConfigSetResults ScanToEmailUpdateDevice(ScanToEmail scanToEmail, ref ScanServiceServices scanServiceServices, bool bConfigset, bool bCompCheck)
        {
            // Holds one result per service that was applied or checked. It also holds the
            // email-setting results, which are always added, so the list is never empty just
            // because no scan-to-email field was enabled.
            ConfigSetResults configSetResults = new ConfigSetResults();
            // These flags decide which services get applied or checked below. A flag is set when
            // the profile enables a field, whether or not the device accepted the write.
            bool bScanToEmail = false, bScanToEmailDefaults = false;
            #region ScanToEmail
            // Each block below follows the same rule. A field is written only when the profile
            // enables it, and then only if the device does not report it as read-only, unless
            // bConfigset is true, which forces the write even onto read-only fields. bScanToEmail
            // is set whenever the field is enabled, even if the write was skipped. That way a
            // compliance check still covers a read-only field that the profile asks about.
            if (scanToEmail.EditFromFieldEnabled)
            {
                // The profile value is cast straight to EmailFrom, so the profile must store one
                // of that enum's numeric values. The cast does not reject out-of-range numbers.
                if (!scanServiceServices.ScanToEmailService.FromEditableWithAuthEnabledIsReadOnly || bConfigset) scanServiceServices.ScanToEmailService.FromEditableWithAuthEnabled = (Obrefen.CWW.Discovery.ConfigSet.EmailFrom)scanToEmail.EditFromFieldValue;
                bScanToEmail = true;

            }
            if (scanToEmail.GuestCanEditFromFieldEnabled)
            {
                if (!scanServiceServices.ScanToEmailService.IsFromEditableInGuestModeIsReadOnly || bConfigset) scanServiceServices.ScanToEmailService.IsFromEditableInGuestMode = scanToEmail.GuestCanEditFromFieldValue;
                bScanToEmail = true;
            }
            if (scanToEmail.EditFromFieldAuthNotReqEnabled)
            {
                if (!scanServiceServices.ScanToEmailService.IsFromEditableWithOutAuthIsReadOnly || bConfigset) scanServiceServices.ScanToEmailService.IsFromEditableWithOutAuth = scanToEmail.EditFromFieldAuthNotReqValue;
                bScanToEmail = true;
            }
            if (scanToEmail.FromAddressEnabled)
            {
                if (!scanServiceServices.ScanToEmailService.S2EFromAddressIsReadOnly || bConfigset) scanServiceServices.ScanToEmailService.S2EFromAddress = scanToEmail.FromAddressValue;
                bScanToEmail = true;
            }
            if (scanToEmail.DisplayNameEnabled)
            {
                if (!scanServiceServices.ScanToEmailService.DefaultDisplayNameIsReadOnly || bConfigset) scanServiceServices.ScanToEmailService.DefaultDisplayName = scanToEmail.DisplayNameValue;
                bScanToEmail = true;
            }
            if (scanToEmail.CopyToSenderEnabled)
            {
                if (!scanServiceServices.ScanToEmailService.IsCopySenderEnabledIsReadOnly || bConfigset) scanServiceServices.ScanToEmailService.IsCopySenderEnabled = scanToEmail.CopyToSenderValue;
                bScanToEmail = true;
            }
            // ClearToFieldValue is treated as a two-state number. Only 0 and 1 are written. Any
            // other value leaves the device setting untouched, but the service is still flagged
            // for apply or check.
            if (scanToEmail.ClearToFieldEnabled)
            {
                if (!scanServiceServices.ScanToEmailService.ClearToFieldSettingIsReadOnly || bConfigset)
                {
                    if (scanToEmail.ClearToFieldValue == 0)
                    {
                        // Profile 0 becomes TriState1.False and profile 1 becomes TriState1.True.
                        // The device type is TRiState1, so the value is cast across the two enums.
                        scanServiceServices.ScanToEmailService.ClearToFieldSetting = (Obrefen.CWW.Discovery.ConfigSet.TRiState1)TriState1.False;
                    }
                    else if (scanToEmail.ClearToFieldValue == 1)
                    {
                        scanServiceServices.ScanToEmailService.ClearToFieldSetting = (Obrefen.CWW.Discovery.ConfigSet.TRiState1)TriState1.True;
                    }
                }
                bScanToEmail = true;
            }
            if (scanToEmail.DomainFilterEnabled)
            {
                if (!scanServiceServices.ScanToEmailService.DomainFilterSettingIsReadOnly || bConfigset)
                {
                    // The profile value is converted to text and parsed by name into DomainFilter.
                    // Enum.Parse also accepts a numeric string. Text that is neither a member name
                    // nor a number makes Enum.Parse throw ArgumentException, which ends the whole
                    // update before any service is applied.
                    scanServiceServices.ScanToEmailService.DomainFilterSetting = (DomainFilter)Enum.Parse(typeof(DomainFilter), scanToEmail.DomainFilterValue.ToString());
                }
                bScanToEmail = true;
            }
            if (scanToEmail.DomainListEnabled)
            {
                if (!scanServiceServices.ScanToEmailService.DomainListSettingIsReadOnly || bConfigset)
                {
                    scanServiceServices.ScanToEmailService.DomainListSetting = scanToEmail.DomainListValue;
                }
                bScanToEmail = true;
            }
            // Encryption default and algorithm are nested inside the encryption write. If
            // encryption itself is read-only and bConfigset is false, neither of them is written,
            // even when the profile enables them.
            if (scanToEmail.EmailEncryptionEnabled)
            {
                if (!scanServiceServices.ScanToEmailService.EmailEncryptionIsReadOnly || bConfigset)
                {
                    scanServiceServices.ScanToEmailService.EmailEncryption = (EmailEncryption)scanToEmail.EmailEncryptionValue;
                    // The encryption default is only pushed when the requested mode is Always.
                    // With On or Off, the device keeps whatever default it already had.
                    if (scanToEmail.EmailEncryptionValue == (int)EmailEncryption.Always)
                    {
                        if (scanToEmail.EmailEncryptionDefaultEnabled)
                        {
                            if (!scanServiceServices.ScanToEmailService.EmailEncryptionDefaultIsReadOnly || bConfigset) scanServiceServices.ScanToEmailService.EmailEncryptionDefault = (EmailEncryptionDefault)scanToEmail.EmailEncryptionDefaultValue;
                        }
                    }
                    // An algorithm is only meaningful when encryption can happen, so it is written
                    // for Always and On and skipped for Off.
                    if (scanToEmail.EmailEncryptionValue == (int)EmailEncryption.Always || scanToEmail.EmailEncryptionValue == (int)EmailEncryption.On)
                    {
                        if (scanToEmail.EmailEncryptionalgorithmEnabled)
                        {
                            if (!scanServiceServices.ScanToEmailService.EmailEncryptionAlgorithmIsReadOnly || bConfigset) scanServiceServices.ScanToEmailService.EmailEncryptionAlgorithm = (EmailEncryptionAlgorithm)scanToEmail.EmailEncryptionValueAlgorithmValue;
                        }
                    }
                }
                bScanToEmail = true;
            }
            // Unlike encryption, the signing default and algorithm below do not depend on the
            // signing write succeeding. They are gated only by the requested signing value and
            // their own read-only flags.
            if (scanToEmail.EmailSigningEnabled)
            {
                if (!scanServiceServices.ScanToEmailService.EMailSigningIsReadOnly || bConfigset) scanServiceServices.ScanToEmailService.EMailSigning = (EMailSigning)scanToEmail.EmailSigningValue;
                // The signing default is only pushed when the requested signing mode is Always.
                if (scanToEmail.EmailSigningValue == (int)EMailSigning.Always)
                {
                    if (scanToEmail.EmailSigningDefaultEnabled)
                    {
                        if (!scanServiceServices.ScanToEmailService.EMailSigningDefaultIsReadOnly || bConfigset) scanServiceServices.ScanToEmailService.EMailSigningDefault = (EMailSigningDefault)scanToEmail.EmailSigningDefaultValue;
                    }
                }
                // The signing algorithm is written for Always and On only.
                if (scanToEmail.EmailSigningValue == (int)EMailSigning.Always || scanToEmail.EmailSigningValue == (int)EMailSigning.On)
                {
                    if (scanToEmail.EmailSigningAlgorithmEnabled)
                    {
                        if (!scanServiceServices.ScanToEmailService.EMailSigningAlgorithmIsReadOnly || bConfigset) scanServiceServices.ScanToEmailService.EMailSigningAlgorithm = (EMailSigningAlgorithm)scanToEmail.EmailSigningAlgorithmValue;
                    }
                }
                bScanToEmail = true;
            }
            if (scanToEmail.PreventManualEntryEnabled)
            {
                if (!scanServiceServices.ScanToEmailService.PreventManualEntrySettingIsReadOnly || bConfigset)
                {
                    // The profile holds a bool, but the device expects the
                    // ScanToEmailPreventManualEntry enum, so each branch picks the matching
                    // member.
                    if (scanToEmail.PreventManualEntryValue)
                    {
                        scanServiceServices.ScanToEmailService.PreventManualEntrySetting = (ScanToEmailPreventManualEntry)ScanToEmailPreventManualEntry.True;
                    }
                    else
                    {
                        scanServiceServices.ScanToEmailService.PreventManualEntrySetting = (ScanToEmailPreventManualEntry)ScanToEmailPreventManualEntry.False;
                    }
                }
                bScanToEmail = true;
            }
            if (scanToEmail.EmailFilteringEnabled)
            {
                if (!scanServiceServices.ScanToEmailService.FilteringAllowSettingIsReadOnly || bConfigset)
                {
                    // The same bool-to-enum mapping is used for the filtering allow setting.
                    if (scanToEmail.EmailFilteringValue)
                    {
                        scanServiceServices.ScanToEmailService.FilteringAllowSetting = (ScanToEmailFilteringAllow)ScanToEmailFilteringAllow.True;
                    }
                    else
                    {
                        scanServiceServices.ScanToEmailService.FilteringAllowSetting = (ScanToEmailFilteringAllow)ScanToEmailFilteringAllow.False;
                    }
                }
                bScanToEmail = true;
            }
            // This must start false. ImageSettingUpdateDevice sets it through ref only when it
            // touches an option-service field, and that decides whether ScanToEmailOptionService
            // is applied below.
            bool bAdvScanToEmail = false;
            // Image settings go to a separate option service, so they get their own flag instead
            // of bScanToEmail.
            ImageSettingUpdateDevice(scanToEmail.ImageSetting, ref scanServiceServices, bConfigset, bCompCheck, ref bAdvScanToEmail);
            #endregion ScanToEmail
            #region ScanToEmailDefaults
            // This block differs from the ones above. bScanToEmailDefaults is only set when the
            // write actually happened. A read-only field with bConfigset false therefore triggers
            // no apply or compliance check for the defaults service.
            if (scanToEmail.UseDefaultFrmAddrEnabled)
            {
                if (!scanServiceServices.ScanToEmailDefaultsService.AlwaysUseDefaultFromAddressIsReadOnly || bConfigset)
                {
                    // The bool profile value is mapped to TriState1 and then cast to the device's
                    // TRiState1 type.
                    scanServiceServices.ScanToEmailDefaultsService.AlwaysUseDefaultFromAddress = (scanToEmail.UseDefaultFrmAddrValue) ? (TRiState1)TriState1.True : (TRiState1)TriState1.False;
                    bScanToEmailDefaults = true;
                }
            }
            #endregion ScanToEmailDefaults
            #region Apply
            // bCompCheck chooses between reading the device and comparing it with the pushed
            // values, or writing them. Each service reports through its own result set, and those
            // sets are merged here.
            if (bScanToEmail)
            {
                // Services are handled in a fixed order: main settings, then image options, then
                // defaults, then email settings. The results list keeps that order.
                if (bCompCheck) configSetResults.Add(scanServiceServices.ScanToEmailService.CheckCompliance());
                else configSetResults.Add(scanServiceServices.ScanToEmailService.Apply());
            }
            if (bAdvScanToEmail)
            {
                if (bCompCheck) configSetResults.Add(scanServiceServices.ScanToEmailOptionService.CheckCompliance());
                else configSetResults.Add(scanServiceServices.ScanToEmailOptionService.Apply());
            }
            if (bScanToEmailDefaults)
            {
                if (bCompCheck) configSetResults.Add(scanServiceServices.ScanToEmailDefaultsService.CheckCompliance());
                else configSetResults.Add(scanServiceServices.ScanToEmailDefaultsService.Apply());
            }
            // Email settings are always processed. They are not gated by any flag in this method,
            // and they decide for themselves what to apply.
            configSetResults.Add(EmailSettingUpdateDevice(scanToEmail.EmailSetting, ref scanServiceServices, bConfigset, bCompCheck));

            // Results come back with raw device values: numbers, or the generic tokens
            // SDE_INCREASE_n and SDE_DECREASE_n. This loop replaces them in place with the
            // localization keys that the report shows. A value that matches no case is left as it
            // was. Each property ID is tested in its own if, so a result is only rewritten by the
            // block for its ID.
            foreach (ConfigSetResult Value in configSetResults)
            {
                // For file density, the device's INCREASE direction means darker. For example,
                // SDE_INCREASE_2 is shown as SDE_DARKEN_2 and SDE_DECREASE_1 as SDE_LIGHTEN_1.
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_FILEORIGINALTYPE)
                {
                    // The switch keys on OldValueString but assigns to OldValue. Once a value has
                    // been relabelled, it no longer matches any case, so it is never mapped twice.
                    switch (Value.OldValueString)
                    {
                        case "SDE_INCREASE_3":
                            Value.OldValue = "SDE_DARKEN_3";
                            break;

                        case "SDE_INCREASE_2":
                            Value.OldValue = "SDE_DARKEN_2";
                            break;

                        case "SDE_INCREASE_1":
                            Value.OldValue = "SDE_DARKEN_1";
                            break;

                        case "SDE_DECREASE_1":
                            Value.OldValue = "SDE_LIGHTEN_1";
                            break;

                        case "SDE_DECREASE_2":
                            Value.OldValue = "SDE_LIGHTEN_2";
                            break;

                        case "SDE_DECREASE_3":
                            Value.OldValue = "SDE_LIGHTEN_3";
                            break;
                    }
                    switch (Value.NewValueString)
                    {
                        case "SDE_INCREASE_3":
                            Value.NewValue = "SDE_DARKEN_3";
                            break;

                        case "SDE_INCREASE_2":
                            Value.NewValue = "SDE_DARKEN_2";
                            break;

                        case "SDE_INCREASE_1":
                            Value.NewValue = "SDE_DARKEN_1";
                            break;

                        case "SDE_DECREASE_1":
                            Value.NewValue = "SDE_LIGHTEN_1";
                            break;

                        case "SDE_DECREASE_2":
                            Value.NewValue = "SDE_LIGHTEN_2";
                            break;

                        case "SDE_DECREASE_3":
                            Value.NewValue = "SDE_LIGHTEN_3";
                            break;
                    }
                }

                // For sharpness, the direction is reversed compared with density. INCREASE maps to
                // SOFTEN and DECREASE maps to SHARPEN. For example, SDE_DECREASE_3 is shown as
                // SDE_SHARPEN_3.
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_FILESHARPNESS)
                {
                    switch (Value.OldValueString)
                    {
                        case "SDE_INCREASE_3":
                            Value.OldValue = "SDE_SOFTEN_3";
                            break;

                        case "SDE_INCREASE_2":
                            Value.OldValue = "SDE_SOFTEN_2";
                            break;

                        case "SDE_INCREASE_1":
                            Value.OldValue = "SDE_SOFTEN_1";
                            break;

                        case "SDE_DECREASE_1":
                            Value.OldValue = "SDE_SHARPEN_1";
                            break;

                        case "SDE_DECREASE_2":
                            Value.OldValue = "SDE_SHARPEN_2";
                            break;

                        case "SDE_DECREASE_3":
                            Value.OldValue = "SDE_SHARPEN_3";
                            break;
                    }
                    switch (Value.NewValueString)
                    {
                        case "SDE_INCREASE_3":
                            Value.NewValue = "SDE_SOFTEN_3";
                            break;

                        case "SDE_INCREASE_2":
                            Value.NewValue = "SDE_SOFTEN_2";
                            break;

                        case "SDE_INCREASE_1":
                            Value.NewValue = "SDE_SOFTEN_1";
                            break;

                        case "SDE_DECREASE_1":
                            Value.NewValue = "SDE_SHARPEN_1";
                            break;

                        case "SDE_DECREASE_2":
                            Value.NewValue = "SDE_SHARPEN_2";
                            break;

                        case "SDE_DECREASE_3":
                            Value.NewValue = "SDE_SHARPEN_3";
                            break;
                    }
                }

                // For saturation, DECREASE maps to PASTEL and INCREASE maps to VIVID, each keeping
                // its step number from 1 to 3.
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_FILESATURATION)
                {
                    switch (Value.OldValueString)
                    {
                        case "SDE_DECREASE_3":
                            Value.OldValue = "SDE_PASTEL_3";
                            break;

                        case "SDE_DECREASE_2":
                            Value.OldValue = "SDE_PASTEL_2";
                            break;

                        case "SDE_DECREASE_1":
                            Value.OldValue = "SDE_PASTEL_1";
                            break;

                        case "SDE_INCREASE_1":
                            Value.OldValue = "SDE_VIVID_1";
                            break;

                        case "SDE_INCREASE_2":
                            Value.OldValue = "SDE_VIVID_2";
                            break;

                        case "SDE_INCREASE_3":
                            Value.OldValue = "SDE_VIVID_3";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "SDE_DECREASE_3":
                            Value.NewValue = "SDE_PASTEL_3";
                            break;

                        case "SDE_DECREASE_2":
                            Value.NewValue = "SDE_PASTEL_2";
                            break;

                        case "SDE_DECREASE_1":
                            Value.NewValue = "SDE_PASTEL_1";
                            break;

                        case "SDE_INCREASE_1":
                            Value.NewValue = "SDE_VIVID_1";
                            break;

                        case "SDE_INCREASE_2":
                            Value.NewValue = "SDE_VIVID_2";
                            break;

                        case "SDE_INCREASE_3":
                            Value.NewValue = "SDE_VIVID_3";
                            break;
                    }
                }

                //SDE_INVALID, SDE_OFF, SDE_ALWAYS_ON, SDE_EDITABLE_BY_USER
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_EMAILENCRYPTION)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "0":
                            Value.OldValue = "SDE_OFF";
                            break;

                        case "1":
                            Value.OldValue = "SDE_ALWAYS_ON";
                            break;

                        case "2":
                            Value.OldValue = "SDE_EDITABLE_BY_USER";
                            break;

                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "0":
                            Value.NewValue = "SDE_OFF";
                            break;

                        case "1":
                            Value.NewValue = "SDE_ALWAYS_ON";
                            break;

                        case "2":
                            Value.NewValue = "SDE_EDITABLE_BY_USER";
                            break;

                    }
                }

                //SDE_INVALID, SDE_ON, SDE_OFF,
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_ENCRYPTIONDEFAULT)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_ON";
                            break;

                        case "2":
                            Value.OldValue = "SDE_OFF";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_ON";
                            break;

                        case "2":
                            Value.NewValue = "SDE_OFF";
                            break;
                    }
                }

                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_EMAILENCRYPTIONENABLED)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }

                //SDE_INVALID, SDE_OFF, SDE_AES128, SDE_AES192, SDE_AES256, SDE_3DES
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_EMAILENCRYPTIONALGORITHM)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "0":
                            Value.OldValue = "SDE_OFF"; ;
                            break;

                        case "1":
                            Value.OldValue = "SDE_AES128";
                            break;

                        case "2":
                            Value.OldValue = "SDE_AES192";
                            break;

                        case "3":
                            Value.OldValue = "SDE_AES256";
                            break;

                        case "4":
                            Value.OldValue = "SDE_3DES";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "0":
                            Value.NewValue = "SDE_OFF";
                            break;

                        case "1":
                            Value.NewValue = "SDE_AES128";
                            break;

                        case "2":
                            Value.NewValue = "SDE_AES192";
                            break;

                        case "3":
                            Value.NewValue = "SDE_AES256";
                            break;

                        case "4":
                            Value.NewValue = "SDE_3DES";
                            break;
                    }
                }

                //SDE_TRUE, SDE_FALSE, SDE_INVALID
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_AVOIDDUPLICATEMULTICOPIES)
                {
                    // Only int values are translated through the TriState1 attribute lookup. A
                    // value that is already a string, or null, is left alone.
                    if (Value.OldValue is int)
                        Value.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)Value.OldValue).LocalizationEnum;
                    if (Value.NewValue is int)
                        Value.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)Value.NewValue).LocalizationEnum;
                }

                //CLEARTOFIELD -1=0
                //	SDE_INVALID, SDE_OFF, SDE_ON, 
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_CLEARTOFIELD)
                {
                    if (Value.OldValue is int)
                    {
                        // The is int check above guarantees that OldValue holds an int here, so
                        // comparing its text with "0" is the same as comparing the number.
                        if (Value.OldValue.ToString() == "0")
                        {
                            Value.OldValue = -1;
                        }

                        if (System.Convert.ToString(Value.OldValue) != "0")
                            Value.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)Value.OldValue).LocalizationEnum;
                    }
                    if (Value.NewValue is int)
                    {
                        if (System.Convert.ToString(Value.NewValue) != "0")
                            Value.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)Value.NewValue).LocalizationEnum;
                    }
                }

                // 605 - SDE_SCANTOEMAIL_FROMEDITABLEWITHAUTH
                // SDE_INVALID, SDE_OFF, SDE_ALWAYS_ON, SDE_EDITABLE_BY_USER
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_FROMEDITABLEWITHAUTH)
                {
                    // For the from-editable setting, an Invalid value is left as its raw number.
                    // Every other int is translated through the EmailFromEditable attribute
                    // lookup.
                    if (Value.OldValue is int)
                    {
                        if (!(System.Convert.ToInt32(Value.OldValue) == (int)Obrefen.CWW.CWWLib.EmailFromEditable.Invalid))
                            Value.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(EmailFromEditable), (int)Value.OldValue).LocalizationEnum;
                    }
                    if (Value.NewValue is int)
                    {
                        if (!(System.Convert.ToInt32(Value.NewValue) == (int)Obrefen.CWW.CWWLib.EmailFromEditable.Invalid))
                            Value.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(EmailFromEditable), (int)Value.NewValue).LocalizationEnum;
                    }
                }

                //610	SDE_SCANTOEMAIL_ISCOPYSENDERENABLED				Copy to Sender Email Address Enabled
                // SDE_TRUE, SDE_FALSE, SDE_INVALID
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_ISCOPYSENDERENABLED)
                {
                    // Copy-to-sender uses the same TriState1 translation as the duplicate-copies
                    // setting, and it also applies only to int values.
                    if (Value.OldValue is int)
                        Value.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)Value.OldValue).LocalizationEnum;
                    if (Value.NewValue is int)
                        Value.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)Value.NewValue).LocalizationEnum;
                }

                //594	SDE_SCANTOEMAIL_IMAGESETTINGS_COMPRESSIONQUALITY				Compression quality: less compression (larger scan file size).
                //SDE_INVALID, SDE_NORMAL_SMALL, SDE_HIGHER_LARGER, SDE_HIGHEST_LARGEST
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_COMPRESSIONQUALITY)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "0":
                            Value.OldValue = "SDE_NORMAL_SMALL";
                            break;

                        case "128":
                            Value.OldValue = "SDE_HIGHER_LARGER";
                            break;

                        case "255":
                            Value.OldValue = "SDE_HIGHEST_LARGEST";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "0":
                            Value.NewValue = "SDE_NORMAL_SMALL";
                            break;

                        case "128":
                            Value.NewValue = "SDE_HIGHER_LARGER";
                            break;

                        case "255":
                            Value.NewValue = "SDE_HIGHEST_LARGEST";
                            break;
                    }
                }
                // The scan-area position and size are reported in millimetres. The unit is
                // appended by string concatenation, so a null value becomes just " mm". After
                // this, the value is a string, not a number.
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_SCANAREAAPPLICATION_X)
                {
                    Value.OldValue = Value.OldValue + " mm";
                    Value.NewValue = Value.NewValue + " mm";
                }
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_SCANAREAAPPLICATION_Y)
                {
                    Value.OldValue = Value.OldValue + " mm";
                    Value.NewValue = Value.NewValue + " mm";
                }
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_SCANAREAAPPLICATION_WIDTH)
                {
                    Value.OldValue = Value.OldValue + " mm";
                    Value.NewValue = Value.NewValue + " mm";
                }
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_SCANAREAAPPLICATION_HEIGHT)
                {
                    Value.OldValue = Value.OldValue + " mm";
                    Value.NewValue = Value.NewValue + " mm";
                }

                // 579 - SE_SCANTOEMAIL_IMAGESETTINGS_FILEREDUCTIONZOOM
                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_FILEREDUCTIONZOOM)
                {
                    // On the old side of file reduction zoom, 0 is treated as invalid, the same as
                    // -1. On the new side, only -1 is treated that way, so a new value of 0 stays
                    // as the raw number.
                    switch (Value.OldValueString)
                    {
                        case "-1":
                        case "0":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }

                // 575 - SDE_SCANTOEMAIL_IMAGESETTINGS_FILEBACKGROUNDREMOVAL
                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_FILEBACKGROUNDREMOVAL)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }

                // 576 - SDE_SCANTOEMAIL_IMAGESETTINGS_FILESHADOWENHANCEMENT
                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_FILESHADOWENHANCEMENT)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }


                // 570 - SDE_SCANTOEMAIL_IMAGESETTINGS_FILEIMAGEENHANCEMENT
                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_FILEIMAGEENHANCEMENT)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }

                // 574 - SDE_SCANTOEMAIL_IMAGESETTINGS_FILELINEARITYCORRECTION
                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_FILELINEARITYCORRECTION)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }

                // 606 - SDE_SCANTOEMAIL_IMAGESETTINGS_MULTICROPPING
                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_MULTICROPPING)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }

                // 573 - SDE_SCANTOEMAIL_IMAGESETTINGS_FILESKEWAUTOCORRECTION
                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_FILESKEWAUTOCORRECTION)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }

                // 572 - SDE_SCANTOEMAIL_IMAGESETTINGS_FILEWHITEPOINTCORRECTION
                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_IMAGESETTINGS_FILEWHITEPOINTCORRECTION)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }

                // 1591 - SDE_SCANTOEMAIL_EMAILENCRYPTIONDEFAULTVALUEFILTERING
                // SDE_INVALID, SDE_OFF, SDE_ALLOW_DOMAINS_HIGH, SDE_BLOCK_DOMAINS
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_EMAILENCRYPTIONDEFAULTVALUEFILTERING)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_OFF";
                            break;

                        case "2":
                            Value.OldValue = "SDE_ALLOW_DOMAINS_HIGH";
                            break;

                        case "3":
                            Value.OldValue = "SDE_BLOCK_DOMAINS";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_OFF";
                            break;

                        case "2":
                            Value.NewValue = "SDE_ALLOW_DOMAINS_HIGH";
                            break;

                        case "3":
                            Value.NewValue = "SDE_BLOCK_DOMAINS";
                            break;
                    }
                }
                // 1592 - SDE_SCANTOEMAIL_ENCRYPTIONDEFAULTVALUEALLOWOVERRIDE
                // SDE_INVALID, SDE_NO, SDE_YES_HIGHER_SECURITY
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_ENCRYPTIONDEFAULTVALUEALLOWOVERRIDE)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_NO";
                            break;

                        case "2":
                            Value.OldValue = "SDE_YES_HIGHER_SECURITY";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_NO";
                            break;

                        case "2":
                            Value.NewValue = "SDE_YES_HIGHER_SECURITY";
                            break;
                    }
                }

                // 1593 - SDE_SCANTOEMAIL_ENCRYPTIONDEFAULTVALUEALWAYSON
                // SDE_INVALID, SDE_NO_HIGHER_SECURITY, SDE_YES
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_ENCRYPTIONDEFAULTVALUEALWAYSON)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_NO_HIGHER_SECURITY";
                            break;

                        case "2":
                            Value.OldValue = "SDE_YES";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_NO_HIGHER_SECURITY";
                            break;

                        case "2":
                            Value.NewValue = "SDE_YES";
                            break;
                    }
                }

                // 568 - SDE_SCANTOEMAIL_ADVANCEDEMAILOPTIONSALLOWEMAILGROUPS
                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_ADVANCEDEMAILOPTIONSALLOWEMAILGROUPS)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }

                // 569 - SDE_SCANTOEMAIL_ADVANCEDEMAILOPTIONSENCRYPTION
                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_ADVANCEDEMAILOPTIONSENCRYPTION)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }

                // 571 - SDE_SCANTOEMAIL_ADVANCEDEMAILOPTIONSIGNING
                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_ADVANCEDEMAILOPTIONSIGNING)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }

                // 1594 - SDE_SCANTOEMAIL_ADVANCEDEMAILOPTIONSNOTIFICATION
                // SDE_INVALID, SDE_YES, SDE_NO
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_ADVANCEDEMAILOPTIONSNOTIFICATION)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_YES";
                            break;

                        case "2":
                            Value.OldValue = "SDE_NO";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_YES";
                            break;

                        case "2":
                            Value.NewValue = "SDE_NO";
                            break;
                    }
                }

                // 2164 - SDE_SCANTOEMAIL_EMAILENCRYPTIONOVERRIDE
                // SDE_INVALID, SDE_OFF, SDE_ALWAYS_ON, SDE_EDITABLE_BY_USER
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_EMAILENCRYPTIONOVERRIDE)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "0":
                            Value.OldValue = "SDE_OFF";
                            break;

                        case "1":
                            Value.OldValue = "SDE_ALWAYS_ON";
                            break;

                        case "2":
                            Value.OldValue = "SDE_EDITABLE_BY_USER";
                            break;

                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "0":
                            Value.NewValue = "SDE_OFF";
                            break;

                        case "1":
                            Value.NewValue = "SDE_ALWAYS_ON";
                            break;

                        case "2":
                            Value.NewValue = "SDE_EDITABLE_BY_USER";
                            break;

                    }
                }

                // 2165 - SDE_SCANTOEMAIL_EMAILENCRYPTIONDEFAULTOVERRIDE
                // SDE_INVALID, SDE_ON, SDE_OFF,
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_EMAILENCRYPTIONDEFAULTOVERRIDE)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.OldValue = "SDE_ON";
                            break;

                        case "2":
                            Value.OldValue = "SDE_OFF";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "1":
                            Value.NewValue = "SDE_ON";
                            break;

                        case "2":
                            Value.NewValue = "SDE_OFF";
                            break;
                    }
                }

                // 2166 - SDE_SCANTOEMAIL_EMAILENCRYPTIONALGORITHMOVERRIDE
                // SDE_INVALID, SDE_OFF, SDE_SHA1, SDE_SHA256, SDE_SHA384, SDE_SHA512
                if (Value.DevicePropertyID == (int)ScanServicePropertyId.SDE_SE_SCANTOEMAIL_EMAILENCRYPTIONALGORITHMOVERRIDE)
                {
                    switch (Value.OldValueString)
                    {
                        case "-1":
                            Value.OldValue = "SDE_INVALID";
                            break;

                        case "0":
                            Value.OldValue = "SDE_OFF"; ;
                            break;

                        case "1":
                            Value.OldValue = "SDE_SHA1";
                            break;

                        case "2":
                            Value.OldValue = "SDE_SHA256";
                            break;

                        case "3":
                            Value.OldValue = "SDE_SHA384";
                            break;

                        case "4":
                            Value.OldValue = "SDE_SHA512";
                            break;
                    }

                    switch (Value.NewValueString)
                    {
                        case "-1":
                            Value.NewValue = "SDE_INVALID";
                            break;

                        case "0":
                            Value.NewValue = "SDE_OFF";
                            break;

                        case "1":
                            Value.NewValue = "SDE_SHA1";
                            break;

                        case "2":
                            Value.NewValue = "SDE_SHA256";
                            break;

                        case "3":
                            Value.NewValue = "SDE_SHA384";
                            break;

                        case "4":
                            Value.NewValue = "SDE_SHA512";
                            break;
                    }
                }
            }
            #endregion Apply
            // The caller receives the merged results, with their display values already
            // relabelled.
            return configSetResults;
        }
    }
}
