using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Obrefen.CWW.CWWLib;
using Microsoft.Security.Application;

namespace Obrefen.CWW
{
/// <summary>
/// Confirmation page that clears the whole policy activity log; the clear runs only from the
/// confirm button, never on load.
/// </summary>
public class ClearPrintPolicyLog : CWWBasePage
{
    protected MasterPageAdmin           MasterPage;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox            BoundBox1;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head       BoundBox_Head1;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body       BoundBox_Body1;
    protected System.Web.UI.WebControls.TableRow          PageErrorRow;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel        StyledLabel1;
    protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer    Buttoncontainer1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton       btnConfirm;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton       StyledButton1;

    protected void Page_Load(object sender, System.EventArgs e)
    {
    }

    protected void btnConfirm_Click(object sender, System.EventArgs e)
    {
        // Clears every entry, not a selection; there is no undo step on this page.
        PrintControlActivityLogManager.getInstance().ClearEntries ();
        // Passing false skips the thread abort, so the rest of the request still completes after
        // the redirect is queued.
        Response.Redirect ("~/Administration/JobControls/PrintPolicyLog.aspx",false);
    }



}
}
