using System;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Admin page that shows the print-policy activity log and adds export and clear buttons to the
	/// heading of its table box.
	/// </summary>
	public class PrintPolicyLog : CWWBasePage
	{
		protected MasterPageAdmin MasterPage;
        protected TableControl tableControlPrintPolicyLog;
		
		protected void Page_Load(object sender, EventArgs e)
		{
            // Build LightBox Heading control
            // Add button to clear LightBox
            BoundBox_Head boxHead = this.tableControlPrintPolicyLog.ReturnBoxHead;
            Spacer spacer = new Spacer();
            spacer.Width = 100;
            StyledButton button = new StyledButton("SDE_EXPORT_LOG1");
            button.Action = ButtonAction.DirectToUrl;
            button.NavigateUrl = "~/Administration/JobControls/PrintPolicyLogExport.aspx";
            button.ToolTip = "SDE_EXPORT_PRINT_POLICY";
            StyledButton button1 = new StyledButton("SDE_CLEAR_LOG");
            button1.Action = ButtonAction.DirectToUrl;
            button1.NavigateUrl = "~/Administration/JobControls/ClearPrintPolicyLog.aspx";
            button1.ToolTip = "SDE_CLEAR_PRINT_POLICY";
            
            // The table control may expose no heading box, and then the page shows the log without
            // the spacer and the two buttons.
            if (boxHead != null)
            {
                boxHead.Controls.Add(spacer);
                boxHead.Controls.Add(button);
                boxHead.Controls.Add(button1);
            }
		}

	}
}
