using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Discovery;

namespace Obrefen.CWW
{
    /// <summary>
    /// Radio choice between Obrefen printers only and all manufacturers for discovery.
    /// </summary>
    public class discoveryManufacturer : CWWBaseControl
    {
        protected System.Web.UI.WebControls.RadioButton radioAllManufs;
        protected System.Web.UI.WebControls.RadioButton radioObrefen;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note foot_Direct_Connect;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Loaded only on first request so a postback keeps the user's selection.
                if (Obrefen.CWW.CWWLib.Common.getDiscovery().GetSystemDefaultObrefenPrintersOnly())
                {
                    radioObrefen.Checked = true;
                }
                else
                {
                    radioAllManufs.Checked = true;
                }
                if (!CWWPro)
                {
                    foot_Direct_Connect.Visible = false;
                }
            }
        }

        public override bool OnApply()
        {
            // The choice is stored twice, as 1 or 0 in the GS setting and as the discovery system
            // default; both must change together.
            if (radioObrefen.Checked == true)
            {
                GS.gs_DiscoverObrefenOnly = 1;
            }
            else
            {
                GS.gs_DiscoverObrefenOnly = 0;
            }

            Obrefen.CWW.CWWLib.Common.getDiscovery().SetSystemDefaultObrefenPrintersOnly(radioObrefen.Checked);

            // Always reports success, since nothing here can fail validation.
            return true;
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
