using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;

namespace Obrefen.CWW
{
    public class AddDocumentTypesToPrintControlRule : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected TableControl documentTypesList;
        protected ButtonContainer ButtonContainer1;
        protected CustomValidator noneSelectedForAdd;
        protected StyledButton btnAdd;
        protected StyledButton btnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by Add and Cancel. Add stores the selected items in session for the rule editor,
        /// and Cancel removes any stale selection before redirecting back.
        /// </summary>
        protected void btnClick(object sender, EventArgs e)
        {
            if ((documentTypesList.SelectedItemsCollection.Count == 0) && (sender == btnAdd))
            {
                SetNoneSelectedForAddError();
                return;
            }

            if (sender == btnAdd)
            {
                HttpContext.Current.Session["AddDocumentTypesToPrintControlRule_SelectedItems"] = new XDMStringCollection(documentTypesList.SelectedItemsCollection);
            }
            else
            {
                HttpContext.Current.Session.Remove("AddDocumentTypesToPrintControlRule_SelectedItems");
            }
            string backLink = "~/Administration/JobControls/EditPrintControlRule.aspx?AddDocumentTypes=";
            // Passing false avoids aborting the thread. The editor is expected to read the session
            // key named after this page.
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
