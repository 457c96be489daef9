using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;


namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_ScanService_ScanToFile_ImageSettingsCtrl : CWWConfigSetBaseCtrl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
		
		}
		
		/// <summary>
		/// Fills each dropdown in display order. Each item value is the integer of an enum member,
		/// and GetValues parses it back with int.Parse, so the values must stay numeric.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			_DdBgImageSupress.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO_SUPPRESSION", ((int)ScanDefaultsBgImageSuppressionValueType.No_Suppression).ToString()));
			_DdBgImageSupress.AddItem(new System.Web.UI.WebControls.ListItem("SDE_AUTO_SUPPRESSION", ((int)ScanDefaultsBgImageSuppressionValueType.Auto_Suppression).ToString()));
			
			_DdQuality.AddItem(new System.Web.UI.WebControls.ListItem("SDE_MEDIUM_FILE_SIZE", ((int)ScanDefaultsQualityType.MediumFileSize).ToString()));
			_DdQuality.AddItem(new System.Web.UI.WebControls.ListItem("SDE_HIGHEST_COMPRESSION", ((int)ScanDefaultsQualityType.HighestCompression).ToString()));
			_DdQuality.AddItem(new System.Web.UI.WebControls.ListItem("SDE_LARGEST_FILE_SIZE", ((int)ScanDefaultsQualityType.LargestFileSize).ToString()));
			
			// The seven items run from lightest to darkest, with Normal in the middle.
			_DdLightenDarken.AddItem(new System.Web.UI.WebControls.ListItem("SDE_LIGHTEN_31", ((int)ScanDefaultsLightenDarkenType.Lighten_31).ToString()));
			_DdLightenDarken.AddItem(new System.Web.UI.WebControls.ListItem("SDE_LIGHTEN_21", ((int)ScanDefaultsLightenDarkenType.Lighten_21).ToString()));
			_DdLightenDarken.AddItem(new System.Web.UI.WebControls.ListItem("SDE_LIGHTEN_11", ((int)ScanDefaultsLightenDarkenType.Lighten_11).ToString()));
			_DdLightenDarken.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NORMAL", ((int)ScanDefaultsLightenDarkenType.Normal).ToString()));
			_DdLightenDarken.AddItem(new System.Web.UI.WebControls.ListItem("SDE_DARKEN_11", ((int)ScanDefaultsLightenDarkenType.Darken_11).ToString()));
			_DdLightenDarken.AddItem(new System.Web.UI.WebControls.ListItem("SDE_DARKEN_21", ((int)ScanDefaultsLightenDarkenType.Darken_21).ToString()));
			_DdLightenDarken.AddItem(new System.Web.UI.WebControls.ListItem("SDE_DARKEN_31", ((int)ScanDefaultsLightenDarkenType.Darken_31).ToString()));
			
			_DdSharpness.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SOFTEN_21", ((int)ScanDefaultsSharpnessType.Soften_21).ToString()));
			_DdSharpness.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SOFTEN_11", ((int)ScanDefaultsSharpnessType.Soften_11).ToString()));
			_DdSharpness.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NORMAL", ((int)ScanDefaultsSharpnessType.Normal).ToString()));
			_DdSharpness.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SHARPEN_11", ((int)ScanDefaultsSharpnessType.Sharpen_11).ToString()));
			_DdSharpness.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SHARPEN_2", ((int)ScanDefaultsSharpnessType.Sharpen_2).ToString()));
			
			_DdSaturation.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PASTEL_21", ((int)ScanDefaultsSaturationType.Pastel_21).ToString()));
			_DdSaturation.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PASTEL_11", ((int)ScanDefaultsSaturationType.Pastel_11).ToString()));
			_DdSaturation.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NORMAL", ((int)ScanDefaultsSaturationType.Normal).ToString()));
			_DdSaturation.AddItem(new System.Web.UI.WebControls.ListItem("SDE_VIVID_1", ((int)ScanDefaultsSaturationType.Vivid_1).ToString()));
			_DdSaturation.AddItem(new System.Web.UI.WebControls.ListItem("SDE_VIVID_2", ((int)ScanDefaultsSaturationType.Vivid_2).ToString()));
			
			// Auto comes first, followed by the steps from less contrast to more.
			_DdContrast.AddItem(new System.Web.UI.WebControls.ListItem("SDE_AUTO_CONTRAST", ((int)ScanDefaultsContrastType.Auto).ToString()));
			_DdContrast.AddItem(new System.Web.UI.WebControls.ListItem("SDE_LESS_2", ((int)ScanDefaultsContrastType.Less_2).ToString()));
			_DdContrast.AddItem(new System.Web.UI.WebControls.ListItem("SDE_LESS_1", ((int)ScanDefaultsContrastType.Less_1).ToString()));
			_DdContrast.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NORMAL", ((int)ScanDefaultsContrastType.Normal).ToString()));
			_DdContrast.AddItem(new System.Web.UI.WebControls.ListItem("SDE_MORE_1", ((int)ScanDefaultsContrastType.More_1).ToString()));
			_DdContrast.AddItem(new System.Web.UI.WebControls.ListItem("SDE_MORE_2", ((int)ScanDefaultsContrastType.More_2).ToString()));
			
		}
		
		/// <summary>
		/// Copies the stored scan defaults into the fields. Each value is written as the integer's
		/// string, so it must equal one of the item values added in OnInit for the dropdown to
		/// select it.
		/// </summary>
		public override void SetValues()
		{
			_DdBgImageSupress.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.BgImageSuppressionEnabled;
			_DdBgImageSupress.Value = SmartConfigSet.SmartScanService.ScanDefaults.BgImageSuppressionValue.ToString();
			_DdQuality.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.FileQualitySizeEnabled;
			_DdQuality.Value = SmartConfigSet.SmartScanService.ScanDefaults.FileQualitySizeValue.ToString();
			_DdConfirmationSheet.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.ConfirmationSheetEnabled;
			_DdConfirmationSheet.Value = SmartConfigSet.SmartScanService.ScanDefaults.ConfirmationSheetValue.ToString();
			_DdSaveJobRepository.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.SaveJobLogInRepositoryEnabled;
			_DdSaveJobRepository.Value = SmartConfigSet.SmartScanService.ScanDefaults.SaveJobLogInRepositoryValue.ToString();
			_DdLightenDarken.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.LightenDarkenEnabled;
			_DdLightenDarken.Value = SmartConfigSet.SmartScanService.ScanDefaults.LightenDarkenValue.ToString();
			_DdSharpness.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.SharpnessEnabled;
			_DdSharpness.Value = SmartConfigSet.SmartScanService.ScanDefaults.SharpnessValue.ToString();
			_DdSaturation.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.SaturationEnabled;
			_DdSaturation.Value = SmartConfigSet.SmartScanService.ScanDefaults.SaturationValue.ToString();
			_DdContrast.IsEnabled = SmartConfigSet.SmartScanService.ScanDefaults.ContrastEnabled;
			_DdContrast.Value = SmartConfigSet.SmartScanService.ScanDefaults.ContrastValue.ToString();
			
			// Unlike the fax control, the summary entries are recorded here after the fields are
			// filled, so the summary sees the loaded values.
			AddToSummaryCollection(_DdBgImageSupress, true);
			AddToSummaryCollection(_DdQuality, true);
			AddToSummaryCollection(_DdConfirmationSheet, true);
			AddToSummaryCollection(_DdSaveJobRepository, true);
			AddToSummaryCollection(_DdLightenDarken, true);
			AddToSummaryCollection(_DdSharpness, true);
			AddToSummaryCollection(_DdSaturation, true);
			AddToSummaryCollection(_DdContrast, true);
			base.SetValues();
		}
		
		/// <summary>
		/// The summary entries are recorded before any stored value is overwritten. After that,
		/// each field's enabled flag and value are copied back.
		/// </summary>
		public override void GetValues()
		{
			AddToSummaryCollection(_DdBgImageSupress, false);
			AddToSummaryCollection(_DdQuality, false);
			AddToSummaryCollection(_DdConfirmationSheet, false);
			AddToSummaryCollection(_DdSaveJobRepository, false);
			AddToSummaryCollection(_DdLightenDarken, false);
			AddToSummaryCollection(_DdSharpness, false);
			AddToSummaryCollection(_DdSaturation, false);
			AddToSummaryCollection(_DdContrast, false);
			SmartConfigSet.SmartScanService.ScanDefaults.BgImageSuppressionEnabled = _DdBgImageSupress.IsEnabled;
			// int.Parse throws on an empty or non-numeric value. _DdConfirmationSheet and
			// _DdSaveJobRepository get no items in OnInit, so their values must come from
			// elsewhere.
			SmartConfigSet.SmartScanService.ScanDefaults.BgImageSuppressionValue = int.Parse(_DdBgImageSupress.Value);
			SmartConfigSet.SmartScanService.ScanDefaults.FileQualitySizeEnabled = _DdQuality.IsEnabled;
			SmartConfigSet.SmartScanService.ScanDefaults.FileQualitySizeValue = int.Parse(_DdQuality.Value);
			SmartConfigSet.SmartScanService.ScanDefaults.ConfirmationSheetEnabled = _DdConfirmationSheet.IsEnabled;
			SmartConfigSet.SmartScanService.ScanDefaults.ConfirmationSheetValue = int.Parse(_DdConfirmationSheet.Value);
			SmartConfigSet.SmartScanService.ScanDefaults.SaveJobLogInRepositoryEnabled = _DdSaveJobRepository.IsEnabled;
			SmartConfigSet.SmartScanService.ScanDefaults.SaveJobLogInRepositoryValue = int.Parse(_DdSaveJobRepository.Value);
			SmartConfigSet.SmartScanService.ScanDefaults.LightenDarkenEnabled = _DdLightenDarken.IsEnabled;
			SmartConfigSet.SmartScanService.ScanDefaults.LightenDarkenValue = int.Parse(_DdLightenDarken.Value);
			SmartConfigSet.SmartScanService.ScanDefaults.SharpnessEnabled = _DdSharpness.IsEnabled;
			SmartConfigSet.SmartScanService.ScanDefaults.SharpnessValue = int.Parse(_DdSharpness.Value);
			SmartConfigSet.SmartScanService.ScanDefaults.SaturationEnabled = _DdSaturation.IsEnabled;
			SmartConfigSet.SmartScanService.ScanDefaults.SaturationValue = int.Parse(_DdSaturation.Value);
			SmartConfigSet.SmartScanService.ScanDefaults.ContrastEnabled = _DdContrast.IsEnabled;
			SmartConfigSet.SmartScanService.ScanDefaults.ContrastValue = int.Parse(_DdContrast.Value);
			base.GetValues();
		}
		
		/// <summary>
		/// Loads the apply result of the scan defaults into this control before the base check, so
		/// base.HasErrors works from that result.
		/// </summary>
		public override bool HasErrors()
		{
			SetResults(SmartConfigSet.SmartScanService.ScanDefaults.ConfigSetApplyResult);
			return base.HasErrors();
		}

        
	}
}
