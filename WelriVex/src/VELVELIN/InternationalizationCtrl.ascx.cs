#region	SDK-Helper-Using

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Web.UI.WebControls.WebParts;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;
using Obrefen.CWW.Discovery.ConfigSet;
#endregion

namespace Obrefen.VELVELIN
{
	/// <summary>
	///		Summary description for Devices_ConfigSets_Default_InternationalizationCtrl.
	/// </summary>
	public class Devices_ConfigSets_Default_InternationalizationCtrl : CWW.CWWConfigSetBaseCtrl
	{
		#region Form Controls
		public BoundBox boxInternationalization;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head4;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body4;
		protected System.Web.UI.WebControls.Table InternationalizationTable;
		protected HtmlInputHidden dataStatusOrder;
		protected ConfigSetItemCtrl _DdDataSubmissionEncoding;
		protected Table encodingPriority;
		

		//new control
		protected ConfigSetItemCtrl _CustomEncodingPriority;
		protected ListBox EncodingPriorityList;
		protected TableCell UpDownButtonCell;
		protected StyledButton UpButton;
		protected StyledButton DownButton;
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			
			// The key includes ClientID, so each instance of this control registers its own
			// SetDdDisplayScript function under its own name.
			ScriptManager.RegisterClientScriptBlock(this, typeof(string), "Internationalisation" + this.ClientID, JSSetDdDisplayScript(), false);

			// Returning false stops the dropdown change from going any further once the client
			// script has run.
			_DdDataSubmissionEncoding.AddControlAttrib("onchange", "SetDdDisplayScript" + this.ClientID + "();return false;");

			if (!IsPrinter)
			{
				// The check-enabled script refers to the buttons and list by ClientID, so it must
				// be built after the child controls have their final IDs.
				_DdDataSubmissionEncoding.ChkEnabledClientScript = JSGetCheckEnabledScript();
			}
			if (!IsPrinter)
			{
				_CustomEncodingPriority.Indent = true;
				_CustomEncodingPriority.IndentCount = 3;
			}
			// Mirrors SetDdDisplayScript on the server side, so the list and buttons come back
			// enabled after a postback whenever the custom option is selected.
			if (int.Parse(_DdDataSubmissionEncoding.Value) == (int)SelectedLocaleEnum.CustomEncodingPriority)
			{
				EncodingPriorityList.Enabled = true;
				UpDownButtonCell.Enabled = true;
				UpButton.Enabled = true;
				DownButton.Enabled = true;
			}
		}
		private string JSSetDdDisplayScript()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("<" + "script type=\"text/javascript\" language=\"javascript\"" + ">");

			sb.AppendLine("function SetDdDisplayScript" + this.ClientID + "()");
			sb.AppendLine("{");
			sb.AppendLine("var e = document.getElementById('" + _DdDataSubmissionEncoding.ControlID + "');");
			sb.AppendLine("var SelValue = e.options[e.selectedIndex].value;");
			// The comparison uses the integer of CustomEncodingPriority, which is the option value
			// that FillDataSubmissionEncoding gives that entry.
			sb.AppendLine("if(SelValue != " + (int)SelectedLocaleEnum.CustomEncodingPriority + ")");
			sb.AppendLine("{\n");
			sb.AppendLine(" " + UpButton.JavaScript_setDisabled() + "\n");
			sb.AppendLine(" " + DownButton.JavaScript_setDisabled() + "\n");
			sb.AppendLine("document.getElementById('" + EncodingPriorityList.ClientID + "').disabled = true;");
			sb.AppendLine("}");
			sb.AppendLine("else");
			sb.AppendLine("{");
			sb.AppendLine(" " + UpButton.JavaScript_setEnabled() + "\n");
			sb.AppendLine(" " + DownButton.JavaScript_setEnabled() + "\n");
			sb.AppendLine("document.getElementById('" + EncodingPriorityList.ClientID + "').disabled = false;");
			// Refreshes the hidden field from the current list order, so switching to the custom
			// option saves the list as it is shown even if nothing was moved.
			sb.AppendLine("save();");
			sb.AppendLine("}");
			sb.AppendLine("}");


			sb.AppendLine("" + "</script" + ">");
			return sb.ToString();
		}

		private string JSGetCheckEnabledScript()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("document.getElementById('" + UpButton.ClientID + "').disabled = !checked;");
			sb.AppendLine("document.getElementById('" + DownButton.ClientID + "').disabled = !checked;");
			sb.AppendLine("document.getElementById('" + EncodingPriorityList.ClientID + "').disabled = !checked;");
			// Runs after the checkbox sets the enabled state, so the dropdown's current choice
			// gets the final say over whether the list is usable.
			sb.AppendLine("SetDdDisplayScript" + this.ClientID + "();");
			return sb.ToString();
		}


		#endregion

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			
			// The dependent controls stay enabled only while the dropdown value equals the custom
			// option's integer. Any other choice disables them.
			_DdDataSubmissionEncoding.ControlTestValue = ((int)SelectedLocaleEnum.CustomEncodingPriority).ToString();
			_DdDataSubmissionEncoding.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfNotControlTestValue;
			_DdDataSubmissionEncoding.DependChildCtrls.Add(_CustomEncodingPriority);
			_DdDataSubmissionEncoding.DependChildCtrls.Add(EncodingPriorityList);
			_DdDataSubmissionEncoding.DependChildCtrls.Add(UpButton);
			_DdDataSubmissionEncoding.DependChildCtrls.Add(DownButton);

			// The items must exist before the view state and posted values are applied, so they
			// are added during init.
			FillDataSubmissionEncoding();

			ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetSetDisplayScript(), false);
			
		}

		/// <summary>
		/// Enables or Disables a list and its up and down buttons
		/// </summary>
		private void EnableDisbaleList(bool Status)
		{
			UpButton.Enabled = Status;
			DownButton.Enabled = Status;
			EncodingPriorityList.Enabled = Status;
		}

		public override void SetValues()
		{
			_DdDataSubmissionEncoding.IsEnabled = SmartConfigSet.SmartDefault.Multinational.SelectedLocaleEnabled;
			_DdDataSubmissionEncoding.Value = SmartConfigSet.SmartDefault.Multinational.SelectedLocaleValue.ToString();
			// The stored order is escaped before it is placed in the hidden field. It is split
			// below in this escaped form, so the list shows the escaped entries.
			dataStatusOrder.Value = MimeZo.SecurityProvider.SecurityCommon.Escape(SmartConfigSet.SmartDefault.Multinational.EncPriorityValue);
			string[] prority;

			prority = new string[0];
			
			// The separator is checked in order: newline first, then comma. GetValues saves "\r\n"
			// turned into ",", so a saved value normally splits on commas. A value with neither
			// separator, for example a single entry, leaves prority empty, so the default list is
			// shown instead.
			if (!string.IsNullOrEmpty(dataStatusOrder.Value))
			{

				if (dataStatusOrder.Value.Contains("\n"))
				{
					prority = Convert.ToString(dataStatusOrder.Value).Split('\n');
				}
				else if (dataStatusOrder.Value.Contains(","))
				{
					prority = Convert.ToString(dataStatusOrder.Value).Split(',');
				}
			}
			
			//emptying the list
			EncodingPriorityList.Items.Clear();
			// The list starts disabled and is enabled only when stored entries exist and the saved
			// choice is the custom option. The defaults never leave it enabled here.
			EnableDisbaleList(false);
			if (prority.Length == 0)
			{
				DefaultEncodingPriority();//it will be filled with Default value
			}
			else
			{
				//arranging the codepage priority in the list
				foreach (string str in prority)
				{
					EncodingPriorityList.Items.Add(str);
				}
				//enable or disable the list and the up and down button
				if (SmartConfigSet.SmartDefault.Multinational.SelectedLocaleValue == (int)SelectedLocaleEnum.CustomEncodingPriority)
					EnableDisbaleList(true);
			}
			

			// On a printer with the setting disabled, the whole priority table is hidden, not just
			// disabled.
			if (IsPrinter && !SmartConfigSet.SmartDefault.Multinational.SelectedLocaleEnabled)
			{
				encodingPriority.Visible = false;
			}
			// Device properties mode shows the list only for the custom choice, and read-only
			// there (no up and down buttons).
			if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
			{
				if (SmartConfigSet.SmartDefault.Multinational.SelectedLocaleValue != (int)SelectedLocaleEnum.CustomEncodingPriority)
				{
					encodingPriority.Visible = false;
				}
				else
				{
					UpButton.Visible = DownButton.Visible = false;
				}
			}
			// When the dropdown is disabled, the priority entry is still added to the summary,
			// alongside the dropdown.
			if (!_DdDataSubmissionEncoding.IsEnabled)
			{
				AddToSummaryCollection(	_CustomEncodingPriority,
					true, "",
					_DdDataSubmissionEncoding, "",false);
			}
			AddToSummaryCollection(_DdDataSubmissionEncoding,
				true, "",
				_DdDataSubmissionEncoding, "",false);

			// The summary shows the order with commas in place of "\r\n". Any other choice removes
			// the priority entry from the summary.
			if (int.Parse(_DdDataSubmissionEncoding.Value) == (int)SelectedLocaleEnum.CustomEncodingPriority)
			{
				AddToSummaryCollection(	_CustomEncodingPriority,
					true, Common.GetString(dataStatusOrder.Value.Replace("\r\n", ",")),
					_DdDataSubmissionEncoding, "", false);         
			}
			else
			{
				RemoveFromSummaryCollection(_CustomEncodingPriority);
			}
			
			base.SetValues();
		}

		public override void GetValues()
		{
		

			// Same summary rules as SetValues, with false in place of true, so the summary here
			// reflects the posted values.
			if (!_DdDataSubmissionEncoding.IsEnabled)
			{
				AddToSummaryCollection(	_CustomEncodingPriority,
					false, "",
					_DdDataSubmissionEncoding, "",false);
			}
			AddToSummaryCollection(	_DdDataSubmissionEncoding,
				false, "",
				_DdDataSubmissionEncoding, "", false);

			if (int.Parse(_DdDataSubmissionEncoding.Value) == (int)SelectedLocaleEnum.CustomEncodingPriority)
			{
				AddToSummaryCollection(	_CustomEncodingPriority,
					false, Common.GetString(dataStatusOrder.Value.Replace("\r\n", ",")),
					_DdDataSubmissionEncoding, "", false);
			}
			else
			{
				RemoveFromSummaryCollection(_CustomEncodingPriority);
			}

			// The enabled flag and the value are saved from the dropdown's posted state. The
			// priority is then stored only for the custom option.
			SmartConfigSet.SmartDefault.Multinational.SelectedLocaleEnabled = _DdDataSubmissionEncoding.IsEnabled;

			SmartConfigSet.SmartDefault.Multinational.SelectedLocaleValue = int.Parse(_DdDataSubmissionEncoding.Value);

			if (int.Parse(_DdDataSubmissionEncoding.Value) == (int)SelectedLocaleEnum.CustomEncodingPriority)
			{
				SmartConfigSet.SmartDefault.Multinational.EncPriorityEnabled = _DdDataSubmissionEncoding.IsEnabled;
				// The line breaks posted from the hidden field are stored as commas, for example
				// "A\r\nB" becomes "A,B".
				SmartConfigSet.SmartDefault.Multinational.EncPriorityValue = dataStatusOrder.Value.Replace("\r\n", ",");
			}
			else
			{
				// Any non-custom choice clears the stored priority and its enabled flag, so the
				// priority is never kept alongside a fixed encoding.
				SmartConfigSet.SmartDefault.Multinational.EncPriorityEnabled = false;
				SmartConfigSet.SmartDefault.Multinational.EncPriorityValue = "";
			}

			base.GetValues();
		}

		
		private void FillDataSubmissionEncoding()
		{
			// Each item's value is the enum integer. The text is localized through LangID. The
			// order here is the order shown in the dropdown.
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.EN.ToString()), ((int)SelectedLocaleEnum.EN).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.SHIFT_JIS.ToString()), ((int)SelectedLocaleEnum.SHIFT_JIS).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.GB18030.ToString()), ((int)SelectedLocaleEnum.GB18030).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.EUC_KR.ToString()), ((int)SelectedLocaleEnum.EUC_KR).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.BIG5.ToString()), ((int)SelectedLocaleEnum.BIG5).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.ISO_8859_2.ToString()), ((int)SelectedLocaleEnum.ISO_8859_2).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.ISO_8859_15.ToString()), ((int)SelectedLocaleEnum.ISO_8859_15).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.ISO_8859_5.ToString()), ((int)SelectedLocaleEnum.ISO_8859_5).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.ISO_8859_7.ToString()), ((int)SelectedLocaleEnum.ISO_8859_7).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.CP866.ToString()), ((int)SelectedLocaleEnum.CP866).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.CP1251.ToString()), ((int)SelectedLocaleEnum.CP1251).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.WINDOWS_1252.ToString()), ((int)SelectedLocaleEnum.WINDOWS_1252).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.CZECH_CP852.ToString()), ((int)SelectedLocaleEnum.CZECH_CP852).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.CYRILLIC_CP866.ToString()), ((int)SelectedLocaleEnum.CYRILLIC_CP866).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.Estonian_CP775.ToString()), ((int)SelectedLocaleEnum.Estonian_CP775).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.Greek_CP869.ToString()), ((int)SelectedLocaleEnum.Greek_CP869).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.Korean_CP949.ToString()), ((int)SelectedLocaleEnum.Korean_CP949).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.Latin1_ISO_8859_1.ToString()), ((int)SelectedLocaleEnum.Latin1_ISO_8859_1).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.Latin2_ISO_8859_2.ToString()), ((int)SelectedLocaleEnum.Latin2_ISO_8859_2).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.PC_Multi850_Europe.ToString()), ((int)SelectedLocaleEnum.PC_Multi850_Europe).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.Turkish_CP857.ToString()), ((int)SelectedLocaleEnum.Turkish_CP857).ToString()), true);
			_DdDataSubmissionEncoding.AddItem(new ListItem(GetVelvelinEnumAttributeString(typeof(SelectedLocaleEnum).AssemblyQualifiedName, SelectedLocaleEnum.CustomEncodingPriority.ToString()), ((int)SelectedLocaleEnum.CustomEncodingPriority).ToString()), true);
		}

		/// <summary>
		/// Used only when the stored priority yields no entries. These strings are the list's text
		/// and values, and are what save() writes into the hidden field.
		/// </summary>
		private void DefaultEncodingPriority()
		{

				EncodingPriorityList.Items.Add("ISO-8859-15");
				EncodingPriorityList.Items.Add("UTF-8");
				EncodingPriorityList.Items.Add("ASCII");
				EncodingPriorityList.Items.Add("Shift-JIS");
				EncodingPriorityList.Items.Add("GB18030");
				EncodingPriorityList.Items.Add("ISO-8859-5");
				EncodingPriorityList.Items.Add("ISO-8859-7");
				EncodingPriorityList.Items.Add("CP866");
				EncodingPriorityList.Items.Add("CP1251");
				EncodingPriorityList.Items.Add("ISO-8859-2");
				EncodingPriorityList.Items.Add("EUC-KR");
				EncodingPriorityList.Items.Add("BIG5");
		}

		private string GetVelvelinEnumAttributeString(string sAssemblyQualifiedName, string sEnumValue)
		{
			return CwwEnumHelper.GetCwwEnumFieldAttributeString(sAssemblyQualifiedName, sEnumValue, LangID, GS);
		}

		/// <summary>
		/// Contains java script that is required
		/// </summary>
		private string GetSetDisplayScript()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("<" + "script type=\"text/javascript\" language=\"javascript\"" + ">");
			sb.AppendLine(JSSave());
			sb.AppendLine(JSMoveUp());
			sb.AppendLine(JSMoveDown());
			
			sb.AppendLine("" + "</script" + ">");
			return sb.ToString();
		}


		/// <summary>
		/// Java script to move a entry in the list up
		/// </summary>
		private string JSMoveUp()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("function moveUp()");
			sb.AppendLine("{");
			sb.AppendLine("     var selectedIndex;");
			sb.AppendLine("     var text;");
			sb.AppendLine("     var value;");
			sb.AppendLine("");
			// Swaps the selected entry's text and value with the one above it rather than moving
			// the option element, then moves the selection along so repeated clicks keep moving
			// the same entry. The index > 0 guard leaves the top entry, and a list with no
			// selection (index -1), untouched.
			sb.AppendLine("     selectedIndex = document.forms[0]." + EncodingPriorityList.ClientID + ".selectedIndex;");
			sb.AppendLine(" if (selectedIndex > 0) {");
			sb.AppendLine("value = document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex].value;");
			sb.AppendLine("text = document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex].text;");
			sb.AppendLine("document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex].value = document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex - 1].value;");
			sb.AppendLine("document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex].text = document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex - 1].text;");
			sb.AppendLine("document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex - 1].value = value;");
			sb.AppendLine("document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex - 1].text = text;");
			sb.AppendLine("document.forms[0]." + EncodingPriorityList.ClientID + ".selectedIndex--;");
			// The hidden field must be rewritten after every swap, because the list order itself
			// is not what GetValues reads.
			sb.AppendLine("save();");
			sb.AppendLine("}");

			
			sb.AppendLine("}");

			return sb.ToString();
		}

		/// <summary>
		/// Java script to move a entry in the list down
		/// </summary>
		private string JSMoveDown()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("function moveDown()");
			sb.AppendLine("{");
			sb.AppendLine("     var selectedIndex;");
			sb.AppendLine("     var text;");
			sb.AppendLine("     var value;");
			sb.AppendLine("");
			sb.AppendLine("     selectedIndex = document.forms[0]." + EncodingPriorityList.ClientID + ".selectedIndex;");
			// Mirror of moveUp: the bound stops the last entry from being swapped past the end of
			// the list.
			sb.AppendLine(" if (selectedIndex < document.forms[0]." + EncodingPriorityList.ClientID + ".length - 1) {");
			sb.AppendLine("value = document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex].value;");
			sb.AppendLine("text = document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex].text;");
			sb.AppendLine("document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex].value = document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex + 1].value;");
			sb.AppendLine("document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex].text = document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex + 1].text;");
			sb.AppendLine("document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex + 1].value = value;");
			sb.AppendLine("document.forms[0]." + EncodingPriorityList.ClientID + ".options[selectedIndex + 1].text = text;");
			sb.AppendLine("document.forms[0]." + EncodingPriorityList.ClientID + ".selectedIndex++;");
			sb.AppendLine("save();");
			sb.AppendLine("}");      
			sb.AppendLine("}");

			return sb.ToString();
		}

		/// <summary>
		/// Java Script to save the order of the entry in a hidden field
		/// </summary>
		private string JSSave()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("");
			sb.AppendLine("function save() {");
			sb.AppendLine("var statusOrderString;");
			sb.AppendLine("var i;");
			sb.AppendLine("statusOrderString = \"\";");
			sb.AppendLine("for (i = 0; i < document.forms[0]." + EncodingPriorityList.ClientID + ".length; i++) ");
			sb.AppendLine("{");
			// Joins the option values with newlines, then drops the final newline. For the entries
			// A, B, C the hidden field becomes "A\nB\nC", which SetValues splits on '\n' when the
			// page is loaded again.
			sb.AppendLine("statusOrderString = statusOrderString + document.forms[0]." + EncodingPriorityList.ClientID + ".options[i].value + \"\\n\";");
			sb.AppendLine("}");
			// The hidden field, not the list box, carries the order back to the server. The list
			// box posts only its selection.
			sb.AppendLine("document.forms[0]." + dataStatusOrder.ClientID + ".value = statusOrderString.substr(0, statusOrderString.length - 1);");
			sb.AppendLine("}");
			return sb.ToString();
		}
		

	}
}
