using System;
using System.Web.UI;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// I18N control for ScanToUSB Config Set
	/// </summary>
	public partial class Devices_ConfigSets_ScanService_ScanToUSB_ScanToUSBCtrl : CWWConfigSetBaseCtrl
	{
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
		}

		/// <summary>
		/// Display all current settings
		/// </summary>
		public override void SetValues()
		{

			_DdEnabled.IsEnabled = SmartConfigSet.SmartScanService.ScanToUSB.IsScanToUSBEnabled;
			_DdEnabled.BoolValue = SmartConfigSet.SmartScanService.ScanToUSB.IsScanToUSBEnabledValue;
			AddToSummaryCollection(_DdEnabled);

			base.SetValues();
		}

		/// <summary>
		/// Read all current settings to Smart Config Set
		/// </summary>
		public override void GetValues()
		{

			// The control is recorded for the summary before its values are copied into the config
			// set.
			AddToSummaryCollection(_DdEnabled, false);

			
			SmartConfigSet.SmartScanService.ScanToUSB.IsScanToUSBEnabled = _DdEnabled.IsEnabled;
			SmartConfigSet.SmartScanService.ScanToUSB.IsScanToUSBEnabledValue = _DdEnabled.BoolValue;

			base.GetValues();
		}

		/// <summary>
		/// Reports the apply results for this tab
		/// </summary>
		public override bool HasErrors()
		{
			// Apply results are loaded into the control before the base class checks them.
			SetResults(SmartConfigSet.SmartScanService.ScanToUSB.ConfigSetApplyResult);
			return base.HasErrors();
		}

		protected override void OnPreRender(EventArgs e)
		{
			// The key includes ClientID so each instance of this control on a page registers its
			// own script; a shared key would let only the first instance's script be emitted.
			ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToScanToUSB" + this.ClientID, NavigateToScanToUSB_SubTabGroup(), false);
			base.OnPreRender(e);
		}
		private string NavigateToScanToUSB_SubTabGroup()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// The script tags are written here because RegisterStartupScript is called with
			// addScriptTags false.
			sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
			sb.AppendLine(" function NavigateToScanToUSB() {");
			sb.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
			sb.AppendLine(" switch (SelectedSubTabGroup)");
			sb.AppendLine("{ ");
			sb.AppendLine(" case '1':");
			// The 2000 ms delay holds the jump back for two seconds after the call; '1' targets
			// the applicable-settings box, '2' the ScanToUSB box.
			sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.ApplicableSettings.ApplicableSettingsBoundBox.ClientID + "'; }, 2000); ");
			sb.AppendLine(" return; ");
			sb.AppendLine(" case '2':");
			sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.boxScanToUSB.ClientID + "'; }, 2000); ");
			sb.AppendLine(" return; ");
			sb.AppendLine(" default:");
			sb.AppendLine("return; ");
			sb.AppendLine("}");
			sb.AppendLine("}");
			sb.AppendLine("</script>");

			return sb.ToString();
		}

	}
}
