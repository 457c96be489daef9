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
/// Copies the print rule held in session under a new name typed by the user.
/// </summary>
public class CopyPrintControlRule : CWWBasePage
{
    protected MasterPageAdmin               MasterPage;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox                boxPrintControlRuleIdentity;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head           boxPrintControlRuleIdentityHead;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body           boxPrintControlRuleIdentityBody;
    protected System.Web.UI.WebControls.Table         Table2;
    protected System.Web.UI.WebControls.TableRow      tr_NewRuleName;
    protected System.Web.UI.WebControls.TableCell     TableCell2;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel        StyledLabelNewRuleName;
    protected System.Web.UI.WebControls.TextBox                 textBoxName;
    protected System.Web.UI.WebControls.CustomValidator         invalidName;
    protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer    ButtonContainer1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton       btnSave;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton       btnCancel;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Localize
            StyledLabelNewRuleName.Text = getString("SDE_NEW_RULE_NAME") + @"*";
                
            // Set up widgets
            if (PrintControlSessionData.PrintControlRuleBeingCopied != null)
            {
                // The rule being copied is formatted into the localized title.
                MasterPage.Title = String.Format(LangObject.getStringByEnumName(LangID, "SDE_COPY_PRINT_CONTROL"), PrintControlSessionData.PrintControlRuleBeingCopied);
            }
            else
            {
                MasterPage.Title = getString("SDE_NO_PRINT_CONTROL1");
                // Without a rule in session there is nothing to copy, so saving is hidden.
                btnSave.Visible = false;
            }
        }
    }

    protected void btnSave_Click(object sender, System.EventArgs e)
    {       
        // The name is trimmed, so a name of only spaces reaches Copy as empty and gets the "name
        // required" error.
        string name = textBoxName.Text.Trim();
        // Copy reports its outcome as an error code, and the current user is recorded as the one
        // making the copy.
        PrintControlRule.Error error = PrintControlRuleManager.getInstance().Copy(PrintControlSessionData.PrintControlRuleBeingCopied, name, Page.User.Identity.Name);
        if(error != PrintControlRule.Error.NO_ERROR)
        {
            if (error == PrintControlRule.Error.INVALID_NAME)
            {
                // Marking the validator invalid shows the message on the re-rendered page without
                // leaving it.
                invalidName.IsValid = false;
                invalidName.ErrorMessage = getString("SDE_RULE_NAME_REQUIRED");
                return;
            }
            if (error == PrintControlRule.Error.DUPLICATE_NAME)
            {
                invalidName.IsValid = false;
                invalidName.ErrorMessage = getString("SDE_ANOTHER_PRINT_CONTROL");
                return;
            }
            // The rule in session is no longer available, so the title explains this and saving is
            // disabled.
            if (error == PrintControlRule.Error.RULE_NOT_FOUND)
            {
                MasterPage.Title = getString("SDE_ITEM_BEING_COPIED");
                btnSave.Visible = false;
                return;
            }
        }
        else
        {
            // The session entry is cleared only after a successful copy, so a failed attempt can
            // be retried.
            PrintControlSessionData.PrintControlRuleBeingCopied = null;
            Response.Redirect("~/Administration/JobControls/PrintControlRules.aspx",false);
        }
        
    }
}
}
