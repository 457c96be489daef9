using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib; 

namespace Obrefen.VELVELIN
{
  /// <summary>
  /// Page that copies the customer group held in session under a new name typed by the admin.
  /// </summary>
  public class CopyCustomerGroup : CWW.CWWBasePage
  {
    protected CWW.MasterPageAdmin MasterPage;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox Boundbox1;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
    protected Table Table2;
    protected TableCell TableCell2;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelNewName;
    protected TextBox textBoxName;
    protected CustomValidator invalidName;
    protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnSave;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;

    protected void Page_Load(object sender, EventArgs e)
    {
      if (!this.Page.IsPostBack)
      {
        StyledLabelNewName.Text = getString("SDE_NEW_GROUP_NAME") + "*";

        // The session value names the group being copied; with none, there is nothing to copy and
        // saving is hidden.
        if (CWW.PrintControlSessionData.CustomerGroupBeingCopied != null)
          this.MasterPage.Title = String.Format(LangObject.getStringByEnumName(this.LangID, "SDE_COPY_CUSTOMER_GROUP"), CWW.PrintControlSessionData.CustomerGroupBeingCopied);
        else
        {
          this.MasterPage.Title = getString("SDE_NO_CUSTOMER_GROUPS1");
          btnSave.Visible = false;
        }
      }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
      string groupName = textBoxName.Text.Trim();
      // The name is trimmed first, so a name of only spaces reaches the manager as empty.
      CustomerGroup.Error error = CustomerGroupManager.getInstance().Copy(CWW.PrintControlSessionData.CustomerGroupBeingCopied, groupName, Page.User.Identity.Name);

      if (error != CustomerGroup.Error.NO_ERROR)
      {
        if (error == CustomerGroup.Error.INVALID_NAME)
        {
          invalidName.IsValid = false;
          invalidName.ErrorMessage = getString("SDE_GROUP_NAME_REQUIRED");
        }
        else
          if (error == CustomerGroup.Error.DUPLICATE_NAME)
          {
            invalidName.IsValid = false;
            invalidName.ErrorMessage = getString("SDE_CUSTOMER_GROUP_NAME");
          }
          else

            if (error == CustomerGroup.Error.ITEM_NOT_FOUND)
            {
              this.MasterPage.Title = getString("SDE_ITEM_BEING_COPIED");
              this.btnSave.Visible = false;
            }

      }
      else
      {
        // The session entry is cleared only after a successful copy, so a failed attempt can be
        // retried with another name.
        CWW.PrintControlSessionData.CustomerGroupBeingCopied = null;
        // Passing false skips ending the response, so the rest of the page lifecycle still runs
        // after the redirect header is set.
        Response.Redirect("~/Administration/UserMngt/GroupConfiguration.aspx", false);
      }
    }
  }
}
