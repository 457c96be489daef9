using System;

using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
  // The device library's enums (values the device takes), not CWWLib's like-named display lists.
  using ScanResolution = Obrefen.CWW.Discovery.ConfigSet.ScanResolution;
  using ScanAutoExposure = Obrefen.CWW.Discovery.ConfigSet.ScanAutoExposure;
  /// <summary>
  /// Provides common methods to configurating Scan Service in the CWW Framework
  /// </summary>
  public partial class ScanServiceManager
  {
    /// <summary>
    /// Copies each enabled image setting from the stored configuration onto the template's scan and
    /// document services. A field marked read-only on the device is written only when bConfigset is
    /// true, so a forced configuration set overrides device locks while an ordinary update leaves
    /// them alone. Settings whose Enabled flag is false are never touched, and the template keeps
    /// its current value for them.
    /// </summary>
    private static void ImageSettingUpdateTemplate(ImageSetting imageSetting,
      ref ScanTemplateService scanTemplateService, bool bConfigset)
    {
      TemplateScanSettingService templateScanSettingService = scanTemplateService.TemplateScanSettingService;
      TemplateDocumentService templateDocumentService = scanTemplateService.TemplateDocumentService;

      // Original type and auto exposure have no read-only check. They are written only when
      // bConfigset is true, so an ordinary update never changes them even if enabled.
      if (imageSetting.ScanSettingOriginalTypeEnabled & bConfigset)
      {
        templateScanSettingService.DocumentImageMode = (InputDocumentImageMode)imageSetting.ScanSettingOriginalTypeValue;
      }

      if (imageSetting.ScanSettingAutoExposureEnabled & bConfigset)
      {
        // The stored value is a flag. True maps to EnabledPhoto and false to Disabled; no other
        // exposure mode can be set from here.
        templateScanSettingService.AutoExposure = imageSetting.ScanSettingAutoExposureValue ? ScanAutoExposure.EnabledPhoto : ScanAutoExposure.Disabled;
      }

      // From here on, each setting follows one rule: it must be enabled, and the device field must
      // be writable unless bConfigset forces it.
      if (imageSetting.ScanSettingSidesImagedEnabled && (!templateScanSettingService.SidesToScanIsReadOnly || bConfigset))
      {
        templateScanSettingService.SidesToScan = (ScanSupportedSides)imageSetting.ScanSettingSidesImagedValue;
      }

      if (imageSetting.ImageAdjustLightenDarkenEnabled)
      {
        if (imageSetting.ImageAdjustLightenDarkenEnabled && (!templateScanSettingService.DarknessIsReadOnly || bConfigset))
        {
          templateScanSettingService.Darkness = (DocumentLevel)imageSetting.ImageAdjustLightenDarkenValue;
        }
      }

      if (imageSetting.ImageAdjustContrastEnabled)
      {
        if (imageSetting.ImageAdjustContrastEnabled && (!templateScanSettingService.ContrastIsReadOnly || bConfigset))
        {
          templateScanSettingService.Contrast = (Contrast)imageSetting.ImageAdjustContrastValue;
        }
      }

      if (imageSetting.ImageAdjustQualityFileSizeEnabled)
      {
        if (imageSetting.ImageAdjustQualityFileSizeEnabled && (!templateScanSettingService.CompressionQualityIsReadOnly || bConfigset))
        {
          templateScanSettingService.CompressionQuality = (QualityFileSize)imageSetting.ImageAdjustQualityFileSizeValue;
        }
      }

      if (imageSetting.ImageAdjustSharpenSoftenEnabled)
      {
        if (imageSetting.ImageAdjustSharpenSoftenEnabled && (!templateScanSettingService.SharpnessIsReadOnly || bConfigset))
        {
          templateScanSettingService.Sharpness = (DocumentLevel)imageSetting.ImageAdjustSharpenSoftenValue;
        }
      }

      if (imageSetting.ImageAdjustBackgroundSuppressEnabled)
      {
        if (imageSetting.ImageAdjustBackgroundSuppressEnabled && (!templateScanSettingService.BackgroundSuppressionIsReadOnly || bConfigset))
        {
          templateScanSettingService.BackgroundSuppression = (ScanBackgroundSuppression)imageSetting.ImageAdjustBackgroundSuppressValue;
        }
      }

      if (imageSetting.ImageAdjustScanResolutionEnabled)
      {
        if (imageSetting.ImageAdjustScanResolutionEnabled && (!templateScanSettingService.InputMediaSizeIsReadOnly || bConfigset))
        {
          scanTemplateService.TemplateDocumentService.Resolution = (ScanResolution)imageSetting.ImageAdjustScanResolutionValue;
        }
      }

      if (imageSetting.ScanSettingOutputColorEnabled)
      {
        if (imageSetting.ScanSettingOutputColorEnabled && (!templateScanSettingService.ColorModeIsReadOnly || bConfigset))
        {
          scanTemplateService.TemplateScanSettingService.ColorMode = (ScanColorMode)imageSetting.ScanSettingOutputColorValue;
        }
      }

      if (imageSetting.FilingFormatEnabled)
      {
        if (imageSetting.FilingFormatEnabled && (!templateDocumentService.FilingFormatIsReadOnly || bConfigset))
        {
          scanTemplateService.TemplateDocumentService.DocumentFormat = (OutputDocumentFormat)imageSetting.FilingFormatValue;
        }
      }

      if (imageSetting.FilingPageOptionEnabled)
      {
        if (imageSetting.FilingPageOptionEnabled && (!templateDocumentService.FilingPageOptionIsReadOnly || bConfigset))
        {
          scanTemplateService.TemplateDocumentService.PageOption = (FilingPageOption)imageSetting.FilingPageOptionValue;
        }
      }

      if (imageSetting.FilingSearchableEnabled)
      {
        if (imageSetting.FilingSearchableEnabled && (!templateDocumentService.FilingSearchableOptionIsReadOnly || bConfigset))
        {
          scanTemplateService.TemplateDocumentService.SearchableOption = (FilingSearchableOption)imageSetting.FilingSearchableValue;
        }
      }

      if (imageSetting.FilingRotationMethodEnabled)
      {
        if (imageSetting.FilingRotationMethodEnabled && (!templateDocumentService.FilingRotationMethodIsReadOnly || bConfigset))
        {
          scanTemplateService.TemplateDocumentService.RotationMethod = (FilingRotationMethod)imageSetting.FilingRotationMethodValue;
        }
      }

      if (imageSetting.LayoutAdjustOrigOrientationEnabled)
      {
        if (imageSetting.LayoutAdjustOrigOrientationEnabled && (!templateScanSettingService.OriginalOrientationReadOnly || bConfigset))
        {
          templateScanSettingService.OriginalOrientation = (PageOrientation)imageSetting.LayoutAdjustOrigOrientationValue;
        }
      }

      if (imageSetting.LayoutAdjustOrigSizeEnabled)
      {
        if (imageSetting.LayoutAdjustOrigSizeEnabled && (!templateScanSettingService.OriginalMediaSizeIsReadOnly || bConfigset))
        {
          // When the original size value is 24, the media size comes from
          // LayoutAdjustCustOrigSizeValue instead. Explicit width and height are written only when
          // that value is 2 and the custom size is enabled.
          if (imageSetting.LayoutAdjustOrigSizeValue == 24)
          {
            if (imageSetting.LayoutAdjustCustOrigSizeValue == 2 && imageSetting.LayoutAdjustCustOrigSizeEnabled)
            {
              if (imageSetting.LayoutAdjustCustomOrigSizeXEnabled && (!templateScanSettingService.CustomSizeWidthIsReadOnly || bConfigset))
              {
                // A unit of 0 means the stored value is in millimetres, and 0.0393700787 converts
                // it to inches. The result is clamped to 1..17 and rounded to two decimals through
                // the "0.00" format. For example, 100 mm gives 3.937 and is stored as 3.94, while
                // 500 mm gives 19.69 and is clamped to 17.
                if (imageSetting.LayoutAdjustCustomOrigSizeXUom == 0)
                  templateScanSettingService.CustomSizeWidth = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Max(1, Math.Min(imageSetting.LayoutAdjustCustomOrigSizeXValue * Convert.ToDecimal(0.0393700787), 17))));
                else
                  templateScanSettingService.CustomSizeWidth = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Max(1, Math.Min(imageSetting.LayoutAdjustCustomOrigSizeXValue, 17))));
              }

              if (imageSetting.LayoutAdjustCustomOrigSizeYEnabled && (!templateScanSettingService.CustomSizeHeightIsReadOnly || bConfigset))
              {
                // Height uses the same conversion as width but is clamped to 1..12 inches. For
                // example, 200 mm gives 7.874 and is stored as 7.87.
                if (imageSetting.LayoutAdjustCustomOrigSizeYUom == 0)
                  templateScanSettingService.CustomSizeHeight = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Max(1, Math.Min(imageSetting.LayoutAdjustCustomOrigSizeYValue * Convert.ToDecimal(0.0393700787), 12))));
                else
                  templateScanSettingService.CustomSizeHeight = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Max(1, Math.Min(imageSetting.LayoutAdjustCustomOrigSizeYValue, 12))));
              }

              // The dimensions are written before the media size so that the size is selected
              // after its width and height are already in place.
              templateScanSettingService.OriginalMediaSize = (ScanMediaSize)imageSetting.LayoutAdjustCustOrigSizeValue;
            }
            else
            {
              templateScanSettingService.OriginalMediaSize = (ScanMediaSize)imageSetting.LayoutAdjustCustOrigSizeValue;
            }
          }
          else
          {
            templateScanSettingService.OriginalMediaSize = (ScanMediaSize)imageSetting.LayoutAdjustOrigSizeValue;
          }
        }
      }

      if (imageSetting.LayoutAdjustEdgeEraseEnabled)
      {
        if (imageSetting.LayoutAdjustEdgeEraseEnabled && (!templateScanSettingService.EdgeEraseTypeIsReadOnly || bConfigset))
        {
          // The erase type is written first, then the margins that belong to it. A value of 1
          // applies one shared margin to all four edges. A value of 2 applies a separate margin to
          // each edge. Any other value writes no margins.
          templateScanSettingService.EdgeEraseType = (DefaultEdgeEraseType)imageSetting.LayoutAdjustEdgeEraseValue;

          if (imageSetting.LayoutAdjustEdgeEraseValue == 1)
          {
            // In the shared-margin case, the per-edge Enabled flags are not consulted. Each edge
            // is written whenever it is writable or forced. Margins are capped at 2 inches with no
            // lower bound; for example, 30 mm gives 1.18 and 80 mm is capped at 2.
            if (!templateScanSettingService.InputEdgeEraseTopIsReadOnly || bConfigset)
            {
              if (imageSetting.LayoutAdjustAllEdgesUom == 0)
                templateScanSettingService.InputEdgeEraseTop = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustAllEdgesValue * Convert.ToDecimal(0.0393700787), 2)));
              else
                templateScanSettingService.InputEdgeEraseTop = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustAllEdgesValue, 2)));
            }

            if (!templateScanSettingService.InputEdgeEraseRightIsReadOnly || bConfigset)
            {
              if (imageSetting.LayoutAdjustAllEdgesUom == 0)
                templateScanSettingService.InputEdgeEraseRight = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustAllEdgesValue * Convert.ToDecimal(0.0393700787), 2)));
              else
                templateScanSettingService.InputEdgeEraseRight = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustAllEdgesValue, 2)));
            }

            if (!templateScanSettingService.InputEdgeEraseBottomIsReadOnly || bConfigset)
            {
              if (imageSetting.LayoutAdjustAllEdgesUom == 0)
                templateScanSettingService.InputEdgeEraseBottom = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustAllEdgesValue * Convert.ToDecimal(0.0393700787), 2)));
              else
                templateScanSettingService.InputEdgeEraseBottom = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustAllEdgesValue, 2)));
            }

            if (!templateScanSettingService.InputEdgeEraseLeftIsReadOnly | bConfigset)
            {
              if (imageSetting.LayoutAdjustAllEdgesUom == 0)
                templateScanSettingService.InputEdgeEraseLeft = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustAllEdgesValue * Convert.ToDecimal(0.0393700787), 2)));
              else
                templateScanSettingService.InputEdgeEraseLeft = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustAllEdgesValue, 2)));
            }
          }
          else if (imageSetting.LayoutAdjustEdgeEraseValue == 2)
          {
            // In the per-edge case, each margin needs its own Enabled flag and has its own unit,
            // so edges can mix millimetres and inches.
            if (imageSetting.LayoutAdjustEdgeEraseTopEnabled && (!templateScanSettingService.InputEdgeEraseTopIsReadOnly || bConfigset))
            {
              if (imageSetting.LayoutAdjustEdgeEraseTopUom == 0)
                templateScanSettingService.InputEdgeEraseTop = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustEdgeEraseTopValue * Convert.ToDecimal(0.0393700787), 2)));
              else
                templateScanSettingService.InputEdgeEraseTop = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustEdgeEraseTopValue, 2)));
            }

            if (imageSetting.LayoutAdjustEdgeEraseRightEnabled && (!templateScanSettingService.InputEdgeEraseRightIsReadOnly || bConfigset))
            {
              if (imageSetting.LayoutAdjustEdgeEraseRightUom == 0)
                templateScanSettingService.InputEdgeEraseRight = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustEdgeEraseRightValue * Convert.ToDecimal(0.0393700787), 2)));
              else
                templateScanSettingService.InputEdgeEraseRight = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustEdgeEraseRightValue, 2)));
            }

            if (imageSetting.LayoutAdjustEdgeEraseBottomEnabled && (!templateScanSettingService.InputEdgeEraseBottomIsReadOnly || bConfigset))
            {
              if (imageSetting.LayoutAdjustEdgeEraseBottomUom == 0)
                templateScanSettingService.InputEdgeEraseBottom = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustEdgeEraseBottomValue * Convert.ToDecimal(0.0393700787), 2)));
              else
                templateScanSettingService.InputEdgeEraseBottom = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustEdgeEraseBottomValue, 2)));
            }

            if (imageSetting.LayoutAdjustEdgeEraseLeftEnabled && (!templateScanSettingService.InputEdgeEraseLeftIsReadOnly || bConfigset))
            {
              if (imageSetting.LayoutAdjustEdgeEraseLeftUom == 0)
                templateScanSettingService.InputEdgeEraseLeft = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustEdgeEraseLeftValue * Convert.ToDecimal(0.0393700787), 2)));
              else
                templateScanSettingService.InputEdgeEraseLeft = Convert.ToDouble(System.String.Format("{0:0.00}", Math.Min(imageSetting.LayoutAdjustEdgeEraseLeftValue, 2)));
            }
          }
        }
      }

      if (imageSetting.LayoutAdjustBlankPageManagementEnabled)
      {
        if (imageSetting.LayoutAdjustBlankPageManagementEnabled && (!templateScanSettingService.BlankPageManagementIsReadOnly || bConfigset))
        {
          templateScanSettingService.BlankPageManagement = (BlankPageManagement)imageSetting.LayoutAdjustBlankPageManagementValue;
        }
      }
    }

    /// <summary>
    /// Pushes one file-share entry to the matching device service, then either applies it or only
    /// checks compliance, as chosen by bCompCheck. The result is empty when the protocol is not
    /// enabled. It is also empty when the type or index matches no service, because the service
    /// then stays null.
    /// </summary>
    public static ConfigSetResults FileShareUpdateDevice(FileShare fileshare, ref ScanServiceServices scanServiceServices, bool bConfigset, bool bCompCheck)
    {
      ConfigSetResults lResults = new ConfigSetResults();

      if (fileshare.ProtocolEnabled)
      {
        IServerSystemService serverSystemService = null;

        switch (fileshare.FileShareType)
        {
          // Type 0 selects a scan repository by RepositoryIndex, from 0 for the default repository
          // up to 5. An index outside 0..5 leaves the service null, so nothing is updated and no
          // result is added.
          case 0:
            if (fileshare.RepositoryIndex == 0)
            {
              if (!scanServiceServices.RepositoryServices.DefaultRepository.RepProtocolTypeIsReadOnly || bConfigset)
              {
                // The protocol type is written before the other fields, which are then copied
                // through the shared overload.
                scanServiceServices.RepositoryServices.DefaultRepository.RepProtocolType = (RepositoryProtocolType)fileshare.ProtocolValue;
              }
              serverSystemService = scanServiceServices.RepositoryServices.DefaultRepository;
            }

            if (fileshare.RepositoryIndex == 1)
            {
              if (!scanServiceServices.RepositoryServices.Repository1.RepProtocolTypeIsReadOnly || bConfigset)
              {
                scanServiceServices.RepositoryServices.Repository1.RepProtocolType = (RepositoryProtocolType)fileshare.ProtocolValue;
              }
              serverSystemService = scanServiceServices.RepositoryServices.Repository1;
            }

            if (fileshare.RepositoryIndex == 2)
            {
              if (!scanServiceServices.RepositoryServices.Repository2.RepProtocolTypeIsReadOnly || bConfigset)
              {
                scanServiceServices.RepositoryServices.Repository2.RepProtocolType = (RepositoryProtocolType)fileshare.ProtocolValue;
              }
              serverSystemService = scanServiceServices.RepositoryServices.Repository2;
            }

            if (fileshare.RepositoryIndex == 3)
            {
              if (!scanServiceServices.RepositoryServices.Repository3.RepProtocolTypeIsReadOnly || bConfigset)
              {
                scanServiceServices.RepositoryServices.Repository3.RepProtocolType = (RepositoryProtocolType)fileshare.ProtocolValue;
              }
              serverSystemService = scanServiceServices.RepositoryServices.Repository3;
            }

            if (fileshare.RepositoryIndex == 4)
            {
              if (!scanServiceServices.RepositoryServices.Repository4.RepProtocolTypeIsReadOnly || bConfigset)
              {
                scanServiceServices.RepositoryServices.Repository4.RepProtocolType = (RepositoryProtocolType)fileshare.ProtocolValue;
              }
              serverSystemService = scanServiceServices.RepositoryServices.Repository4;
            }

            if (fileshare.RepositoryIndex == 5)
            {
              if (!scanServiceServices.RepositoryServices.Repository5.RepProtocolTypeIsReadOnly || bConfigset)
              {
                scanServiceServices.RepositoryServices.Repository5.RepProtocolType = (RepositoryProtocolType)fileshare.ProtocolValue;
              }
              serverSystemService = scanServiceServices.RepositoryServices.Repository5;
            }

            FileShareUpdateDevice(serverSystemService, fileshare, bConfigset);

            break;

          case 3:

            // Type 3 is the server fax service. Its protocol type is written the same way as for a
            // repository.
            serverSystemService = scanServiceServices.ServerFaxService;

            if (!scanServiceServices.ServerFaxService.RepProtocolTypeIsReadOnly || bConfigset)
            {
              scanServiceServices.ServerFaxService.RepProtocolType = (RepositoryProtocolType)fileshare.ProtocolValue;
            }

            FileShareUpdateDevice(serverSystemService, fileshare, bConfigset);

            break;

          case 1:

            // Type 1 is the template pool. Its protocol property has a different name from the one
            // on repositories.
            serverSystemService = scanServiceServices.TemplatePoolService;

            if (!scanServiceServices.TemplatePoolService.RepositoryProtocolTypeIsReadOnly || bConfigset)
            {
              scanServiceServices.TemplatePoolService.RepositoryProtocolType = (RepositoryProtocolType)fileshare.ProtocolValue;
            }

            FileShareUpdateDevice(serverSystemService, fileshare, bConfigset);

            break;

          case 2:

            // Type 2 selects a validation server by ValidationServerIndex in 0..5. Its apply or
            // compliance result is added here, and serverSystemService stays null, so the shared
            // step at the end adds nothing a second time.
            ValidationServerConfService validationServerConfService = null;

            if (fileshare.ValidationServerIndex == 0)
            {
              validationServerConfService = scanServiceServices.ValidationServerServices.DefaultRepository;
            }
            if (fileshare.ValidationServerIndex == 1)
            {
              validationServerConfService = scanServiceServices.ValidationServerServices.Repository1;
            }
            if (fileshare.ValidationServerIndex == 2)
            {
              validationServerConfService = scanServiceServices.ValidationServerServices.Repository2;
            }
            if (fileshare.ValidationServerIndex == 3)
            {
              validationServerConfService = scanServiceServices.ValidationServerServices.Repository3;
            }
            if (fileshare.ValidationServerIndex == 4)
            {
              validationServerConfService = scanServiceServices.ValidationServerServices.Repository4;
            }
            if (fileshare.ValidationServerIndex == 5)
            {
              validationServerConfService = scanServiceServices.ValidationServerServices.Repository5;
            }

            ValidationServicesUpdateDevice(validationServerConfService, fileshare, ref scanServiceServices, bConfigset);

            if (bCompCheck)
            {
              // If the index matched no validation server, no result is added.
              if (validationServerConfService != null)
                lResults.Add(((IConfigSetService)validationServerConfService).CheckCompliance());
            }
            else
            {
              if (validationServerConfService != null)
                lResults.Add(((IConfigSetService)validationServerConfService).Apply());
            }

            break;

          case 6:

            // Type 6 selects an embedded fax rule repository. Index 0..4 maps to repositories
            // 1..5, so an index of 5 or more leaves the service null. No protocol type is written
            // for this type.
            if (fileshare.RepositoryIndex == 0)
            {
              serverSystemService = scanServiceServices.RepositoryServices.EmbeddedFaxRuleRepository1;
            }
            else if (fileshare.RepositoryIndex == 1)
            {
              serverSystemService = scanServiceServices.RepositoryServices.EmbeddedFaxRuleRepository2;
            }
            else if (fileshare.RepositoryIndex == 2)
            {
              serverSystemService = scanServiceServices.RepositoryServices.EmbeddedFaxRuleRepository3;
            }
            else if (fileshare.RepositoryIndex == 3)
            {
              serverSystemService = scanServiceServices.RepositoryServices.EmbeddedFaxRuleRepository4;
            }
            else if (fileshare.RepositoryIndex == 4)
            {
              serverSystemService = scanServiceServices.RepositoryServices.EmbeddedFaxRuleRepository5;
            }

            FileShareUpdateDevice(serverSystemService, fileshare, bConfigset);

            break;
        }

        // A single apply or compliance check runs per call, after all fields for the selected
        // service have been set.
        if (serverSystemService != null)
        {
          if (bCompCheck)
            lResults.Add(((IConfigSetService)serverSystemService).CheckCompliance());
          else
            lResults.Add(((IConfigSetService)serverSystemService).Apply());
        }
      }

      return lResults;
    }

    /// <summary>
    /// Copies the connection fields of a file share onto one server service. A null service is
    /// ignored. Each field follows the same rule: it must be enabled in the configuration and
    /// writable on the device, unless bConfigset forces it.
    /// </summary>
    public static void FileShareUpdateDevice(IServerSystemService serverSystemService, FileShare fileshare, bool bConfigset)
    {
      if (serverSystemService != null)
      {
        if (fileshare.AliasNameEnabled && (!serverSystemService.FriendlyNameIsReadOnly || bConfigset))
        {
          serverSystemService.FriendlyName = fileshare.AliasNameValue;
        }

        // Which address fields are copied depends on the stored protocol value, not on the
        // protocol type already on the device. Values 1, 5 and 2 each have their own mapping, and
        // every other value copies only the IP address or DNS name.
        if (fileshare.ProtocolValue == 1)
        {
          if (fileshare.NWServerNameEnabled && (!serverSystemService.SystemNameOrAddressIsReadOnly || bConfigset))
          {
            serverSystemService.SystemNameOrAddress = fileshare.NWServerNameValue;
          }

          if (fileshare.NWSystemVolumeEnabled && (!serverSystemService.SystemVolumeIsReadOnly || bConfigset))
          {
            serverSystemService.SystemVolume = fileshare.NWSystemVolumeValue;
          }
        }
        else if (fileshare.ProtocolValue == 5)
        {
          if (fileshare.SMTPDomainNameEnabled && (!serverSystemService.ShareNameIsReadOnly || bConfigset))
          {
            serverSystemService.ShareName = fileshare.SMTPDomainNameValue;
          }
        }
        else if (fileshare.ProtocolValue == 2)
        {
          if (fileshare.SMBShareNameEnabled && (!serverSystemService.ShareNameIsReadOnly || bConfigset))
          {
            serverSystemService.ShareName = fileshare.SMBShareNameValue;
          }

          if (fileshare.IPAddressOrDNSNameEnabled && (!serverSystemService.SystemNameOrAddressIsReadOnly || bConfigset))
          {
            serverSystemService.SystemNameOrAddress = fileshare.IPAddressOrDNSNameValue;
          }
        }
        else
        {
          if (fileshare.IPAddressOrDNSNameEnabled && (!serverSystemService.SystemNameOrAddressIsReadOnly || bConfigset))
          {
            serverSystemService.SystemNameOrAddress = fileshare.IPAddressOrDNSNameValue;
          }
        }

        if (fileshare.PortEnabled && (!serverSystemService.SystemNameOrAddressIsReadOnly || bConfigset))
        {
          serverSystemService.SystemNameOrAddressPort = fileshare.PortValue;
        }

        // Login credential source is never written for the template pool, type 1. That type uses
        // the template credential source further down instead.
        if (fileshare.FileShareType != 1)
        {
          if (fileshare.LoginCredentialsEnabled && (!serverSystemService.LoginCredentialSourceIsReadOnly || bConfigset))
          {
            serverSystemService.LoginCredentialSource = (LoginCredentialSource)fileshare.LoginCredentialsValue;
          }
        }

        if (fileshare.SSLCertEnabled && (!serverSystemService.IsSecureCertificateRequiredIsReadOnly || bConfigset))
        {
          serverSystemService.IsSecureCertificateRequired = fileshare.SSLCertValue;
        }

        if (fileshare.LoginNameEnabled && (!serverSystemService.LoginNameIsReadOnly || bConfigset))
        {
          serverSystemService.LoginName = fileshare.LoginNameValue;
        }

        if (fileshare.CodewordEnabled && (!serverSystemService.PasswordIsReadOnly || bConfigset))
        {
          // The stored password is held encrypted and is decrypted just before it is assigned to
          // the device service.
          serverSystemService.Password = Obrefen.CWW.CWWLib.Common.Decrypt(fileshare.PasswordValue);
        }

        if (fileshare.PathEnabled && (!serverSystemService.SystemPathIsReadOnly || bConfigset))
        {
          serverSystemService.SystemPath = fileshare.PathValue;
        }

        if (fileshare.HttpScriptPathEnabled && (!serverSystemService.ScriptNameIsReadOnly || bConfigset))
        {
          serverSystemService.ScriptName = fileshare.HttpScriptPathValue;
        }

        if (fileshare.NWNDSTreeEnabled && (!serverSystemService.SystemTreeIsReadOnly || bConfigset))
        {
          serverSystemService.SystemTree = fileshare.NWNDSTreeValue;
        }

        if (fileshare.NWNDSContextEnabled && (!serverSystemService.SystemContextIsReadOnly || bConfigset))
        {
          serverSystemService.SystemContext = fileshare.NWNDSContextValue;
        }
        // The template credential source is written only for the template pool, and only when the
        // protocol value is 3 or 4.
        if (fileshare.FileShareType == 1 && (fileshare.ProtocolValue == 3 || fileshare.ProtocolValue == 4))
        {
          if (fileshare.LoginCredentialsSourceEnabled && (!serverSystemService.TemplateLoginCredentialSourceIsReadOnly || bConfigset))
          {
            serverSystemService.TemplateLoginCredentialSource = (TemplateLoginCredentialSource)fileshare.LoginCredentialsSourceValue;
          }
        }
        if (fileshare.EnabledEnabled && (!serverSystemService.EnabledIsReadOnly || bConfigset))
        {
          serverSystemService.Enabled = fileshare.EnabledValue;
        }

        if (fileshare.NotificationAddressEnabled && (!serverSystemService.NotificationAddressIsReadOnly || bConfigset))
        {
          serverSystemService.NotificationAddress = fileshare.NotificationAddressValue;
        }

        if (fileshare.EmailNotificationEnabled && (!serverSystemService.EmailNotificationIsReadOnly || bConfigset))
        {
          serverSystemService.EmailNotification = fileshare.EmailNotificationValue;
        }

        if (fileshare.FileNameEnabled && (!serverSystemService.FileNameIsReadOnly || bConfigset))
        {
          serverSystemService.FileName = fileshare.FileNameValue;
        }
      }
    }
  }
}
