using System;
using System.Web.UI;

public class Administration_MobilePrint_instruction : Page
{
    protected void Page_Load(object sender, EventArgs e) {}
}
