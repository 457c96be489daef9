using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class PrinterDomainGroupConfirm : CWWBaseControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restores the normal group view: shows the group list and buttons, hides the confirm box,
        /// title and add-domain panel.
        /// </summary>
        public void tbtnCancel_Click(object sender, EventArgs e)
        {
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.FindControl("divGroup")).Style.Add("Display", "block");
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.Parent.Parent.Parent.FindControl("ButtonRow").FindControl("divButtons")).Style.Add("Display", "block");
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.FindControl("divConfirm")).Style.Add("Display", "none");
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.Parent.Parent.Parent.FindControl("Header").FindControl("divTitle")).Style.Add("Display", "none");
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.FindControl("divAddDomain")).Style.Add("Display", "none");
        }

        /// <summary>
        /// Applies the pending removal, refreshes the table filter, then restores the same panel
        /// visibility as Cancel.
        /// </summary>
        public void tbtnSave_Click(object sender, EventArgs e)
        {
            // The session value must already hold a boxed int; a missing value or one of another
            // type throws here.
            if ((int)Session["DeleteDomainGroupsConfirmed"] == 1)
            {
                //NOTE: we have to remove the "Domain Groups" not the group members themselves
                ((PrinterGroupDomain)Parent.FindControl("domainGroupsPage")).RemoveDomainGroupsThatAreMarkedForRemoval();
            }
            else
            {
                ((PrinterGroupDomain)Parent.FindControl("domainGroupsPage")).ClearCustomersThatAreMarkedForRemoval();
            }
            ((PrinterGroupDomain)Parent.FindControl("domainGroupsPage")).SetTableFilter();
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.FindControl("divGroup")).Style.Add("Display", "block");
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.Parent.Parent.Parent.FindControl("ButtonRow").FindControl("divButtons")).Style.Add("Display", "block");
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.FindControl("divConfirm")).Style.Add("Display", "none");
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.Parent.Parent.Parent.FindControl("Header").FindControl("divTitle")).Style.Add("Display", "none");
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.FindControl("divAddDomain")).Style.Add("Display", "none");
        }
    }
}
