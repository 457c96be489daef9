using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Settings panel for the defaults applied to incoming faxes. Each setting has an enabled flag
	/// and a value, and this control copies both between the page and
	/// SmartConfigSet.SmartScanService.EmbeddedFax.
	/// </summary>
	public class Devices_ConfigSets_ScanService_EmbeddedFax_IncomingFaxDefaultsCtrl : CWWConfigSetBaseCtrl
	{

		public BoundBox BoundBox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected ConfigSetItemCtrl txtAutoAnswerDelay;
		protected ConfigSetItemCtrl _DdPaperSettings;
		protected ConfigSetItemCtrl _DdPaperSize;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
		protected ConfigSetItemCtrl _DdSmall;
		protected ConfigSetItemCtrl _DdLong;
		protected ConfigSetItemCtrl _DdLarge;
		protected ConfigSetItemCtrl ddPaperColor;
		protected ConfigSetItemCtrl ddPaperType;
		protected ConfigSetItemCtrl ddFitToPaper;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected ConfigSetItemCtrl ddSecureReceive;
		protected ConfigSetItemCtrl txtCodeword;
		protected ConfigSetItemCtrl ddPermissionPolicy;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
		protected ConfigSetItemCtrl _DdStaple;
		protected ConfigSetItemCtrl _DdHolePunch;
		protected ConfigSetItemCtrl _Dd2Sided;

		/// <summary>
		/// Copies the page values back into the config set. The summary entries are added before
		/// anything is written, so they record the state as posted, not the state after it is
		/// saved.
		/// </summary>
		public override void GetValues()
		{
			AddToSummaryCollection(txtAutoAnswerDelay, false, "");
			AddToSummaryCollection(_DdPaperSettings, false, "");
			AddToSummaryCollection(_DdPaperSize, false, "");
			AddToSummaryCollection(_DdSmall, false, "");
			AddToSummaryCollection(_DdLong, false, "");
			AddToSummaryCollection(_DdLarge, false, "");
			AddToSummaryCollection(ddPaperColor, false, "");
			AddToSummaryCollection(ddPaperType, false, "");
			AddToSummaryCollection(ddFitToPaper, false, "");
			AddToSummaryCollection(ddSecureReceive, false, "");
			AddToSummaryCollection(txtCodeword, false, "");
			AddToSummaryCollection(ddPermissionPolicy, false, "");
			AddToSummaryCollection(_DdStaple, false, "");
			AddToSummaryCollection(_DdHolePunch, false, "");
			AddToSummaryCollection(_Dd2Sided, false, "");



			// The enabled flag is always stored. The delay value is stored only while its flag is
			// on, so a disabled field keeps its previous value.
			SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_AutoAnswerDelayEnabled = txtAutoAnswerDelay.IsEnabled;
			if (SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_AutoAnswerDelayEnabled)
				SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_AutoAnswerDelayValue = Convert.ToInt16(txtAutoAnswerDelay.Value);


			SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperSettingsEnabled = _DdPaperSettings.IsEnabled;
			// Enum.TryParse also accepts numeric strings, and the list values are ints as text, so
			// "2" parses to the member whose value is 2. If parsing fails, nothing is written and
			// the stored value stays as it was.
			switch (Enum.TryParse(_DdPaperSettings.Value, out FaxPaperSettings incomingFax_PaperSettingsValue))
			{
				case true:
					if (SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperSettingsEnabled)
						SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperSettingsValue = incomingFax_PaperSettingsValue;
					break;
			}

			SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperSizeEnabled = _DdPaperSize.IsEnabled;
			switch (Enum.TryParse(_DdPaperSize.Value, out FaxPaperSize incomingFax_PaperSizeValue))
			{
				case true:
					if (SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperSizeEnabled)
						SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperSizeValue = incomingFax_PaperSizeValue;
					break;
			}

			// Unlike the enum fields above, these short values are written even when their flag is
			// off.
			SmartConfigSet.SmartScanService.EmbeddedFax.SmallEnabled = _DdSmall.IsEnabled;
			SmartConfigSet.SmartScanService.EmbeddedFax.SmallValue = Convert.ToInt16(_DdSmall.Value);
			SmartConfigSet.SmartScanService.EmbeddedFax.LongEnabled = _DdLong.IsEnabled;
			SmartConfigSet.SmartScanService.EmbeddedFax.LongValue = Convert.ToInt16(_DdLong.Value);
			SmartConfigSet.SmartScanService.EmbeddedFax.LargeEnabled = _DdLarge.IsEnabled;
			SmartConfigSet.SmartScanService.EmbeddedFax.LargeValue = Convert.ToInt16(_DdLarge.Value);

			SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperColorEnabled = ddPaperColor.IsEnabled;

			switch (Enum.TryParse(ddPaperColor.Value, out EmbeddedFaxPaperColor incomingFax_PaperColorValue))
			{
				case true:
					if (SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperColorEnabled)
						SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperColorValue = incomingFax_PaperColorValue;
					break;
			}

			SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperTypeEnabled = ddPaperType.IsEnabled;

			switch (Enum.TryParse(ddPaperType.Value, out EmbeddedFaxPaperType incomingFax_PaperTypeValue))
			{
				case true:
					if (SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperTypeEnabled)
						SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperTypeValue = incomingFax_PaperTypeValue;
					break;
			}

			SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_FitToPaperEnabled = ddFitToPaper.IsEnabled;
			switch (Enum.TryParse(ddFitToPaper.Value, out EmbeddedFaxFitToPaper incomingFax_FitToPaperValue))
			{
				case true:
					if (SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_FitToPaperEnabled)
						SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_FitToPaperValue = incomingFax_FitToPaperValue;
					break;
			}

			SmartConfigSet.SmartScanService.EmbeddedFax.SecureReceiveEnabled = ddSecureReceive.IsEnabled;
			switch (Enum.TryParse(ddSecureReceive.Value, out SecureReceiveSettings secureReceiveValue))
			{
				case true:
					if (SmartConfigSet.SmartScanService.EmbeddedFax.SecureReceiveEnabled)
						SmartConfigSet.SmartScanService.EmbeddedFax.SecureReceiveValue = secureReceiveValue;
					break;
			}

			// The codeword is stored whether or not its flag is on, unless the posted value is the
			// mask or the "-1" placeholder that SetValues puts in the page.
			SmartConfigSet.SmartScanService.EmbeddedFax.SecureReceiveCodewordEnabled = txtCodeword.IsEnabled;
			if (txtCodeword.Value != "********" && txtCodeword.Value != "-1")
				SmartConfigSet.SmartScanService.EmbeddedFax.SecureReceiveCodeword = txtCodeword.Value;

			SmartConfigSet.SmartScanService.EmbeddedFax.PermissionPolicyEnabled = ddPermissionPolicy.IsEnabled;
			switch (Enum.TryParse(ddPermissionPolicy.Value, out PermissionPolicy permission))
			{
				case true:
					if (SmartConfigSet.SmartScanService.EmbeddedFax.PermissionPolicyEnabled)
						SmartConfigSet.SmartScanService.EmbeddedFax.PermissionPolicyValue = permission;
					break;
			}

			SmartConfigSet.SmartScanService.EmbeddedFax.StapleEnabled = _DdStaple.IsEnabled;
			SmartConfigSet.SmartScanService.EmbeddedFax.StapleValue = Convert.ToInt16(_DdStaple.Value);
			SmartConfigSet.SmartScanService.EmbeddedFax.HolePunchEnabled = _DdHolePunch.IsEnabled;
			SmartConfigSet.SmartScanService.EmbeddedFax.HolePunchValue = Convert.ToInt16(_DdHolePunch.Value);
			SmartConfigSet.SmartScanService.EmbeddedFax.TwoSidedEnabled = _Dd2Sided.IsEnabled;
			SmartConfigSet.SmartScanService.EmbeddedFax.TwoSidedValue = Convert.ToInt16(_Dd2Sided.Value);

			// Runs after all fields are copied, so the base class sees the updated config set.
			base.GetValues();
		}

		/// <summary>
		/// This validator is added to Controls in OnInit. Its server check compares the codeword
		/// length with the length the device requires.
		/// </summary>
		System.Web.UI.WebControls.CustomValidator PasswordLength = new System.Web.UI.WebControls.CustomValidator();

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			// Matches digits only, and also matches the empty string. The client script below uses
			// it to clear anything that is not numeric.
			string expression = @"^[0-9]*$";

			// Each script key includes ClientID, so several instances of this control on one page
			// register their own functions.
			ScriptManager.RegisterClientScriptBlock(this, typeof(string), "EnableDisablePaperSettings" + ClientID, EnableDisablePaperSettings(), false);
			this._DdPaperSettings.AddControlAttrib("onchange", "EnableDisablePaperSettings(this);return false;");

			// The checkbox handler, and the script it calls, exist only in config-set edit mode.
			if (ModeType == ModeType.ConfigSetEdit)
			{
				ddSecureReceive.ChkEnabledClientScript = "OnSecureReceiveCheckboxChanged()";
				ScriptManager.RegisterClientScriptBlock(this, typeof(string), "OnSecureReceiveCheckboxChanged()" + ClientID, OnSecureReceiveCheckboxChanged(), false);
			}

			ScriptManager.RegisterClientScriptBlock(this, typeof(string), "EnableDisableSecureReceivePassword" + ClientID, EnableDisableSecureReceivePassword(), false);
			this.ddSecureReceive.AddControlAttrib("onchange", "EnableDisableSecureReceivePassword(this);return false;");

			ScriptManager.RegisterClientScriptBlock(this, typeof(string), "ValidateNumericPassword" + ClientID, ValidateNumericPassword(), false);
			// On change, non-numeric input is cleared. For example, "12a" becomes "" and "0042" is
			// kept.
			this.txtCodeword.AddControlAttrib("onchange", "ValidateNumericPassword(this, '" + expression + "' );return false;");
		
			// When secure receive is off, the codeword checkbox is rendered disabled, so it starts
			// out matching the client-side rule.
			if (!ddSecureReceive.IsEnabled)
			{
				this.txtCodeword.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
			}
		}

		/// <summary>
		/// Fails only when the codeword flag is on and a required length above 0 is set. For
		/// example, with a length of 4, "123" fails and "1234" passes. A length of 0 turns the
		/// check off.
		/// </summary>
		private void PasswordLength_ServerValidate(object source, ServerValidateEventArgs args)
		{
			if (SmartConfigSet.SmartScanService.EmbeddedFax.SecureReceiveCodewordEnabled && (SmartConfigSet.SmartScanService.EmbeddedFax.FaxPasscodeLengthValue > 0 && this.txtCodeword.Value.Length != SmartConfigSet.SmartScanService.EmbeddedFax.FaxPasscodeLengthValue))
			{
				txtCodeword._CustomValidator.Text = getString("SDE_PASSWORD_LENGTH_SHOULD");
				txtCodeword._CustomValidator.IsValid = false;
				txtCodeword.ShowError = true;
			}
		}

		#region --------------------ERROR_HANDLING-------------------------

		public override bool HasErrors()
		{
			return base.HasErrors();
		}

		#endregion --------------------ERROR_HANDLING-------------------------

		/// <summary>
		/// List items must be added here, before view state and posted values are applied, so that
		/// the selected values can be matched to items.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			// Item values are the enum ints as text. GetValues relies on this when it parses them
			// back with Enum.TryParse.
			_DdPaperSettings.AddItem(new ListItem("SDE_AUTOMATIC", ((int)FaxPaperSettings.Automatic).ToString()), true);
			_DdPaperSettings.AddItem(new ListItem("SDE_MANUAL", ((int)FaxPaperSettings.Manual).ToString()), true);
			_DdPaperSettings.DdValue.SelectedValue = "1";

			// Children are enabled only while this dropdown's value equals "2", and are disabled
			// for any other value. The client script EnableDisablePaperSettings follows the same
			// split, disabling them for value 1.
			_DdPaperSettings.ControlTestValue = "2"; // how should down chain children react relation to its own current value
			_DdPaperSettings.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfNotControlTestValue;
			_DdPaperSettings.DependChildCtrls.Add(_DdPaperSize);
			_DdPaperSettings.DependChildCtrls.Add(_DdSmall);
			_DdPaperSettings.DependChildCtrls.Add(_DdLarge);
			_DdPaperSettings.DependChildCtrls.Add(_DdLong);
			_DdPaperSettings.DependChildCtrls.Add(ddPaperColor);
			_DdPaperSettings.DependChildCtrls.Add(ddPaperType);
			_DdPaperSettings.DependChildCtrls.Add(ddFitToPaper);

			// Enum members whose value is -1 are never listed. Every other member gets an item
			// whose label key comes from its CwwEnum attribute.
			foreach (object value in Enum.GetValues(typeof(FaxPaperSize)))
			{
				FaxPaperSize digitalFaxPaperSizeValue = (FaxPaperSize)value;
				if ((int)digitalFaxPaperSizeValue != -1)
				{
					String description = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(FaxPaperSize), ((int)digitalFaxPaperSizeValue)).LocalizationEnum;
					String itemNo = ((int)digitalFaxPaperSizeValue).ToString();
					_DdPaperSize.AddItem(new ListItem(description, itemNo), true);
				}
			}
			
			// These values are stored as shorts through Convert.ToInt16, so item values must stay
			// numeric.
			_DdSmall.AddItem(new ListItem("SDE_NONE", "1"), true);
			_DdSmall.AddItem(new ListItem("SDE_55X85", "2"), true);
			_DdSmall.AddItem(new ListItem("SDE_A51", "3"), true);

			_DdLong.AddItem(new ListItem("SDE_NONE", "1"), true);
			_DdLong.AddItem(new ListItem("SDE_85X13_SEF", "2"), true);
			_DdLong.AddItem(new ListItem("SDE_85X14_SEF", "3"), true);

			_DdLarge.AddItem(new ListItem("SDE_NONE", "1"), true);
			_DdLarge.AddItem(new ListItem("SDE_11X17", "2"), true);
			_DdLarge.AddItem(new ListItem("SDE_A31", "3"), true);

			// "2" means disabled and is listed first. SetValues forces "2" for these three fields
			// in edit mode while their flag is off.
			_DdStaple.AddItem(new ListItem("SDE_DISABLED", "2"), true);
			_DdStaple.AddItem(new ListItem("SDE_ENABLED", "1"), true);

			_DdHolePunch.AddItem(new ListItem("SDE_DISABLED", "2"), true);
			_DdHolePunch.AddItem(new ListItem("SDE_ENABLED", "1"), true);

			_Dd2Sided.AddItem(new ListItem("SDE_DISABLED", "2"), true);
			_Dd2Sided.AddItem(new ListItem("SDE_ENABLED", "1"), true);

			// Localizing %D to numeric
			txtCodeword.ControlHint = "(" + getString("SDE_NUMERIC") + ")";


			foreach (object value in Enum.GetValues(typeof(EmbeddedFaxPaperColor)))
			{
				EmbeddedFaxPaperColor embeddedFaxPaperColor = (EmbeddedFaxPaperColor)value;
				if ((int)embeddedFaxPaperColor != -1)
				{
					String description = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(EmbeddedFaxPaperColor), ((int)embeddedFaxPaperColor)).LocalizationEnum;
					String itemNo = ((int)embeddedFaxPaperColor).ToString();
					ddPaperColor.AddItem(new ListItem(description, itemNo), true);
				}
			}

			foreach (object value in Enum.GetValues(typeof(EmbeddedFaxPaperType)))
			{
				EmbeddedFaxPaperType embeddedFaxPaperType = (EmbeddedFaxPaperType)value;
				if ((int)embeddedFaxPaperType != -1)
				{
					String description = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(EmbeddedFaxPaperType), ((int)embeddedFaxPaperType)).LocalizationEnum;
					String itemNo = ((int)embeddedFaxPaperType).ToString();
					ddPaperType.AddItem(new ListItem(description, itemNo), true);
				}
			}

			foreach (object value in Enum.GetValues(typeof(EmbeddedFaxFitToPaper)))
			{
				EmbeddedFaxFitToPaper embeddedFaxFitToPaper = (EmbeddedFaxFitToPaper)value;
				if ((int)embeddedFaxFitToPaper != -1)
				{
					String description = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(EmbeddedFaxFitToPaper), ((int)embeddedFaxFitToPaper)).LocalizationEnum;
					String itemNo = ((int)embeddedFaxFitToPaper).ToString();
					ddFitToPaper.AddItem(new ListItem(description, itemNo), true);
				}
			}

			ddSecureReceive.AddItem(new ListItem("SDE_OFF", ((int)SecureReceiveSettings.Off).ToString()), true);
			ddSecureReceive.AddItem(new ListItem("SDE_PASSCODE_PROTECT", ((int)SecureReceiveSettings.Protect).ToString()), true);

			ddPermissionPolicy.AddItem(new ListItem("SDE_RESTRICT_USER_MANAGEMENT", ((int)PermissionPolicy.Restrict).ToString()), true);
			ddPermissionPolicy.AddItem(new ListItem("SDE_ALLOW_USER_MANAGE", ((int)PermissionPolicy.Allow).ToString()), true);
			
			// The handler is attached here, once per request, before the validator joins the
			// control tree.
			this.PasswordLength.ServerValidate += new ServerValidateEventHandler(this.PasswordLength_ServerValidate);
			this.Controls.Add(this.PasswordLength);
		}

		/// <summary>
		/// Loads the config set into the page. Each flag is set before its value, and the summary
		/// entries are added only after every value is in place.
		/// </summary>
		public override void SetValues()
		{
			txtAutoAnswerDelay.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_AutoAnswerDelayEnabled;
			txtAutoAnswerDelay.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_AutoAnswerDelayValue);

			_DdPaperSettings.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperSettingsEnabled;
			_DdPaperSettings.Value = ((int)SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperSettingsValue).ToString();

			_DdPaperSize.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperSizeEnabled;
			_DdPaperSize.Value = ((int)SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperSizeValue).ToString();

			_DdSmall.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.SmallEnabled;
			_DdSmall.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.SmallValue);
			_DdLong.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.LongEnabled;
			_DdLong.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.LongValue);
			_DdLarge.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.LargeEnabled;
			_DdLarge.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.LargeValue);

			ddPaperColor.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperColorEnabled;
			ddPaperColor.Value = ((int)SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperColorValue).ToString();

			ddPaperType.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperTypeEnabled;
			ddPaperType.Value = ((int)SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_PaperTypeValue).ToString();

			ddFitToPaper.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_FitToPaperEnabled;
			ddFitToPaper.Value = ((int)SmartConfigSet.SmartScanService.EmbeddedFax.IncomingFax_FitToPaperValue).ToString();
		   
			_DdStaple.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.StapleEnabled;
			// In edit mode, an unticked field shows "2" (disabled) instead of the stored value.
			if ((this.ModeType == ModeType.ConfigSetEdit) && (!SmartConfigSet.SmartScanService.EmbeddedFax.StapleEnabled))
			{
				_DdStaple.Value = 2.ToString();
			}
			else
			{
				_DdStaple.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.StapleValue);
			}
			_DdHolePunch.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.HolePunchEnabled;
			if ((this.ModeType == ModeType.ConfigSetEdit) && (!SmartConfigSet.SmartScanService.EmbeddedFax.HolePunchEnabled))
			{
				_DdHolePunch.Value = 2.ToString();
			}
			else
			{
				_DdHolePunch.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.HolePunchValue);
			}
			_Dd2Sided.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.TwoSidedEnabled;
			if ((this.ModeType == ModeType.ConfigSetEdit) && (!SmartConfigSet.SmartScanService.EmbeddedFax.TwoSidedEnabled))
			{
				_Dd2Sided.Value = 2.ToString();
			}
			else
			{
				_Dd2Sided.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.TwoSidedValue);
			}

			ddSecureReceive.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.SecureReceiveEnabled;
			ddSecureReceive.Value = ((int)SmartConfigSet.SmartScanService.EmbeddedFax.SecureReceiveValue).ToString();
			txtCodeword.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.SecureReceiveCodewordEnabled;
			// In these cases the field shows a fixed mask rather than the stored codeword, so the
			// real codeword is never written into the page.
			if (SmartConfigSet.SmartScanService.EmbeddedFax.SecureReceiveEnabled || (this.ModeType == ModeType.ConfigSetEdit)) 		//if secure receive property is enabled or if it is fullDetail page							
			{
				txtCodeword.AddControlAttrib("value", "********");
			}
			else
			{
				// "-1" is the value given to the codeword when secure receive is off outside edit
				// mode.
				txtCodeword.Value = "-1";
			}
			
			ddPermissionPolicy.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.PermissionPolicyEnabled;
			ddPermissionPolicy.Value = ((int)SmartConfigSet.SmartScanService.EmbeddedFax.PermissionPolicyValue).ToString();

			// Passing true here marks these as loaded values, while GetValues passes false for
			// posted values.
			AddToSummaryCollection(txtAutoAnswerDelay, true, "");
			AddToSummaryCollection(_DdPaperSettings, true, "");
			AddToSummaryCollection(_DdPaperSize, true, "");
			AddToSummaryCollection(_DdSmall, true, "");
			AddToSummaryCollection(_DdLong, true, "");
			AddToSummaryCollection(_DdLarge, true, "");
			AddToSummaryCollection(ddPaperColor, true, "");
			AddToSummaryCollection(ddPaperType, true, "");
			AddToSummaryCollection(ddFitToPaper, true, "");
			AddToSummaryCollection(ddSecureReceive, true, "");
			AddToSummaryCollection(txtCodeword, true, "");
			AddToSummaryCollection(ddPermissionPolicy, true, "");
			AddToSummaryCollection(_DdStaple, true, "");
			AddToSummaryCollection(_DdHolePunch, true, "");
			AddToSummaryCollection(_Dd2Sided, true, "");

			base.SetValues();
		}

		#region EMBED JAVASCRIPT FUNCTIONS

		/// <summary>
		/// Builds the client function that empties the input when the value does not match the
		/// regex passed in from OnPreRender.
		/// </summary>
		private string ValidateNumericPassword()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
			sb.AppendLine("function ValidateNumericPassword(ctrl, regex) ");
			sb.AppendLine("{");
			sb.AppendLine(" var nString = new String(ctrl.value);");
			sb.AppendLine("if (nString.match(regex) == null)");
			sb.AppendLine("ctrl.value = '' ");
			sb.AppendLine("}");
			sb.AppendLine("</script>");
			return sb.ToString();
		}


		/// <summary>
		/// Value 1 disables every paper child. Any other value re-enables them together with their
		/// checkboxes. The list of children here must match DependChildCtrls in OnInit.
		/// </summary>
		private string EnableDisablePaperSettings()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
			sb.AppendLine("function EnableDisablePaperSettings(ctrl)");
			sb.AppendLine("{");
			sb.AppendLine("var index  = ctrl.selectedIndex;");
			sb.AppendLine("var SelValue = ctrl.options[index].value;");

			sb.AppendLine("   if (SelValue == 1 ) ");
			sb.AppendLine("   { ");
			sb.AppendLine(" EnableConfigSetItemCtrl( $get('" + _DdPaperSize.ClientID + "'),false);");
			sb.AppendLine(" EnableConfigSetItemCtrl( $get('" + _DdSmall.ClientID + "'),false);");
			sb.AppendLine(" EnableConfigSetItemCtrl( $get('" + _DdLarge.ClientID + "'),false);");
			sb.AppendLine(" EnableConfigSetItemCtrl( $get('" + _DdLong.ClientID + "'),false);");
			sb.AppendLine(" EnableConfigSetItemCtrl( $get('" + ddPaperColor.ClientID + "'),false);");
			sb.AppendLine(" EnableConfigSetItemCtrl( $get('" + ddPaperType.ClientID + "'),false);");
			sb.AppendLine(" EnableConfigSetItemCtrl( $get('" + ddFitToPaper.ClientID + "'),false);");
			sb.AppendLine("   }");
			sb.AppendLine("   else");
			sb.AppendLine("   {  ");

			sb.AppendLine(" EnableConfigSetCheckBoxWithDd( $get('" + _DdPaperSize.ClientID + "'),true);");
			sb.AppendLine(" EnableConfigSetCheckBoxWithDd( $get('" + _DdSmall.ClientID + "'),true);");
			sb.AppendLine(" EnableConfigSetCheckBoxWithDd( $get('" + _DdLarge.ClientID + "'),true);");
			sb.AppendLine(" EnableConfigSetCheckBoxWithDd( $get('" + _DdLong.ClientID + "'),true);");
			sb.AppendLine(" EnableConfigSetCheckBoxWithDd( $get('" + ddPaperColor.ClientID + "'),true);");
			sb.AppendLine(" EnableConfigSetCheckBoxWithDd( $get('" + ddPaperType.ClientID + "'),true);");
			sb.AppendLine(" EnableConfigSetCheckBoxWithDd( $get('" + ddFitToPaper.ClientID + "'),true);");
			sb.AppendLine("   }");
			sb.AppendLine("}");
			sb.AppendLine("</script>");
			return sb.ToString();
		}

		/// <summary>
		/// Element ids are built from txtCodeword.ClientID plus fixed suffixes, so renaming the
		/// inner controls of ConfigSetItemCtrl means changing these strings. Value 1 allows the
		/// codeword checkbox. Any other value disables it and clears both the codeword and its
		/// verification field.
		/// </summary>
		private string EnableDisableSecureReceivePassword()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
			sb.AppendLine("function EnableDisableSecureReceivePassword(ctrl)");
			sb.AppendLine("{");
			sb.AppendLine("var index  = ctrl.selectedIndex;");
			sb.AppendLine("var SelValue = ctrl.options[index].value;");
			sb.AppendLine("   if (SelValue == 1 ) ");
			sb.AppendLine("   {");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_txtCodeword_chkEnabled').disabled = false; ");
			sb.AppendLine("   }");
			sb.AppendLine("   else");
			sb.AppendLine("   {");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_txtCodeword_chkEnabled').disabled = true; ");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_txtCodeword_chkEnabled').checked = false; ");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_ctl03').disabled = true; ");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_ctl03').value = ''; ");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_txtCodeword_VerPass').disabled = true; ");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_txtCodeword_VerPass').value = ''; ");
			sb.AppendLine("Label.Set('" + this.txtCodeword.ClientID + "_txtCodeword_VerifyPassLabel','disable');");
			sb.AppendLine("Label.Set('" + this.txtCodeword.ClientID + "_txtCodeword_styleLabel','disable');");
			sb.AppendLine("   }");
			sb.AppendLine("}");
			sb.AppendLine("</script>");
			return sb.ToString();
		}

		/// <summary>
		/// Secure receive stays usable only while its checkbox is ticked and the outgoing fax
		/// header dropdown has index 1. Otherwise it is reset to index 0 (the first item, Off) and
		/// the codeword inputs are disabled.
		/// </summary>
		private string OnSecureReceiveCheckboxChanged()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
			sb.AppendLine("function OnSecureReceiveCheckboxChanged()");
			sb.AppendLine("{");
			// The outgoing control's id differs by mode: the edit page has no master page prefix,
			// while the other page has the "MasterPage_mFr_" prefix.
			if (ModeType == ModeType.ConfigSetEdit)
			{
				sb.AppendLine("if(document.getElementById('" + ddSecureReceive.ClientID + "_ddSecureReceive_chkEnabled').checked  \u0026\u0026 document.getElementById('ConfigSetTabCtrl1_DTabs_EmbeddedFaxCtrl1_OutgoingFaxDefaultsCtrl__DdSendHeaderTextEnable__DdSendHeaderTextEnable_DdValue').selectedIndex ==1 )");
			}
			else
			{
				sb.AppendLine("if(document.getElementById('" + ddSecureReceive.ClientID + "_ddSecureReceive_chkEnabled').checked  \u0026\u0026 document.getElementById('MasterPage_mFr_ConfigSetTabCtrl1_DTabs_EmbeddedFaxCtrl1_OutgoingFaxDefaultsCtrl__DdSendHeaderTextEnable__DdSendHeaderTextEnable_DdValue').selectedIndex ==1 )");
			}
			sb.AppendLine("{");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_txtCodeword_chkEnabled').disabled = false;");
			sb.AppendLine("}");
			sb.AppendLine("else");
			sb.AppendLine("{");
			sb.AppendLine("document.getElementById('" + this.ddSecureReceive.ClientID + "_ddSecureReceive_DdValue').selectedIndex = 0; ");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_txtCodeword_chkEnabled').disabled = true; ");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_txtCodeword_chkEnabled').checked = false; ");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_ctl03').disabled = true; ");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_txtCodeword_VerPass').disabled = true; ");
			sb.AppendLine("document.getElementById('" + this.txtCodeword.ClientID + "_txtCodeword_VerPass').disabled = true; ");
			sb.AppendLine("Label.Set('" + this.txtCodeword.ClientID + "_txtCodeword_VerifyPassLabel','disable');");
			sb.AppendLine("Label.Set('" + this.txtCodeword.ClientID + "_txtCodeword_styleLabel','disable');");
			sb.AppendLine("}");
			sb.AppendLine("}");
			sb.AppendLine("</script>");
			return sb.ToString();
		}
		#endregion EMBED JAVASCRIPT FUNCTIONS
	}
}
