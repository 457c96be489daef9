using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Print quota page for the selected users. Save reads and clears the selection, then returns
    /// to the customer list without storing any quota.
    /// </summary>
    public class Administration_UserMngt_customersSetPrintQuota : Obrefen.CWW.CWWBasePage
    {
        protected Gardetra.WidgetsServerControls.StyledLabel _LblTitle;
        protected Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Gardetra.WidgetsServerControls.StyledButton _BtnSave;
        protected Gardetra.WidgetsServerControls.StyledButton _BtnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            this._LblTitle.Text = getString("SDE_SET_PRINT_QUOTAS1");
            ((CWW.MasterPages_MasterContent)Master).SelectedTopButton = "Admin";
            ((CWW.MasterPages_MasterContent)Master).SelectedLeftNodeData = "linkCustomersEndUsers";
            ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButton)_BtnSave).Click += new EventHandler(BtnSave_Click);
            ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButton)_BtnCancel).Click += new EventHandler(BtnCancel_Click);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Administration/UserMngt/Customers.aspx");
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            string selectedVals = "";
            if (Session["SelectedUserIDList"] != null)
            {
                selectedVals = SecurityCommon.GetFromSessionContainer<String>(Session["SelectedUserIDList"]);
                // The list is removed as soon as it is read, so a repeated Save finds no
                // selection.
                Session.Contents.Remove("SelectedUserIDList");
            }

            if (selectedVals != null)
            {
                // RemoveEmptyEntries drops empty entries, e.g. "a,,b" yields two IDs.
                string[] usersIds = selectedVals.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            }
            Response.Redirect("~/Administration/UserMngt/Customers.aspx");
        }
    }
}
