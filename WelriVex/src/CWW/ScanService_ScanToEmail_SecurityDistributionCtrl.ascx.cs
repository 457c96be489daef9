using System;
using System.Text;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{

	public partial class Devices_ConfigSets_ScanService_ScanToEmail_SecurityDistributionCtrl : CWWConfigSetBaseCtrl
	{
		#region

		/// <summary>
		/// One builder is shared by the script methods; each resets Length to 0 first, so only the
		/// string from the latest call is valid.
		/// </summary>
		private StringBuilder m_sb = new StringBuilder();

		/// <summary>
		/// These limits are strings because they are pasted straight into label text and generated
		/// JavaScript.
		/// </summary>
		private const string MAX_DNS_NAME_LENGTH = "64";
		private const string MAX_DOMAINS = "50";

		protected void Page_Load(object sender, EventArgs e)
		{
            RegisterJavaScript();
		}

		#endregion

		#region control life cycle

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			_DomainFilter.AddItem(new System.Web.UI.WebControls.ListItem("SDE_OFF", DomainFilter.Disabled.ToString()), true);
			_DomainFilter.AddItem(new System.Web.UI.WebControls.ListItem("SDE_ALLOW_DOMAINS_HIGH", DomainFilter.Enable.ToString()), true);
			_DomainFilter.AddItem(new System.Web.UI.WebControls.ListItem("SDE_BLOCK_DOMAINS", DomainFilter.Disable.ToString()), true);

			// add items to _PreventManualEntry
			_PreventManualEntry.AddItem(new System.Web.UI.WebControls.ListItem("SDE_YES_HIGHER_SECURITY", Boolean.TrueString), true);
			_PreventManualEntry.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO", Boolean.FalseString), true);

			_EmailFiltering.AddItem(new System.Web.UI.WebControls.ListItem("SDE_YES", Boolean.TrueString), true);
			_EmailFiltering.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO_HIGHER_SECURITY", Boolean.FalseString), true);

			// The label reads like "Domain list (50 max)", with the two words taken from the
			// current language.
			domainListLabel.Text = LangObject.getString(LangID, "SDE_DOMAIN_LIST") + " (" + MAX_DOMAINS + " " + LangObject.getString(LangID, "SDE_MAX") + ")";
			_DomainListGroup.AddCtrlToCustomControl(DomainListTable4);

			// In device-properties mode the list is shown read-only, so the controls for adding
			// and removing names are hidden.
			if (ModeType == ModeType.DeviceProperties)
			{
				newDomainLabel.Visible = false;
				_NewDomain.Visible = false;
				imageButtonAvailableAdd.Visible = false;
				imageButtonAvailableDelete.Visible = false;
				imageButtonAvailableDeleteAll.Visible = false;
			}
		}

		#endregion

		#region public method

		public override void SetValues()
		{
			base.SetValues();

			#region _DomainFilter

			_DomainFilter.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.DomainFilterEnabled;
			_DomainFilter.Value = ((DomainFilter)SmartConfigSet.SmartScanService.ScanToEmail.DomainFilterValue).ToString();

			#endregion

			#region _DomainList

			_DomainList.Enabled = SmartConfigSet.SmartScanService.ScanToEmail.DomainListEnabled;
			if (_DomainList.Enabled)
			{
				string domainList = SmartConfigSet.SmartScanService.ScanToEmail.DomainListValue;
				if (!String.IsNullOrEmpty(domainList))
				{
					// The stored value is comma-separated, e.g. "a.com,b.org" gives two list
					// items; items are appended, not replaced.
					string[] domainListSplit = domainList.Split(new char[] { ',' });
					foreach (string s in domainListSplit)
					{
						_DomainList.Items.Add(new System.Web.UI.WebControls.ListItem(s, s));
					}
				}
				_DomainListGroup.IsEnabled = true;
				// The group keeps the raw comma-separated string; GetValues writes this back, not
				// the list box items.
				_DomainListGroup.Value = domainList;
			}
			else
			{
				_DomainListGroup.IsEnabled = false;
			}

			#endregion

			#region _PreventManualEntry

			_PreventManualEntry.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.PreventManualEntryEnabled;
			_PreventManualEntry.Value = SmartConfigSet.SmartScanService.ScanToEmail.PreventManualEntryValue.ToString();

			#endregion

			#region _EmailFiltering

			_EmailFiltering.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.EmailFilteringEnabled;
			_EmailFiltering.Value = SmartConfigSet.SmartScanService.ScanToEmail.EmailFilteringValue.ToString();

			#endregion

			// Add to summary collection
			AddToSummaryCollection(_DomainFilter, true, "", null, "", false);
			AddToSummaryCollection(_DomainListGroup, true, "", null, "", false);
			AddToSummaryCollection(_PreventManualEntry, true, "", null, "", false);
			AddToSummaryCollection(_EmailFiltering, true, "", null, "", false);
		}

		public override void GetValues()
		{

			// Add to change collection before getting any values from controls, 
			// so we can keep the old values of controls

			// Add to summary collection
			AddToSummaryCollection(_DomainFilter, false, "", null, "", false);
			AddToSummaryCollection(_DomainListGroup, false, "", null, "", false);
			AddToSummaryCollection(_PreventManualEntry, false, "", null, "", false);
			AddToSummaryCollection(_EmailFiltering, false, "", null, "", false);

			#region _DomainFilter

			SmartConfigSet.SmartScanService.ScanToEmail.DomainFilterEnabled = _DomainFilter.IsEnabled;
			if (SmartConfigSet.SmartScanService.ScanToEmail.DomainFilterEnabled)
			{
				// The value is written only while the filter is enabled; otherwise the previous
				// value stays in the config set.
				SmartConfigSet.SmartScanService.ScanToEmail.DomainFilterValue = (int)Enum.Parse(typeof(DomainFilter), _DomainFilter.Value);
			}

			#endregion

			#region _DomainList

			SmartConfigSet.SmartScanService.ScanToEmail.DomainListEnabled = _DomainListGroup.IsEnabled;
			if (SmartConfigSet.SmartScanService.ScanToEmail.DomainListEnabled)
			{
				SmartConfigSet.SmartScanService.ScanToEmail.DomainListValue = _DomainListGroup.Value;
			}

			#endregion

			#region _PreventManualEntry

			SmartConfigSet.SmartScanService.ScanToEmail.PreventManualEntryEnabled = _PreventManualEntry.IsEnabled;
			if (_PreventManualEntry.IsEnabled)
			{
				// bool.Parse accepts the TrueString or FalseString values added in OnInit and
				// throws on anything else.
				SmartConfigSet.SmartScanService.ScanToEmail.PreventManualEntryValue = bool.Parse(_PreventManualEntry.Value);
			}

			#endregion

			#region _EmailFiltering

			SmartConfigSet.SmartScanService.ScanToEmail.EmailFilteringEnabled = _EmailFiltering.IsEnabled;
			if (_EmailFiltering.IsEnabled)
			{
				SmartConfigSet.SmartScanService.ScanToEmail.EmailFilteringValue = bool.Parse(_EmailFiltering.Value);
			}

			#endregion

			// Call apply method of ConfigSet class
			base.GetValues();
		}

		public override bool HasErrors()
		{
			// Apply results from the config set must be loaded before the base check reads them.
			SetResults(SmartConfigSet.SmartScanService.ScanToEmail.ConfigSetApplyResult);
			return base.HasErrors();
		}

		/// <summary>
		/// Register Javascript here
		/// </summary>
		private void RegisterJavaScript()
		{
			// Register javascript DnsNameValidation()
			if (!this.Page.ClientScript.IsClientScriptBlockRegistered("DnsNameValidation"))
			{
				this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(),
					"DnsNameValidation", Common.JavaScript_DnsNameValidation());
			}

			// Register javaScript btnAdd_OnClick()
			if (!this.Page.ClientScript.IsClientScriptBlockRegistered("btnAdd_OnClick"))
			{
				this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(),
					"btnAdd_OnClick", JavaScript_BtnAdd_OnClick());
			}

			// Register javaScript btnDelete_OnClick()
			if (!this.Page.ClientScript.IsClientScriptBlockRegistered("btnDelete_OnClick"))
			{
				this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(),
					"btnDelete_OnClick", JavaScript_BtnDelete_OnClick());
			}

			// Register javaScript btnDeleteAll_OnClick()
			if (!this.Page.ClientScript.IsClientScriptBlockRegistered("btnDeleteAll_OnClick"))
			{
				this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(),
					"btnDeleteAll_OnClick", JavaScript_BtnDeleteAll_OnClick());
			}
		}

		public string JavaScript_BtnDeleteAll_OnClick()
		{
			m_sb.Length = 0;

			m_sb.AppendLine("<script language='javascript'>");
			m_sb.AppendLine("function btnDeleteAll_OnClick()");
			m_sb.AppendLine("{");
			// Options are removed from index 0 until the list is empty, since each removal shifts
			// the rest down.
			m_sb.AppendLine("   while(document.forms[0]." + _DomainList.ClientID + ".length > 0)");
			m_sb.AppendLine("   {");
			m_sb.AppendLine("     document.forms[0]." + _DomainList.ClientID + ".options[0] = null;");
			m_sb.AppendLine("   }");

			// The hidden field named by the group's HidValueID attribute carries the comma-joined
			// list back to the server, so it must be cleared along with the visible options.
			m_sb.AppendLine("   var domains = $get($get('" + _DomainListGroup.ClientID + "').getAttribute('HidValueID')).value");
			m_sb.AppendLine("   if((domains != null) && (domains.length > 0))");
			m_sb.AppendLine("\t{");
			m_sb.AppendLine("       $get($get('" + _DomainListGroup.ClientID + "').getAttribute('HidValueID')).value = \"\";");
			m_sb.AppendLine("   }");
			m_sb.AppendLine("}");
			m_sb.AppendLine("</script>");

			return m_sb.ToString();
		}

		public string JavaScript_BtnDelete_OnClick()
		{
			m_sb.Length = 0;

			m_sb.AppendLine("<script language='javascript'>");
			m_sb.AppendLine("function btnDelete_OnClick()");
			m_sb.AppendLine("{");
			// The hidden field is rebuilt from the options left unselected; assigning the array
			// writes its items joined by commas, the same format SetValues splits.
			m_sb.AppendLine("   $get($get('" + _DomainListGroup.ClientID + "').getAttribute('HidValueID')).value = \"\";");
			m_sb.AppendLine("\tvar domainsArray = new Array();");
			m_sb.AppendLine("\tvar indexesToDelete = new Array();");
			m_sb.AppendLine("   for (var i=0; i < document.forms[0]." + _DomainList.ClientID + ".length; i++)");
			m_sb.AppendLine("\t{");
			m_sb.AppendLine("\t    if (document.forms[0]." + _DomainList.ClientID + ".options[i].selected)");
			m_sb.AppendLine("\t\t{");
			m_sb.AppendLine("           indexesToDelete[indexesToDelete.length] = i;");
			m_sb.AppendLine("       }");
			m_sb.AppendLine("       else");
			m_sb.AppendLine("       {");
			m_sb.AppendLine("           domainsArray[domainsArray.length] = document.forms[0]." + _DomainList.ClientID + ".options[i].value");
			m_sb.AppendLine("       }");
			m_sb.AppendLine("   }");
			m_sb.AppendLine("   $get($get('" + _DomainListGroup.ClientID + "').getAttribute('HidValueID')).value = domainsArray;");
			// Selected options are removed from the highest index down, so earlier removals do not
			// shift the indexes still to be removed.
			m_sb.AppendLine("   for (var i=indexesToDelete.length - 1; i >= 0; i--)");
			m_sb.AppendLine("\t{");
			m_sb.AppendLine("\t    if(i < document.forms[0]." + _DomainList.ClientID + ".length)");
			m_sb.AppendLine("\t    {");
			m_sb.AppendLine("\t\t    document.forms[0]." + _DomainList.ClientID + ".options[indexesToDelete[i]] = null;");
			m_sb.AppendLine("\t    }");
			m_sb.AppendLine("\t}");
			m_sb.AppendLine("}");
			m_sb.AppendLine("</script>");

			return m_sb.ToString();
		}

		public string JavaScript_BtnAdd_OnClick()
		{
			m_sb.Length = 0;

			m_sb.AppendLine("<script language='javascript'>");
			m_sb.AppendLine("function btnAdd_OnClick()");
			m_sb.AppendLine("{");
			m_sb.AppendLine("   var newDomain = document.forms[0]." + _NewDomain.ClientID + ".value;");
			// This limit is written as the literal 50 and only matches MAX_DOMAINS by hand; change
			// both together.
			m_sb.AppendLine("   if(document.forms[0]." + _DomainList.ClientID + ".length >= 50)");
			m_sb.AppendLine("   {");
			m_sb.AppendLine("       alert(\"" + String.Format(LangObject.getString(LangID, "SDE_MAXIMUM_FMTSTR_VALUES"), MAX_DOMAINS) + "\");");
			m_sb.AppendLine("       return;");
			m_sb.AppendLine("   }");
			m_sb.AppendLine("   if(!DnsNameValidation(newDomain))");
			m_sb.AppendLine("   {");
			m_sb.AppendLine("       alert(\"" + LangObject.getString(LangID, "SDE_INVALID_DNS_NAME") + "\");");
			m_sb.AppendLine("       return;");
			m_sb.AppendLine("   }");
			// The length check runs after DnsNameValidation, so an invalid name gets the
			// invalid-name message even when it is also too long.
			m_sb.AppendLine("   if(newDomain.length > " + MAX_DNS_NAME_LENGTH + ")");
			m_sb.AppendLine("   {");
			m_sb.AppendLine("       alert(\"" + String.Format(LangObject.getString(LangID, "SDE_FIELD_LIMITED_FMTSTR"), MAX_DNS_NAME_LENGTH) + "\");");
			m_sb.AppendLine("       return;");
			m_sb.AppendLine("   }");
			m_sb.AppendLine("   for (var i=0; i < document.forms[0]." + _DomainList.ClientID + ".length; i++)");
			m_sb.AppendLine("\t{");
			// The duplicate check is an exact string match, so names differing only in case are
			// both accepted.
			m_sb.AppendLine("\t    if (document.forms[0]." + _DomainList.ClientID + ".options[i].value == newDomain)");
			m_sb.AppendLine("\t\t{");
			m_sb.AppendLine("           alert(\"" + LangObject.getString(LangID, "SDE_DNS_NAME_ALREADY") + "\");");
			m_sb.AppendLine("           return;");
			m_sb.AppendLine("\t\t}");
			m_sb.AppendLine("   }");
			m_sb.AppendLine("   var indexToAdd = document.forms[0]." + _DomainList.ClientID + ".length;");
			m_sb.AppendLine("   document.forms[0]." + _DomainList.ClientID + ".options[indexToAdd] = new Option(newDomain, newDomain, false, false);\n");

			// The hidden field is extended with a comma separator, or started fresh when empty,
			// keeping it equal to the option list joined by commas, e.g. "a.com" plus "b.org"
			// gives "a.com,b.org".
			m_sb.AppendLine("   var domains = $get($get('" + _DomainListGroup.ClientID + "').getAttribute('HidValueID')).value");
			m_sb.AppendLine("   if((domains != null) && (domains.length > 0))");
			m_sb.AppendLine("\t{");
			m_sb.AppendLine("       $get($get('" + _DomainListGroup.ClientID + "').getAttribute('HidValueID')).value = domains + \",\" + newDomain;");
			m_sb.AppendLine("   }");
			m_sb.AppendLine("   else");
			m_sb.AppendLine("   {");
			m_sb.AppendLine("       $get($get('" + _DomainListGroup.ClientID + "').getAttribute('HidValueID')).value = newDomain;");
			m_sb.AppendLine("   }");

			// The list may render disabled when the domain list was stored empty; adding a name
			// re-enables it so its options are posted.
			m_sb.AppendLine("   document.forms[0]." + _DomainList.ClientID + ".disabled=false;");
			m_sb.AppendLine("}");
			m_sb.AppendLine("</script>");

			return m_sb.ToString();
		}

		#endregion
	}
}
