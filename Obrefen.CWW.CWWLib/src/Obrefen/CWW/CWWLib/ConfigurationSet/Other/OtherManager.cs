using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.IO;
using Obrefen.CWW.Discovery.ConfigSet;
using System.ServiceModel.Security;


namespace Obrefen.CWW.CWWLib.ConfigurationSet.Other
{
  /// <summary>
  /// Summary description for Other Manager
  /// </summary>
  public class OtherManager
  {
    /// <summary>
    /// Enum values for the auto-continue wait. NoTimeout is 0, the timed steps run from 1 to 6, and
    /// WaitForever uses -99 so it sits apart from the ordered steps.
    /// </summary>
    public enum ErrorHandlingAutoContinueTimeout
    {
      NoTimeout = 0,
      FiveMinutes = 1,
      TenMinutes = 2,
      TwentyMinutes = 3,
      ThirtyMinutes = 4,
      FortyFiveMinutes = 5,
      SixtyMinutes = 6,
      WaitForever = -99
    }

    public OtherManager()
    {

    }

    /// <summary>
    /// Stages every enabled default from hpDefaults on printerServicesService, then either applies
    /// them or checks them for compliance, depending on bCompCheck. A value is staged when the
    /// device reports the property as writable, or when bConfigset is true, which forces the write
    /// even for read-only properties. Each enabled setting sets execute, even when its write was
    /// skipped. The service is passed by ref, and the caller's object carries the staged values
    /// afterwards.
    /// </summary>
    public static ConfigSetResults HPDefaultsUpdateDevice(HPDefaults hpDefaults, ref PrinterServicesService printerServicesService, bool bConfigset, bool bCompCheck)
    {
      ConfigSetResults configSetResults = new ConfigSetResults();
      bool execute = false;

      #region Copy Defaults
      // Every block below has the same shape. Its Enabled flag decides whether the setting takes
      // part at all, and its read-only flag or bConfigset decides whether the value is written.
      if (hpDefaults.CopyJobAutoInterruptEnabled)
      {
        if (!printerServicesService.CopyDefaultService.CopyJobAutoInterruptIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.CopyJobAutoInterrupt = hpDefaults.CopyJobAutoInterruptValue;
        execute = true;
      }
      if (hpDefaults.CopyJobScanAheadEnabled)
      {
        if (!printerServicesService.CopyDefaultService.CopyJobScanAheadIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.CopyJobScanAhead = hpDefaults.CopyJobScanAheadValue;
        execute = true;
      }
      if (hpDefaults.DefaultCopierCopiesEnabled)
      {
        if (!printerServicesService.CopyDefaultService.DefaultCopierCopiesIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.DefaultCopierCopies = hpDefaults.DefaultCopierCopiesValue;
        execute = true;
      }
      if (hpDefaults.DefaultCopyCollationEnabled)
      {
        // Because && binds tighter than ||, this reads as (enabled and writable) or bConfigset.
        // Since the outer if has already tested the enabled flag, it behaves like the other
        // blocks.
        if (hpDefaults.DefaultCopyCollationEnabled && !printerServicesService.CopyDefaultService.DefaultCopyCollationIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.DefaultCopyCollation = hpDefaults.DefaultCopyCollationValue;
        execute = true;
      }
      if (hpDefaults.DefaultCopyOutputMediaSizeEnabled)
      {
        // The integer or stored value is cast straight to the device enum. The caller must supply
        // a value that the enum defines, because the cast itself does not check it.
        if (!printerServicesService.CopyDefaultService.DefaultCopyOutputMediaSizeIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.DefaultCopyOutputMediaSize = (CopyServiceMediasize)hpDefaults.DefaultCopyOutputMediaSizeValue;
        execute = true;
      }
      if (hpDefaults.DefaultEdgeToEdgeSettingEnabled)
      {
        if (hpDefaults.DefaultEdgeToEdgeSettingEnabled && !printerServicesService.CopyDefaultService.DefaultEdgeToEdgeSettingIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.DefaultEdgeToEdgeSetting = hpDefaults.DefaultEdgeToEdgeSettingValue;
        execute = true;
      }
      if (hpDefaults.DefaultNumberSidesEnabled)
      {
        if (!printerServicesService.CopyDefaultService.DefaultNumberOfSidesIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.DefaultNumberOfSides = (CopyServiceOriginType)hpDefaults.DefaultNumberSidesValue;
        execute = true;
      }
      if (hpDefaults.DefaultOriginalContentEnabled)
      {
        if (!printerServicesService.CopyDefaultService.DefaultOriginalContentIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.DefaultOriginalContent = (CopyServiceImageMode)hpDefaults.DefaultOriginalContentValue;
        execute = true;
      }
      if (hpDefaults.HoldOffPrintJobsDuringCopyEnabled)
      {
        if (!printerServicesService.CopyDefaultService.HoldOffPrintJobsDuringCopyIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.HoldOffPrintJobsDuringCopy = hpDefaults.HoldOffPrintJobsDuringCopyValue;
        execute = true;
      }
      if (hpDefaults.HoldOffTimeEnabled)
      {
        if (!printerServicesService.CopyDefaultService.HoldOffPrintJobsTimeIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.HoldOffPrintJobsTime = hpDefaults.HoldOffTimeValue;
        execute = true;
      }
      if (hpDefaults.InterruptCopyJobsEnabled)
      {
        if (!printerServicesService.CopyDefaultService.InterruptCopyJobsIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.InterruptCopyJobs = hpDefaults.InterruptCopyJobsValue;
        execute = true;
      }
      if (hpDefaults.ResetCopySendTimeoutEnabled)
      {
        if (!printerServicesService.CopyDefaultService.ResetCopySendTimeoutInSecondsIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.ResetCopySendTimeoutInSeconds = hpDefaults.ResetCopySendTimeoutValue;
        execute = true;
      }
      if (hpDefaults.ResetCopyTimeoutEnabled)
      {
        if (!printerServicesService.CopyDefaultService.ResetCopyTimeoutInSecondsIsReadOnly || bConfigset)
          printerServicesService.CopyDefaultService.ResetCopyTimeoutInSeconds = hpDefaults.ResetCopyTimeoutValue;
        execute = true;
      }
      #endregion

      #region PrintJob Defaults
      if (hpDefaults.DefaultNumberCopiesEnabled)
      {
        if (!printerServicesService.PrintJobDefaultService.DefaultNumberOfCopiesIsReadOnly || bConfigset)
          printerServicesService.PrintJobDefaultService.DefaultNumberOfCopies = hpDefaults.DefaultNumberCopiesValue;
        execute = true;
      }
      if (hpDefaults.EconomodeEnabled)
      {
        // True maps to EconoMode Font and false maps to Off. No other EconoMode value can be set
        // from here.
        if (!printerServicesService.PrintJobDefaultService.EconoModeIsReadOnly || bConfigset)
          printerServicesService.PrintJobDefaultService.EconoMode = hpDefaults.EconomodeValue ? EnumEconoMode.Font : EnumEconoMode.Off;
        execute = true;
      }
      if (hpDefaults.HighCapacityOutputModeEnabled)
      {
        if (!printerServicesService.PrintJobDefaultService.HighCapacityOutputModeIsReadOnly || bConfigset)
          printerServicesService.PrintJobDefaultService.HighCapacityOutputMode = (PrintJobDefaultOutputMode)hpDefaults.HighCapacityOutputModeValue;
        execute = true;
      }
      if (hpDefaults.JobRetentionEnabled)
      {
        if (!printerServicesService.PrintJobDefaultService.JobRetentionIsReadOnly || bConfigset)
          printerServicesService.PrintJobDefaultService.JobRetention = hpDefaults.JobRetentionValue;
        execute = true;
      }
      if (hpDefaults.JobStorageLimitEnabled)
      {
        if (!printerServicesService.PrintJobDefaultService.JobStorageLimitIsReadOnly || bConfigset)
          printerServicesService.PrintJobDefaultService.JobStorageLimit = hpDefaults.JobStorageLimitValue;
        execute = true;
      }
      if (hpDefaults.DuplexBindingEnabled)
      {
        if (!printerServicesService.PrintJobDefaultService.DuplexBindingIsReadOnly || bConfigset)
          printerServicesService.PrintJobDefaultService.DuplexBinding = (PrintJobDefaultDuplexBinding) hpDefaults.DuplexBindingValue;
        execute = true;
      }
      if (hpDefaults.DuplexBlankPagesEnabled)
      {
        if (!printerServicesService.PrintJobDefaultService.DuplexBlankPagesIsReadOnly || bConfigset)
          printerServicesService.PrintJobDefaultService.DuplexBlankPages = (PrintJobDefaultDuplexBlanckPages)hpDefaults.DuplexBlankPagesValue;
        execute = true;
      }
      if (hpDefaults.PowerSaverTimeoutEnabled)
      {
        if (!printerServicesService.PrintJobDefaultService.PowerSaveTimeoutInSecondsIsReadOnly || bConfigset)
          printerServicesService.PrintJobDefaultService.PowerSaveTimeoutInSeconds = hpDefaults.PowerSaverTimeoutValue;
        execute = true;
      }
      if (hpDefaults.SuppressBlankPagesEnabled)
      {
        if (!printerServicesService.PrintJobDefaultService.SuppressBlankPagesIsReadOnly || bConfigset)
          printerServicesService.PrintJobDefaultService.SuppressBlankPages = hpDefaults.SuppressBlankPagesValue;
        execute = true;
      }
      #endregion
      #region FileSystem Defaults
      if (hpDefaults.FileSystemExternalAccessEnabled)
      {
        // The access method is a flag set built from nothing. Every protocol whose Enabled and
        // Value flags are both true is ORed in, and all others end up cleared. For example, PJL
        // and NFS both enabled and true, with PML and PostScript false, gives PJL | NFS. If every
        // protocol is disabled, the result is the zero value, which turns them all off.
        if (!printerServicesService.FileSystemDefaultService.ExternalAccessMethodIsReadOnly || bConfigset)
        {
          FileSystemDefaultAccessMethod method = printerServicesService.FileSystemDefaultService.ExternalAccessMethod;
          // Starting from zero means the device's current flags are never kept or merged.
          FileSystemDefaultAccessMethod newMethod = (FileSystemDefaultAccessMethod)0;
          if (hpDefaults.FileSystemExternalAccessPJLEnabled && hpDefaults.FileSystemExternalAccessPJLValue)
            newMethod |= FileSystemDefaultAccessMethod.PJL;
          if (hpDefaults.FileSystemExternalAccessNFSEnabled && hpDefaults.FileSystemExternalAccessNFSValue)
            newMethod |= FileSystemDefaultAccessMethod.NFS;
          if (hpDefaults.FileSystemExternalAccessPMLEnabled && hpDefaults.FileSystemExternalAccessPMLValue)
            newMethod |= FileSystemDefaultAccessMethod.PML;
          if (hpDefaults.FileSystemExternalAccessPostScriptEnabled && hpDefaults.FileSystemExternalAccessPostScriptValue)
            newMethod |= FileSystemDefaultAccessMethod.PostScript;

          printerServicesService.FileSystemDefaultService.ExternalAccessMethod = newMethod;
        }
        execute = true;
      }
      if (hpDefaults.SecureFileEraseModeEnabled)
      {
        if (!printerServicesService.FileSystemDefaultService.SecureFileEraseModeIsReadOnly || bConfigset)
        {
          FileSystemSecureErase erase = printerServicesService.FileSystemDefaultService.SecureFileEraseMode;
          // The stored erase mode is cast directly to FileSystemSecureErase.
          printerServicesService.FileSystemDefaultService.SecureFileEraseMode = (FileSystemSecureErase)hpDefaults.SecureFileEraseModeValue;
        }
        execute = true;
      }
      #endregion
      #region Tray Defaults
      
        // Tray values are written straight onto the tray objects. Unlike the other sections, there
        // is no read-only or bConfigset check here. Trays are matched by dictionary key: key 1
        // takes size and type, keys 2 to 6 take type only, and any other key is skipped.
        if (hpDefaults.Tray1MediaSizeEnabled || hpDefaults.Tray1MediaTypeEnabled ||
            hpDefaults.Tray2MediaTypeEnabled || hpDefaults.Tray3MediaTypeEnabled ||
            hpDefaults.Tray4MediaTypeEnabled || hpDefaults.Tray5MediaTypeEnabled ||
            hpDefaults.Tray6MediaTypeEnabled)
        {
          OutputTrayDefaultCollection tray = printerServicesService.OutputTrayDefaults;
          // A null tray collection or an empty tray dictionary skips the writes. execute is still
          // set, so Apply or CheckCompliance still runs and the tray results are still fixed up
          // below.
          if (tray != null)
          {
            if (tray.DefaultOutPutTrays.Count > 0)
            {
              int currentKey = 0;
              // Only properties of existing entries are assigned inside the loop. The dictionary
              // itself is not added to or removed from, so enumeration stays valid.
              foreach (KeyValuePair<int, OutputTrayDefault> kvp in tray.DefaultOutPutTrays)
              {
                currentKey = kvp.Key;
                switch (currentKey)
                {
                  case 1:
                    if (hpDefaults.Tray1MediaSizeEnabled) tray.DefaultOutPutTrays[currentKey].DefaultMediaSize = (HPSupportedMediaSizes) hpDefaults.Tray1MediaSizeValue;
                    if (hpDefaults.Tray1MediaTypeEnabled) tray.DefaultOutPutTrays[currentKey].DefaultMediaType = hpDefaults.Tray1MediaTypeValue;
                    break;
                  case 2:
                    if (hpDefaults.Tray2MediaTypeEnabled) tray.DefaultOutPutTrays[currentKey].DefaultMediaType = hpDefaults.Tray2MediaTypeValue;
                    break;
                  case 3:
                    if (hpDefaults.Tray3MediaTypeEnabled) tray.DefaultOutPutTrays[currentKey].DefaultMediaType = hpDefaults.Tray3MediaTypeValue;
                    break;
                  case 4:
                    if (hpDefaults.Tray4MediaTypeEnabled) tray.DefaultOutPutTrays[currentKey].DefaultMediaType = hpDefaults.Tray4MediaTypeValue;
                    break;
                  case 5:
                    if (hpDefaults.Tray5MediaTypeEnabled) tray.DefaultOutPutTrays[currentKey].DefaultMediaType = hpDefaults.Tray5MediaTypeValue;
                    break;
                  case 6:
                    if (hpDefaults.Tray6MediaTypeEnabled) tray.DefaultOutPutTrays[currentKey].DefaultMediaType = hpDefaults.Tray6MediaTypeValue;
                    break;
                }
              }
            }
          }
          execute = true;
        }
        #endregion
        #region WebServerTab Defaults
        if (hpDefaults.OutgoingMailEnabled)
        {
          if (!printerServicesService.WebServerDefaultService.OutgoingMailIsReadOnly || bConfigset)
            printerServicesService.WebServerDefaultService.OutgoingMail = hpDefaults.OutgoingMailValue;
          execute = true;
        }
        if (hpDefaults.IncomingMailEnabled)
        {
          if (!printerServicesService.WebServerDefaultService.IncomingMailIsReadOnly || bConfigset)
            printerServicesService.WebServerDefaultService.IncomingMail = hpDefaults.IncomingMailValue;
          execute = true;
        }
        if (hpDefaults.CancelJobButtonEnabled)
        {
          if (!printerServicesService.WebServerDefaultService.CancelJobButtonIsReadOnly || bConfigset)
            printerServicesService.WebServerDefaultService.CancelJobButton = hpDefaults.CancelJobButtonValue;
          execute = true;
        }
        if (hpDefaults.GoButtonEnabled)
        {
          if (!printerServicesService.WebServerDefaultService.GoButtonIsReadOnly || bConfigset)
            printerServicesService.WebServerDefaultService.GoButton = hpDefaults.GoButtonValue;
          execute = true;
        }
        if (hpDefaults.CommandInvokeEnabled)
        {
          if (!printerServicesService.WebServerDefaultService.CommandInvokeIsReadOnly || bConfigset)
            printerServicesService.WebServerDefaultService.CommandInvoke = hpDefaults.CommandInvokeValue;
          execute = true;
        }
        if (hpDefaults.CommandDownloadEnabled)
        {
          if (!printerServicesService.WebServerDefaultService.CommandDownloadIsReadOnly || bConfigset)
            printerServicesService.WebServerDefaultService.CommandDownload = hpDefaults.CommandDownloadValue;
          execute = true;
        }
        if (hpDefaults.ContinueButtonEnabled)
        {
          if (!printerServicesService.WebServerDefaultService.ContinueButtonIsReadOnly || bConfigset)
            printerServicesService.WebServerDefaultService.ContinueButton = hpDefaults.ContinueButtonValue;
          execute = true;
        }
        if (hpDefaults.PrintServiceEnabled)
        {
          if (!printerServicesService.WebServerDefaultService.PrintServicesIsReadOnly || bConfigset)
            printerServicesService.WebServerDefaultService.PrintServices = hpDefaults.PrintServiceValue;
          execute = true;
        }
        if (hpDefaults.CommandLoadAndExecuteEnabled)
        {
          if (!printerServicesService.WebServerDefaultService.CommandLoadAndExecuteIsReadOnly || bConfigset)
            printerServicesService.WebServerDefaultService.CommandLoadAndExecute = hpDefaults.CommandLoadAndExecuteValue;
          execute = true;
        }

        #endregion
        #region PrinterErrorHandling

        // The error handling values are cast to the matching device enums. Their integer values
        // must line up with those enums.
        if (hpDefaults.AutoContinueNonCriticalErrorEnabled)
        {
          if (!printerServicesService.PrinterErrorHandlingService.AutoContinueAfterNonCriticalErrorIsReadOnly || bConfigset)
            printerServicesService.PrinterErrorHandlingService.AutoContinueAfterNonCriticalError = hpDefaults.AutoContinueNonCriticalErrorValue;
          execute = true;
        }
        if (hpDefaults.CriticalErrorHandlingEnabled)
        {
          if (!printerServicesService.PrinterErrorHandlingService.CriticalErrorHandlingIsReadOnly || bConfigset)
            printerServicesService.PrinterErrorHandlingService.CriticalErrorHandling = (ErrorHandlingAction)hpDefaults.CriticalErrorHandlingValue;
          execute = true;
        }
        if (hpDefaults.AutoContinueTimeoutBeforeContinueEnabled)
        {
          if (!printerServicesService.PrinterErrorHandlingService.AutoContinueTimeOutWaitInMinutesIsReadOnly || bConfigset)
            printerServicesService.PrinterErrorHandlingService.AutoContinueTimeOutWaitInMinutes = (AutoContinueTimeOut)hpDefaults.AutoContinueTimeoutBeforeContinueValue;
          execute = true;
        }
        if (hpDefaults.AutoContinueActionEnabled)
        {
          if (!printerServicesService.PrinterErrorHandlingService.AutoContinueTimeOutActionIsReadOnly || bConfigset)
            printerServicesService.PrinterErrorHandlingService.AutoContinueTimeOutAction = (ErrorHandlingAutoContinueAction)hpDefaults.AutoContinueActionValue;
          execute = true;
        }
        if (hpDefaults.SuppliesReplacementEnabled)
        {
          if (!printerServicesService.PrinterErrorHandlingService.SuppliesReplacementActionIsReadOnly || bConfigset)
            printerServicesService.PrinterErrorHandlingService.SuppliesReplacementAction = (ErrorHandlingSuppReplenishment)hpDefaults.SuppliesReplacementValue;
          execute = true;
        }
        if (hpDefaults.JobHoldTimeoutEnabled)
        {
          if (!printerServicesService.PrinterErrorHandlingService.JobJoldHoldTimeoutInHoursIsReadOnly || bConfigset)
            printerServicesService.PrinterErrorHandlingService.JobJoldHoldTimeoutInHours = (JobHoldHoldTimeout)hpDefaults.JobHoldTimeoutValue;
          execute = true;
        }
        if (hpDefaults.JamRecoveryEnabled)
        {
          if (!printerServicesService.PrinterErrorHandlingService.JamRecoveryIsReadOnly || bConfigset)
            printerServicesService.PrinterErrorHandlingService.JamRecovery = (ErrorHandlingJamRecovery)hpDefaults.JamRecoveryValue;
          execute = true;
        }
        #endregion

        // The device is contacted only when at least one setting was enabled. Otherwise the empty
        // collection created at the start is returned, and the tray fix-up then adds entries only
        // for trays whose checkbox is enabled.
        if (execute)
        {
          // A compliance check compares the staged values against the device. Any other call
          // pushes them to the device.
          if (bCompCheck)
            configSetResults = printerServicesService.CheckCompliance();
          else
            configSetResults = printerServicesService.Apply();
        }

      #region Localize comparison results
        // Runs only when a result collection exists. Each tray result has its raw device value
        // replaced by a localization key, then the tray entries are made to match the tray
        // checkboxes the caller enabled.
        if (configSetResults != null)
        {
          foreach (ConfigSetResult configSetResult in configSetResults)
          {
            switch (configSetResult.DevicePropertyID)
            {
              // Media size results hold names such as "A4". Media type results hold numeric
              // strings such as "3". Each kind has its own converter, and the converters leave
              // unknown values unchanged.
              case (Int32)DeviceProperty.TrayMediaSizes:
                configSetResult.OldValue = ConvertMediaSizeValueToLocalizationEnum(configSetResult.OldValueString);
                configSetResult.NewValue = ConvertMediaSizeValueToLocalizationEnum(configSetResult.NewValueString);
                break;
              case (Int32)DeviceProperty.TrayMediaType:
              case (Int32)DeviceProperty.TrayMediaType1:
              case (Int32)DeviceProperty.TrayMediaType2:
              case (Int32)DeviceProperty.TrayMediaType3:
              case (Int32)DeviceProperty.TrayMediaType4:
              case (Int32)DeviceProperty.TrayMediaType5:
                configSetResult.OldValue = ConvertMediaTypeValueToLocalizationEnum(configSetResult.OldValueString);
                configSetResult.NewValue = ConvertMediaTypeValueToLocalizationEnum(configSetResult.NewValueString);
                break;
            }

          }

          //these surpress parameters checkbox checks whether the verification set or compliance process should include the setting.
          //however the navigator will compare the element even if the setting is not checked
          //so the below code is hack to remove the tray media settings from the compliance/verify result collection if the checkbox is not enabled
          //verify: results
          ConfigSetResult setting = null;
          // Each tray property follows the same rule. If its checkbox is enabled and no result
          // came back, an Unknown / CheckFailedDidNotMatch entry is added, so an enabled tray
          // setting always shows in the output. If its checkbox is disabled, any result is
          // removed, even though the device comparison produced one.
          setting = configSetResults.FindByDeviceProperty(DeviceProperty.TrayMediaSizes);
          if (hpDefaults.Tray1MediaSizeEnabled)
          {
            if (setting == null)
            {
              configSetResults.Add(new ConfigSetResult(DeviceProperty.TrayMediaSizes, ConfigurationResult.Unknown,
                CommunicationResponse.CheckFailedDidNotMatch, SnmpResponse.NotAvailable));
            }
          }
          else
          {
            if (setting != null)
            {
              configSetResults.Remove(setting);
            }
          }

          setting = configSetResults.FindByDeviceProperty(DeviceProperty.TrayMediaType1);
          if (hpDefaults.Tray1MediaTypeEnabled)
          {
            if (setting == null)
            {
              configSetResults.Add(new ConfigSetResult(DeviceProperty.TrayMediaType1, ConfigurationResult.Unknown,
                CommunicationResponse.CheckFailedDidNotMatch, SnmpResponse.NotAvailable));
            }
          }
          else
          {
            if (setting != null)
            {
              configSetResults.Remove(setting);
            }
          }

          setting = configSetResults.FindByDeviceProperty(DeviceProperty.TrayMediaType2);
          if (hpDefaults.Tray2MediaTypeEnabled)
          {
            if (setting == null)
            {
              configSetResults.Add(new ConfigSetResult(DeviceProperty.TrayMediaType2, ConfigurationResult.Unknown,
                CommunicationResponse.CheckFailedDidNotMatch, SnmpResponse.NotAvailable));
            }
          }
          else
          {
            if (setting != null)
            {
              configSetResults.Remove(setting);
            }
          }

          setting = configSetResults.FindByDeviceProperty(DeviceProperty.TrayMediaType3);
          if (hpDefaults.Tray3MediaTypeEnabled)
          {
            if (setting == null)
            {
              configSetResults.Add(new ConfigSetResult(DeviceProperty.TrayMediaType3, ConfigurationResult.Unknown,
                CommunicationResponse.CheckFailedDidNotMatch, SnmpResponse.NotAvailable));
            }
          }
          else
          {
            if (setting != null)
            {
              configSetResults.Remove(setting);
            }
          }

          setting = configSetResults.FindByDeviceProperty(DeviceProperty.TrayMediaType4);
          if (hpDefaults.Tray4MediaTypeEnabled)
          {
            if (setting == null)
            {
              configSetResults.Add(new ConfigSetResult(DeviceProperty.TrayMediaType4, ConfigurationResult.Unknown,
                CommunicationResponse.CheckFailedDidNotMatch, SnmpResponse.NotAvailable));
            }
          }
          else
          {
            if (setting != null)
            {
              configSetResults.Remove(setting);
            }
          }

          setting = configSetResults.FindByDeviceProperty(DeviceProperty.TrayMediaType5);
          if (hpDefaults.Tray5MediaTypeEnabled)
          {
            if (setting == null)
            {
              configSetResults.Add(new ConfigSetResult(DeviceProperty.TrayMediaType5, ConfigurationResult.Unknown,
                CommunicationResponse.CheckFailedDidNotMatch, SnmpResponse.NotAvailable));
            }
          }
          else
          {
            if (setting != null)
            {
              configSetResults.Remove(setting);
            }
          }

          // Tray 6 is reported under the plain TrayMediaType property, not under a numbered one.
          // Trays 1 to 5 use TrayMediaType1 to TrayMediaType5, and tray 1 media size uses
          // TrayMediaSizes.
          setting = configSetResults.FindByDeviceProperty(DeviceProperty.TrayMediaType);
          if (hpDefaults.Tray6MediaTypeEnabled)
          {
            if (setting == null)
            {
              configSetResults.Add(new ConfigSetResult(DeviceProperty.TrayMediaType, ConfigurationResult.Unknown,
                CommunicationResponse.CheckFailedDidNotMatch, SnmpResponse.NotAvailable));
            }
          }
          else
          {
            if (setting != null)
            {
              configSetResults.Remove(setting);
            }
          }
        }
      #endregion
        return configSetResults;
    }

    /// <summary>
    /// Convert the media type setting to corresponding localization text
    /// </summary>
    /// <param name="valuestring"></param>
    /// <returns></returns>
    private static string ConvertMediaTypeValueToLocalizationEnum(string valuestring)
    {
      string localizationtext = valuestring;

      // no contain value 1,2,...=>SDE_XXX
      switch (valuestring.ToString())
      {

        case "1":
          localizationtext = "SDE_PLAIN";
          break;
        case "2":
          localizationtext = "SDE_PREPRINTED";
          break;
        case "3":
          localizationtext = "SDE_LETTERHEAD";
          break;
        case "4":
          localizationtext = "SDE_TRANSPARENCY2";
          break;
        case "5":
          localizationtext = "SDE_PREPUNCHED";
          break;
        case "6":
          localizationtext = "SDE_LABELS";
          break;
        case "7":
          localizationtext = "SDE_BOND";
          break;
        case "8":
          localizationtext = "SDE_RECYCLED";
          break;
        case "9":
          localizationtext = "SDE_COLOR";
          break;
        case "10":
          localizationtext = "SDE_ROUGH_90105_GM2";
          break;
        case "11":
          localizationtext = "SDE_CARDSTOCK_163";
          break;
        case "12":
          localizationtext = "SDE_ENVELOPE";
          break;
      } // switch          
      
      return localizationtext;
    }

    /// <summary>
    /// Convert the media size setting to correspondingn localization text
    /// </summary> 
    /// <param name="valuestring"></param>
    /// <returns></returns>    
    private static string ConvertMediaSizeValueToLocalizationEnum(string valuestring)
    {
      string localizationtext = valuestring;

      // no contain value Executive,A4,A5,JIS-B5=>SDE_XXX
      switch (valuestring.ToString())
      {

        case "Executive":
          localizationtext = "SDE_EXECUTIVE1";
          break;
        case "A4":
        case "SDE_A41":
          localizationtext = "SDE_A4";
          break;
        case "A5":
        case "SDE_A51":
          localizationtext = "SDE_A5";
          break;
        case "JISB5":
          localizationtext = "SDE_JIS_B5";
          break;        
      }  // switch

      return localizationtext;
    }

    /// <summary>
    /// Handles the QR generation setting apart from the printer service. A compliance check never
    /// contacts the device, and an apply is only attempted when bConfigset is true.
    /// </summary>
    public static ConfigSetResults QRGenerationUpdateDevice(QRGeneration qrGen, int printerId, bool bConfigset, bool bCompCheck, System.Guid runId)
    {
      ConfigSetResults configSetResults = new ConfigSetResults();

      #region Comp Check
      if (bCompCheck)
      {
        // Under a compliance check, any action other than -1 is reported as Failed. With -1
        // nothing is added, so the setting is left out of the results. The method returns here and
        // never applies anything.
        if (qrGen.QRGenAction != -1) // If QRGenAction is Not equal to DO_NOT_SET || THERE IS NO VALUE SET IN DDFF
          configSetResults.Add(new ConfigSetResult(DeviceProperty.QRGeneration, ConfigurationResult.Failed, CommunicationResponse.Success, SnmpResponse.NotAvailable));
        return configSetResults;
      }
      #endregion

      #region Apply Configset
      // When bConfigset is false, nothing is applied, and one Unknown /
      // XLMApplyConfigurationIncomplete result is returned instead.
      if (!bConfigset)
      {
        configSetResults.Add(new ConfigSetResult(DeviceProperty.QRGeneration, ConfigurationResult.Unknown, CommunicationResponse.XLMApplyConfigurationIncomplete, SnmpResponse.NotAvailable));
        return configSetResults;
      }

      try
      {
        // On success the collection returned by ApplyConfigSet replaces the empty one. If an
        // exception is caught, the empty collection is kept and one ConnectionFailed entry is
        // added.
        configSetResults = QRGeneration.ApplyConfigSet(qrGen, printerId, runId);
      }
      catch (ArgumentException ex)
      {
        ErrorLog.getInstance().logError("RunId failure: " + runId, ex);
        configSetResults.Add(new ConfigSetResult(DeviceProperty.QRGeneration, ConfigurationResult.ConnectionFailed, CommunicationResponse.XLMApplyConfigurationIncomplete, SnmpResponse.NotAvailable));
      }
      catch (PathTooLongException ex)
      {
        ErrorLog.getInstance().logError("RunId failure: " + runId, ex);
        configSetResults.Add(new ConfigSetResult(DeviceProperty.QRGeneration, ConfigurationResult.ConnectionFailed, CommunicationResponse.XLMApplyConfigurationIncomplete, SnmpResponse.NotAvailable));
      }
      catch (DirectoryNotFoundException ex)
      {
        ErrorLog.getInstance().logError("RunId failure: " + runId, ex);
        configSetResults.Add(new ConfigSetResult(DeviceProperty.QRGeneration, ConfigurationResult.ConnectionFailed, CommunicationResponse.XLMApplyConfigurationIncomplete, SnmpResponse.NotAvailable));
      }
      catch (UnauthorizedAccessException ex)
      {
        ErrorLog.getInstance().logError("RunId failure: " + runId, ex);
        configSetResults.Add(new ConfigSetResult(DeviceProperty.QRGeneration, ConfigurationResult.ConnectionFailed, CommunicationResponse.XLMApplyConfigurationIncomplete, SnmpResponse.NotAvailable));
      }
      catch (NotSupportedException ex)
      {
        ErrorLog.getInstance().logError("RunId failure: " + runId, ex);
        configSetResults.Add(new ConfigSetResult(DeviceProperty.QRGeneration, ConfigurationResult.ConnectionFailed, CommunicationResponse.XLMApplyConfigurationIncomplete, SnmpResponse.NotAvailable));
      }
      catch (System.Security.SecurityException ex)
      {
        ErrorLog.getInstance().logError("RunId failure: " + runId, ex);
        configSetResults.Add(new ConfigSetResult(DeviceProperty.QRGeneration, ConfigurationResult.ConnectionFailed, CommunicationResponse.XLMApplyConfigurationIncomplete, SnmpResponse.NotAvailable));
      }
      #endregion

      // The collection holds the apply results, or exactly one failure entry after a caught
      // exception.
      return configSetResults;
    }

  }
}
