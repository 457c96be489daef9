using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using System.Web.UI;

using Widgets = Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	public class CustomerGroupConfirmUnassignCustomers : CWWBasePage
	{		
		protected Obrefen.CWW.MasterPageAdmin MasterPage;

		protected Widgets.BoundBox BoundBox1;
		protected Widgets.BoundBox_Head BoundBox_Head1;
		protected Widgets.BoundBox_Body BoundBox_Body1;

		protected System.Web.UI.WebControls.TableRow PageErrorRow;
		protected Widgets.StyledLabel StyledLabel1;

		protected System.Web.UI.WebControls.TableRow DeleteWarningRow;
		protected Widgets.StyledLabel labelDeleteWarning;

		protected Widgets.ButtonContainer Buttoncontainer1;
		protected Widgets.StyledButton btnConfirm;
		protected Widgets.StyledButton StyledButton1;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Counts come from the query string, and a non-numeric value throws. A customer count
			// above zero takes priority over a domain group count.
			if (!Page.IsPostBack)
            {
                int iCustomersToDelete = 0;
                int iGroupsToDelete = 0;
                //get number of customers to be deleted
                if (Request.QueryString["NumCustomersToDelete"] != null)
                    iCustomersToDelete = Convert.ToInt32(Request.QueryString["NumCustomersToDelete"]);

                //get number of domain groups to be deleted
                if (Request.QueryString["NumDomainGroupsToDelete"] != null)
                    iGroupsToDelete = Convert.ToInt32(Request.QueryString["NumDomainGroupsToDelete"]);

				if((iCustomersToDelete > 0) )
                {
				    // Shows the raw query text, which has already parsed as a number above.
				    labelDeleteWarning.Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_CONFIRM_DELETE_FMTSTR15"), Request.QueryString["NumCustomersToDelete"]);
				}
				else if(iGroupsToDelete > 0)
				{					
					labelDeleteWarning.Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_CONFIRM_DELETE_FMTSTR15"), iGroupsToDelete);
					// For domain groups, both buttons go back to the group editor with the
					// confirmation flag set to 1 or 0.
					btnConfirm.NavigateUrl = "~/Administration/UserMngt/EditCustomerGroup.aspx?DeleteDomainGroupsConfirmed=1";	
					this.MasterPage.Title = "SDE_REMOVE_DOMAIN_GROUPS";
					StyledButton1.NavigateUrl = "~/Administration/UserMngt/EditCustomerGroup.aspx?DeleteDomainGroupsConfirmed=0";
				}
				else
				{
					// With nothing to remove, only the error row is shown; the NoDomainSelected
					// flag just changes the message and the Back target.
					if (Request.QueryString["NoDomainSelected"] == "Y")
					{
						StyledLabel1.Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_NO_DOMAIN_GROUPS1"));
						StyledButton1.NavigateUrl = "~/Administration/UserMngt/EditCustomerGroup.aspx?DeleteDomainGroupsConfirmed=0";
					}
					PageErrorRow.Visible = true;
					DeleteWarningRow.Visible = false;
					btnConfirm.Visible = false; 
				}
			}
		}
	}
}
