using System;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
public class AddCustomersToCustomerGroup : CWWBasePage
{
    #region GLOBAL VARIABLES AND ACCESSORS
    protected MasterPageAdmin MasterPage;
    protected TableControl CustomersList;
    protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
    protected System.Web.UI.WebControls.CustomValidator noneSelectedForAdd;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnAdd;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // The data grid IDs don't persist between pages.  So we need to set the initial value on the first load. 
        // This is how we track which grid we are on (e.g. this is the user grid vs the meter grid). 
        // We have to keep current on what we should be in--this is never updated once set so don't rely on the current one.
        // See the SaveToSessionContainer() for info on why we need the session container object.
        if (SecurityCommon.GetFromSessionContainer<string>(Session["UserGridMode"]) != null)
        {
            Session["UserGridMode"] = SecurityCommon.SaveToSessionContainer("MasterPage_m_mFr_CustomersList_dataGridDBAUsers");
        }
        else
        {
            Session["UserGridMode"] = SecurityCommon.SaveToSessionContainer("MasterPage_m_mFr_CustomersList_dataGridDBAUsers");
        }
    }

    protected void btnClick(object sender, System.EventArgs e)
    {
        Boolean isCheckedSelectAllOnAllPages = false;
        // Choosing "select all on all pages" takes IDs from the session list instead of the rows
        // checked on the current page.
        if ((SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) != null) &&
            (SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) == "true"))
        {
            isCheckedSelectAllOnAllPages = true;
        }
        if (!isCheckedSelectAllOnAllPages)
        {
            // An empty selection is an error only for Add; Cancel still goes back to the group
            // page.
            if ((CustomersList.SelectedItemsCollection.Count == 0) && (sender == btnAdd))
            {
                SetNoneSelectedForAddError();
            }
            else
            {
                //Set the seeion variable to be picked up by the customer group page
                if (sender == btnAdd)
                {
                    System.Web.HttpContext.Current.Session["AddCustomersToCustomerGroup_SelectedItems"] = new Obrefen.CWW.CWWLib.Data.Conversion.XDMStringCollection(this.CustomersList.SelectedItemsCollection);
                }
                else
                {
                    // Removing the key means the group page finds nothing to add after a cancel.
                    System.Web.HttpContext.Current.Session.Remove("AddCustomersToCustomerGroup_SelectedItems");
                }

                //Go to the edit page of the customer group
                string location = "~/Administration/UserMngt/EditCustomerGroup.aspx?AddCustomers=";
                // Go back to the Edit Customer Group page (to add the selected customers)
                Response.Redirect(location, false);
            }
        }
        else
        {
            // If the ID list is missing from the session, nothing happens and the page just posts
            // back.
            if ((SecurityCommon.GetFromSessionContainer<string>(Session["DataGridIdColumnList"]) != null))
            {
                String idList = SecurityCommon.GetFromSessionContainer<string>(Session["DataGridIdColumnList"]);
                if ((idList.Length == 0) && (sender == btnAdd))
                {
                    SetNoneSelectedForAddError();
                }
                else
                {
                    //Set the seeion variable to be picked up by the customer group page
                    if (sender == btnAdd)
                    {
                        System.Collections.Specialized.StringCollection selectedCustomersCollection = new System.Collections.Specialized.StringCollection();
                        // An ID list of two characters or fewer is passed on as an empty
                        // collection, not split.
                        if (idList.Length > 2)
                        {
                            // Split on commas only; whitespace and empty parts are kept as they
                            // are.
                            foreach (String individualDbuid in idList.Split(','))
                            {
                                selectedCustomersCollection.Add(individualDbuid);
                            }
                        }

                        System.Web.HttpContext.Current.Session["AddCustomersToCustomerGroup_SelectedItems"] = new Obrefen.CWW.CWWLib.Data.Conversion.XDMStringCollection(selectedCustomersCollection);
                    }
                    else
                    {
                        System.Web.HttpContext.Current.Session.Remove("AddCustomersToCustomerGroup_SelectedItems");
                    }

                    //Go to the edit page of the customer group
                    string location = "~/Administration/UserMngt/EditCustomerGroup.aspx?AddCustomers=";
                    // Go back to the Edit Customer Group page (to add the selected customers)
                    Response.Redirect(location, false);
                }
            }
        }
    }

    private void SetNoneSelectedForAddError()
    {
        noneSelectedForAdd.IsValid = false;
        noneSelectedForAdd.ErrorMessage = getString("SDE_NO_ITEMS_HAVE");
    }
}
}
