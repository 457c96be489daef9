using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.PrinterClone;
namespace Obrefen.CWW
{
    public class PrinterCloneAddDelete : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected uc_actions_generic addDeleteCloneActions;
        protected TableControl clonePrintersFileList;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Back;

        public PrinterCloneAddDelete()
        {
            // The Init handler is attached in the constructor so that it runs before Page_Load.
            this.Page.Init += new EventHandler(Page_Init);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on every request, including postbacks, so the actions control always sees
            // the current selection.
            addDeleteCloneActions.SelectedItems = clonePrintersFileList.SelectedItems;
            clonePrintersFileList.TableTitle = "SDE_CLONE_FILES";
            Session["tab"] = SecurityCommon.SaveToSessionContainer("wizards");
            this.clonePrintersFileList.PreferencesButtonVisible = false;
		}
       
        protected void btnBack_Click(object sender, EventArgs e)
        {
            string tab = Request.Params["tab"] as string;
            string returnUrl = Request.Params["returnUrl"] as string;
            string printerIds = Request.Params["printerIds"];
            // The query-string list is stored only when the session has no list already. An
            // existing session list always wins over printerIds.
            if (SecurityCommon.GetFromSessionContainer<ArrayList>(Session["PrinterIDList"]) == null && printerIds != null)
            {
                // Input that fails the Dictionary check is rejected with an exception, and nothing
                // is saved to the session.
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(printerIds, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.Dictionary))
                {
                    Session["PrinterIDList"] = SecurityCommon.SaveToSessionContainer(printerIds);
                }
                else
                {
                    throw new Exception(string.Format("Attempt to input untrusted data - {0}", printerIds));
                }
            }

            // With no tab given, the wizards tab is used, the same value Page_Load stores in the
            // session.
            if (string.IsNullOrEmpty(tab))
            {
                tab = "wizards";
            }

            Response.Redirect(this.Page.ResolveUrl("~/Wizards/PrinterClone/PrinterCloneStart.aspx?tab=" + tab));
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
