using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
   /// <summary>
   /// Image settings for one scan type, filled either from a printer's current defaults or from
   /// stored policy data, and serialised to XML.
   /// </summary>
   [System.Serializable]
   [System.Xml.Serialization.XmlInclude(typeof(ScanToEmail))]
   public class ImageSetting : ImageSettingBase
   {
      /// <summary>
      ///    Gets or sets the auto contrast value.
      /// </summary>
      /// <value>
      ///    The auto contrast value.
      /// </value>
      public bool AutoContrastValue { get; set; }
      #region Constructors
      public ImageSetting(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
      {
         this.mCommunicationSystem = comm;
      }

      public ImageSetting(System.Guid imageSetingID, ImageSettingType imageSettingType, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
         : base(imageSetingID)
      {
         this.mCommunicationSystem = comm;
         this._ImageSettingType = imageSettingType;
         // A value of -1 for darkness or sharpness is replaced by 0, the neutral setting, when a
         // setting is created without reading the device.
         if (this._ImageAdjustLightenDarkenValue == -1)
            this._ImageAdjustLightenDarkenValue = 0;
         if (this._ImageAdjustSharpenSoftenValue == -1)
            this._ImageAdjustSharpenSoftenValue = 0;
      }

      public ImageSetting(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm, ImageSettingType imageSettingType, int policyID)
         : base(policyID, imageSettingType)
      {
         this.mCommunicationSystem = comm;
         this._ImageSettingType = imageSettingType;
         if (this._ImageAdjustLightenDarkenValue == -1)
            this._ImageAdjustLightenDarkenValue = 0;
         if (this._ImageAdjustSharpenSoftenValue == -1)
            this._ImageAdjustSharpenSoftenValue = 0;
      }

      /// <summary>
      /// Reads the current defaults from the device at once, so PrinterID and the setting type must
      /// be set before LoadFromDevice runs.
      /// </summary>
      public ImageSetting(long printerID, ImageSettingType imageSettingType,
         Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
      {
         this.mCommunicationSystem = comm;
         this.PrinterID = printerID;
         this._ImageSettingType = imageSettingType;
         this.LoadFromDevice();
      }
      #endregion

      /// <summary>
      /// A new ID is given before the base copy, so the copy does not share the original's
      /// ImageSettingID.
      /// </summary>
      public override void Copy()
      {
         this.ImageSettingID = System.Guid.NewGuid();
         base.Copy();
      }

      /// <summary>
      /// Copies each supported default from the device service matching the setting type into the
      /// fields; for an unsupported option only the enabled flag is cleared and the old value
      /// stays. Does nothing when ScanServiceServices is null or the type has no matching service.
      /// </summary>
      protected override void LoadFromDevice()
      {
         if (this.ScanServiceServices == null)
         {
            return;
         }

         Obrefen.CWW.Discovery.ConfigSet.IScanToOptionService scanOptionService = null;
         if (this._ImageSettingType == ImageSettingType.ScanToEmail)
         {
            scanOptionService = this.ScanServiceServices.ScanToEmailOptionService;
         }
         else if (this._ImageSettingType == ImageSettingType.ScanToFax)
         {
            scanOptionService = this.ScanServiceServices.ScanToServerFaxOptionService;
         }
         else if (this._ImageSettingType == ImageSettingType.InternetFax)
         {
            scanOptionService = this.ScanServiceServices.ScanToIFaxOptionService;
         }

         // A setting type other than the three scan types yields no service, and every field is
         // left unchanged.
         if (scanOptionService != null)
         {
            this._ScanSettingOriginalTypeEnabled = scanOptionService.ImageQualityTypeIsSupported;
            if (this._ScanSettingOriginalTypeEnabled)
            {
               this._ScanSettingOriginalTypeValue = (int)scanOptionService.ImageQualityType;
            }
            this._ScanSettingSidesImagedEnabled = scanOptionService.SidesToScanIsSupported;
            if (this._ScanSettingSidesImagedEnabled)
            {
               this._ScanSettingSidesImagedValue = (int)scanOptionService.SidesToScan;
            }
            this._ScanSettingOutputColorEnabled = scanOptionService.ColorModeIsSupported;
            if (this._ScanSettingOutputColorEnabled)
            {
               this._ScanSettingOutputColorValue = (int)scanOptionService.ColorMode;
            }
            // Server fax never reads the produced-from original type, so that field keeps its
            // previous value for ScanToFax.
            if (this._ImageSettingType != ImageSettingType.ScanToFax)
            {
               this._ScanSettingOriginalTypeProducedFromEnabled = scanOptionService.OriginalTypeIsSupported;
               if (this._ScanSettingOriginalTypeProducedFromEnabled)
               {
                  this._ScanSettingOriginalTypeProducedFromValue = (int)scanOptionService.OriginalType;
               }
            }
            this._ScanSettingScanPresetsEnabled = scanOptionService.ScanPresetIsSupported;
            if (this._ScanSettingScanPresetsEnabled)
            {
               this._ScanSettingScanPresetsValue = (int)scanOptionService.ScanPreset;
            }
            this._ImageAdjustLightenDarkenEnabled = scanOptionService.DarknessIsSupported;
            if (this._ImageAdjustLightenDarkenEnabled)
            {
               this._ImageAdjustLightenDarkenValue = (int)scanOptionService.Darkness;
            }
            this._ImageAdjustContrastEnabled = scanOptionService.ContrastIsSupported;
            // Contrast is read only when the device reports the auto contrast flag and auto
            // contrast is off; otherwise the stored contrast value is left as it was, even when
            // contrast is supported.
            if (scanOptionService.IsAutoContrastEnabledIsSupported)
            {
               this.AutoContrastValue = scanOptionService.IsAutoContrastEnabled;
               if (!this.AutoContrastValue)
               {
                  if (this._ImageAdjustContrastEnabled)
                  {
                     this._ImageAdjustContrastValue = (int)scanOptionService.Contrast;
                  }
               }
            }
            this._ImageAdjustSharpenSoftenEnabled = scanOptionService.SharpnessIsSupported;
            if (this._ImageAdjustSharpenSoftenEnabled)
            {
               this._ImageAdjustSharpenSoftenValue = (int)scanOptionService.Sharpness;
            }
            this._ImageAdjustSaturationEnabled = scanOptionService.SaturationIsSupported;
            if (this._ImageAdjustSaturationEnabled)
            {
               this._ImageAdjustSaturationValue = (int)scanOptionService.Saturation;
            }
            this._ImageAdjustBackgroundSuppressEnabled = scanOptionService.IsBackGroundSuppressionEnabledIsSupported;
            if (this._ImageAdjustBackgroundSuppressEnabled)
            {
               // Background suppression is stored as 1 for on and 2 for off, not as 0 or 1.
               this._ImageAdjustBackgroundSuppressValue = scanOptionService.IsBackGroundSuppressionEnabled ? 1 : 2;
            }
            this._ImageAdjustScanResolutionEnabled = scanOptionService.DefaultResolutionIsSupported;
            if (this._ImageAdjustScanResolutionEnabled)
            {
               this._ImageAdjustScanResolutionValue = (int)scanOptionService.DefaultResolution;
            }
            this._ImageAdjustQualityFileSizeEnabled = scanOptionService.CompressionQualityIsSupported;
            if (this._ImageAdjustQualityFileSizeEnabled)
            {
               this._ImageAdjustQualityFileSizeValue =
                  (int)this.CompressionQualityToEnum(scanOptionService.CompressionQuality);
            }

            // With no HTTP request (for example a Windows Forms caller) or no Accept-Language
            // header, the user counts as English-US, so lengths are converted to inches.
            string[] userLanguages = System.Web.HttpContext.Current != null ?
               System.Web.HttpContext.Current.Request.UserLanguages : null;
            bool isEnglish = userLanguages != null && userLanguages.Length > 0 && userLanguages[0] != null ?
               userLanguages[0].ToUpper() == "EN-US" : true;


            this._LayoutAdjustOrigOrientationEnabled = scanOptionService.OrientationIsSupported;
            if (this._LayoutAdjustOrigOrientationEnabled)
            {
               this._LayoutAdjustOrigOrientationValue = (int)scanOptionService.Orientation;
            }
            this._LayoutAdjustOrigSizeEnabled = scanOptionService.InputMediaSizeIsSupported;
            if (this._LayoutAdjustOrigSizeEnabled)
            {
               this._LayoutAdjustOrigSizeValue = (int)scanOptionService.InputMediaSize;
            }
            // The custom original size reuses the standard input media size, so both size fields
            // always hold the same value and enabled state.
            this._LayoutAdjustCustOrigSizeEnabled = scanOptionService.InputMediaSizeIsSupported;
            if (this._LayoutAdjustCustOrigSizeEnabled)
            {
               this._LayoutAdjustCustOrigSizeValue = (int)scanOptionService.InputMediaSize;
            }
            this._LayoutAdjustCustomOrigSizeXEnabled = scanOptionService.CustomXInputIsSupported;
            if (this._LayoutAdjustCustomOrigSizeXEnabled)
            {
               // The device reports millimetres; 0.0393700787 is 1/25.4, so 254 mm becomes 10
               // inches. Uom 1 marks inches, 0 keeps millimetres unconverted.
               this._LayoutAdjustCustomOrigSizeXValue = !isEnglish ? (decimal)scanOptionService.CustomXInput : System.Convert.ToDecimal(scanOptionService.CustomXInput * 0.0393700787);
               this._LayoutAdjustCustomOrigSizeXUom = isEnglish ? 1 : 0;

            }
            this._LayoutAdjustCustomOrigSizeYEnabled = scanOptionService.CustomYInputIsSupported;
            if (this._LayoutAdjustCustomOrigSizeYEnabled)
            {
               this._LayoutAdjustCustomOrigSizeYValue = !isEnglish ? (decimal)scanOptionService.CustomYInput : System.Convert.ToDecimal(scanOptionService.CustomYInput * 0.0393700787);
               this._LayoutAdjustCustomOrigSizeYUom = isEnglish ? 1 : 0;

            }
            // Edge erase is read only for scan to email; both fax types leave the edge fields
            // untouched.
            if (this._ImageSettingType == ImageSettingType.ScanToEmail)
            {
               this._LayoutAdjustEdgeEraseEnabled = scanOptionService.InputEdgeErase.DefaultEdgeEraseTypeIsSupported;

               if (this._LayoutAdjustEdgeEraseEnabled)
               {
                  this._LayoutAdjustEdgeEraseValue = (int)scanOptionService.InputEdgeErase.DefaultEdgeEraseType;
                  // All-edges support follows the right edge flag, and its value copies the right
                  // edge, so a device reporting no right edge leaves all-edges disabled even if
                  // other edges exist.
                  this._LayoutAdjustAllEdgesEnabled = scanOptionService.InputEdgeErase.rightIsSupported;
                  if (this._LayoutAdjustAllEdgesEnabled)
                  {
                     this._LayoutAdjustAllEdgesValue = !isEnglish ? (decimal)scanOptionService.InputEdgeErase.right : System.Convert.ToDecimal(scanOptionService.InputEdgeErase.right * 0.0393700787);
                     this._LayoutAdjustAllEdgesUom = isEnglish ? 1 : 0;
                  }

                  this._LayoutAdjustEdgeEraseRightEnabled = scanOptionService.InputEdgeErase.rightIsSupported;
                  if (this._LayoutAdjustEdgeEraseRightEnabled)
                  {
                     this._LayoutAdjustEdgeEraseRightValue = !isEnglish ? (decimal)scanOptionService.InputEdgeErase.right : System.Convert.ToDecimal(scanOptionService.InputEdgeErase.right * 0.0393700787);
                     this._LayoutAdjustEdgeEraseRightUom = isEnglish ? 1 : 0;
                  }

                  this._LayoutAdjustEdgeEraseLeftEnabled = scanOptionService.InputEdgeErase.leftIsSupported;
                  if (this._LayoutAdjustEdgeEraseLeftEnabled)
                  {
                     this._LayoutAdjustEdgeEraseLeftValue = !isEnglish ? (decimal)scanOptionService.InputEdgeErase.left : System.Convert.ToDecimal(scanOptionService.InputEdgeErase.left * 0.0393700787);
                     this._LayoutAdjustEdgeEraseLeftUom = isEnglish ? 1 : 0;
                  }

                  this._LayoutAdjustEdgeEraseTopEnabled = scanOptionService.InputEdgeErase.topIsSupported;
                  if (this._LayoutAdjustEdgeEraseTopEnabled)
                  {
                     this._LayoutAdjustEdgeEraseTopValue = !isEnglish ? (decimal)scanOptionService.InputEdgeErase.top : System.Convert.ToDecimal(scanOptionService.InputEdgeErase.top * 0.0393700787);
                     this._LayoutAdjustEdgeEraseTopUom = isEnglish ? 1 : 0;
                  }

                  this._LayoutAdjustEdgeEraseBottomEnabled = scanOptionService.InputEdgeErase.bottomIsSupported;
                  if (this._LayoutAdjustEdgeEraseBottomEnabled)
                  {
                     this._LayoutAdjustEdgeEraseBottomValue = !isEnglish ? (decimal)scanOptionService.InputEdgeErase.bottom : System.Convert.ToDecimal(scanOptionService.InputEdgeErase.bottom * 0.0393700787);
                     this._LayoutAdjustEdgeEraseBottomUom = isEnglish ? 1 : 0;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Maps the device's 0-255 style quality number into three bands: 0-84 is Normal, 85-169
      /// Higher, 170 and up Highest; a negative value gives Invalid.
      /// </summary>
      private CompressionQuality CompressionQualityToEnum(int compressionQuality)
      {
         if (compressionQuality >= 0 &&
            compressionQuality < 85)
         {
            return CompressionQuality.Normal;
         }
         else if (compressionQuality >= 85 &&
            compressionQuality < 170)
         {
            return CompressionQuality.Higher;
         }
         else if (compressionQuality >= 170)
         {
            return CompressionQuality.Highest;
         }
         return CompressionQuality.Invalid;
      }
   }
}
