using
    System;
using
    System.Collections;
using
    System.Configuration;
using
    System.Data;
using
    System.Diagnostics;
using
    System.Web;
using
    System.Web.Security;
using
    System.Web.UI;
using
    System.Web.UI.HtmlControls;
using
    System.Web.UI.WebControls;
using
    System.Web.UI.WebControls.WebParts;

using
    Obrefen.CWW.CWWLib;
using
    Microsoft.Security.Application;

namespace Obrefen.CWW
{
/// <summary>
/// Static error page about deleting a document type; it has no logic, and everything is in the
/// markup.
/// </summary>
public class DeleteSystemDocumentTypeError : CWWBasePage
{
    protected MasterPageAdmin               MasterPage;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox            BoundBox1;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head       BoundBox_Head1;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body       BoundBox_Body1;
    protected System.Web.UI.WebControls.TableRow     PageErrorRow;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel        StyledLabel1;
    protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer    Buttoncontainer1;

    /// <summary>
    /// Nothing to set up; the page content comes entirely from the markup.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
    }


}
}
