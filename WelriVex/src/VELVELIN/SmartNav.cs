using System;
using System.ComponentModel;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace Obrefen.VELVELIN
{
    /// <summary>
    ///		A user control created for general SmartNav functionality.
    /// </summary>
    public class SmartNav : System.Web.UI.UserControl
    {
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidSNDoIt;

        public bool bolSmartNav
        {
            get
            {
                // Any value other than 1 reads as false; an empty or non-numeric value throws
                // rather than returning false.
                if (Convert.ToInt16(hidSNDoIt.Value, 10) == 1)
                    return true;
                else
                    return false;
            }
            set
            {
                // The flag is stored as "1" or "0" in a hidden field, so it survives a postback
                // through the form itself.
                hidSNDoIt.Value = value ? "1" : "0";
            }
        }


        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected override void OnInit(EventArgs e)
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
    }
}
