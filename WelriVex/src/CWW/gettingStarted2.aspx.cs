using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW
{



    public class gettingStarted2 : CWWBasePage
    {

        protected MasterPageGettingStarted MasterPage;


        /// <summary>
        /// Registers a script that runs decodeInputValues once the document is ready.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            StringBuilder str = new StringBuilder();
            str.AppendLine("<script language=\"javascript\">");
            str.AppendLine(" $(document).ready(decodeInputValues);");
            str.AppendLine(" </script>");
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", str.ToString(), false);


        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
