using System;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
namespace Obrefen.CWW
{
    public class Administration_UserMngt_Customers : CWWBasePage
    {
        #region Members
        protected MasterPageAdmin MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox usersActionBox;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Head ActionBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body ActionBox_Body1;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column1;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actNewUser;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actDeleteUsers;
        protected CustomValidator actDeleteUsersValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actSetAvailability;
        protected CustomValidator actSetAvailabilityValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column2;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actImportUsers;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actExportUsers;
        protected CustomValidator actExportUsersValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column3;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action ChargebackBulkInsert;
        protected CustomValidator actChargeBackInsert;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action ChargebackBulkRemove;
        protected CustomValidator actChargeBackRemove;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Foot ActionBox1_Foot;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Foot_Note ActionBox1_FootNote1;
        protected TableControl userTableControl;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton backButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel noteAsterix;
        #endregion 

        protected void Page_Load(Object sender, System.EventArgs args)
        {
            // When customers and chargeback codes are synchronized, the actions that add, delete,
            // import, export or bulk-edit chargeback codes are hidden below. Set availability
            // stays visible.
            bool syncUser = GS.gs_SynchCustomersAndChargebackCodesWithXSM;

            if (Session["UserGridMode"] != null)
            {
                Session["UserGridMode"] = SecurityCommon.SaveToSessionContainer("MasterPage_m_mFr_userTableControl_dataGridDBAUsers");
            }
            else
            {
                Session["UserGridMode"] = SecurityCommon.SaveToSessionContainer("MasterPage_m_mFr_userTableControl_dataGridDBAUsers");
            }

            // hide the editing actions when customers are synchronized
            actNewUser.Visible = !syncUser;
            actDeleteUsers.Visible = !syncUser;
            actImportUsers.Visible = !syncUser;
            actExportUsers.Visible = !syncUser;
            ChargebackBulkInsert.Visible = !syncUser;
            ChargebackBulkRemove.Visible = !syncUser;

            // The asterisk note is shown only while the group-name column is visible in the grid.
            if (userTableControl.GetVisibleColumnList().Contains("GroupNameUser"))
            {
                noteAsterix.Visible = true;
                noteAsterix.Text = "[*] " + LangObject.getString(LangID, "SDE_SYMBOL_GROUP_NAME");
            }
            else
            {
                noteAsterix.Visible = false;
            }

        }

        /// <summary>
        /// Called to sync the customers
        /// </summary>
        public void SyncCustomers_Click(System.Object sender, System.EventArgs args)
        {
            // Runs the synchronization straight away, inside the request.
            SchedCustomerChargebackSync SchedCCSync = new SchedCustomerChargebackSync(GS);
            SchedCCSync.PerformSync();
        }

        protected void OnNewUserClick(object sender, System.EventArgs e)
        {
            Session["NewCustomer"] = SecurityCommon.SaveToSessionContainer("true");
            string redirectString = this.Page.ResolveUrl("~/Administration/UserMngt/userAddEdit.aspx?1=1&Session=false");
            Response.Redirect(redirectString);
        }

        /// <summary>
        /// Process the click on delete users action.
        /// </summary>
        protected void OnDeleteUsersClick(object sender, System.EventArgs e)
        {
            //If true, then select the all checkbox.
            bool isSelectAllChecked = false;

            // Select-all-pages takes its IDs from the stored grid ID list, not from the rows
            // ticked on the current page.
            if ((SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) != null) && (SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) == "true"))
            {
                isSelectAllChecked = true;
            }

            //Not selecting all pages
            if (!isSelectAllChecked)
            {
                //Check to see if there are selected users
                if (CheckForSelectedUsers() == false)
                {

                    actDeleteUsersValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_USERS_WERE"), IconType.Caution);
                    actDeleteUsersValidator.IsValid = false;
                    return;
                }

                //Only validate the selected items when not select all pages.
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(userTableControl.SelectedItems, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.PermitAlphaNumeric))
                {
                    Session["SelectedUserIDList"] = SecurityCommon.SaveToSessionContainer(userTableControl.SelectedItems);
                }
                else
                {
                    actDeleteUsersValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_USERS_WERE"), IconType.Caution);
                    actDeleteUsersValidator.IsValid = false;
                    return;
                }
            }
            else
            {
                string ids = SecurityCommon.GetFromSessionContainer<string>(Session["DataGridIdColumnList"]);

                // If the stored ID list is missing or empty, no users are stored and the page stays.
                if (string.IsNullOrEmpty(ids))
                {
                    actDeleteUsersValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_USERS_WERE"), IconType.Caution);
                    actDeleteUsersValidator.IsValid = false;
                    return;
                }

                Session["SelectedUserIDList"] = SecurityCommon.SaveToSessionContainer(ids);
            }

            string redirectString = this.Page.ResolveUrl("~/Administration/JobTracking/userDelete.aspx");
            // The transfer keeps the current request, so the target page runs under this page's
            // URL.
            Server.Transfer(redirectString, false);
        }

        /// <summary>
        /// Process the OnSelectAvailabilityClick event.
        /// </summary>
        protected void OnSelectAvailabilityClick(object sender, System.EventArgs e)
        {
            //If true, then selects all users on datagrid.
            bool isSelectAllChecked = false;
            if ((SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) != null) && (SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) == "true"))
            {
                isSelectAllChecked = true;
            }

            //Not selecting all pages
            if (!isSelectAllChecked)
            {
                //At least one user must be checked
                if (CheckForSelectedUsers() == false)
                {

                    actSetAvailabilityValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_USERS_WERE"), IconType.Caution);
                    actSetAvailabilityValidator.IsValid = false;
                    return;
                }

                // The trimmed selection is both checked and stored here, unlike the delete and
                // export handlers, which use it untrimmed.
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(userTableControl.SelectedItems.Trim(), MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.PermitAlphaNumeric))
                {
                    Session["SelectedUsers"] = SecurityCommon.SaveToSessionContainer(userTableControl.SelectedItems.Trim());
                }
            }
            else
            {
                if (SecurityCommon.GetFromSessionContainer<string>(Session["DataGridIdColumnList"]) != null)
                {
                    string ids = SecurityCommon.GetFromSessionContainer<string>(Session["DataGridIdColumnList"]);

                    //Check to see if there's no user.
                    if (ids.Length == 0)
                    {
                        actSetAvailabilityValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_USERS_WERE"), IconType.Caution);
                        actSetAvailabilityValidator.IsValid = false;
                        return;
                    }

                    Session["SelectedUsers"] = SecurityCommon.SaveToSessionContainer(ids);
                }
            }

            string redirectString = this.Page.ResolveUrl("~/Administration/UserMngt/SetAvailability.aspx");
            Response.Redirect(redirectString);
        }

        protected void OnImportUsersClick(object sender, System.EventArgs e)
        {
            string redirectString = this.Page.ResolveUrl("~/Administration/JobTracking/usersImport.aspx");
            Server.Transfer(redirectString, false);
        }
        /// <summary>
        /// Transfers the selected users to the export page.
        /// </summary>
        protected void OnExportUsersClick(object sender, System.EventArgs e)
        {
            // get a list of all of the selected users and go to a management page

            bool isSelectAllChecked = false;
            if ((SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) != null) && (SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) == "true"))
            {
                isSelectAllChecked = true;
            }
            // Export does not check for an empty selection, so it transfers even when no users are
            // selected.
            if (!isSelectAllChecked)
            {
                string userIDs = userTableControl.SelectedItems;

                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(userIDs, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.PermitAlphaNumeric))
                {
                    Session["SelectedUserIDList"] = SecurityCommon.SaveToSessionContainer(userIDs);
                }
            }
            else if (SecurityCommon.GetFromSessionContainer<string>(Session["DataGridIdColumnList"]) != null)
            {
                string ids = SecurityCommon.GetFromSessionContainer<string>(Session["DataGridIdColumnList"]);

                Session["SelectedUserIDList"] = SecurityCommon.SaveToSessionContainer(ids);
            }
            string redirectString = this.Page.ResolveUrl("~/Administration/JobTracking/usersExport.aspx");
            Server.Transfer(redirectString, false);
        }

        protected void OnAddChargebackBulkClick(object sender, System.EventArgs e)
        {
            //If true select all users on the page.
            bool isSelectAllChecked = false;
            // This check unwraps the session value through GetFromSessionContainer the way the
            // other handlers do.
            if ((SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) != null) && (SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) == "true"))
            {
                isSelectAllChecked = true;
            }

            if (!isSelectAllChecked)
            {
                if (CheckForSelectedUsers() == false)
                {

                    actChargeBackInsert.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_USERS_WERE"), IconType.Caution);
                    actChargeBackInsert.IsValid = false;
                    return;
                }

                string userIDs = userTableControl.SelectedItems;

                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(userIDs, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.PermitAlphaNumeric))
                {
                    Session["SelectedUsersForBulkChargeback"] = SecurityCommon.SaveToSessionContainer(userIDs);
                }
            }
            else
            {
                // The check compares against a container that wraps null, which is a different
                // check from the null tests used in the other handlers.
                if (Session["DataGridIdColumnList"] != SecurityCommon.SaveToSessionContainer(null))
                {
                    string ids = SecurityCommon.GetFromSessionContainer<string>(Session["DataGridIdColumnList"]);

                    if (ids.Length == 0)
                    {
                        actChargeBackInsert.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_USERS_WERE"), IconType.Caution);
                        actChargeBackInsert.IsValid = false;
                        return;
                    }

                    Session["SelectedUsersForBulkChargeback"] = SecurityCommon.SaveToSessionContainer(ids);

                }

            }

            // The same bulk page serves both add and remove, chosen by ChargeBackMode.
            string redirectString = this.Page.ResolveUrl("~/Administration/UserMngt/customersBulkChargeback.aspx?ChargeBackMode=insert");
            Response.Redirect(redirectString);
        }

        protected void OnRemoveChargebackBulkClick(object sender, System.EventArgs e)
        {
            //If true select all users on the page.
            bool isSelectAllChecked = false;
            if ((SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) != null) && (SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) == "true"))
            {
                isSelectAllChecked = true;
            }

            if (!isSelectAllChecked)
            {
                if (CheckForSelectedUsers() == false)
                {

                    actChargeBackRemove.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_USERS_WERE"), IconType.Caution);
                    actChargeBackRemove.IsValid = false;
                    return;
                }

                string userIDs = userTableControl.SelectedItems;

                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(userIDs, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.PermitAlphaNumeric))
                {
                    Session["SelectedUsersForBulkChargeback"] = SecurityCommon.SaveToSessionContainer(userIDs);
                }
            }
            else
            {
                if (Session["DataGridIdColumnList"] != null)
                {
                    string ids = SecurityCommon.GetFromSessionContainer<string>(Session["DataGridIdColumnList"]);

                    if (ids.Length == 0)
                    {
                        actChargeBackRemove.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_USERS_WERE"), IconType.Caution);
                        actChargeBackRemove.IsValid = false;
                        return;
                    }

                    Session["SelectedUsersForBulkChargeback"] = SecurityCommon.SaveToSessionContainer(ids);
                }

            }

            string redirectString = this.Page.ResolveUrl("~/Administration/UserMngt/customersBulkChargeback.aspx?ChargeBackMode=remove");
            Response.Redirect(redirectString);
        }
        /// <summary>
        /// Process the OnClick event for the button Back.
        /// It returns to the administration tools page.
        /// </summary>
        protected void BackButtonClick(object sender, System.EventArgs e)
        {
            // The incoming page number is passed on so the tools page can return to where the user
            // was.
            string page = this.Page.ResolveUrl("~/Administration/toolAdmin.aspx?fromDetail=true&page=" + Request.QueryString["page"]);
            Response.Redirect(page);
        }

        protected bool CheckForSelectedUsers()
        {
            // The selection string is trimmed, so a selection made only of whitespace counts as no
            // users selected.
            if (userTableControl.SelectedItems.Trim().Length == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

    }
}
