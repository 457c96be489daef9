using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.IO.Compression;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using CaldaNex.ConstantsLib;
using Obrefen.Net;
using UOM = Obrefen.CWW.CWWLib.UnitOfMeasure;

namespace Obrefen.CWW
{
    /// <summary>
    /// Settings panel for one scan destination's image, scan, layout and filing defaults.
    /// ImageSettingType picks the destination and must be set before OnInit runs, because OnInit
    /// uses it to choose which rows show and which list items are added.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ImageSettingCtrl : CWWConfigSetBaseCtrl
    {
        #region controls
        public BoundBox ImageSettingDefaults;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected Table Table1;
        protected BoundBox ScanSettings;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected Table ScanSettingsTable;
        protected ConfigSetItemCtrl _DdOriginalType;
        protected ConfigSetItemCtrl _DdAutoExposure;
        protected ConfigSetItemCtrl _DdSidesImaged;
        protected ConfigSetItemCtrl _DdOutputColor;
        protected ConfigSetItemCtrl _DdHowOriginalProduced;
        protected ConfigSetItemCtrl _DdScanPresets;
        protected BoundBox ImageAdjustment;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected Table ImageAdjustTable;
        protected ConfigSetItemCtrl _DdLightenDarken;
        protected ConfigSetItemCtrl _DdContrast;
        protected ConfigSetItemCtrl _DdBackgroundSuppression;
        protected ConfigSetItemCtrl _DdSharpenSoften;
        protected ConfigSetItemCtrl _DdSaturation;
        protected ConfigSetItemCtrl _DdScanResolution;
        protected ConfigSetItemCtrl _DdQualityFileSize;
        protected BoundBox FilingOption;
        protected BoundBox_Head BoundBox_Head5;
        protected BoundBox_Body BoundBox_Body5;
        protected Table FilingOptionTable;
        protected ConfigSetItemCtrl _DdFilingFormat;
        protected ConfigSetItemCtrl _DdFilingPageOption;
        protected ConfigSetItemCtrl _DdFilingRotationMethod;
        protected ConfigSetItemCtrl _DdFilingSearchable;
        protected BoundBox LayoutAdjustment;
        protected BoundBox_Head BoundBox_Head4;
        protected BoundBox_Body BoundBox_Body4;
        protected Table LayoutAdjustTable;
        protected ConfigSetItemCtrl _DdOrigOrientation;
        protected Spacer Spacer2;
        protected ConfigSetItemCtrl _DdOrigSize;
        protected Spacer Spacer1;
        protected ConfigSetItemCtrl _DdOrigSizeCustom;
        protected Table OriginalSizeTable;
        protected ConfigSetItemCtrl _UomCustOrigSizeX;
        protected ConfigSetItemCtrl _UomCustOrigSizeY;
        protected ConfigSetItemCtrl _DdEdgeErase;
        protected ConfigSetItemCtrl _UomAllEdges;
        protected Table EachEdgeTable;
        protected ConfigSetItemCtrl _UomEdgeEraseTop;
        protected ConfigSetItemCtrl _UomEdgeEraseRight;
        protected ConfigSetItemCtrl _UomEdgeEraseBottom;
        protected ConfigSetItemCtrl _UomEdgeEraseLeft;
        protected ConfigSetItemCtrl _DdBlankPageManagement;
        protected BoundBox_Foot BoundBox_Foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        #endregion

        /// <summary>
        /// Sentinel for "no value" in the option lists and size boxes. In ConfigSetEdit mode the
        /// value setters swap it for a concrete default so the lists never show an unset entry. The
        /// decimal getters return it as -1 when a box is empty.
        /// </summary>
        private const string DefaultValue = "-1";

        #region properties
        private ImageSetting _ImageSetting;
        private ImageSettingType _ImageSettingType;
        public ImageSettingType ImageSettingType { get { return _ImageSettingType; } set { _ImageSettingType = value; } }

        /// <summary>
        /// Write-only. It sets the caption of the first box header so each destination can show its
        /// own title.
        /// </summary>
        public string Title
        {
            set
            {
                //Outside callers cannot access controls in the content template container,
                //so the text is set here to show a dynamic title for destinations.
                ((WidgetWithSkin_Text)BoundBox_Head1).Text = value;
            }
        }
        public bool OriginalTypeEnabled { get { return _DdOriginalType.IsEnabled; } set { _DdOriginalType.IsEnabled = value; } }
        /// <summary>
        /// The getter throws if the list value is not an integer. The setter does not check that
        /// the value is one of the list items.
        /// </summary>
        public Int32 OriginalTypeValue
        {
            get
            {
                return System.Int32.Parse(_DdOriginalType.Value);
            }
            // Outside ConfigSetEdit mode the sentinel is kept as is, so a view or summary can
            // still tell that no value was stored.
            set
            {
                _DdOriginalType.Value = value.ToString();
                if ((_DdOriginalType.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {                    
                    _DdOriginalType.Value = ((int)ScanSettingOriginalType.TEXT).ToString();
                }
            }
        }
        public bool AutoExposureEnabled { get { return _DdAutoExposure.IsEnabled; } set { _DdAutoExposure.IsEnabled = value; } }
        public bool AutoExposureValue
        {
            get
            {
                return _DdAutoExposure.BoolValue;
            }
            set
            {
                _DdAutoExposure.BoolValue = value;
            }
        }
        public bool SidesImagedEnabled { get { return _DdSidesImaged.IsEnabled; } set { _DdSidesImaged.IsEnabled = value; } }
        public Int32 SidesImagedValue
        {
            get
            {
                return System.Int32.Parse(_DdSidesImaged.Value);
            }
            set
            {
                _DdSidesImaged.Value = value.ToString();
                if ((_DdSidesImaged.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdSidesImaged.Value = ((int)ScanSettingSidesImaged.ONE_SIDED).ToString();
                }
            }
        }

        public bool OutputColorEnabled { get { return _DdOutputColor.IsEnabled; } set { _DdOutputColor.IsEnabled = value; } }
        public Int32 OutputColorValue
        {
            get
            {
                return System.Int32.Parse(_DdOutputColor.Value);
            }
            set
            {
                _DdOutputColor.Value = value.ToString();
                if ((_DdOutputColor.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdOutputColor.Value = ((int)ScanSettingOutputColor.AUTO).ToString();
                }
            }
        }

        public bool HowOriginalProducedEnabled { get { return _DdHowOriginalProduced.IsEnabled; } set { _DdHowOriginalProduced.IsEnabled = value; } }
        public Int32 HowOriginalProducedValue
        {
            get
            {
                return System.Int32.Parse(_DdHowOriginalProduced.Value);
            }
            set
            {
                _DdHowOriginalProduced.Value = value.ToString();
                if ((_DdHowOriginalProduced.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdHowOriginalProduced.Value = ((int)ScanProducedFrom.PRINTED).ToString();
                }
            }
        }

        public bool ScanPresetsEnabled { get { return _DdScanPresets.IsEnabled; } set { _DdScanPresets.IsEnabled = value; } }
        public Int32 ScanPresetsValue
        {
            get
            {
                return System.Int32.Parse(_DdScanPresets.Value);
            }
            set
            {
                _DdScanPresets.Value = value.ToString();
                if ((_DdScanPresets.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdScanPresets.Value = ((int)ScanSettingScanPresets.PHOTO2).ToString();
                }
            }
        }

        public bool LightenDarkenEnabled { get { return _DdLightenDarken.IsEnabled; } set { _DdLightenDarken.IsEnabled = value; } }
        public Int32 LightenDarkenValue
        {
            get
            {
                return System.Int32.Parse(_DdLightenDarken.Value);
            }
            set
            {
                _DdLightenDarken.Value = value.ToString();
                if ((_DdLightenDarken.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdLightenDarken.Value = ((int)ImageAdjustLightenDarken.NORMAL).ToString();
                }
            }
        }

        public bool ContrastEnabled { get { return _DdContrast.IsEnabled; } set { _DdContrast.IsEnabled = value; } }
        public Int32 ContrastValue
        {
            get
            {
                return System.Int32.Parse(_DdContrast.Value);
            }
            // Template scanning has its own contrast list, filled in OnInit, so the fallback
            // differs by destination. TEMPLATE falls back to AUTO and every other destination
            // falls back to NORMAL.
            set
            {
                _DdContrast.Value = value.ToString();
                if ((_DdContrast.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit) && (_ImageSettingType == ImageSettingType.TEMPLATE))
                {
                    _DdContrast.Value = ((int)ImageAdjustContrast.AUTO).ToString();
                }
                else if ((_DdContrast.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdContrast.Value = ((int)ImageAdjustContrast.NORMAL).ToString();
                }
            }
        }

        public bool SharpenSoftenEnabled { get { return _DdSharpenSoften.IsEnabled; } set { _DdSharpenSoften.IsEnabled = value; } }
        public Int32 SharpenSoftenValue
        {
            get
            {
                return System.Int32.Parse(_DdSharpenSoften.Value);
            }
            set
            {
                _DdSharpenSoften.Value = value.ToString();
                if ((_DdSharpenSoften.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdSharpenSoften.Value = ((int)ImageAdjustSharpenSoften.NORMAL).ToString();
                }
            }
        }

        public bool SaturationEnabled { get { return _DdSaturation.IsEnabled; } set { _DdSaturation.IsEnabled = value; } }
        public Int32 SaturationValue
        {
            get
            {
                return System.Int32.Parse(_DdSaturation.Value);
            }
            set
            {
                _DdSaturation.Value = value.ToString();
                if ((_DdSaturation.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdSaturation.Value = ((int)ImageAdjustSaturation.NORMAL).ToString();
                }
            }
        }

        public bool BackgroundSuppressionEnabled { get { return _DdBackgroundSuppression.IsEnabled; } set { _DdBackgroundSuppression.IsEnabled = value; } }
        public Int32 BackgroundSuppressionValue
        {
            get
            {
                return System.Int32.Parse(_DdBackgroundSuppression.Value);
            }
            // Both branches fall back to AUTO. The TEMPLATE split only mirrors the other
            // image-adjust setters.
            set
            {
                _DdBackgroundSuppression.Value = value.ToString();
                if ((_DdBackgroundSuppression.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit) && (_ImageSettingType == ImageSettingType.TEMPLATE))
                {
                    _DdBackgroundSuppression.Value = ((int)ImageAdjustBackgroundSuppress.AUTO).ToString();
                }
                else if ((_DdBackgroundSuppression.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdBackgroundSuppression.Value = ((int)ImageAdjustBackgroundSuppress.AUTO).ToString();

                }
            }
        }

        public bool ScanResolutionEnabled { get { return _DdScanResolution.IsEnabled; } set { _DdScanResolution.IsEnabled = value; } }
        public Int32 ScanResolutionValue
        {
            get
            {
                return System.Int32.Parse(_DdScanResolution.Value);
            }
            // Fax lists only the 200x100 and 200 DPI entries, so the non-template fallback must be
            // one of those (DPI_200x100). Template falls back to DPI_200, which is also in its
            // full list.
            set
            {
                _DdScanResolution.Value = value.ToString();
                if ((_DdScanResolution.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit) && (_ImageSettingType == ImageSettingType.TEMPLATE))
                {
                    _DdScanResolution.Value = ((int)ImageAdjustScanResolution.DPI_200).ToString();
                }
                else if ((_DdScanResolution.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdScanResolution.Value = ((int)ImageAdjustScanResolution.DPI_200x100).ToString();
                }
            }
        }

        public bool QualityFileSizeEnabled { get { return _DdQualityFileSize.IsEnabled; } set { _DdQualityFileSize.IsEnabled = value; } }
        public Int32 QualityFileSizeValue
        {
            get
            {
                return System.Int32.Parse(_DdQualityFileSize.Value);
            }
            // The fallback has to be an item in the list OnInit built for this destination.
            // Template lists MEDIUM_FILE_SIZE first, and the others list NORMAL_SMALL first.
            set
            {
                _DdQualityFileSize.Value = value.ToString();
                if ((_DdQualityFileSize.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit) && (_ImageSettingType == ImageSettingType.TEMPLATE))
                {
                    _DdQualityFileSize.Value = ((int)ImageAdjustQualityFileSize.MEDIUM_FILE_SIZE).ToString();
                }
                else if ((_DdQualityFileSize.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdQualityFileSize.Value = ((int)ImageAdjustQualityFileSize.NORMAL_SMALL).ToString();
                }
            }
        }

        public bool OrigOrientationEnabled { get { return _DdOrigOrientation.IsEnabled; } set { _DdOrigOrientation.IsEnabled = value; } }
        public Int32 OrigOrientationValue
        {
            get
            {
                return System.Int32.Parse(_DdOrigOrientation.Value);
            }
            set
            {
                _DdOrigOrientation.Value = value.ToString();
                if ((_DdOrigOrientation.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdOrigOrientation.Value = ((int)LayoutAdjustOrigOrientation.PORTRAIT_ORIGINALS).ToString();
                }
            }
        }

        public bool OrigSizeEnabled { get { return _DdOrigSize.IsEnabled; } set { _DdOrigSize.IsEnabled = value; } }
        public Int32 OrigSizeValue
        {
            get
            {
                return System.Int32.Parse(_DdOrigSize.Value);
            }
            set
            {
                _DdOrigSize.Value = value.ToString();
                if ((_DdOrigSize.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdOrigSize.Value = ((int)ScanMediaSize.LetterSize).ToString();
                }
            }
        }

        public bool CustOrigSizeEnabled { get { return _DdOrigSizeCustom.IsEnabled; } set { _DdOrigSizeCustom.IsEnabled = value; } }
        public Int32 CustOrigSizeValue
        {
            get
            {
                return System.Int32.Parse(_DdOrigSizeCustom.Value);
            }
            // The literal "11" is used as the edit-mode fallback item of the custom size list.
            // That list is filled from the remaining ScanMediaSize values in SetupOriginalSize.
            set
            {
                _DdOrigSizeCustom.Value = value.ToString();
                if ((_DdOrigSizeCustom.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdOrigSizeCustom.Value = "11";
                }
            }
        }

        public bool CustOrigSizeXEnabled { get { return _UomCustOrigSizeX.IsEnabled; } set { _UomCustOrigSizeX.IsEnabled = value; } }
        /// <summary>
        /// Getter: an empty box reads as -1 (DefaultValue) instead of throwing. Any other text that
        /// is not a number still throws from decimal.Parse.
        /// </summary>
        public decimal CustOrigSizeXValue
        {
            get
            {
                return decimal.Parse(_UomCustOrigSizeX.Value.Length > 0 ? _UomCustOrigSizeX.Value : DefaultValue);
            }
            // Stored with the "N2" format, so 8.5 becomes "8.50". A value of 1000 or more picks up
            // a group separator, for example 1234.5 becomes "1,234.50" in en-US.
            set
            {
                _UomCustOrigSizeX.Value = value.ToString("N2");
            }
        }

        public int CustOrigSizeXUom
        {
            get { return _UomCustOrigSizeX.UOM; }
            set { _UomCustOrigSizeX.UOM = value; }
        }

        public bool CustOrigSizeYEnabled { get { return _UomCustOrigSizeY.IsEnabled; } set { _UomCustOrigSizeY.IsEnabled = value; } }
        public decimal CustOrigSizeYValue
        {
            get
            {
                return decimal.Parse(_UomCustOrigSizeY.Value.Length>0? _UomCustOrigSizeY.Value: DefaultValue);
            }
            set
            {
                _UomCustOrigSizeY.Value = value.ToString("N2");
            }
        }

        public int CustOrigSizeYUom
        {
            get { return _UomCustOrigSizeY.UOM; }
            set { _UomCustOrigSizeY.UOM = value; }
        }


        public bool EdgeEraseEnabled { get { return _DdEdgeErase.IsEnabled; } set { _DdEdgeErase.IsEnabled = value; } }
        public Int32 EdgeEraseValue
        {
            get
            {
                return Int32.Parse(_DdEdgeErase.Value.ToString());
            }
            set
            {
                _DdEdgeErase.Value = value.ToString();
                if ((_DdEdgeErase.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdEdgeErase.Value = ((int)LayoutAdjustEdgeErase.ALL_EDGES).ToString();
                }
            }
        }

        public bool AllEdgesEnabled { get { return _UomAllEdges.IsEnabled; } set { _UomAllEdges.IsEnabled = value; } }
        /// <summary>
        /// The same empty-to--1 rule applies to all four edge boxes and to this one. The validator
        /// lets -1 through only for this box.
        /// </summary>
        public decimal AllEdgesValue
        {
            get
            {
                return decimal.Parse(_UomAllEdges.Value.Length > 0 ? _UomAllEdges.Value : DefaultValue);
            }
            set
            {
                _UomAllEdges.Value = value.ToString("N2");
            }
        }

        public int AllEdgesUom
        {
            get { return _UomAllEdges.UOM; }
            set { _UomAllEdges.UOM = value; }
        }

        public bool EdgeEraseTopEnabled { get { return _UomEdgeEraseTop.IsEnabled; } set { _UomEdgeEraseTop.IsEnabled = value; } }
        public decimal EdgeEraseTopValue
        {
            get
            {
                return decimal.Parse(_UomEdgeEraseTop.Value.Length > 0 ? _UomEdgeEraseTop.Value : DefaultValue);
            }
            set
            {
                _UomEdgeEraseTop.Value = value.ToString("N2");
            }
        }

        public int EdgeEraseTopUom
        {
            get { return _UomEdgeEraseTop.UOM; }
            set { _UomEdgeEraseTop.UOM = value; }
        }

        public bool EdgeEraseRightEnabled { get { return _UomEdgeEraseRight.IsEnabled; } set { _UomEdgeEraseRight.IsEnabled = value; } }
        public decimal EdgeEraseRightValue
        {
            get
            {
                return decimal.Parse(_UomEdgeEraseRight.Value.Length > 0 ? _UomEdgeEraseRight.Value : DefaultValue);
            }
            set
            {
                _UomEdgeEraseRight.Value = value.ToString("N2");
            }
        }

        public int EdgeEraseRightUom
        {
            get { return _UomEdgeEraseRight.UOM; }
            set { _UomEdgeEraseRight.UOM = value; }
        }


        public bool EdgeEraseBottomEnabled { get { return _UomEdgeEraseBottom.IsEnabled; } set { _UomEdgeEraseBottom.IsEnabled = value; } }
        public decimal EdgeEraseBottomValue
        {
            get
            {
                return decimal.Parse(_UomEdgeEraseBottom.Value.Length > 0 ? _UomEdgeEraseBottom.Value : DefaultValue);
            }
            set
            {
                _UomEdgeEraseBottom.Value = value.ToString("N2");
            }
        }

        public int EdgeEraseBottomUom
        {
            get { return _UomEdgeEraseBottom.UOM; }
            set { _UomEdgeEraseBottom.UOM = value; }
        }

        public bool EdgeEraseLeftEnabled { get { return _UomEdgeEraseLeft.IsEnabled; } set { _UomEdgeEraseLeft.IsEnabled = value; } }
        public decimal EdgeEraseLeftValue
        {
            get
            {
                return decimal.Parse(_UomEdgeEraseLeft.Value.Length > 0 ? _UomEdgeEraseLeft.Value : DefaultValue);
            }
            set
            {
                _UomEdgeEraseLeft.Value = value.ToString("N2");
            }
        }

        public int EdgeEraseLeftUom
        {
            get { return _UomEdgeEraseLeft.UOM; }
            set { _UomEdgeEraseLeft.UOM = value; }
        }

        public bool BlankPageManagementEnabled { get { return _DdBlankPageManagement.IsEnabled; } set { _DdBlankPageManagement.IsEnabled = value; } }
        public Int32 BlankPageManagementValue
        {
            get
            {
                return Int32.Parse(_DdBlankPageManagement.Value.ToString());
            }
            set
            {
                _DdBlankPageManagement.Value = value.ToString();
                if ((_DdBlankPageManagement.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdBlankPageManagement.Value = ((int)LayoutAdjustBlankPageManagement.INCLUDE).ToString();
                }
            }
        }

        public bool FilingFormatEnabled { get { return _DdFilingFormat.IsEnabled; } set { _DdFilingFormat.IsEnabled = value; } }
        /// <summary>
        /// The filing format values are compared as strings in OnPreRender ("1" to "5"), so the
        /// fallback "1" must stay aligned with those checks.
        /// </summary>
        public Int32 FilingFormat
        {
            get
            {
                return System.Int32.Parse(_DdFilingFormat.Value);
            }
            set
            {
                _DdFilingFormat.Value = value.ToString();
                if ((_DdFilingFormat.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdFilingFormat.Value = "1";
                }
            }
        }

        public bool FilingPageOptionEnabled { get { return _DdFilingPageOption.IsEnabled; } set { _DdFilingPageOption.IsEnabled = value; } }
        public Int32 FilingPageOption
        {
            get
            {
                return System.Int32.Parse(_DdFilingPageOption.Value);
            }
            set
            {
                _DdFilingPageOption.Value = value.ToString();
                if ((_DdFilingPageOption.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdFilingPageOption.Value = "1";
                }
            }
        }

        public bool FilingRotationMethodEnabled { get { return _DdFilingRotationMethod.IsEnabled; } set { _DdFilingRotationMethod.IsEnabled = value; } }
        public Int32 FilingRotationMethod
        {
            get
            {
                return System.Int32.Parse(_DdFilingRotationMethod.Value);
            }
            set
            {
                _DdFilingRotationMethod.Value = value.ToString();
                if ((_DdFilingRotationMethod.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdFilingRotationMethod.Value = "1";
                }
            }
        }

        public bool FilingSearchableEnabled { get { return _DdFilingSearchable.IsEnabled; } set { _DdFilingSearchable.IsEnabled = value; } }
        public Int32 FilingSearchable
        {
            get
            {
                return System.Int32.Parse(_DdFilingSearchable.Value);
            }
            set
            {
                _DdFilingSearchable.Value = value.ToString();
                if ((_DdFilingSearchable.Value == DefaultValue) && (ModeType == ModeType.ConfigSetEdit))
                {
                    _DdFilingSearchable.Value = "1";
                }
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// This runs on every request after the values are loaded. It brings the server-side
        /// visibility and disabled state in line with the current selections, so the page renders
        /// correctly before any client script runs.
        /// </summary>
        override protected void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            // An output colour value of "1" hides contrast. This must match the ToggleContrast
            // script, which uses the same test on the client, and SetValues, which drops contrast
            // from the summary in the same case.
            if (_DdOutputColor.Value == "1")
            {
                _DdContrast.DisplayStyle = "none";
            }
            else
            {
                _DdContrast.DisplayStyle = "inline";
            }

            // The produced-from list only makes sense for some original types. Its change script
            // is wired when the list is enabled, or always in edit mode so an administrator can
            // switch it on.
            if ((this._DdHowOriginalProduced.IsEnabled) || (ModeType == ModeType.ConfigSetEdit))
            {
                _DdOriginalType.AddControlAttrib("Onchange", "SetOriginDisplay" + ClientID + "(this);return false;");
                // The script key includes ClientID, so several copies of this control on one page
                // each get their own function.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetOriginDisplay" + ClientID, GetContentTypeScript(), false);
                // These three original types are the only ones that enable produced-from.
                // GetContentTypeScript on the client and GetValues on save use the same three
                // values.
                if ((_DdOriginalType.Value == ((int)ScanSettingOriginalType.PHOTO_TEXT).ToString())||
                    (_DdOriginalType.Value == ((int)ScanSettingOriginalType.TEXT).ToString())||
                    (_DdOriginalType.Value == ((int)ScanSettingOriginalType.PHOTO).ToString()))
                {
                    _DdHowOriginalProduced.Disabled = false;
                }
                else
                {
                    _DdHowOriginalProduced.Disabled = true;
                }
            }
            
            // Every filing row starts enabled and is then disabled according to the format.
            // Removing the reset would leave a row disabled from an earlier format choice.
            if (_ImageSettingType == ImageSettingType.TEMPLATE)
            {
                _DdFilingRotationMethod.Disabled = false;
                _DdFilingSearchable.Disabled = false;
                _DdFilingPageOption.Disabled = false;
                if ((_DdFilingFormat.IsEnabled) || (ModeType == ModeType.ConfigSetEdit))
                {
                    // Formats "1" to "3" have no rotation choice, "4" has no searchable choice,
                    // and "5" has none of the three. These must agree with the
                    // SetDependChildCtrlsShowHide lists built in OnInit.
                    if ((_DdFilingFormat.Value == "1") || (_DdFilingFormat.Value == "2") || (_DdFilingFormat.Value == "3"))
                    {
                        _DdFilingRotationMethod.Disabled = true;
                    }
                    else if (_DdFilingFormat.Value == "4")
                    {
                        _DdFilingSearchable.Disabled = true;
                    }
                    else if (_DdFilingFormat.Value == "5")
                    {
                        _DdFilingRotationMethod.Disabled = true;
                        _DdFilingSearchable.Disabled = true;
                        _DdFilingPageOption.Disabled = true;
                    }
                }
            }

            //Layout Adjust
            _DdEdgeErase.AddControlAttrib("Onchange", "SetDisplay" + ClientID + "(this);return false;");
            // The edge erase change handler calls SetDisplay<ClientID>, so the block is registered
            // under that same per-instance name.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + ClientID, GetSetDisplayScript(), false);

            // At startup this replays the custom-size handler once, so the X/Y enabled state
            // matches the restored selection. Its fixed key "err_msg" means only one such script
            // is registered per page, even when the page holds several of these controls.
            System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.GetType(), "err_msg", "$(document).ready(function() {SetCustomeXY" + ClientID + "(document.getElementById('" + _DdOrigSizeCustom.DdValue.ClientID + "'));});", true);
            // The edge erase checkbox enables or disables all five edge boxes and their unit lists
            // together. See GetCheckEnabledScript.
            _DdEdgeErase.ChkEnabledClientScript = GetCheckEnabledScript();

            // This must run after the edge controls have their UOM values, because it reads UOM to
            // set the inch maximum.
            SetupDynamicUOMControls();
        }

        /// <summary>
        /// Setup dynamic uom controls
        /// </summary>
        void SetupDynamicUOMControls()
        {
            StringBuilder js = new StringBuilder();
            js.AppendLine("function SetDynamicUOMTextBox(ctrl,txt,regex)");
            js.AppendLine("{");
            // Allowed range by unit on the client: 0 to 50 for MM and 0 to 2 for Inch. The server
            // check in _Customvalidator_ServerValidate uses MaxValue, which is set only for the
            // inch case below.
            js.AppendLine("     if(ctrl.options[ctrl.selectedIndex].value == " + ((int)UOM.MM).ToString() + ")");
            js.AppendLine("     {");
            js.AppendLine("return DynamicNumericTxtBxChange(txt,regex,0,50);");                  
            js.AppendLine("     }");
            js.AppendLine("     else if(ctrl.options[ctrl.selectedIndex].value == " + ((int)UOM.Inch).ToString() + ")");
            js.AppendLine("     {");
            js.AppendLine("         return DynamicNumericTxtBxChange(txt,regex,0,2);");  
            js.AppendLine("     }");
            js.AppendLine("}");
            // The key is not per instance, so the function is registered once per page and shared
            // by all copies of this control.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.Page.GetType(), "SetDynamicUOMTextBoxScript", js.ToString(), true);

            
            // The regex text is placed between slashes as a JavaScript literal, so a pattern that
            // contains "/" would break the generated handler.
            _UomAllEdges.DdUOM.Attributes.Add("Onchange", string.Format("SetDynamicUOMTextBox(this,{0},/{1}/);", _UomAllEdges.ControlID, _UomAllEdges.TxtValue.GetRegex()));
            _UomEdgeEraseBottom.DdUOM.Attributes.Add("Onchange", string.Format("SetDynamicUOMTextBox(this,{0},/{1}/);", _UomEdgeEraseBottom.ControlID, _UomEdgeEraseBottom.TxtValue.GetRegex()));
            _UomEdgeEraseLeft.DdUOM.Attributes.Add("Onchange", string.Format("SetDynamicUOMTextBox(this,{0},/{1}/);", _UomEdgeEraseLeft.ControlID, _UomEdgeEraseLeft.TxtValue.GetRegex()));
            _UomEdgeEraseRight.DdUOM.Attributes.Add("Onchange", string.Format("SetDynamicUOMTextBox(this,{0},/{1}/);", _UomEdgeEraseRight.ControlID, _UomEdgeEraseRight.TxtValue.GetRegex()));
            _UomEdgeEraseTop.DdUOM.Attributes.Add("Onchange", string.Format("SetDynamicUOMTextBox(this,{0},/{1}/);", _UomEdgeEraseTop.ControlID, _UomEdgeEraseTop.TxtValue.GetRegex()));
            
            // The inch maximum of 2 is applied only when LangID is "en". For other languages,
            // MaxValue keeps whatever the control already held.
            if (LangID == "en")
            {
                if (_UomAllEdges.UOM == (int)UOM.Inch)
                    _UomAllEdges.MaxValue = 2;
                if (_UomEdgeEraseBottom.UOM == (int)UOM.Inch)
                    _UomEdgeEraseBottom.MaxValue = 2;
                if (_UomEdgeEraseLeft.UOM == (int)UOM.Inch)
                    _UomEdgeEraseLeft.MaxValue = 2;
                if (_UomEdgeEraseRight.UOM == (int)UOM.Inch)
                    _UomEdgeEraseRight.MaxValue = 2;
                if (_UomEdgeEraseTop.UOM == (int)UOM.Inch)
                    _UomEdgeEraseTop.MaxValue = 2;
            }
        }

        /// <summary>
        /// Pushes this control's mode down to its direct ConfigSetItemCtrl children, then picks the
        /// ImageSetting object to edit. Only direct children are visited, so item controls nested
        /// inside tables or boxes are not reached by this loop.
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
            foreach (Control ctrl in Controls)
            {
                if (ctrl is ConfigSetItemCtrl)
                {
                    ((ConfigSetItemCtrl)ctrl).Mode = this.ModeType;
                }
            }
            // NONE and any unknown type leave _ImageSetting as it was. SetValues relies on this:
            // when it is still null, it skips loading.
            switch (_ImageSettingType)
            {
                case ImageSettingType.SCAN_TO_FAX:
                    _ImageSetting = SmartConfigSet.SmartScanService.ScanToFax.ImageSetting;
                    break;
                case ImageSettingType.SCAN_TO_EMAIL:
                    _ImageSetting = SmartConfigSet.SmartScanService.ScanToEmail.ImageSetting;
                    break;
                case ImageSettingType.SCAN_TO_INTERNET_FAX:
                    _ImageSetting = SmartConfigSet.SmartScanService.InternetFax.ImageSetting;
                    break;
                case ImageSettingType.TEMPLATE:
                    // For template scanning, the panel edits the template's scanning defaults, not
                    // a destination ImageSetting.
                    _ImageSetting = SmartConfigSet.SmartScanService.ScanTemplate.ScanningDefault;
                    break;
                case ImageSettingType.NONE:
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the page per destination: hides rows, picks device properties, and fills every
        /// option list. It has to run in OnInit so the list items exist before view state and post
        /// data are applied.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // The server validator is added to Controls before base.OnInit, so it takes part in
            // page validation on postback.
            _Customvalidator.ServerValidate += new ServerValidateEventHandler(_Customvalidator_ServerValidate);
            Controls.Add(_Customvalidator);
            base.OnInit(e);
            switch (_ImageSettingType)
            {
                // NONE returns before any list is filled, so for that type every option list stays
                // empty.
                case ImageSettingType.NONE: // invalid should never get this
                    return;
                case ImageSettingType.SCAN_TO_EMAIL:
                    _DdAutoExposure.DisplayStyle = "none";
                    BoundBox_Foot1.Visible = true;
                    // The [1] marker on the edge erase label refers to the footnote that this case
                    // makes visible.
                    _DdEdgeErase.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                    _DdBlankPageManagement.DisplayStyle = "none";
                // The enum name becomes the prefix of every device property name built in
                // SetupDeviceProperties. The two must stay in step or Enum.Parse throws.
                SetupDeviceProperties(DeviceProperty.SCAN_TO_EMAIL.ToString());
                    break;
                case ImageSettingType.SCAN_TO_FAX:
                    _DdAutoExposure.DisplayStyle = "none";
                    _DdOutputColor.DisplayStyle = "none";
                    _DdQualityFileSize.DisplayStyle = "none";
                    _DdScanPresets.DisplayStyle = "none";
                    _DdSaturation.DisplayStyle = "none";
                    _DdHowOriginalProduced.DisplayStyle = "none";
                // For fax and internet fax, all edge controls are hidden and disabled. They still
                // exist, so GetValues writes their disabled state back.
                ShowHideEdgeErase("none", false);
                    _DdEdgeErase.IsEnabled = false;
                    _UomAllEdges.IsEnabled = false;
                    _UomEdgeEraseBottom.IsEnabled = false;
                    _UomEdgeEraseLeft.IsEnabled = false;
                    _UomEdgeEraseRight.IsEnabled = false;
                    _UomEdgeEraseTop.IsEnabled = false;
                    _DdBlankPageManagement.DisplayStyle = "none";
                SetupDeviceProperties(DeviceProperty.SCAN_TO_FAX.ToString());
                    break;
                case ImageSettingType.SCAN_TO_INTERNET_FAX:
                    _DdAutoExposure.DisplayStyle = "none";
                    _DdScanPresets.DisplayStyle = "none";
                ShowHideEdgeErase("none", false);
                    _DdEdgeErase.IsEnabled = false;
                    _UomAllEdges.IsEnabled = false;
                    _UomEdgeEraseBottom.IsEnabled = false;
                    _UomEdgeEraseLeft.IsEnabled = false;
                    _UomEdgeEraseRight.IsEnabled = false;
                    _UomEdgeEraseTop.IsEnabled = false;
                    _DdBlankPageManagement.DisplayStyle = "none";
                SetupDeviceProperties(DeviceProperty.SCAN_TO_INTERNET_FAX.ToString());
                    break;
                case ImageSettingType.TEMPLATE:
                    _DdHowOriginalProduced.DisplayStyle = "none";
                    _DdScanPresets.DisplayStyle = "none";
                    _DdSaturation.DisplayStyle = "none";
                    // Only template scanning turns on the layout box here. Items that depend on
                    // LayoutAdjustment.Visible below are added only in that case, unless the
                    // markup already makes the box visible.
                    LayoutAdjustment.Visible = true;
                    SetupDeviceProperties(DeviceProperty.TEMPLATE_CWS.ToString());
                    FilingOption.Visible = true;
                    break;
            }

            _DdOriginalType.AddItem(new ListItem("SDE_AUTOMATIC", ((int)ScanSettingOriginalType.AUTOMATIC).ToString()));
            _DdOriginalType.AddItem(new ListItem("SDE_PHOTO_TEXT", ((int)ScanSettingOriginalType.PHOTO_TEXT).ToString()));
            _DdOriginalType.AddItem(new ListItem("SDE_TEXT", ((int)ScanSettingOriginalType.TEXT).ToString()));
            _DdOriginalType.AddItem(new ListItem("SDE_PHOTO", ((int)ScanSettingOriginalType.PHOTO).ToString()));
            _DdOriginalType.AddItem(new ListItem("SDE_HALF_TONE", ((int)ScanSettingOriginalType.HALF_TONE).ToString()));
            _DdOriginalType.AddItem(new ListItem("SDE_NEWSPAPERMAGAZINE", ((int)ScanSettingOriginalType.NEWSPAPER).ToString()));
            _DdOriginalType.AddItem(new ListItem("SDE_MAP", ((int)ScanSettingOriginalType.MAP).ToString()));

            _DdSidesImaged.AddItem(new ListItem("SDE_ONESIDED", ((int)ScanSettingSidesImaged.ONE_SIDED).ToString()));
            _DdSidesImaged.AddItem(new ListItem("SDE_TWOSIDED", ((int)ScanSettingSidesImaged.TWO_SIDED).ToString()));
            _DdSidesImaged.AddItem(new ListItem("SDE_TWOSIDED_ROTATE_SIDE", ((int)ScanSettingSidesImaged.TWO_SIDED_ROTATE_SIDE).ToString()));

            _DdOutputColor.AddItem(new ListItem("SDE_AUTO", ((int)ScanSettingOutputColor.AUTO).ToString()));
            _DdOutputColor.AddItem(new ListItem("SDE_COLOR", ((int)ScanSettingOutputColor.COLOR).ToString()));
            _DdOutputColor.AddItem(new ListItem("SDE_BLACK_WHITE", ((int)ScanSettingOutputColor.BLACK_WHITE).ToString()));
            _DdOutputColor.AddItem(new ListItem("SDE_GRAYSCALE", ((int)ScanSettingOutputColor.GRAYSCALE).ToString()));

            // The script block is registered before the change attribute that calls
            // ToggleContrast<ClientID>. Both names must stay identical.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(string), "ToggleContrast" + ClientID, CascadeDisplayScript(), false);
            _DdOutputColor.AddControlAttrib("OnChange", "ToggleContrast" + ClientID + "(this.value);return false;");

            // Changing the original size re-runs the custom-size handler on the custom list, so
            // the X/Y state follows both lists.
            _DdOrigSize.AddControlAttrib("Onchange", "SetCustomeXY" + ClientID + "(document.getElementById('" + _DdOrigSizeCustom.DdValue.ClientID + "'));return false;");

            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetCustomeXY" + ClientID, SetCustomeXYScript(), false);
            _DdOrigSizeCustom.AddControlAttrib("Onchange", "SetCustomeXY" + ClientID + "(this);return false;");

            _DdHowOriginalProduced.AddItem(new ListItem("SDE_PRINTED", ((int)ScanProducedFrom.PRINTED).ToString()));
            _DdHowOriginalProduced.AddItem(new ListItem("SDE_PHOTOCOPIED", ((int)ScanProducedFrom.PHOTOCOPIED).ToString()));
            _DdHowOriginalProduced.AddItem(new ListItem("SDE_PHOTOGRAPH", ((int)ScanProducedFrom.PHOTOGRAPH).ToString()));
            _DdHowOriginalProduced.AddItem(new ListItem("SDE_INKJET", ((int)ScanProducedFrom.INKJET).ToString()));
            _DdHowOriginalProduced.AddItem(new ListItem("SDE_SOLID_INK", ((int)ScanProducedFrom.SOLID_INK).ToString()));

            _DdScanPresets.AddItem(new ListItem("SDE_FOR_SCANNING_PRINTING", ((int)ScanSettingScanPresets.PHOTO2).ToString()));
            _DdScanPresets.AddItem(new ListItem("SDE_FOR_SIMPLE_SCAN", ((int)ScanSettingScanPresets.SIMPLE_SCAN).ToString()));
            _DdScanPresets.AddItem(new ListItem("SDE_FOR_HIGH_QUALITY", ((int)ScanSettingScanPresets.FOR_HIGH_QUALITY).ToString()));
            _DdScanPresets.AddItem(new ListItem("SDE_FOR_ARCHIVAL_RECORD", ((int)ScanSettingScanPresets.ARCHIVAL_RECORD).ToString()));
            _DdScanPresets.AddItem(new ListItem("SDE_FOR_OCR", ((int)ScanSettingScanPresets.OCR).ToString()));
            _DdScanPresets.AddItem(new ListItem("SDE_CUSTOM", ((int)ScanSettingScanPresets.CUSTOM).ToString()));

            _DdLightenDarken.AddItem(new ListItem("SDE_LIGHTEN_31", ((int)ImageAdjustLightenDarken.LIGHTEN_31).ToString()));
            _DdLightenDarken.AddItem(new ListItem("SDE_LIGHTEN_21", ((int)ImageAdjustLightenDarken.LIGHTEN_21).ToString()));
            _DdLightenDarken.AddItem(new ListItem("SDE_LIGHTEN_11", ((int)ImageAdjustLightenDarken.LIGHTEN_11).ToString()));
            _DdLightenDarken.AddItem(new ListItem("SDE_NORMAL", ((int)ImageAdjustLightenDarken.NORMAL).ToString()));
            _DdLightenDarken.AddItem(new ListItem("SDE_DARKEN_1", ((int)ImageAdjustLightenDarken.DARKEN_1).ToString()));
            _DdLightenDarken.AddItem(new ListItem("SDE_DARKEN_2", ((int)ImageAdjustLightenDarken.DARKEN_2).ToString()));
            _DdLightenDarken.AddItem(new ListItem("SDE_DARKEN_3", ((int)ImageAdjustLightenDarken.DARKEN_3).ToString()));

            // Template and the other destinations store contrast, quality and background values
            // differently. The else branch uses literal values that must line up with the "1" auto
            // test in SetValues and GetValues.
            if (_ImageSettingType == ImageSettingType.TEMPLATE)
            {
                _DdContrast.AddItem(new ListItem("SDE_AUTO_CONTRAST", ((int)ImageAdjustContrast.AUTO).ToString()));
                _DdContrast.AddItem(new ListItem("SDE_LESS_2", ((int)ImageAdjustContrast.LESS_2).ToString()));
                _DdContrast.AddItem(new ListItem("SDE_LESS_1", ((int)ImageAdjustContrast.LESS_1).ToString()));
                _DdContrast.AddItem(new ListItem("SDE_NORMAL", ((int)ImageAdjustContrast.NORMAL).ToString()));
                _DdContrast.AddItem(new ListItem("SDE_MORE_1", ((int)ImageAdjustContrast.MORE_1).ToString()));
                _DdContrast.AddItem(new ListItem("SDE_MORE_2", ((int)ImageAdjustContrast.MORE_2).ToString()));

                _DdQualityFileSize.AddItem(new ListItem("SDE_MEDIUM_FILE_SIZE", ((int)ImageAdjustQualityFileSize.MEDIUM_FILE_SIZE).ToString()));
                _DdQualityFileSize.AddItem(new ListItem("SDE_HIGHEST_COMPRESSION", ((int)ImageAdjustQualityFileSize.HIGHEST_COMPRESSION).ToString()));
                _DdQualityFileSize.AddItem(new ListItem("SDE_LARGEST_FILE_SIZE", ((int)ImageAdjustQualityFileSize.LARGEST_FILE_SIZE).ToString()));

                _DdBackgroundSuppression.AddItem(new ListItem("SDE_AUTO_SUPPRESSION", ((int)ImageAdjustBackgroundSuppress.AUTO).ToString()));
                _DdBackgroundSuppression.AddItem(new ListItem("SDE_NO_SUPPRESSION", ((int)ImageAdjustBackgroundSuppress.NONE).ToString()));
            }
            else
            {
                // "1" marks auto contrast for these destinations. GetValues turns "1" into
                // AutoContrastValue = true instead of storing it as a contrast level.
                _DdContrast.AddItem(new ListItem("SDE_AUTO", "1"));
                _DdContrast.AddItem(new ListItem("SDE_DECREASE_2", "-67"));
                _DdContrast.AddItem(new ListItem("SDE_DECREASE1", "-33"));
                _DdContrast.AddItem(new ListItem("SDE_NORMAL", ((int)ImageAdjustContrast.NORMAL).ToString()));
                _DdContrast.AddItem(new ListItem("SDE_INCREASE_1", "33"));
                _DdContrast.AddItem(new ListItem("SDE_INCREASE_2", "67"));

                _DdQualityFileSize.AddItem(new ListItem("SDE_NORMAL_SMALL", ((int)ImageAdjustQualityFileSize.NORMAL_SMALL).ToString()));
                // The "higher / larger" text maps to MEDIUM_FILE_SIZE, so the labels here do not
                // follow the enum names.
                _DdQualityFileSize.AddItem(new ListItem("SDE_HIGHER_LARGER", ((int)ImageAdjustQualityFileSize.MEDIUM_FILE_SIZE).ToString()));
                _DdQualityFileSize.AddItem(new ListItem("SDE_HIGHEST_LARGEST", ((int)ImageAdjustQualityFileSize.LARGEST_FILE_SIZE).ToString()));

                // Inside this branch the type is never TEMPLATE, so this always sets Visible to
                // true.
                _DdBackgroundSuppression.Visible = !(_ImageSettingType == ImageSettingType.TEMPLATE) ;
                _DdBackgroundSuppression.AddItem(new ListItem("SDE_AUTO", "1"));
                _DdBackgroundSuppression.AddItem(new ListItem("SDE_NONE", "2"));
            }

            _DdSharpenSoften.AddItem(new ListItem("SDE_SOFTEN_2", ((int)ImageAdjustSharpenSoften.SOFTEN_2).ToString()));
            _DdSharpenSoften.AddItem(new ListItem("SDE_SOFTEN_1", ((int)ImageAdjustSharpenSoften.SOFTEN_1).ToString()));
            _DdSharpenSoften.AddItem(new ListItem("SDE_NORMAL", ((int)ImageAdjustSharpenSoften.NORMAL).ToString()));
            _DdSharpenSoften.AddItem(new ListItem("SDE_SHARPEN_1", ((int)ImageAdjustSharpenSoften.SHARPEN_1).ToString()));
            _DdSharpenSoften.AddItem(new ListItem("SDE_SHARPEN_2", ((int)ImageAdjustSharpenSoften.SHARPEN_2).ToString()));

            _DdSaturation.AddItem(new ListItem("SDE_PASTEL_2", ((int)ImageAdjustSaturation.PASTEL_2).ToString()));
            _DdSaturation.AddItem(new ListItem("SDE_PASTEL_1", ((int)ImageAdjustSaturation.PASTEL_1).ToString()));
            _DdSaturation.AddItem(new ListItem("SDE_NORMAL", ((int)ImageAdjustSaturation.NORMAL).ToString()));
            _DdSaturation.AddItem(new ListItem("SDE_VIVID_1", ((int)ImageAdjustSaturation.VIVID_1).ToString()));
            _DdSaturation.AddItem(new ListItem("SDE_VIVID_2", ((int)ImageAdjustSaturation.VIVID_2).ToString()));

            // Fax gets only two resolutions, and their labels are built from resource strings plus
            // a fixed DPI text.
            if (_ImageSettingType == ImageSettingType.SCAN_TO_FAX)
            {
                _DdScanResolution.AddItem(new ListItem(getString("SDE_STANDARD") + " (200 x 100 " + getString("SDE_DPI") + ")", ((int)ImageAdjustScanResolution.DPI_200x100).ToString()));
                _DdScanResolution.AddItem(new ListItem(getString("SDE_FINE") + " (200 " + getString("SDE_DPI") + ")", ((int)ImageAdjustScanResolution.DPI_200).ToString()));
            }
            else
            {
                _DdScanResolution.AddItem(new ListItem(getString("72 ") + getString("SDE_DPI"), ((int)ImageAdjustScanResolution.DPI_72).ToString()));
                _DdScanResolution.AddItem(new ListItem(getString("100 ") + getString("SDE_DPI"), ((int)ImageAdjustScanResolution.DPI_100).ToString()));
                _DdScanResolution.AddItem(new ListItem(getString("150 ") + getString("SDE_DPI"), ((int)ImageAdjustScanResolution.DPI_150).ToString()));
                _DdScanResolution.AddItem(new ListItem(getString("200 x 100 ") + getString("SDE_DPI"), ((int)ImageAdjustScanResolution.DPI_200x100).ToString()));
                _DdScanResolution.AddItem(new ListItem(getString("200 ") + getString("SDE_DPI"), ((int)ImageAdjustScanResolution.DPI_200).ToString()));
                _DdScanResolution.AddItem(new ListItem(getString("300 ") + getString("SDE_DPI"), ((int)ImageAdjustScanResolution.DPI_300).ToString()));
                _DdScanResolution.AddItem(new ListItem(getString("400 ") + getString("SDE_DPI"), ((int)ImageAdjustScanResolution.DPI_400).ToString()));
                _DdScanResolution.AddItem(new ListItem(getString("600 ") + getString("SDE_DPI"), ((int)ImageAdjustScanResolution.DPI_600).ToString()));
            }

            // The layout lists are filled only when the layout box is visible. Otherwise those
            // lists stay empty, and SetValues still reads their selected items.
            if (this.LayoutAdjustment.Visible)
            {
                _DdOrigOrientation.AddItem(new ListItem("SDE_PORTRAIT_ORIGINALS", ((int)LayoutAdjustOrigOrientation.PORTRAIT_ORIGINALS).ToString()));
                _DdOrigOrientation.AddItem(new ListItem("SDE_UPRIGHT_IMAGES", ((int)LayoutAdjustOrigOrientation.UPRIGHT_IMAGES).ToString()));
                _DdOrigOrientation.AddItem(new ListItem("SDE_SIDEWAYS_IMAGES", ((int)LayoutAdjustOrigOrientation.SIDEWAYS_IMAGES).ToString()));
                _DdOrigOrientation.AddItem(new ListItem("SDE_LANDSCAPE_ORIGINALS", ((int)LayoutAdjustOrigOrientation.LANDSCAPE_ORIGINALS).ToString()));

                // SetupOriginalSize also wires the custom size list as a dependant of the original
                // size, so it must run before values are loaded.
                SetupOriginalSize(SetupType.Init);

                SetupEdgeErase(SetupType.Init);

                SetupBWOutputColor(SetupType.Init);

                _DdBlankPageManagement.AddItem(new ListItem("SDE_INCLUDE_BLANK_PAGES", ((int)LayoutAdjustBlankPageManagement.INCLUDE).ToString()));
                _DdBlankPageManagement.AddItem(new ListItem("SDE_REMOVE_BLANK_PAGES", ((int)LayoutAdjustBlankPageManagement.REMOVE).ToString()));
            }
            if (_ImageSettingType == ImageSettingType.TEMPLATE)
            {
                _DdFilingFormat.AddItem(new ListItem("SDE_PDF1", ((int)ImageAdjustFilingFormat.PDF1).ToString()));
                _DdFilingFormat.AddItem(new ListItem("SDE_PDFA", ((int)ImageAdjustFilingFormat.PDFA).ToString()));
                _DdFilingFormat.AddItem(new ListItem("SDE_XPS", ((int)ImageAdjustFilingFormat.XPS).ToString()));
                _DdFilingFormat.AddItem(new ListItem("SDE_TIFF3", ((int)ImageAdjustFilingFormat.TIFF3).ToString()));
                _DdFilingFormat.AddItem(new ListItem("SDE_JPEG", ((int)ImageAdjustFilingFormat.JPEG).ToString()));

                _DdFilingPageOption.AddItem(new ListItem("SDE_MULTIPAGE_RESULT_WILL", ((int)ImageAdjustFilingPageOption.MULTIPAGE).ToString()));
                _DdFilingPageOption.AddItem(new ListItem("SDE_1_FILE_PER1", ((int)ImageAdjustFilingPageOption.FILEPERPAGE).ToString()));

                _DdFilingRotationMethod.AddItem(new ListItem("SDE_USE_DEVICE_SLOWER", ((int)ImageAdjustFilingRotationMethod.USEDEVICE).ToString()));
                _DdFilingRotationMethod.AddItem(new ListItem("SDE_USE_TIFF_ORIENTATION", ((int)ImageAdjustFilingRotationMethod.USETIFFORIENTATION).ToString()));

                _DdFilingSearchable.AddItem(new ListItem("SDE_IMAGE_ONLY", ((int)ImageAdjustFilingSearchable.IMAGEONLY).ToString()));
                _DdFilingSearchable.AddItem(new ListItem("SDE_SEARCHABLE", ((int)ImageAdjustFilingSearchable.SEARCHABLE).ToString()));

                // Each call below names the controls to show and to hide for one format. The pairs
                // must match the disabled checks in OnPreRender.
                List<Control> PageSearchable_list = new List<Control> { _DdFilingPageOption, _DdFilingSearchable };
                List<Control> Rotation_list = new List<Control> { _DdFilingRotationMethod };
                List<Control> PagerotationSearchable_list = new List<Control> { _DdFilingPageOption, _DdFilingRotationMethod };
                List<Control> Searchable_list = new List<Control> { _DdFilingSearchable };
                // JPEG shows nothing extra, so its show list is empty and all three filing options
                // are hidden.
                List<Control> All_list = new List<Control>();
                List<Control> NoneList = new List<Control> { _DdFilingPageOption, _DdFilingSearchable, _DdFilingRotationMethod };
                _DdFilingFormat.SetDependChildCtrlsShowHide(((int)ImageAdjustFilingFormat.PDF1).ToString(), PageSearchable_list, Rotation_list);
                _DdFilingFormat.SetDependChildCtrlsShowHide(((int)ImageAdjustFilingFormat.PDFA).ToString(), PageSearchable_list, Rotation_list);
                _DdFilingFormat.SetDependChildCtrlsShowHide(((int)ImageAdjustFilingFormat.XPS).ToString(), PageSearchable_list, Rotation_list);
                _DdFilingFormat.SetDependChildCtrlsShowHide(((int)ImageAdjustFilingFormat.TIFF3).ToString(), PagerotationSearchable_list, Searchable_list);
                _DdFilingFormat.SetDependChildCtrlsShowHide(((int)ImageAdjustFilingFormat.JPEG).ToString(), All_list, NoneList);
            }

        }

        /// <summary>
        /// The four single-edge items always take displayStyle. When edgeEraseListOnly is false,
        /// the all-edges box and the edge erase list take it as well.
        /// </summary>
        private void ShowHideEdgeErase(string displayStyle,bool edgeEraseListOnly)
        {
            // This local list hides the page's Controls collection inside this method.
            List<Control> Controls = new List<Control>();
            Controls.Add(_UomEdgeEraseBottom);
            Controls.Add(_UomEdgeEraseLeft);
            Controls.Add(_UomEdgeEraseRight);
            Controls.Add(_UomEdgeEraseTop);
            foreach (Control c in Controls)
            {
                ((ConfigSetItemCtrl)c).DisplayStyle = displayStyle;
            }
           
            if (edgeEraseListOnly == false)
            {
                _UomAllEdges.DisplayStyle = displayStyle;
                _DdEdgeErase.DisplayStyle = displayStyle;
            }
        }

        /// <summary>
        /// Setup device properties
        /// </summary>
        /// <param name="devPropEnumPrefix"></param>
        private void SetupDeviceProperties(string devPropEnumPrefix)
        {
            _DdOriginalType.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ScanSettingOriginalType");
            _DdHowOriginalProduced.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ScanSettingOriginalTypeProducedFrom");
            _DdAutoExposure.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ScanSettingAutoExposure");
            _DdSidesImaged.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ScanSettingSidesImaged");
            _DdOutputColor.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ScanSettingOutputColor");
            _DdScanPresets.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ScanSettingScanPresets");

            _DdLightenDarken.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ImageAdjustLightenDarken");
            _DdContrast.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ImageAdjustContrast");
            _DdSharpenSoften.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ImageAdjustSharpenSoften");
            _DdBackgroundSuppression.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ImageAdjustBackgroundSuppress");
            _DdScanResolution.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ImageAdjustScanResolution");
            _DdQualityFileSize.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ImageAdjustQualityFileSize");
            _DdSaturation.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ImageAdjustSaturation");

            _DdOrigOrientation.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LayoutAdjustOrigOrientation");
            _DdOrigSize.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LayoutAdjustOrigSize");
            _DdOrigSizeCustom.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LayoutAdjustCustomOrigSize");
            _DdEdgeErase.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LayoutAdjustEdgeErase");

            _UomAllEdges.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LayoutAdjustAllEdges");
            _UomCustOrigSizeX.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LayoutAdjustCustomOrigSizeX");
            _UomCustOrigSizeY.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LayoutAdjustCustomOrigSizeY");
            _UomEdgeEraseTop.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LayoutAdjustEdgeEraseTop");
            _UomEdgeEraseRight.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LayoutAdjustEdgeEraseRight");
            _UomEdgeEraseBottom.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LayoutAdjustEdgeEraseBottom");
            _UomEdgeEraseLeft.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LayoutAdjustEdgeEraseLeft");
        }

        /// <summary>
        /// Loads the stored setting into the controls, applies edit-mode defaults, sets the
        /// dependent visibility, and fills the summary.
        /// </summary>
        public override void SetValues()
        {
            // DataBind is called lazily, so SetValues works even if no one bound the control
            // first.
            if (_ImageSetting == null)
                DataBind();
            // With no setting object (NONE), only the base summary handling runs.
            if (_ImageSetting == null)
            {
                base.SetValues();
                return;
            }

            OriginalTypeEnabled = _ImageSetting.ScanSettingOriginalTypeEnabled;
            OriginalTypeValue = _ImageSetting.ScanSettingOriginalTypeValue;
            AutoExposureEnabled = _ImageSetting.ScanSettingAutoExposureEnabled;
            AutoExposureValue = _ImageSetting.ScanSettingAutoExposureValue;
            SidesImagedEnabled = _ImageSetting.ScanSettingSidesImagedEnabled;
            SidesImagedValue = _ImageSetting.ScanSettingSidesImagedValue;
            OutputColorEnabled = _ImageSetting.ScanSettingOutputColorEnabled;
            OutputColorValue = _ImageSetting.ScanSettingOutputColorValue;
            HowOriginalProducedEnabled = _ImageSetting.ScanSettingOriginalTypeProducedFromEnabled;
            HowOriginalProducedValue = _ImageSetting.ScanSettingOriginalTypeProducedFromValue;
            ScanPresetsEnabled = _ImageSetting.ScanSettingScanPresetsEnabled;
            ScanPresetsValue = _ImageSetting.ScanSettingScanPresetsValue;

            LightenDarkenEnabled = _ImageSetting.ImageAdjustLightenDarkenEnabled;
            LightenDarkenValue = _ImageSetting.ImageAdjustLightenDarkenValue;
            ContrastEnabled = _ImageSetting.ImageAdjustContrastEnabled;
            // An auto flag overrides the stored level and selects "1" directly. It bypasses the
            // ContrastValue setter and its edit-mode fallback.
            if (_ImageSetting.AutoContrastValue)
                _DdContrast.Value = "1";
            else 
                ContrastValue = _ImageSetting.ImageAdjustContrastValue;
            SharpenSoftenEnabled = _ImageSetting.ImageAdjustSharpenSoftenEnabled;
            SharpenSoftenValue = _ImageSetting.ImageAdjustSharpenSoftenValue;
            SaturationEnabled = _ImageSetting.ImageAdjustSaturationEnabled;
            SaturationValue = _ImageSetting.ImageAdjustSaturationValue;
            BackgroundSuppressionEnabled = _ImageSetting.ImageAdjustBackgroundSuppressEnabled;
            BackgroundSuppressionValue = _ImageSetting.ImageAdjustBackgroundSuppressValue;
            ScanResolutionEnabled = _ImageSetting.ImageAdjustScanResolutionEnabled;
            ScanResolutionValue = _ImageSetting.ImageAdjustScanResolutionValue;
            QualityFileSizeEnabled = _ImageSetting.ImageAdjustQualityFileSizeEnabled;
            QualityFileSizeValue = _ImageSetting.ImageAdjustQualityFileSizeValue;

            FilingFormatEnabled = _ImageSetting.FilingFormatEnabled;
            FilingFormat = _ImageSetting.FilingFormatValue;
            FilingPageOptionEnabled = _ImageSetting.FilingPageOptionEnabled;
            FilingPageOption = _ImageSetting.FilingPageOptionValue;
            FilingRotationMethodEnabled = _ImageSetting.FilingRotationMethodEnabled;
            FilingRotationMethod = _ImageSetting.FilingRotationMethodValue;
            FilingSearchableEnabled = _ImageSetting.FilingSearchableEnabled;
            FilingSearchable = _ImageSetting.FilingSearchableValue;

            OrigOrientationEnabled = _ImageSetting.LayoutAdjustOrigOrientationEnabled;
            OrigOrientationValue = _ImageSetting.LayoutAdjustOrigOrientationValue;
            OrigSizeEnabled = _ImageSetting.LayoutAdjustOrigSizeEnabled;
            OrigSizeValue = _ImageSetting.LayoutAdjustOrigSizeValue;

            CustOrigSizeEnabled = _ImageSetting.LayoutAdjustCustOrigSizeEnabled;
            CustOrigSizeValue = _ImageSetting.LayoutAdjustCustOrigSizeValue;
            CustOrigSizeXEnabled = _ImageSetting.LayoutAdjustCustomOrigSizeXEnabled;
            CustOrigSizeXValue = _ImageSetting.LayoutAdjustCustomOrigSizeXValue;
            CustOrigSizeXUom = _ImageSetting.LayoutAdjustCustomOrigSizeXUom;
            CustOrigSizeYEnabled = _ImageSetting.LayoutAdjustCustomOrigSizeYEnabled;
            CustOrigSizeYValue = _ImageSetting.LayoutAdjustCustomOrigSizeYValue;
            CustOrigSizeYUom = _ImageSetting.LayoutAdjustCustomOrigSizeYUom;

            // This must come after all custom size values and enabled flags are set, because it
            // reads them to decide visibility and enabling.
            SetupOriginalSize(SetupType.OnValue);

            SetupBWOutputColor(SetupType.OnValue);

            EdgeEraseEnabled = _ImageSetting.LayoutAdjustEdgeEraseEnabled;
            EdgeEraseValue = _ImageSetting.LayoutAdjustEdgeEraseValue;
            AllEdgesEnabled = _ImageSetting.LayoutAdjustAllEdgesEnabled;
            AllEdgesValue = _ImageSetting.LayoutAdjustAllEdgesValue;
            AllEdgesUom = _ImageSetting.LayoutAdjustAllEdgesUom;
            EdgeEraseTopEnabled = _ImageSetting.LayoutAdjustEdgeEraseTopEnabled;
            EdgeEraseTopValue = _ImageSetting.LayoutAdjustEdgeEraseTopValue;
            EdgeEraseTopUom = _ImageSetting.LayoutAdjustEdgeEraseTopUom;
            EdgeEraseRightEnabled = _ImageSetting.LayoutAdjustEdgeEraseRightEnabled;
            EdgeEraseRightValue = _ImageSetting.LayoutAdjustEdgeEraseRightValue;
            EdgeEraseRightUom = _ImageSetting.LayoutAdjustEdgeEraseRightUom;
            EdgeEraseBottomEnabled = _ImageSetting.LayoutAdjustEdgeEraseBottomEnabled;
            EdgeEraseBottomValue = _ImageSetting.LayoutAdjustEdgeEraseBottomValue;
            EdgeEraseBottomUom = _ImageSetting.LayoutAdjustEdgeEraseBottomUom;
            EdgeEraseLeftEnabled = _ImageSetting.LayoutAdjustEdgeEraseLeftEnabled;
            EdgeEraseLeftValue = _ImageSetting.LayoutAdjustEdgeEraseLeftValue;
            EdgeEraseLeftUom = _ImageSetting.LayoutAdjustEdgeEraseLeftUom;

            // This runs after the edge values are loaded, because it switches on the loaded edge
            // erase value and the checkbox.
            SetupEdgeErase(SetupType.OnValue);

            BlankPageManagementEnabled = _ImageSetting.LayoutAdjustBlankPageManagementEnabled;
            BlankPageManagementValue = _ImageSetting.LayoutAdjustBlankPageManagementValue;

            //Update SummaryCollections

            AddToSummaryCollection(_DdHowOriginalProduced, true, "");
            AddToSummaryCollection(_DdScanPresets, true, "");
            AddToSummaryCollection(_DdContrast, true, "");


            AddToSummaryCollection(_DdOrigOrientation, true, "");
            AddToSummaryCollection(_DdOrigSize, true, "");
            // The match is on the resource text of the selected item, not its value, so a changed
            // translation changes the outcome. SelectedItem is null when the list is empty, as it
            // is for non-template types, and then this throws.
            if (_DdOrigSize.DdValue.SelectedItem.Text == CWWLib.Common.GetString("SDE_MANUAL_SIZE_INPUT")) 
            {
                AddToSummaryCollection(_DdOrigSizeCustom, true, "");
            }
            else
            {
                RemoveFromSummaryCollection(_DdOrigSizeCustom);
            }

            if (_DdOrigSizeCustom.DdValue.SelectedItem.Text == CWWLib.Common.GetString("SDE_CUSTOM"))
            {
                // A size still at the sentinel shows as a blank in the summary. Otherwise it shows
                // the value followed by the unit text, for example "8.50" plus the unit name.
                AddToSummaryCollection(_UomCustOrigSizeX, true, _UomCustOrigSizeX.Value==DefaultValue? " " : _UomCustOrigSizeX.Value + " " + getString(_UomCustOrigSizeX.DdUOM.SelectedItem.Text));
                AddToSummaryCollection(_UomCustOrigSizeY, true, _UomCustOrigSizeY.Value == DefaultValue ? " " : _UomCustOrigSizeY.Value + " " + getString(_UomCustOrigSizeY.DdUOM.SelectedItem.Text));
            }
            else
            {
                RemoveFromSummaryCollection(_UomCustOrigSizeX);
                RemoveFromSummaryCollection(_UomCustOrigSizeY);
            }


            AddToSummaryCollection(_DdScanResolution, true, "");
            AddToSummaryCollection(_DdSharpenSoften, true, "");
            AddToSummaryCollection(_DdBackgroundSuppression, true, "");
            AddToSummaryCollection(_DdLightenDarken, true, "");
            AddToSummaryCollection(_DdSidesImaged, true, "");
            AddToSummaryCollection(_DdOriginalType, true, "");
            AddToSummaryCollection(_DdOutputColor, true, "");
            AddToSummaryCollection(_DdSaturation, true, "");
            AddToSummaryCollection(_DdQualityFileSize, true, "");
            AddToSummaryCollection(_DdOrigOrientation, true, "");
            AddToSummaryCollection(_DdOrigSize, true, "");

            AddToSummaryCollection(_DdEdgeErase, true, "");

            //All Edges
            if (_DdEdgeErase.CheckBoxChecked)
            {
                if (_DdEdgeErase.DdValue.SelectedItem.Text == CWWLib.Common.GetString("SDE_EDGE_ERASE"))
                {
                    AddToSummaryCollection(_UomEdgeEraseTop, true, _UomEdgeEraseTop.Value == DefaultValue? " " : _UomEdgeEraseTop.Value + " " + getString(_UomEdgeEraseTop.DdUOM.SelectedItem.Text));
                    AddToSummaryCollection(_UomEdgeEraseRight, true,  _UomEdgeEraseRight.Value == DefaultValue ? " " : _UomEdgeEraseRight.Value + " " + getString(_UomEdgeEraseRight.DdUOM.SelectedItem.Text));
                    AddToSummaryCollection(_UomEdgeEraseBottom, true,  _UomEdgeEraseBottom.Value == DefaultValue ? " " : _UomEdgeEraseBottom.Value + " " + getString(_UomEdgeEraseBottom.DdUOM.SelectedItem.Text));
                    AddToSummaryCollection(_UomEdgeEraseLeft, true,  _UomEdgeEraseLeft.Value == DefaultValue ? " " :  _UomEdgeEraseLeft.Value + " " + getString(_UomEdgeEraseLeft.DdUOM.SelectedItem.Text));
                    RemoveFromSummaryCollection(_UomAllEdges);
                }
                else if (_DdEdgeErase.DdValue.SelectedItem.Text == CWWLib.Common.GetString("SDE_SCAN_TO_EDGE"))
                {
                    RemoveFromSummaryCollection(_UomAllEdges);
                    RemoveFromSummaryCollection(_UomEdgeEraseTop);
                    RemoveFromSummaryCollection(_UomEdgeEraseRight);
                    RemoveFromSummaryCollection(_UomEdgeEraseBottom);
                    RemoveFromSummaryCollection(_UomEdgeEraseLeft);
                }
                else //ALL_EDGES
                {
                    AddToSummaryCollection(_UomAllEdges, true, _UomAllEdges.Value == DefaultValue ? " " : _UomAllEdges.Value + " " + getString(_UomAllEdges.DdUOM.SelectedItem.Text));
                    RemoveFromSummaryCollection(_UomEdgeEraseTop);
                    RemoveFromSummaryCollection(_UomEdgeEraseRight);
                    RemoveFromSummaryCollection(_UomEdgeEraseBottom);
                    RemoveFromSummaryCollection(_UomEdgeEraseLeft);
                }
            }
            else
            {
                RemoveFromSummaryCollection(_UomAllEdges);
                RemoveFromSummaryCollection(_UomEdgeEraseTop);
                RemoveFromSummaryCollection(_UomEdgeEraseRight);
                RemoveFromSummaryCollection(_UomEdgeEraseBottom);
                RemoveFromSummaryCollection(_UomEdgeEraseLeft);
            }

            AddToSummaryCollection(_DdAutoExposure, true, "");
            AddToSummaryCollection(_DdBlankPageManagement, true, "");
            AddToSummaryCollection(_DdFilingFormat, true,"");
            AddToSummaryCollection(_DdFilingPageOption,true,"");
            // This compares the display text with the key "SDE_TIFF3", while the items were added
            // with that key as their text.
            if(_DdFilingFormat.CheckBoxChecked && _DdFilingFormat.DdValue.SelectedItem.Text =="SDE_TIFF3")
            {
                AddToSummaryCollection(_DdFilingRotationMethod,true,"");
            }
            else
            {
                RemoveFromSummaryCollection(_DdFilingRotationMethod);
            }
            AddToSummaryCollection(_DdFilingSearchable,true,"");
            // This agrees with OnPreRender: contrast is hidden when output colour is 1, so it is
            // dropped from the summary too.
            if (OutputColorValue == 1)
            {
                RemoveFromSummaryCollection(_DdContrast);
            }

            base.SetValues();
        }

        /// <summary>
        /// Rebuilds the summary from the posted selections, then copies the control values back
        /// into the setting object when one is bound.
        /// </summary>
        public override void GetValues()
        {
            //Update SummaryCollections

            AddToSummaryCollection(_DdOrigOrientation, false, "");
            AddToSummaryCollection(_DdOrigSize, false, "");
            if (_DdOrigSize.DdValue.SelectedItem.Text == CWWLib.Common.GetString("SDE_MANUAL_SIZE_INPUT"))
            {
                AddToSummaryCollection(_DdOrigSizeCustom, false, "");
            }
            else
            {
                RemoveFromSummaryCollection(_DdOrigSizeCustom);
            }

            if (_DdOrigSizeCustom.DdValue.SelectedItem.Text == CWWLib.Common.GetString("SDE_CUSTOM"))
            {
                AddToSummaryCollection(_UomCustOrigSizeX, false, _UomCustOrigSizeX.Value == DefaultValue ? " " : _UomCustOrigSizeX.Value + " " + getString(_UomCustOrigSizeX.DdUOM.SelectedItem.Text));
                AddToSummaryCollection(_UomCustOrigSizeY, false, _UomCustOrigSizeY.Value == DefaultValue ? " " : _UomCustOrigSizeY.Value + " " + getString(_UomCustOrigSizeY.DdUOM.SelectedItem.Text));
            }
            else
            {
                RemoveFromSummaryCollection(_UomCustOrigSizeX);
                RemoveFromSummaryCollection(_UomCustOrigSizeY);
            }

            AddToSummaryCollection(_DdScanResolution, false, "");
            AddToSummaryCollection(_DdSharpenSoften, false, "");
            AddToSummaryCollection(_DdBackgroundSuppression, false, "");
            AddToSummaryCollection(_DdLightenDarken, false, "");
            AddToSummaryCollection(_DdSidesImaged, false, "");
            AddToSummaryCollection(_DdOriginalType, false, "");
            AddToSummaryCollection(_DdOutputColor, false, "");
            AddToSummaryCollection(_DdSaturation, false, "");
            AddToSummaryCollection(_DdQualityFileSize, false, "");
            AddToSummaryCollection(_DdOrigOrientation, false, "");

            AddToSummaryCollection(_DdEdgeErase, false, "");

            //All Edges
            if (_DdEdgeErase.CheckBoxChecked)
            {
                if (_DdEdgeErase.DdValue.SelectedItem.Text == CWWLib.Common.GetString("SDE_EDGE_ERASE"))
                {
                    AddToSummaryCollection(_UomEdgeEraseTop, false, _UomEdgeEraseTop.Value == DefaultValue ? " " : _UomEdgeEraseTop.Value + " " + getString(_UomEdgeEraseTop.DdUOM.SelectedItem.Text));
                    AddToSummaryCollection(_UomEdgeEraseRight, false, _UomEdgeEraseRight.Value == DefaultValue ? " " : _UomEdgeEraseRight.Value + " " + getString(_UomEdgeEraseRight.DdUOM.SelectedItem.Text));
                    AddToSummaryCollection(_UomEdgeEraseBottom, false, _UomEdgeEraseBottom.Value == DefaultValue ? " " : _UomEdgeEraseBottom.Value + " " + getString(_UomEdgeEraseBottom.DdUOM.SelectedItem.Text));
                    AddToSummaryCollection(_UomEdgeEraseLeft, false, _UomEdgeEraseLeft.Value == DefaultValue ? " " : _UomEdgeEraseLeft.Value + " " + getString(_UomEdgeEraseLeft.DdUOM.SelectedItem.Text));
                    RemoveFromSummaryCollection(_UomAllEdges);
                }
                else if (_DdEdgeErase.DdValue.SelectedItem.Text == CWWLib.Common.GetString("SDE_SCAN_TO_EDGE"))
                {
                    RemoveFromSummaryCollection(_UomAllEdges);
                    RemoveFromSummaryCollection(_UomEdgeEraseTop);
                    RemoveFromSummaryCollection(_UomEdgeEraseRight);
                    RemoveFromSummaryCollection(_UomEdgeEraseBottom);
                    RemoveFromSummaryCollection(_UomEdgeEraseLeft);
                }
                else //ALL_EDGES
                {
                    AddToSummaryCollection(_UomAllEdges, false, _UomAllEdges.Value == DefaultValue ? " " : _UomAllEdges.Value + " " + getString(_UomAllEdges.DdUOM.SelectedItem.Text));
                    RemoveFromSummaryCollection(_UomEdgeEraseTop);
                    RemoveFromSummaryCollection(_UomEdgeEraseRight);
                    RemoveFromSummaryCollection(_UomEdgeEraseBottom);
                    RemoveFromSummaryCollection(_UomEdgeEraseLeft);
                }
            }
            else
            {
                RemoveFromSummaryCollection(_UomAllEdges);
                RemoveFromSummaryCollection(_UomEdgeEraseTop);
                RemoveFromSummaryCollection(_UomEdgeEraseRight);
                RemoveFromSummaryCollection(_UomEdgeEraseBottom);
                RemoveFromSummaryCollection(_UomEdgeEraseLeft);
            }

            AddToSummaryCollection(_DdAutoExposure, false, "");
            AddToSummaryCollection(_DdBlankPageManagement, false, "");
            AddToSummaryCollection(_DdHowOriginalProduced, false, "");
            AddToSummaryCollection(_DdScanPresets, false, "");
            AddToSummaryCollection(_DdContrast, false, "");
            AddToSummaryCollection(_DdFilingFormat, false, "");
            AddToSummaryCollection(_DdFilingPageOption, false, "");
            if (_DdFilingFormat.CheckBoxChecked && _DdFilingFormat.DdValue.SelectedItem.Text == "SDE_TIFF3")
            {
                AddToSummaryCollection(_DdFilingRotationMethod, false, "");
            }
            else
            {
                RemoveFromSummaryCollection(_DdFilingRotationMethod);
            }
            AddToSummaryCollection(_DdFilingSearchable, false, "");
            if (_ImageSetting != null)
            {
                _ImageSetting.ScanSettingOriginalTypeEnabled = OriginalTypeEnabled;
                _ImageSetting.ScanSettingOriginalTypeValue = OriginalTypeValue;
                _ImageSetting.ScanSettingAutoExposureEnabled = AutoExposureEnabled;
                _ImageSetting.ScanSettingAutoExposureValue = AutoExposureValue;
                _ImageSetting.ScanSettingSidesImagedEnabled = SidesImagedEnabled;
                _ImageSetting.ScanSettingSidesImagedValue = SidesImagedValue;
                _ImageSetting.ScanSettingOutputColorEnabled = OutputColorEnabled;
                _ImageSetting.ScanSettingOutputColorValue = OutputColorValue;
                // Produced-from is saved only for the three original types that allow it. For
                // other types the flag is cleared and the stored value is left unchanged.
                if ((_DdOriginalType.Value == ((int)ScanSettingOriginalType.PHOTO_TEXT).ToString()) ||
                    (_DdOriginalType.Value == ((int)ScanSettingOriginalType.TEXT).ToString()) ||
                    (_DdOriginalType.Value == ((int)ScanSettingOriginalType.PHOTO).ToString()))
                {
                    _ImageSetting.ScanSettingOriginalTypeProducedFromEnabled = _DdHowOriginalProduced.IsEnabled;
                    _ImageSetting.ScanSettingOriginalTypeProducedFromValue = int.Parse(_DdHowOriginalProduced.Value);
                }
                else
                {
                    _ImageSetting.ScanSettingOriginalTypeProducedFromEnabled = false;
                }
                _ImageSetting.ScanSettingScanPresetsEnabled = _DdScanPresets.IsEnabled;
                _ImageSetting.ScanSettingScanPresetsValue = int.Parse(_DdScanPresets.Value);

                _ImageSetting.ImageAdjustLightenDarkenEnabled = LightenDarkenEnabled;
                _ImageSetting.ImageAdjustLightenDarkenValue = LightenDarkenValue;
                _ImageSetting.ImageAdjustContrastEnabled = ContrastEnabled;
                // For TEMPLATE the contrast value is always saved. For other types it is saved
                // only when not auto. In both cases the auto flag is set from the "1" selection.
                if (_ImageSettingType == ImageSettingType.TEMPLATE)
                {
                    _ImageSetting.ImageAdjustContrastValue = ContrastValue;
                }
                _ImageSetting.AutoContrastValue = (_DdContrast.Value == "1") ? true : false;
                if (!_ImageSetting.AutoContrastValue)
                    _ImageSetting.ImageAdjustContrastValue = ContrastValue;

                _ImageSetting.ImageAdjustSharpenSoftenEnabled = SharpenSoftenEnabled;
                _ImageSetting.ImageAdjustSharpenSoftenValue = SharpenSoftenValue;
                _ImageSetting.ImageAdjustSaturationEnabled = SaturationEnabled;
                _ImageSetting.ImageAdjustSaturationValue = SaturationValue;
                _ImageSetting.ImageAdjustBackgroundSuppressEnabled = BackgroundSuppressionEnabled;
                _ImageSetting.ImageAdjustBackgroundSuppressValue = BackgroundSuppressionValue;
                _ImageSetting.ImageAdjustScanResolutionEnabled = ScanResolutionEnabled;
                _ImageSetting.ImageAdjustScanResolutionValue = ScanResolutionValue;
                _ImageSetting.ImageAdjustQualityFileSizeEnabled = QualityFileSizeEnabled;
                _ImageSetting.ImageAdjustQualityFileSizeValue = QualityFileSizeValue;

                _ImageSetting.LayoutAdjustOrigOrientationEnabled = OrigOrientationEnabled;
                _ImageSetting.LayoutAdjustOrigOrientationValue = OrigOrientationValue;
                _ImageSetting.FilingFormatEnabled = FilingFormatEnabled;
                _ImageSetting.FilingFormatValue = FilingFormat;
                _ImageSetting.FilingPageOptionEnabled = FilingPageOptionEnabled;
                _ImageSetting.FilingPageOptionValue = FilingPageOption;
                _ImageSetting.FilingRotationMethodEnabled = FilingRotationMethodEnabled;
                _ImageSetting.FilingRotationMethodValue = FilingRotationMethod;
                _ImageSetting.FilingSearchableEnabled = FilingSearchableEnabled;
                _ImageSetting.FilingSearchableValue = FilingSearchable;




                // Orientation is written again here with the same values as above, so doing it
                // twice has no effect.
                _ImageSetting.LayoutAdjustOrigOrientationEnabled = OrigOrientationEnabled;
                _ImageSetting.LayoutAdjustOrigOrientationValue = OrigOrientationValue;
                _ImageSetting.LayoutAdjustOrigSizeEnabled = OrigSizeEnabled;
                _ImageSetting.LayoutAdjustOrigSizeValue = OrigSizeValue;
                _ImageSetting.LayoutAdjustCustOrigSizeEnabled = CustOrigSizeEnabled;
                _ImageSetting.LayoutAdjustCustOrigSizeValue = CustOrigSizeValue;
                _ImageSetting.LayoutAdjustCustomOrigSizeXEnabled = CustOrigSizeXEnabled;
                _ImageSetting.LayoutAdjustCustomOrigSizeXValue = CustOrigSizeXValue;
                _ImageSetting.LayoutAdjustCustomOrigSizeXUom = CustOrigSizeXUom;
                _ImageSetting.LayoutAdjustCustomOrigSizeYEnabled = CustOrigSizeYEnabled;
                _ImageSetting.LayoutAdjustCustomOrigSizeYValue = CustOrigSizeYValue;
                _ImageSetting.LayoutAdjustCustomOrigSizeYUom = CustOrigSizeYUom;
                _ImageSetting.LayoutAdjustEdgeEraseEnabled = EdgeEraseEnabled;
                _ImageSetting.LayoutAdjustEdgeEraseValue = EdgeEraseValue;
                _ImageSetting.LayoutAdjustAllEdgesEnabled = AllEdgesEnabled;
                _ImageSetting.LayoutAdjustAllEdgesValue = AllEdgesValue;
                _ImageSetting.LayoutAdjustAllEdgesUom = AllEdgesUom;
                _ImageSetting.LayoutAdjustEdgeEraseTopEnabled = EdgeEraseTopEnabled;
                _ImageSetting.LayoutAdjustEdgeEraseTopValue = EdgeEraseTopValue;
                _ImageSetting.LayoutAdjustEdgeEraseTopUom = EdgeEraseTopUom;
                _ImageSetting.LayoutAdjustEdgeEraseRightEnabled = EdgeEraseRightEnabled;
                _ImageSetting.LayoutAdjustEdgeEraseRightValue = EdgeEraseRightValue;
                _ImageSetting.LayoutAdjustEdgeEraseRightUom = EdgeEraseRightUom;
                _ImageSetting.LayoutAdjustEdgeEraseBottomEnabled = EdgeEraseBottomEnabled;
                _ImageSetting.LayoutAdjustEdgeEraseBottomValue = EdgeEraseBottomValue;
                _ImageSetting.LayoutAdjustEdgeEraseBottomUom = EdgeEraseBottomUom;
                _ImageSetting.LayoutAdjustEdgeEraseLeftEnabled = EdgeEraseLeftEnabled;
                _ImageSetting.LayoutAdjustEdgeEraseLeftValue = EdgeEraseLeftValue;
                _ImageSetting.LayoutAdjustEdgeEraseLeftUom = EdgeEraseLeftUom;
                _ImageSetting.LayoutAdjustBlankPageManagementEnabled = BlankPageManagementEnabled;
                _ImageSetting.LayoutAdjustBlankPageManagementValue = BlankPageManagementValue;
            }
            base.GetValues();
        }

        private string GetCwwEnumAttributeString(string sAssemblyQualifiedName, string sEnumValue)
        {
            return CwwEnumHelper.GetCwwEnumFieldAttributeString(sAssemblyQualifiedName, sEnumValue, LangID, GS);
        }
        /// <summary>
        /// Init adds list items and wires dependants during OnInit. OnValue sets visibility and
        /// enabling after the values are loaded.
        /// </summary>
        private enum SetupType
        {
            Init,
            OnValue
        }

        private void SetupOriginalSize(SetupType type)
        {
            if (type == SetupType.Init)
            {
                _DdOrigSize.AddItem(new ListItem(GetCwwEnumAttributeString(typeof(ScanMediaSize).AssemblyQualifiedName, ScanMediaSize.LetterSize.ToString()), ((int)ScanMediaSize.LetterSize).ToString()));
                _DdOrigSize.AddItem(new ListItem(GetCwwEnumAttributeString(typeof(ScanMediaSize).AssemblyQualifiedName, ScanMediaSize.ManualSizeInput.ToString()), ((int)ScanMediaSize.ManualSizeInput).ToString()));
                _DdOrigSize.AddItem(new ListItem(GetCwwEnumAttributeString(typeof(ScanMediaSize).AssemblyQualifiedName, ScanMediaSize.A4.ToString()), ((int)ScanMediaSize.A4).ToString()));
                // Every ScanMediaSize value except the three listed in the main list and None goes
                // into the custom list, so adding an enum member adds an option.
                IEnumerable<int> otherValues = Enum.GetValues(typeof(ScanMediaSize)).Cast<int>().Where(p => p != Convert.ToInt32(ScanMediaSize.LetterSize) && p != Convert.ToInt32(ScanMediaSize.ManualSizeInput) && p != Convert.ToInt32(ScanMediaSize.A4) && p != Convert.ToInt32(ScanMediaSize.None));
                if (otherValues != null)
                {
                    foreach (int otherValue in otherValues)
                    {
                        _DdOrigSizeCustom.AddItem(new ListItem(CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(ScanMediaSize).AssemblyQualifiedName, otherValue.ToString(), LangID, GS), otherValue.ToString()));
                    }
                }


                // The custom list and the X/Y boxes show only while the original size is
                // ManualSizeInput.
                _DdOrigSize.ControlTestValue = ((int)ScanMediaSize.ManualSizeInput).ToString();
                _DdOrigSize.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.HideIfNotControlTestValue;
                _DdOrigSize.DependChildCtrls.Add(_DdOrigSizeCustom);
                _DdOrigSize.DependChildCtrls.Add(_UomCustOrigSizeX);
                _DdOrigSize.DependChildCtrls.Add(_UomCustOrigSizeY);

                // At Init the value is usually not loaded yet. So this nested rule, which shows
                // X/Y only for custom item "2", is wired only when the list already holds
                // ManualSizeInput.
                if (_DdOrigSize.Value == Convert.ToInt32(ScanMediaSize.ManualSizeInput).ToString())
                {
                    _DdOrigSizeCustom.ControlTestValue = "2";
                    _DdOrigSizeCustom.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.HideIfNotControlTestValue;
                    _DdOrigSizeCustom.DependChildCtrls.Add(_UomCustOrigSizeX);
                    _DdOrigSizeCustom.DependChildCtrls.Add(_UomCustOrigSizeY);
                }
            }

            if (type == SetupType.OnValue)
            {
                if (OrigSizeEnabled && (OrigSizeValue == (int)ScanMediaSize.ManualSizeInput))
                {
                    // Outside edit mode, custom values other than 1 and 3 force the custom list to
                    // show and the manual size to be selected.
                    if (CustOrigSizeValue != 1 && CustOrigSizeValue != 3 && ModeType != ModeType.ConfigSetEdit)
                    {
                        _DdOrigSizeCustom.DisplayStyle = "inline";
                        _DdOrigSize.Value = Convert.ToInt32(ScanMediaSize.ManualSizeInput).ToString();
                    }
                    if (CustOrigSizeEnabled)
                    {
                        // Custom item 2 is the one with free X/Y entry. The client script uses the
                        // same value to enable the X/Y checkboxes.
                        if (CustOrigSizeValue == 2)
                        {
                            _UomCustOrigSizeX.DisplayStyle = "inline";
                            _UomCustOrigSizeY.DisplayStyle = "inline";
                            CustOrigSizeXEnabled = _DdOrigSizeCustom.CheckBoxChecked;
                            CustOrigSizeYEnabled = _DdOrigSizeCustom.CheckBoxChecked;
                        }
                        else
                        {
                            _UomCustOrigSizeX.DisplayStyle = "none";
                            _UomCustOrigSizeY.DisplayStyle = "none";
                            CustOrigSizeXEnabled = false;
                            CustOrigSizeYEnabled = false;
                        }
                    }
                    else
                    {
                        _UomCustOrigSizeX.DisplayStyle = "none";
                        _UomCustOrigSizeY.DisplayStyle = "none";
                        CustOrigSizeXEnabled = false;
                        CustOrigSizeYEnabled = false;
                    }
                }
                else
                {
                    _UomCustOrigSizeX.DisplayStyle = "none";
                    _UomCustOrigSizeY.DisplayStyle = "none";
                    _DdOrigSizeCustom.DisplayStyle = "none";

                    CustOrigSizeEnabled = false;
                    CustOrigSizeXEnabled = false;
                    CustOrigSizeYEnabled = false;
                }
            }
        }

        /// <summary>
        /// The parameter is ignored, and each call adds contrast to the dependants again. It runs
        /// at Init and again in SetValues.
        /// </summary>
        private void SetupBWOutputColor(SetupType type)
        {
            // Output colour "1" disables contrast through the dependant-control mechanism, which
            // matches the hiding done in OnPreRender and the client script.
            _DdOutputColor.ControlTestValue = "1";
            _DdOutputColor.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            _DdOutputColor.DependChildCtrls.Add(_DdContrast);
        }

        private void SetupEdgeErase(SetupType type)
        {
            if (type == SetupType.Init)
            {
                // Edge erase options exist only for template and e-mail. Other destinations hide
                // and disable the edge controls in OnInit.
                if (ImageSettingType == ImageSettingType.TEMPLATE || ImageSettingType == ImageSettingType.SCAN_TO_EMAIL)
                {
                    _DdEdgeErase.AddItem(new ListItem(getStringUncoded("SDE_ALL_EDGES"), ((int)LayoutAdjustEdgeErase.ALL_EDGES).ToString()), false);
                    _DdEdgeErase.AddItem(new ListItem(getStringUncoded("SDE_SCAN_TO_EDGE"), ((int)LayoutAdjustEdgeErase.SCAN_TO_EDGE).ToString()), false);
                    _DdEdgeErase.AddItem(new ListItem(getStringUncoded("SDE_EDGE_ERASE"), ((int)LayoutAdjustEdgeErase.EDGE_ERASE).ToString()), false);
                }
            }

            if (type == SetupType.OnValue)
            {
                if (ImageSettingType == ImageSettingType.TEMPLATE || ImageSettingType == ImageSettingType.SCAN_TO_EMAIL)
                {
                    // "3" hides and disables every edge box. "1" shows only the all-edges box. "2"
                    // shows the four single edges. Each box is enabled only while the edge erase
                    // checkbox is checked.
                    switch (_DdEdgeErase.Value)
                    {
                        case "3":
                            {
                                ShowHideEdgeErase("none", true);
                                _UomAllEdges.DisplayStyle = "none";
                                _UomAllEdges.IsEnabled = false;
                                _UomEdgeEraseBottom.IsEnabled = false;
                                _UomEdgeEraseLeft.IsEnabled = false;
                                _UomEdgeEraseRight.IsEnabled = false;
                                _UomEdgeEraseTop.IsEnabled = false;
                            }
                            break;
                        case "1":
                            {
                                ShowHideEdgeErase("none", true);
                                if (_DdEdgeErase.CheckBoxChecked)
                                    _UomAllEdges.DisplayStyle = "inline";
                                else
                                    _UomAllEdges.DisplayStyle = "none";
                                _UomAllEdges.IsEnabled = _DdEdgeErase.CheckBoxChecked;
                                _UomEdgeEraseBottom.IsEnabled = false;
                                _UomEdgeEraseLeft.IsEnabled = false;
                                _UomEdgeEraseRight.IsEnabled = false;
                                _UomEdgeEraseTop.IsEnabled = false;
                            }
                            break;
                        case "2":
                            {
                                ShowHideEdgeErase("inline", true);
                                _UomAllEdges.DisplayStyle = "none";
                                _UomAllEdges.IsEnabled = false;
                                _UomEdgeEraseBottom.IsEnabled = _DdEdgeErase.CheckBoxChecked;
                                _UomEdgeEraseLeft.IsEnabled = _DdEdgeErase.CheckBoxChecked;
                                _UomEdgeEraseRight.IsEnabled = _DdEdgeErase.CheckBoxChecked;
                                _UomEdgeEraseTop.IsEnabled = _DdEdgeErase.CheckBoxChecked;
                            }
                            break;
                        default:
                            {
                                ShowHideEdgeErase("none", true);
                                _UomAllEdges.DisplayStyle = "none";
                            }
                            break;
                    }
                }

            }
        }

        /// <summary>
        /// Builds the client handler for the original size and custom size lists. It always
        /// re-checks and enables the custom list, and enables the X/Y checkboxes only for value 2.
        /// </summary>
        private string SetCustomeXYScript()
        {
            StringBuilder script = new StringBuilder();
            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine("function SetCustomeXY" + ClientID + "(ctrl)");
            script.AppendLine("{");
            script.AppendLine("var index  = ctrl.selectedIndex;");
            script.AppendLine("document.getElementById('" + _DdOrigSizeCustom.CheckEnabledClientID + "').checked=true");
            script.AppendLine("document.getElementById('" + _DdOrigSizeCustom.DdValue.ClientID + "').disabled=false");
            // ctrl may be either list. When called from the original size list, its value is
            // compared with 2 the same way.
            script.AppendLine("if(ctrl.options[index].value!=2)");
            script.AppendLine("{");
            script.AppendLine("document.getElementById('" + _UomCustOrigSizeX.CheckEnabledClientID + "').disabled = true;");
            script.AppendLine("document.getElementById('" + _UomCustOrigSizeY.CheckEnabledClientID + "').disabled = true;");
            script.AppendLine("}");
            script.AppendLine("else");
            script.AppendLine("{");
            script.AppendLine("document.getElementById('" + _UomCustOrigSizeX.CheckEnabledClientID + "').disabled = false;");
            script.AppendLine("document.getElementById('" + _UomCustOrigSizeY.CheckEnabledClientID + "').disabled = false;");
            script.AppendLine("}");
            script.AppendLine("}");
            script.AppendLine("</script>");
            return script.ToString();
        }

        /// <summary>
        /// Builds SetOriginDisplay&lt;ClientID&gt;. It first disables the produced-from list, then
        /// enables it again only for PHOTO_TEXT, PHOTO or TEXT, the same set used on the server.
        /// </summary>
        private string GetContentTypeScript()
        {
            StringBuilder script = new StringBuilder();
            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine("function SetOriginDisplay" + ClientID + "(ctrl)");
            script.AppendLine("{");
            script.AppendLine("var index  = ctrl.selectedIndex;");
            script.AppendLine("var SelValue = ctrl.options[index].value;");
            // Each element is checked for null first, because a hidden or unrendered produced-from
            // item leaves no element with that id.
            script.AppendLine("if(document.getElementById('" + _DdHowOriginalProduced.ClientID + "') != null){");
            script.AppendLine("     document.getElementById('" + _DdHowOriginalProduced.ClientID + "').disabled = true;}");
            script.AppendLine("if(document.getElementById('" + _DdHowOriginalProduced.ControlID + "') != null){");
            script.AppendLine("     document.getElementById('" + _DdHowOriginalProduced.ControlID + "').disabled = true;}");
            script.AppendLine("if(document.getElementById('" + _DdHowOriginalProduced.CheckEnabledClientID + "') != null){");
            script.AppendLine("     document.getElementById('" + _DdHowOriginalProduced.CheckEnabledClientID + "').disabled = true;}");
            script.AppendLine(" switch(SelValue)");
            script.AppendLine(" {");
            script.AppendLine("    case \"" + ((int)ScanSettingOriginalType.PHOTO_TEXT).ToString() + "\":");
            script.AppendLine("    case \"" + ((int)ScanSettingOriginalType.PHOTO).ToString() + "\":");
            script.AppendLine("    case \"" + ((int)ScanSettingOriginalType.TEXT).ToString() + "\":");
            script.AppendLine("if(document.getElementById('" + _DdHowOriginalProduced.ClientID + "') != null){");
            script.AppendLine("     document.getElementById('" + _DdHowOriginalProduced.ClientID + "').disabled = false;}");
            script.AppendLine("if(document.getElementById('" + _DdHowOriginalProduced.CheckEnabledClientID + "') != null){");
            script.AppendLine("     document.getElementById('" + _DdHowOriginalProduced.CheckEnabledClientID + "').disabled = false;");
            // On enable, the checkbox's value attribute is reset to 'false'.
            script.AppendLine("     document.getElementById('" + _DdHowOriginalProduced.CheckEnabledClientID + "').value = 'false';");
            script.AppendLine("}");
            script.AppendLine("        break;");
            script.AppendLine(" }");
            script.AppendLine("}");
            script.AppendLine("</script>");
            return script.ToString();
        }

        /// <summary>
        /// Builds SetDisplay&lt;ClientID&gt;. It first hides all five edge boxes, then shows and
        /// enables the ones for the selected option. Value "3" leaves them all hidden.
        /// </summary>
        private string GetSetDisplayScript()
        {
            StringBuilder script = new StringBuilder();
            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine("function SetDisplay" + ClientID + "(ctrl)");
            script.AppendLine("{");
            script.AppendLine("document.getElementById('" + _UomAllEdges.ClientID + "').style.display = 'none';");
            script.AppendLine("document.getElementById('" + _UomEdgeEraseBottom.ClientID + "').style.display = 'none';");
            script.AppendLine("document.getElementById('" + _UomEdgeEraseLeft.ClientID + "').style.display = 'none';");
            script.AppendLine("document.getElementById('" + _UomEdgeEraseRight.ClientID + "').style.display = 'none';");
            script.AppendLine("document.getElementById('" + _UomEdgeEraseTop.ClientID + "').style.display = 'none';");
            script.AppendLine("var index  = ctrl.selectedIndex;");
            script.AppendLine("var SelValue = ctrl.options[index].value;");
            script.AppendLine("switch(SelValue)");
            script.AppendLine("{");
            script.AppendLine("    case \"1\":");
            // Each box is enabled only when the edge erase list itself is enabled, so a disabled
            // list never turns on its children.
            script.AppendLine(" EnableConfigSetItemCtrl(document.getElementById('" + _UomAllEdges.ClientID + "'), !ctrl.disabled); ");
            script.AppendLine("         document.getElementById('" + _UomAllEdges.DdUOM.ClientID + "').disabled = ctrl.disabled;");
            script.AppendLine("         document.getElementById('" + _UomAllEdges.ClientID + "').style.display = 'inline';");
            script.AppendLine("        break;");
            script.AppendLine("    case \"2\":");
            script.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _UomEdgeEraseBottom.ClientID + "'),!ctrl.disabled);");
            script.AppendLine("         document.getElementById('" + _UomEdgeEraseBottom.DdUOM.ClientID + "').disabled = ctrl.disabled;");
            script.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _UomEdgeEraseLeft.ClientID + "'),!ctrl.disabled);");
            script.AppendLine("         document.getElementById('" + _UomEdgeEraseLeft.DdUOM.ClientID + "').disabled = ctrl.disabled;");
            script.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _UomEdgeEraseRight.ClientID + "'),!ctrl.disabled);");
            script.AppendLine("         document.getElementById('" + _UomEdgeEraseRight.DdUOM.ClientID + "').disabled = ctrl.disabled;");
            script.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _UomEdgeEraseTop.ClientID + "'),!ctrl.disabled);");
            script.AppendLine("         document.getElementById('" + _UomEdgeEraseTop.DdUOM.ClientID + "').disabled = ctrl.disabled;");
            script.AppendLine("         document.getElementById('" + _UomEdgeEraseBottom.ClientID + "').style.display = 'inline';");
            script.AppendLine("         document.getElementById('" + _UomEdgeEraseLeft.ClientID + "').style.display = 'inline';");
            script.AppendLine("         document.getElementById('" + _UomEdgeEraseRight.ClientID + "').style.display = 'inline';");
            script.AppendLine("         document.getElementById('" + _UomEdgeEraseTop.ClientID + "').style.display = 'inline';");
            script.AppendLine("        break;");
            script.AppendLine("    case \"3\":");
            script.AppendLine("        break;");
            script.AppendLine("}");
            script.AppendLine("}");
            script.AppendLine("</script>");
            return script.ToString();
        }

        /// <summary>
        /// This is an inline handler body, not a function, so it uses "this" as the edge erase
        /// checkbox. All five boxes and their unit lists follow that checkbox's state.
        /// </summary>
        private string GetCheckEnabledScript()
        {
            StringBuilder script = new StringBuilder();
            script.AppendLine("EnableConfigSetItemCtrl(document.getElementById('" + _UomAllEdges.ClientID + "'),this.checked);");
            script.AppendLine("document.getElementById('" + _UomAllEdges.DdUOM.ClientID + "').disabled = !this.checked;");
            script.AppendLine("EnableConfigSetItemCtrl(document.getElementById('" + _UomEdgeEraseBottom.ClientID + "'),this.checked);");
            script.AppendLine("document.getElementById('" + _UomEdgeEraseBottom.DdUOM.ClientID + "').disabled = !this.checked;");
            script.AppendLine("EnableConfigSetItemCtrl(document.getElementById('" + _UomEdgeEraseLeft.ClientID + "'),this.checked);");
            script.AppendLine("document.getElementById('" + _UomEdgeEraseLeft.DdUOM.ClientID + "').disabled = !this.checked;");
            script.AppendLine("EnableConfigSetItemCtrl(document.getElementById('" + _UomEdgeEraseRight.ClientID + "'),this.checked);");
            script.AppendLine("document.getElementById('" + _UomEdgeEraseRight.DdUOM.ClientID + "').disabled = !this.checked;");
            script.AppendLine("EnableConfigSetItemCtrl(document.getElementById('" + _UomEdgeEraseTop.ClientID + "'),this.checked);");
            script.AppendLine("document.getElementById('" + _UomEdgeEraseTop.DdUOM.ClientID + "').disabled = !this.checked;");
            return script.ToString();
        }

        /// <summary>
        /// Add checks from children controls then check if dependant ctrls HasError.
        /// </summary>
        /// <returns></returns>
        public override bool HasErrors()
        {
            // Loads the apply results for this destination before the base check reads them. NONE
            // reads the scan-to-file results, and TEMPLATE loads none.
            switch (_ImageSettingType)
            {
                case ImageSettingType.NONE:
                    this.SetResults(SmartConfigSet.SmartScanService.ScanToFile.ConfigSetApplyResult);
                    break;
                case ImageSettingType.SCAN_TO_FAX:
                    this.SetResults(SmartConfigSet.SmartScanService.ScanToFax.ConfigSetApplyResult);
                    break;
                case ImageSettingType.SCAN_TO_EMAIL:
                    this.SetResults(SmartConfigSet.SmartScanService.ScanToEmail.ConfigSetApplyResult);
                    break;
                case ImageSettingType.SCAN_TO_INTERNET_FAX:
                    this.SetResults(SmartConfigSet.SmartScanService.InternetFax.ConfigSetApplyResult);
                    break;
                case ImageSettingType.TEMPLATE:
                    break;
                default:
                    break;
            }
            return base.HasErrors();
        }
        private CustomValidator _Customvalidator = new CustomValidator();
        /// <summary>
        /// Range checks on the server. ShowError is set here but never cleared for the edge boxes,
        /// while the custom X/Y boxes are reset first on every call.
        /// </summary>
        private void _Customvalidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (_UomAllEdges.IsEnabled)
            {
                if ((Convert.ToDouble(AllEdgesValue) > _UomAllEdges.MaxValue) || (Convert.ToDouble(AllEdgesValue) < _UomAllEdges.MinValue && Convert.ToDouble(AllEdgesValue) != -1))
                {
                    _UomAllEdges.ShowError = true;
                }
                if (_UomAllEdges.ShowError == true)
                {
                    _UomAllEdges._CustomValidator.Text = getString("SDE_VALUE_OUT_RANGE");
                    _UomAllEdges._CustomValidator.IsValid = false;
                }
            }
            if (_UomEdgeEraseTop.IsEnabled)
            {
                if ((Convert.ToDouble(EdgeEraseTopValue) > _UomEdgeEraseTop.MaxValue) || (Convert.ToDouble(EdgeEraseTopValue) < _UomEdgeEraseTop.MinValue))
                {
                    _UomEdgeEraseTop.ShowError = true;
                }
                if (_UomEdgeEraseTop.ShowError == true)
                {
                    _UomEdgeEraseTop._CustomValidator.Text = getString("SDE_VALUE_OUT_RANGE");
                    _UomEdgeEraseTop._CustomValidator.IsValid = false;
                }
            }
            if (_UomEdgeEraseRight.IsEnabled)
            {
                if ((Convert.ToDouble(EdgeEraseRightValue) > _UomEdgeEraseRight.MaxValue) || (Convert.ToDouble(EdgeEraseRightValue) < _UomEdgeEraseRight.MinValue))
                {
                    _UomEdgeEraseRight.ShowError = true;
                }
                if (_UomEdgeEraseRight.ShowError == true)
                {
                    _UomEdgeEraseRight._CustomValidator.Text = getString("SDE_VALUE_OUT_RANGE");
                    _UomEdgeEraseRight._CustomValidator.IsValid = false;
                }
            }
            if (_UomEdgeEraseBottom.IsEnabled)
            {
                if ((Convert.ToDouble(EdgeEraseBottomValue) > _UomEdgeEraseBottom.MaxValue) || (Convert.ToDouble(EdgeEraseBottomValue) < _UomEdgeEraseBottom.MinValue))
                {
                    _UomEdgeEraseBottom.ShowError = true;
                }
                if (_UomEdgeEraseBottom.ShowError == true)
                {
                    _UomEdgeEraseBottom._CustomValidator.Text = getString("SDE_VALUE_OUT_RANGE");
                    _UomEdgeEraseBottom._CustomValidator.IsValid = false;
                }
            }
            if (_UomEdgeEraseLeft.IsEnabled)
            {
                if ((Convert.ToDouble(EdgeEraseLeftValue) > _UomEdgeEraseLeft.MaxValue) || (Convert.ToDouble(EdgeEraseLeftValue) < _UomEdgeEraseLeft.MinValue))
                {
                    _UomEdgeEraseLeft.ShowError = true;
                }
                if (_UomEdgeEraseLeft.ShowError == true)
                {
                    _UomEdgeEraseLeft._CustomValidator.Text = getString("SDE_VALUE_OUT_RANGE");
                    _UomEdgeEraseLeft._CustomValidator.IsValid = false;
                }
            }
            _UomCustOrigSizeX.ShowError = false;
            _UomCustOrigSizeX._CustomValidator.Text = MimeZo.SecurityProvider.SecurityCommon.Escape(string.Empty);
            _UomCustOrigSizeX._CustomValidator.IsValid = true;
            double minValuefilter = 0;
            double maxValuefilter = 0;
            double minValuescan = 0;
            double maxValuescan = 0;
            // Custom size limits when UOM is 1: Y (the "filter" pair) runs from 1.0 to 11.7 and X
            // (the "scan" pair) from 1.0 to 17.0. For any other unit the minimum is 25.4 and the
            // maximum comes from the control's MaxValue.
            if (_UomCustOrigSizeY.UOM == 1)
            {
                maxValuefilter = 11.7;
                minValuefilter = 1.0;
            }
            else
            {
                minValuefilter = 25.4;
                maxValuefilter = _UomCustOrigSizeY.MaxValue;
            }
            if (_UomCustOrigSizeX.UOM == 1)
            {
                maxValuescan = 17.0;
                minValuescan = 1.0;
            }
            else
            {
                minValuescan = 25.4;
                maxValuescan = _UomCustOrigSizeX.MaxValue;
            }

            if (_UomCustOrigSizeX.IsEnabled)
            {
                // X/Y are range-checked only when custom item "2" is selected. For other items the
                // boxes stay valid even if enabled.
                if (_DdOrigSizeCustom.DdValue.SelectedValue == "2")
                {
                    // Format "{0:0.00}" applied to a string returns the string unchanged, so the
                    // value is compared with no rounding. For example, 17.004 fails against a
                    // maximum of 17.0.
                    if ((Convert.ToDouble(String.Format("{0:0.00}", _UomCustOrigSizeX.Value)) > maxValuescan) || (Convert.ToDouble(String.Format("{0:0.00}", _UomCustOrigSizeX.Value)) < minValuescan))
                    {
                        _UomCustOrigSizeX.ShowError = true;
                    }

                    if (_UomCustOrigSizeX.ShowError == true)
                    {
                        _UomCustOrigSizeX._CustomValidator.Text = getString("SDE_VALUE_OUT_RANGE");
                        _UomCustOrigSizeX._CustomValidator.IsValid = false;
                    }
                }
            }

            _UomCustOrigSizeY.ShowError = false;
            _UomCustOrigSizeY._CustomValidator.Text = MimeZo.SecurityProvider.SecurityCommon.Escape(string.Empty);
            _UomCustOrigSizeY._CustomValidator.IsValid = true;

            if (_UomCustOrigSizeY.IsEnabled)
            {
                if (_DdOrigSizeCustom.DdValue.SelectedValue == "2")
                {
                    if ((Convert.ToDouble(String.Format("{0:0.00}", _UomCustOrigSizeY.Value)) > maxValuefilter) || (Convert.ToDouble(String.Format("{0:0.00}", _UomCustOrigSizeY.Value)) < minValuefilter))
                    {
                        _UomCustOrigSizeY.ShowError = true;
                    }

                    if (_UomCustOrigSizeY.ShowError == true)
                    {
                        _UomCustOrigSizeY._CustomValidator.Text = getString("SDE_VALUE_OUT_RANGE");
                        _UomCustOrigSizeY._CustomValidator.IsValid = false;
                    }
                }
            }


        }

        /// <summary>
        /// Builds ToggleContrast&lt;ClientID&gt;. It hides the contrast row when output colour is 1
        /// and shows it otherwise, using the ASP.NET AJAX $get shortcut.
        /// </summary>
        private string CascadeDisplayScript()
        {
            StringBuilder script = new StringBuilder();
            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine("function ToggleContrast" + this.ClientID + "(value)");
            script.AppendLine("{");
            script.AppendLine(" if(value == 1)");
            script.AppendLine(" {");
            script.AppendLine("     $get('" + _DdContrast.ClientID + "').style.display ='none';");
            script.AppendLine(" }");
            script.AppendLine("     else");
            script.AppendLine("     {");
            script.AppendLine("     $get('" + _DdContrast.ClientID + "').style.display ='inline';");
            script.AppendLine("     }");
            script.AppendLine(" } ");
            script.AppendLine("</script>");
            return script.ToString();
        }
        #endregion
    }
}
