using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;

namespace Obrefen.CWW
{
    /// <summary>
    /// Page listing customer groups, with actions to create, copy, edit or delete them; copy and
    /// edit act on exactly one selected group and pass its name on through PrintControlSessionData.
    /// </summary>
    public class Administration_UserMngt_GroupConfiguration : CWWBasePage
    {
        #region PrivateMembers

        protected MasterPageAdmin MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox ActionBox_CustomerGroup;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Head ActionBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body ActionBox_Body1;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column1;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actionNewCustomerGroup;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actionCopyCustomerGroup;
        protected System.Web.UI.WebControls.CustomValidator noneSelectedForCopy;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column2;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actionEditCustomerGroup;
        protected System.Web.UI.WebControls.CustomValidator noneSelectedForEdit;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actionDeleteCustomerGroup;
        protected System.Web.UI.WebControls.CustomValidator noneSelectedForDelete;
        protected TableControl tableControlCustomerGroup;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton backButton;

        #endregion


        #region EventHandlers


        /// <summary>
        /// Runs on every request, postbacks included, so the session snapshot of the table
        /// selection is refreshed before any click handler reads it back through getSelectedItems.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // save the selected items in the tablecontrol so that if any postbacks
            // occur this information is saved and ready to be read in when the
            // copy, edit, or delete methos are called.
            HttpContext.Current.Session["CustomerGroups_SelectedItems"] = new XDMStringCollection(this.tableControlCustomerGroup.SelectedItemsCollection );

            if (!this.Page.IsPostBack)
            {
                // A CustomerGroupBeingEdited query value on first load jumps straight to the edit
                // page for that group, skipping the selection in the table.
                if (Request.QueryString["CustomerGroupBeingEdited"] != null)
                {
                    try
                    {
                        // A non-numeric value throws here and ends up as the generic exception
                        // below, so a malformed link produces an error page rather than a
                        // validator message.
                        int customerGroupID = Convert.ToInt32(Request.QueryString["CustomerGroupBeingEdited"]);

                        // GetByID(...) is dereferenced before the null check, so the null check
                        // only catches a manager result whose GetData() returns null.
                        CustomerGroupData customerGroupData = CustomerGroupManager.getInstance().GetByID(customerGroupID).GetData();
                        if (customerGroupData != null)
                        {
                            PrintControlSessionData.CustomerGroupBeingEdited = customerGroupData.Name;

                            // Passing false leaves the rest of the page lifecycle running instead
                            // of ending the request with a thread abort; the try/catch around it
                            // would otherwise catch that abort.
                            Response.Redirect("EditCustomerGroup.aspx", false);
                        }
                        else
                        {
                            this.noneSelectedForEdit.IsValid = false;
                            this.noneSelectedForEdit.ErrorMessage = this.getString("SDE_OBJECT_SELECTED_NO");
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any failure in the block, including a bad ID or a lookup error, is
                        // replaced by this message and the original exception is not kept.
                        throw new Exception("Object being edited not specified properly");
                    }

                }
            }
        }

        protected void BackButtonClick(object sender, System.EventArgs e)
        {
            // The page query value is passed back so the admin tool list can return to the page
            // the user came from.
            string webDiv = this.Page.ResolveUrl("~/Administration/toolAdmin.aspx?fromDetail=true&page=" + Request.QueryString["page"]);
            this.Response.Redirect(webDiv);
        }

        protected void OnNewCustomerGroupClick(object sender, EventArgs e)
        {
            // Clearing the name tells the edit page that a new group is being created rather than
            // an existing one edited.
            PrintControlSessionData.CustomerGroupBeingEdited = null;
            Response.Redirect("EditCustomerGroup.aspx", false);
        }

        protected void OnCopyCustomerGroupClick(object sender, EventArgs e)
        {
            // retrieve selected items from the session and so that postbacks do not affect the data
            StringCollection selectedItems = this.getSelectedItems();

            // getSelectedItems never returns null, so this check always passes; empty and multiple
            // selections are handled by the count tests.
            if (null != selectedItems)
            {
                // Copying needs exactly one group: zero and more than one both stop here with a
                // validator message and no redirect.
                if (0 == selectedItems.Count)
                {
                    this.noneSelectedForCopy.IsValid = false;
                    this.noneSelectedForCopy.ErrorMessage = this.getString("SDE_NO_CUSTOMER_GROUPS1");
                    return;
                }
                else if (1 < selectedItems.Count)
                {
                    this.noneSelectedForCopy.IsValid = false;
                    this.noneSelectedForCopy.ErrorMessage = this.getString("SDE_MULTIPLE_OBJECTS_MAY");
                    return;
                }
                try
                {
                    // Table selection values are group IDs as strings; a non-numeric value lands
                    // in the catch below.
                    int customerGroupID = Convert.ToInt32(selectedItems[0]);

                    CustomerGroupData customerGroupData = CustomerGroupManager.getInstance().GetByID(customerGroupID).GetData();
                    if (customerGroupData != null)
                    {
                        PrintControlSessionData.CustomerGroupBeingCopied = customerGroupData.Name;

                        // Redirect with false so the request is not aborted inside the try block.
                        Response.Redirect("CopyCustomerGroup.aspx", false);
                    }
                    else
                    {
                        this.noneSelectedForCopy.IsValid = false;
                        this.noneSelectedForCopy.ErrorMessage = this.getString("SDE_OBJECT_SELECTED_NO");
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("Object being copied not specified properly");
                }

            }
        }

        protected void OnEditCustomerGroupClick(object sender, EventArgs e)
        {
            // retrieve selected items from the session and so that postbacks do not affect the data
            StringCollection selectedItems = this.getSelectedItems();

            if (null != selectedItems)
            {
                // Editing also needs exactly one selected group; note the multiple-selection
                // message key differs from the copy case.
                if (0 == selectedItems.Count)
                {
                    this.noneSelectedForEdit.IsValid = false;
                    this.noneSelectedForEdit.ErrorMessage = this.getString("SDE_NO_CUSTOMER_GROUPS1");
                    return;
                }
                else if (1 < selectedItems.Count)
                {
                    this.noneSelectedForEdit.IsValid = false;
                    this.noneSelectedForEdit.ErrorMessage = this.getString("SDE_MULTIPLE_OBJECTS_MAY1");
                    return;
                }
                try
                {
                    int customerGroupID = Convert.ToInt32(selectedItems[0]);

                    CustomerGroupData customerGroupData = CustomerGroupManager.getInstance().GetByID(customerGroupID).GetData();
                    if (customerGroupData != null)
                    {
                        PrintControlSessionData.CustomerGroupBeingEdited = customerGroupData.Name;

                        Response.Redirect("EditCustomerGroup.aspx", false);
                    }
                    else
                    {
                        this.noneSelectedForEdit.IsValid = false;
                        this.noneSelectedForEdit.ErrorMessage = this.getString("SDE_OBJECT_SELECTED_NO");
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("Object being edited not specified properly");
                }

            }

        }

        /// <summary>
        /// Delete accepts one or more groups and reads the table control directly rather than the
        /// session snapshot; the confirm page is expected to take the selection from there.
        /// </summary>
        protected void OnDeleteCustomerGroupClick(object sender, EventArgs e)
        {
            if (this.tableControlCustomerGroup.SelectedItems.Length == 0 )
            {
                this.noneSelectedForDelete.IsValid = false;
                this.noneSelectedForDelete.ErrorMessage = this.getString("SDE_NO_CUSTOMER_GROUPS1");
                return;
            }

            this.Response.Redirect("CustomerGroupConfirmDelete.aspx", false);
        }

        

        //retrieve selected items from the session.
        private StringCollection getSelectedItems()
        {
            StringCollection retVal = null;
            if (null != HttpContext.Current.Session["CustomerGroups_SelectedItems"] &&
                null != ((XDMStringCollection)HttpContext.Current.Session["CustomerGroups_SelectedItems"]).stringCollection)
            {
                retVal = ((XDMStringCollection)HttpContext.Current.Session["CustomerGroups_SelectedItems"]).stringCollection;
            }
            else
            {
                retVal = new StringCollection();
            }

            return retVal;
        }

        #endregion
    }
}
