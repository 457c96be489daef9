using System;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;

public class Administration_GALDELORSuite_TestPage : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Table Table1;
    protected System.Web.UI.WebControls.TableRow TableRow1;
    protected System.Web.UI.WebControls.TableCell TableCell1;
    protected System.Web.UI.WebControls.TableCell TableCell2;
    protected Spacer Spacer1;
    protected System.Web.UI.WebControls.TableCell TableCell3;
    protected StyledLabel StyledLabel1;

    protected void Page_Load(object sender, EventArgs e)
        {
        }
}
