namespace Obrefen.CWW
{
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

	/// <summary>
	/// Page for licence and support contact details; the text and link come from the declared
	/// controls, so the code-behind holds only their field declarations.
	/// </summary>
	public class licenseSupport : CWWBasePage
	{
        protected MasterPageTitleMainFrame MasterPage;
		protected System.Web.UI.WebControls.Table Table1;
        protected StyledLabel lblSupport;
        protected StyledLabel lblmail;
        protected StyledHyperLink lblEmail;

        protected StyledLabel StyledLabel1;
        protected StyledLabel StyledLabel2;
        protected StyledLabel StyledLabel3;
        protected StyledLabel StyledLabel4;
        protected StyledLabel StyledLabel5;
		
		/// <summary>
		/// Nothing is set at load time, so no request value is read here.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
			{		
		
		}
	}
}
