using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;

namespace Obrefen.CWW
{
    public class AddCustomerGroupsToPrintControlRule : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected TableControl customerGroupsList;
        protected ButtonContainer ButtonContainer1;
        protected CustomValidator noneSelectedForAdd;
        protected StyledButton btnAdd;
        protected StyledButton btnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles both the Add and Cancel buttons. Add with nothing selected stays on the page and
        /// shows the validator. Cancel clears any earlier selection from session so the rule editor
        /// adds nothing.
        /// </summary>
        protected void btnClick(object sender, EventArgs e)
        {
            if ((customerGroupsList.SelectedItemsCollection.Count == 0) && (sender == btnAdd))
            {
                SetNoneSelectedForAddError();
                return;
            }

            if (sender == btnAdd)
            {
                HttpContext.Current.Session["AddCustomerGroupsToPrintControlRule_SelectedItems"] = new XDMStringCollection(customerGroupsList.SelectedItemsCollection);
            }
            else
            {
                HttpContext.Current.Session.Remove("AddCustomerGroupsToPrintControlRule_SelectedItems");
            }
            string backLink = "~/Administration/JobControls/EditPrintControlRule.aspx?AddCustomerGroups=";
            // Passing false keeps the request alive and avoids the ThreadAbortException. The
            // return that follows ends the handler.
            Response.Redirect(backLink, false);
            return;
        }

        private void SetNoneSelectedForAddError()
        {
            //none selected error
            noneSelectedForAdd.IsValid = false;
            noneSelectedForAdd.ErrorMessage = getString("SDE_NO_ITEMS_HAVE");
        }
    }
}
