using System;
using System.Collections;
using System.Web;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;

namespace Obrefen.CWW
{
	/// <summary>
	/// Lists each rule that could not be deleted, followed by a table of the policy plans still
	/// assigned to it.
	/// </summary>
	public class PrintControlRuleDeleteErrors : CWWBasePage
	{
		protected MasterPageAdmin MasterPage;
		protected BoundBox BoundBox1;
		protected BoundBox_Head BoundBox_Head1;
		protected BoundBox_Body BoundBox_Body1;
		protected TableRow PageErrorRow;
		protected TableCell ErrorMessageCell;
		protected PlaceHolder ErrorMessageHolder;
		protected ButtonContainer Buttoncontainer1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!Page.IsPostBack == true)
			{
				// Starts empty, so with no session data the loop adds nothing and the page renders
				// without entries.
				StringCollection ruleNamesThatCannotBeDeleted = new StringCollection();

				if (HttpContext.Current.Session["PrintControlRuleConfirmDelete_RulesThatCannotBeDeleted"] != null && 
					((XDMStringCollection)HttpContext.Current.Session["PrintControlRuleConfirmDelete_RulesThatCannotBeDeleted"]).stringCollection != null)
				{
					ruleNamesThatCannotBeDeleted = ((XDMStringCollection)HttpContext.Current.Session["PrintControlRuleConfirmDelete_RulesThatCannotBeDeleted"]).stringCollection;
				}

				// This is never null here, because it starts as an empty collection and is
				// replaced only by a non-null one; the redirect branch is therefore not reached.
				if (ruleNamesThatCannotBeDeleted != null)
				{
                    Literal normalLineBreak = new Literal();
                    normalLineBreak.Text = "<br/>";
                    PrintControlRule rule;
                    PrintControlRuleData ruleData;
                    for (int i = 0; i < ruleNamesThatCannotBeDeleted.Count; i++)
                    {
                        // Entries are rule IDs stored by the confirm-delete page; a rule removed
                        // meanwhile gives null and GetData then throws.
                        rule = CWWLib.PrintControlRuleManager.getInstance().GetByID(Convert.ToInt32(ruleNamesThatCannotBeDeleted[i]));
                        ruleData = rule.GetData();

                        // SDE_FMTSTR_CANNOT_BE7 takes the rule name as its only argument.
                        StyledLabel errorIntro = new StyledLabel(string.Format(LangObject.getStringByEnumName(LangID, "SDE_FMTSTR_CANNOT_BE7"), ruleData.Name));
                        ErrorMessageHolder.Controls.Add(errorIntro);
                        ErrorMessageHolder.Controls.Add(new LiteralControl("<BR>"));
                        ErrorMessageHolder.Controls.Add(new LiteralControl("<BR>"));

                        System.Web.UI.WebControls.Table rulePlanTable = CreatePolicyPlanTable(rule);
                        if (rulePlanTable != null)
                        {
                            ErrorMessageHolder.Controls.Add(rulePlanTable);
                            ErrorMessageHolder.Controls.Add(new LiteralControl("<BR>"));
                            ErrorMessageHolder.Controls.Add(new LiteralControl("<BR>"));
                        }
                    }
				}
				else
				{
					Response.Redirect("~/Administration/JobControls/PrintControlRules.aspx",false);
				}
			}
		}

        /// <summary>
        /// Builds a two-column table with a Name and Description header row; the header is present
        /// even when no plans are found.
        /// </summary>
        private System.Web.UI.WebControls.Table CreatePolicyPlanTable(PrintControlRule rule)
        {
            System.Web.UI.WebControls.Table table = new System.Web.UI.WebControls.Table();
            table.Width = new Unit("100%");

            TableCell nameCell = new TableCell();
            TableCell descriptionCell = new TableCell();

            // text labels for the policy plan table
            StyledLabel nameLabel = new StyledLabel(getString("SDE_PLAN_NAME"));
            nameLabel.Type = LabelType.Head2;
            // Only the name column gets a fixed width of 25 percent; the description column takes
            // the rest.
            Unit widePercentage = new Unit("25%");
            nameCell.Width = widePercentage;

            StyledLabel descriptionLabel = new StyledLabel(getString("SDE_DESCRIPTION"));
            descriptionLabel.Type = LabelType.Head2;

            nameCell.Controls.Add(nameLabel);
            descriptionCell.Controls.Add(descriptionLabel);

            TableRow headerRow = new TableRow();
            headerRow.Cells.Add(nameCell);
            headerRow.Cells.Add(descriptionCell);

            table.Rows.Add(headerRow);

            // A null rule gives a table with just the header row.
            if (rule != null)
            {
                ArrayList planList = rule.GetAssignedPrintPolicyPlans();
                for (int planIndex = 0; planIndex < planList.Count; planIndex++)
                {
                    // Every entry in the list is cast to PrintPolicyPlan; an entry of any other
                    // type throws InvalidCastException.
                    Obrefen.CWW.CWWLib.PrintPolicyPlanData planData = ((Obrefen.CWW.CWWLib.PrintPolicyPlan)planList[planIndex]).GetData();
                    if (planData != null)
                    {
                       TableRow planNameRow = CreatePolicyPlanRow(planData);
                        if (planNameRow != null)
                        {
                            table.Rows.Add(planNameRow);
                        }
                    }
                }
            }

            return table;
        }

        /// <summary>
        /// Returns null for null data, so callers must check the result before adding it.
        /// </summary>
        private TableRow CreatePolicyPlanRow(PrintPolicyPlanData data)
        {
            TableRow row = null;
            if (data != null)
            {
                row = new TableRow();

                TableCell nameCell = new TableCell();
                TableCell descriptionCell = new TableCell();

                StyledLabel planName = new StyledLabel(data.Name);
                StyledLabel planDescription = new StyledLabel(data.Description);

                nameCell.Controls.Add(planName);
                descriptionCell.Controls.Add(planDescription);

                row.Cells.Add(nameCell);
                row.Cells.Add(descriptionCell);
            }
            return row;
        }
    }
}
