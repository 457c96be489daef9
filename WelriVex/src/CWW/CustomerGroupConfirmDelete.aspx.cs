using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;
using Widgets = Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	public class CustomerGroupConfirmDelete : CWWBasePage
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

        private StringCollection m_SelectedItems;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
            // The selected group IDs come from the session, not the query string; with nothing
            // stored the page shows its error row and hides the confirm button.
            if(HttpContext.Current.Session["CustomerGroups_SelectedItems"] != null)
                m_SelectedItems = ((XDMStringCollection)HttpContext.Current.Session["CustomerGroups_SelectedItems"]).stringCollection;

			if (!Page.IsPostBack)
			{
				if (m_SelectedItems != null)
				{
                    int size = m_SelectedItems.Count;
                    // The warning shows how many groups are selected, not which ones.
                    labelDeleteWarning.Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_CONFIRM_DELETE_FMTSTR15"), size.ToString());
				}
				else
				{
					PageErrorRow.Visible = true;
					DeleteWarningRow.Visible = false;
					btnConfirm.Visible = false; 
				}
		
			}

		}

		protected void btnConfirm_Click(object sender, System.EventArgs e)
		{
            if (m_SelectedItems != null)
			{
				CustomerGroupManager customerGroupManager = CustomerGroupManager.getInstance();

                // Each ID is deleted on its own, so a failed or non-numeric ID is logged and
                // skipped while the rest are still deleted.
                for (int i = 0; i < m_SelectedItems.Count; i++)
				{
					try
					{
                        customerGroupManager.Delete(Convert.ToInt32(m_SelectedItems[i]));
					}
                    catch(Exception)
					{
                        ErrorLog.getInstance().logWarning("Exception thrown while deleting customer group with ID sepcified as " + m_SelectedItems[i]);
                        //We do not want to halt the remainder of the deletion process because a single group threw an exception,
                        //so we are eating this exception
					}
				}
			}
			// Passing false skips ending the response, so the redirect happens without a
			// ThreadAbortException.
			Response.Redirect("~/Administration/UserMngt/GroupConfiguration.aspx", false);
		}
	}
}
