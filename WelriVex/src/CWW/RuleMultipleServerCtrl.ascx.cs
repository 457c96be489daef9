using System;
using System.Linq;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web.UI.WebControls;
using System.Web.UI;
using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW
{ 
	public partial class Devices_ConfigSets_ScanService_EmbeddedFax_RuleMultipleServerCtrl : CWWConfigSetBaseCtrl
	{
		/// <summary>
		/// Each of the five rule controls copies its own values before base.GetValues runs.
		/// </summary>
		public override void GetValues()
		{
			_Rule1.GetValues();
			_Rule2.GetValues();
			_Rule3.GetValues();
			_Rule4.GetValues();
			_Rule5.GetValues();
			base.GetValues();
		}
		
		/// <summary>
		/// The results of the rule checks are discarded, so only base.HasErrors decides the
		/// returned value.
		/// </summary>
		public override bool HasErrors()
		{
			_Rule1.HasErrors();
			_Rule2.HasErrors();
			_Rule3.HasErrors();
			_Rule4.HasErrors();
			_Rule5.HasErrors();
			return base.HasErrors();
		}

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The value of each item is the integer of an SdiRuleNameEnable member. NoRuleSelected
            // stands for "no forwarding" and is listed first.
            _DdForwardingRule1.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO_FAX_FORWARDING", ((int)SdiRuleNameEnable.NoRuleSelected).ToString()));
            _DdForwardingRule1.AddItem(new System.Web.UI.WebControls.ListItem("SDE_RULE_1", ((int)SdiRuleNameEnable.First).ToString()));
            _DdForwardingRule1.AddItem(new System.Web.UI.WebControls.ListItem("SDE_RULE_2", ((int)SdiRuleNameEnable.Second).ToString()));
            _DdForwardingRule1.AddItem(new System.Web.UI.WebControls.ListItem("SDE_RULE_3", ((int)SdiRuleNameEnable.Third).ToString()));
            _DdForwardingRule1.AddItem(new System.Web.UI.WebControls.ListItem("SDE_RULE_4", ((int)SdiRuleNameEnable.Fourth).ToString()));
            _DdForwardingRule1.AddItem(new System.Web.UI.WebControls.ListItem("SDE_RULE_5", ((int)SdiRuleNameEnable.Fifth).ToString()));
        }
	}
}
