using System;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// Part of the flow to delete a print policy plan from the list.
    /// It will check the rules assigned to the print policy plan to be deleted. 
    /// If there are any rules assigned to the policy plan, user is asked to 
    /// confirm if they want to remove the override plans from the rules and 
    /// delete the print policy plan from the Policy Plan list.
    /// </summary>
    public class PrintPolicyPlanConfirmUnassignRules : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected TableRow PageErrorRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected TableRow DeleteWarningRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDeleteWarning;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer Buttoncontainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnConfirm;

        /// <summary>
        /// Page Load handler
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="e">Event Argument</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                int numRules = 0;
                // The rule count comes only from the query string; a missing value leaves it at 0,
                // which shows the error row.
                if (Request.QueryString["NumRulesToDelete"] != null)
                {
                    // A non-numeric value makes Convert.ToInt32 throw a FormatException here.
                    numRules = Convert.ToInt32(Request.QueryString["NumRulesToDelete"]);
                }

                if (numRules > 0)
                {
                    ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)(this.labelDeleteWarning)).Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_CONFIRM_REMOVE_FMTSTR12"), Request.QueryString["NumRulesToDelete"]);
                }
                else
                {
                    PageErrorRow.Visible = true;
                    DeleteWarningRow.Visible = false;
                    // Hiding the confirm button stops the deletion from going ahead when there are
                    // no rules to report.
                    this.btnConfirm.Visible = false;
                }
            }
        }
    }
}
