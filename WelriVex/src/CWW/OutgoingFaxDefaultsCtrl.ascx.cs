using System;
using System.Text;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web.UI.WebControls;
using System.Web.UI;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.TypeDef;

namespace Obrefen.CWW
{ 
	public partial class Devices_ConfigSets_ScanService_EmbeddedFax_OutgoingFaxDefaultsCtrl : CWWConfigSetBaseCtrl
	{
		/// <summary>
		/// Copies the edited fields back into the stored configuration. The summary entries are
		/// recorded before any value is written, and base.GetValues runs last, after every field
		/// has been stored.
		/// </summary>
		public override void GetValues()
		{
			AddToSummaryCollection(_TxtAutomaticRedialAttempts, false);
			AddToSummaryCollection(_DdSendHeaderTextEnable, false);
			AddToSummaryCollection(_TxtSendHeaderText, false);
			AddToSummaryCollection(_DdBatchSendEnable, false);
			
			SmartConfigSet.SmartScanService.EmbeddedFax.AutomaticRedialAttemptsEnabled = _TxtAutomaticRedialAttempts.IsEnabled; 
			// Convert.ToInt16 throws on text that is not a number or lies outside -32768..32767,
			// so an entry like "40000" fails here instead of being stored.
			SmartConfigSet.SmartScanService.EmbeddedFax.AutomaticRedialAttemptsValue = Convert.ToInt16(_TxtAutomaticRedialAttempts.Value); 
			SmartConfigSet.SmartScanService.EmbeddedFax.BatchSendEnableEnabled = _DdBatchSendEnable.IsEnabled;
			SmartConfigSet.SmartScanService.EmbeddedFax.BatchSendEnableValue = _DdBatchSendEnable.BoolValue;   
			SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextEnableEnabled = _DdSendHeaderTextEnable.IsEnabled; 
            // int.Parse throws when the dropdown value is not numeric. A value matching neither
            // case leaves SendHeaderTextEnableValue as it was.
            int headerTextEnable = int.Parse(_DdSendHeaderTextEnable.Value);
            switch (headerTextEnable)
            {
                case (int)HeaderTextEnable.Enable:
                    SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextEnableValue = true;
                    break;
                case (int)HeaderTextEnable.Disable:
                    SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextEnableValue = false;
                    break;
            }

            // The header text is kept only when header text is enabled and its own field is
            // enabled. In every other case it is cleared to an empty string and flagged as
            // disabled, so stale text is not saved.
            if (_DdSendHeaderTextEnable.Value == ((int)HeaderTextEnable.Enable).ToString())
            {
                if(_TxtSendHeaderText.IsEnabled)
                {
                    SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextEnabled = true;
                    SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextValue = _TxtSendHeaderText.Value;
                }
                else
                    {
                    SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextEnabled = false;
                    SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextValue = string.Empty;    
                    }
            }
            else
            {
                SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextEnabled = false;
                SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextValue = string.Empty;
            }

            base.GetValues();
		}

        /// <summary>
        /// The script is registered under a key that includes ClientID, so each instance of this
        /// control registers its own copy and a repeated registration with the same key adds
        /// nothing more.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "EnableDisableSendHeaderText" + this.ClientID, EnableDisableSendHeaderText(), false);
            _DdSendHeaderTextEnable.AddControlAttrib("onchange", "EnableDisableSendHeaderText(this);return false;");
        }
		
		public override bool HasErrors()
		{
			return base.HasErrors();
		}

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // The item values come from HeaderTextEnable, and GetValues, SetValues and the client
            // script all compare against these same strings, so all of them must stay in step.
            _DdSendHeaderTextEnable.AddItem(new ListItem("SDE_YES", ((int)HeaderTextEnable.Enable).ToString()));
            _DdSendHeaderTextEnable.AddItem(new ListItem("SDE_NO", ((int)HeaderTextEnable.Disable).ToString()));
            // The dependent header text field is disabled whenever the dropdown holds "2". This
            // only matches the Disable item if HeaderTextEnable.Disable is 2.
            _DdSendHeaderTextEnable.ControlTestValue = "2";
            _DdSendHeaderTextEnable.ControlTestValueAction = CWW.Controls.ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            _DdSendHeaderTextEnable.DependChildCtrls.Add(_TxtSendHeaderText);
        }
		
		/// <summary>
		/// Loads the stored configuration into the fields. The summary entries are recorded first,
		/// and base.SetValues runs last.
		/// </summary>
		public override void SetValues()
		{
			AddToSummaryCollection(_TxtAutomaticRedialAttempts, true);
			AddToSummaryCollection(_DdSendHeaderTextEnable, true);
			AddToSummaryCollection(_TxtSendHeaderText, true);
			AddToSummaryCollection(_DdBatchSendEnable, true);
			
			_TxtAutomaticRedialAttempts.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.AutomaticRedialAttemptsEnabled;
			// A printer always shows its stored redial count. Otherwise the stored count is shown
			// only when the setting is enabled, and a disabled setting shows 10.
			if (this.IsPrinter)
			{
				_TxtAutomaticRedialAttempts.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.AutomaticRedialAttemptsValue); 
			}
			else if (SmartConfigSet.SmartScanService.EmbeddedFax.AutomaticRedialAttemptsEnabled == true)
			{
				_TxtAutomaticRedialAttempts.Value = Convert.ToString(SmartConfigSet.SmartScanService.EmbeddedFax.AutomaticRedialAttemptsValue);
			}
			else
			{
				_TxtAutomaticRedialAttempts.Value = "10";
			}
			_DdBatchSendEnable.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.BatchSendEnableEnabled;
			_DdBatchSendEnable.BoolValue = SmartConfigSet.SmartScanService.EmbeddedFax.BatchSendEnableValue;  
			_DdSendHeaderTextEnable.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextEnableEnabled;

            if (SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextEnableValue == true)
            {
                _DdSendHeaderTextEnable.Value = ((int)HeaderTextEnable.Enable).ToString();
            }
            else
            {
                _DdSendHeaderTextEnable.Value = ((int)HeaderTextEnable.Disable).ToString();
            }

            // When the header text field is disabled it is shown empty, whatever text is stored.
            _TxtSendHeaderText.IsEnabled = SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextEnabled;
            if (_TxtSendHeaderText.IsEnabled)
            {
                _TxtSendHeaderText.Value = SmartConfigSet.SmartScanService.EmbeddedFax.SendHeaderTextValue;
            }
            else
            {
                _TxtSendHeaderText.Value = string.Empty;
            }

            base.SetValues();
		}

        /// <summary>
        /// Builds the client function that turns the header text field on or off when the dropdown
        /// changes. The element ids are written in full, so they only match when the control sits
        /// at that exact place in the page tree.
        /// </summary>
        private string EnableDisableSendHeaderText()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function EnableDisableSendHeaderText(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("var index  = ctrl.selectedIndex;");
            sb.AppendLine("var SelValue = ctrl.options[index].value;");

            // Edit mode also toggles the enable checkbox and the field labels. Other modes address
            // ids with a MasterPage prefix and change only the text box.
            if (ModeType == CWW.Controls.ModeType.ConfigSetEdit)
            {
                sb.AppendLine("   if (SelValue == " + ((int)HeaderTextEnable.Enable).ToString() + " ) ");
                sb.AppendLine("   {");
                sb.AppendLine("document.getElementById('ConfigSetTabCtrl1_DTabs_EmbeddedFaxCtrl1_OutgoingFaxDefaultsCtrl__TxtSendHeaderText__TxtSendHeaderText_chkEnabled').disabled = false; ");
                sb.AppendLine("   }");
                sb.AppendLine("   else");
                sb.AppendLine("   {");
                sb.AppendLine("document.getElementById('ConfigSetTabCtrl1_DTabs_EmbeddedFaxCtrl1_OutgoingFaxDefaultsCtrl__TxtSendHeaderText__TxtSendHeaderText_chkEnabled').disabled = true; ");
                sb.AppendLine("document.getElementById('ConfigSetTabCtrl1_DTabs_EmbeddedFaxCtrl1_OutgoingFaxDefaultsCtrl__TxtSendHeaderText_ctl02').disabled = true; ");
                sb.AppendLine("document.getElementById('ConfigSetTabCtrl1_DTabs_EmbeddedFaxCtrl1_OutgoingFaxDefaultsCtrl__TxtSendHeaderText__TxtSendHeaderText_chkEnabled').checked = false; ");
                sb.AppendLine("document.getElementById('ConfigSetTabCtrl1_DTabs_EmbeddedFaxCtrl1_OutgoingFaxDefaultsCtrl__TxtSendHeaderText_ctl02').value = ''; ");
                sb.AppendLine(" Label.Set(document.getElementById('" + _TxtSendHeaderText.ControlID + "').getAttribute('LabelID'), 'disable')");
                sb.AppendLine(" Label.Set(document.getElementById('" + _TxtSendHeaderText.ClientID + "').getAttribute('LabelID'), 'disable')");
                sb.AppendLine("   }");
            }
            else
            {
                sb.AppendLine("   if (SelValue == " + ((int)HeaderTextEnable.Enable).ToString() + " ) ");
                sb.AppendLine("   {");
                sb.AppendLine("document.getElementById('MasterPage_mFr_ConfigSetTabCtrl1_DTabs_EmbeddedFaxCtrl1_OutgoingFaxDefaultsCtrl__TxtSendHeaderText_ctl02').disabled = false; ");
                sb.AppendLine("   }");
                sb.AppendLine("   else");
                sb.AppendLine("   {");
                sb.AppendLine("document.getElementById('MasterPage_mFr_ConfigSetTabCtrl1_DTabs_EmbeddedFaxCtrl1_OutgoingFaxDefaultsCtrl__TxtSendHeaderText_ctl02').disabled = true; ");
                sb.AppendLine("document.getElementById('MasterPage_mFr_ConfigSetTabCtrl1_DTabs_EmbeddedFaxCtrl1_OutgoingFaxDefaultsCtrl__TxtSendHeaderText_ctl02').value = ''; ");
                sb.AppendLine("   }");
            }
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }
	}
}
