/*
 * First step of the clone wizard: the user picks one clone file from a table. Continue forwards
 * its id together with the incoming returnUrl to the group selection page, and Cancel returns to
 * the clone start page.
 */
using System;
using Obrefen.CWW.CWWLib;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	/// <summary>
	///    This class is WelriVex.Wizards.PrinterClone.PrinterCloneSelectFile.
	/// </summary>
	public class PrinterCloneSelectFile : Obrefen.CWW.CWWBasePage
	{

        protected MasterPageTitleMainFrame MasterPage ;
        protected CustomValidator noSelection;
        protected TableControl clonePrintersFileList;
        protected StyledButton btn_Continue;
        protected StyledButton btn_Cancel;

        /// <summary>
        ///    Page constructor.
        /// </summary>
        public PrinterCloneSelectFile()
		{
            Page.Init += new System.EventHandler(Page_Init);
		}

        /// <summary>
        ///		Page load.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The table heading is a resource key; the preferences button is hidden on every load.
            clonePrintersFileList.TableTitle = "SDE_SELECT_CLONE_FILE";
            clonePrintersFileList.PreferencesButtonVisible = false;
        }

        protected void btnContinue_Click(object sender, System.EventArgs e)
        {
            // SelectedItem is checked for both null and empty; with no selection a localized error
            // is shown instead of moving on.
            if (clonePrintersFileList.SelectedItem != null && clonePrintersFileList.SelectedItem.Length != 0)
            {
                string returnUrl = Request.Params["returnUrl"];
                // The tab is always wizards here; returnUrl is passed through as received and
                // becomes empty if it is absent.
                Response.Redirect("~/Wizards/PrinterClone/PrinterCloneSelectGroup.aspx?fileId=" + clonePrintersFileList.SelectedItem + "&returnUrl=" + returnUrl + "&tab=wizards");
            }
            else
            {
                noSelection.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_FILE_SELECTED"), IconType.Error);
                noSelection.IsValid = false;
            }
         }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Wizards/PrinterClone/PrinterCloneStart.aspx?tab=wizards");
        }

        /// <summary>
        /// Page init
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

		private void InitializeComponent()
		{

		}
	}
}
