using
    System;
using
    System.Collections;
using
    System.Configuration;
using
    System.Data;
using
    System.Diagnostics;
using
    System.Web;
using
    System.Web.Security;
using
    System.Web.UI;
using
    System.Web.UI.HtmlControls;
using
    System.Web.UI.WebControls;
using
    System.Web.UI.WebControls.WebParts;

using
    Obrefen.CWW.CWWLib;
using
    Microsoft.Security.Application;

namespace Obrefen.CWW
{
/// <summary>
/// Copies the print policy plan held in session under a new name typed by the user.
/// </summary>
public class CopyPrintPolicyPlan : CWWBasePage
{
    protected MasterPageAdmin MasterPage;
    protected System.Web.UI.WebControls.Table         Table2;
    protected System.Web.UI.WebControls.TableCell     TableCell2;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel        StyledLabelNewPlanName;
    protected System.Web.UI.WebControls.TextBox               textBoxName;
    protected System.Web.UI.WebControls.CustomValidator       invalidName;
    protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer    ButtonContainer1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton       btnSave;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton       btnCancel;

    protected void Page_Load(object sender, System.EventArgs e)
    {
                if (!Page.IsPostBack)
                {
                    // Localize
                    StyledLabelNewPlanName.Text = getString("SDE_NEW_PLAN_NAME") + @"*";
                
                    // Set up widgets
                    if (PrintControlSessionData.PrintPolicyPlanBeingCopied != null)
                    {
                        MasterPage.Title = String.Format(LangObject.getStringByEnumName(LangID, "SDE_COPY_PRINT_POLICY"), PrintControlSessionData.PrintPolicyPlanBeingCopied);
                    }
                    else
                    {
                        MasterPage.Title = getString("SDE_NO_PRINT_POLICY1");
                        // Without a plan in session there is nothing to copy, so saving is hidden.
                        btnSave.Visible = false;
                    }
                }
     }

     protected void btnSave_Click(object sender, System.EventArgs e)
     {       
        // The name is trimmed first, so a name of only spaces counts as missing.
        string name = textBoxName.Text.Trim();
        // Any error code not handled below falls through silently and the page simply re-renders.
        PrintPolicyPlan.Error error = PrintPolicyPlanManager.getInstance().Copy(PrintControlSessionData.PrintPolicyPlanBeingCopied, name, Page.User.Identity.Name);
        if(error != PrintPolicyPlan.Error.NO_ERROR)
        {
            if (error == PrintPolicyPlan.Error.INVALID_NAME)
            {
                invalidName.IsValid = false;
                invalidName.ErrorMessage = getString("SDE_PLAN_NAME_REQUIRED");
                return;
            }
            if (error == PrintPolicyPlan.Error.DUPLICATE_NAME)
            {
                invalidName.IsValid = false;
                invalidName.ErrorMessage = getString("SDE_PRINT_POLICY_PLAN2");
                return;
            }
            // The plan in session can no longer be copied, so the title explains this and saving
            // is disabled.
            if (error == PrintPolicyPlan.Error.PLAN_NOT_FOUND)
            {
                MasterPage.Title = getString("SDE_ITEM_BEING_COPIED");
                btnSave.Visible = false;
                return; 
            }
        }
        else
        {
            // The session entry is cleared only after success, so a failed attempt keeps the plan
            // available for a retry.
            PrintControlSessionData.PrintPolicyPlanBeingCopied = null;
            Response.Redirect("~/Administration/JobControls/PrintPolicies.aspx",false);
        }
     }
}
}
