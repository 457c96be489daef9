using System;
using System.Web;
using System.Web.UI.WebControls;

using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	/// <summary>
	/// Confirmation page for unassigning document types; the count comes from the
	/// NumObjectsToDelete query value.
	/// </summary>
	public class PrintControlRuleConfirmUnassignDocumentType : CWWBasePage
	{
		protected MasterPageAdmin MasterPage;
		protected BoundBox BoundBox1;
		protected BoundBox_Head BoundBox_Head1;
		protected BoundBox_Body BoundBox_Body1;
		protected TableRow PageErrorRow;
		protected StyledLabel StyledLabel1;
		protected TableRow DeleteWarningRow;
		protected StyledLabel labelDeleteWarning;
		protected ButtonContainer Buttoncontainer1;
		protected StyledButton btnConfirm;
		protected StyledButton StyledButton1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!Page.IsPostBack == true)
			{
                int objectCount = 0;
                // A missing value leaves the count at zero, which shows the error row; a
                // non-numeric value makes Convert.ToInt32 throw.
                if (Request.QueryString["NumObjectsToDelete"] != null)
                    objectCount = Convert.ToInt32(Request.QueryString["NumObjectsToDelete"]);

				if (objectCount > 0)
				{
					// The raw query text is placed in the message, not the parsed number.
					this.labelDeleteWarning.Text = string.Format(LangObject.getStringByEnumName(LangID,"SDE_CONFIRM_DELETE_FMTSTR15"),Request.QueryString["NumObjectsToDelete"]);
				}
				else
				{
					this.PageErrorRow.Visible = true;
					this.DeleteWarningRow.Visible = false;
	                this.btnConfirm.Visible = false;
				}
			}
		}
	}
}
