using System;
using System.Web;
using System.Collections.Specialized;
using System.Web.UI.WebControls;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.Data.Conversion;

namespace Obrefen.CWW
{
	/// <summary>
	/// Confirmation page for deleting the print control rules whose IDs were chosen earlier and
	/// stored in session under PrintControlRules_SelectedItems.
	/// </summary>
	public class PrintControlRuleConfirmDelete : CWWBasePage
	{
		protected MasterPageAdmin MasterPage;
		protected BoundBox BoundBox1;
		protected BoundBox_Head BoundBox_Head1;
		protected BoundBox_Body BoundBox_Body1;
		protected TableRow PageErrorRow;
		protected StyledLabel StyledLabel1;
		protected TableRow DeleteWarningRow;
		protected StyledLabel labelDeleteWarning;
		protected ButtonContainer Buttoncontainer1;
		protected StyledButton btnConfirm;
		protected StyledButton StyledButton1;
        private StringCollection m_SelectedRules;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Both the session entry and its inner collection are checked, so m_SelectedRules
			// stays null unless a usable list exists.
			if (HttpContext.Current.Session["PrintControlRules_SelectedItems"] != null && 
				((XDMStringCollection)HttpContext.Current.Session["PrintControlRules_SelectedItems"]).stringCollection != null)
			{
				m_SelectedRules = ((XDMStringCollection)HttpContext.Current.Session["PrintControlRules_SelectedItems"]).stringCollection;
			}

			// The selection is read on every request, including postbacks, because
			// btnConfirm_Click needs it and it is not kept in view state.
			if (!Page.IsPostBack == true)
			{
				if (m_SelectedRules != null)
				{
					int ruleCount = m_SelectedRules.Count;
					this.labelDeleteWarning.Text = string.Format(LangObject.getStringByEnumName(LangID,"SDE_CONFIRM_DELETE_FMTSTR15"),ruleCount.ToString());
				}
				else
				{
					// With no selection the page shows only the error row and hides the confirm
					// button, so nothing can be deleted.
					this.PageErrorRow.Visible = true;
					this.DeleteWarningRow.Visible = false;
					this.btnConfirm.Visible = false;
				}
			}
		}

		protected void btnConfirm_Click(object sender, System.EventArgs e) 
		{
    		// Holds the IDs, not the names, of rules still assigned; the errors page converts them
    		// back to rules.
    		StringCollection ruleNamesThatCannotBeDeleted = new StringCollection();

			if (m_SelectedRules != null)
			{
				CWWLib.PrintControlRuleManager printControlRuleMgr = CWWLib.PrintControlRuleManager.getInstance();
				String ruleIDString;
				for (int i = 0; i < m_SelectedRules.Count; i++)
				{
					// Each ID is handled on its own so a bad or failing entry is logged and the
					// rest are still processed.
					try
					{
						ruleIDString = m_SelectedRules[i];
						// IDs that are not integers make Convert.ToInt32 throw and land in the
						// catch; IDs with no rule give null and are skipped silently.
						CWWLib.PrintControlRule rule = printControlRuleMgr.GetByID(System.Convert.ToInt32(ruleIDString));
						if (rule != null)
						{
							if (rule.IsCurrentlyAssigned())
							{
								// Can't delete currently assigned rules
								ruleNamesThatCannotBeDeleted.Add(m_SelectedRules[i]);
							}
							else
							{
								printControlRuleMgr.Delete(System.Convert.ToInt32(ruleIDString));
							}
						}
					}
					catch (Exception)
					{
                        CWWLib.ErrorLog.getInstance().logWarning("Exception thrown while deleting print control rule with ID specified as " + m_SelectedRules[i]);
					}
				}
			}

			if (ruleNamesThatCannotBeDeleted.Count > 0)
            {
                // The errors page reads this session key to list the rules and the policy plans
                // that still use them.
                HttpContext.Current.Session["PrintControlRuleConfirmDelete_RulesThatCannotBeDeleted"] = new CWWLib.Data.Conversion.XDMStringCollection(ruleNamesThatCannotBeDeleted);

				String url = "PrintControlRuleDeleteErrors.aspx";
	            // Passing false skips ending the response here, so the click handler finishes
	            // normally.
	            Response.Redirect(url,false);
			}
			else
			{
				// Clears any list from an earlier run so the errors page cannot show stale rules.
				HttpContext.Current.Session.Remove("PrintControlRuleConfirmDelete_RulesThatCannotBeDeleted");
				
				Response.Redirect("~/Administration/JobControls/PrintControlRules.aspx", false);
			}
        }
	}
}
