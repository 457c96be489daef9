using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Tab bar for the discovery configuration pages.
    /// </summary>
    public class discoveryNavPanel : CWWBaseControl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel TopNavPanel1;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item linkSimple;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item linkIntermed;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item linkAdv;

        /// <summary>
        /// Write-only: a value such as "Simple" selects the item with id "linkSimple"; an unknown
        /// value, or a control of another type, leaves the selection unchanged.
        /// </summary>
        public string SelectedItem
        {
            set
            { 
                // handle all the cases even those not ever encountered in the control's lifecyle
                Object obj = TopNavPanel1.FindControl("link" + value);
                
                // in case we don't encounter any control that matches the sent in value, null
                // means no match.
                if (obj != null)
                    if (obj is Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item)
                        ((Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item)obj).Selected = true;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {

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
