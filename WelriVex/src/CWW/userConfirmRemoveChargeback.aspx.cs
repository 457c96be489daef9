using System;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Confirmation page whose buttons send the answer back to the bulk chargeback page as a query
    /// value of 1 or 0.
    /// </summary>
    public class userConfirmRemoveChargeback : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected TableRow PageErrorRow;
        protected StyledLabel StyledLabel1;
        protected TableRow DeleteWarningRow;
        protected StyledLabel StyledLabel2;
        protected TableRow UnusedNoteRow;
        protected StyledLabel labelDeleteWarning;
        protected ButtonContainer Buttoncontainer1;
        protected StyledButton btnConfirm;
        protected StyledButton btnCancel;

        protected override void OnInit(EventArgs e)
        {
            // Targets are set before base.OnInit runs.
            btnConfirm.NavigateUrl = "~/Administration/UserMngt/customersBulkChargeBack.aspx?DeleteChargebacksConfirmed=1";
            btnCancel.NavigateUrl = "~/Administration/UserMngt/customersBulkChargeBack.aspx?DeleteChargebacksConfirmed=0";
            base.OnInit(e);
        }
    }
}
