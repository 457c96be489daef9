using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;

namespace Obrefen.CWW
{
    public class AddRulesToPrintPolicyPlan : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected TableControl rulesList;
        protected ButtonContainer ButtonContainer1;
        protected CustomValidator noneSelectedForAdd;
        protected StyledButton btnAdd;
        protected StyledButton btnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Add with no rules shows the validator and stays on the page. Otherwise the selection is
        /// either stored in or removed from session, and the user returns to the policy plan
        /// editor.
        /// </summary>
        protected void btnClick(object sender, EventArgs e)
        {
            if ((rulesList.SelectedItemsCollection.Count == 0) && (sender == btnAdd))
            {
                SetNoneSelectedForAddError();
                return;
            }

            if (sender == btnAdd)
            {
                HttpContext.Current.Session["AddRulesToPrintPolicyPlan_SelectedItems"] = new XDMStringCollection(rulesList.SelectedItemsCollection);
            }
            else
            {
                HttpContext.Current.Session.Remove("AddRulesToPrintPolicyPlan_SelectedItems");
            }
            string backLink = "~/Administration/JobControls/EditPrintPolicyPlan.aspx?AddPrintControlRules=";
            // Passing false avoids the thread abort that Response.Redirect(url) would raise.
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
