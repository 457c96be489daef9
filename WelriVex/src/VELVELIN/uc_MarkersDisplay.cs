using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Obrefen.CWW.CWWLib;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// User control that lists supply levels through a repeater and can show a row saying no
    /// consumables are available.
    /// </summary>
    public class uc_MarkersDisplay : CWW.CWWBaseControl
    {
        #region web controls

        protected
        System.Web.UI.WebControls.TableRow trConsumableNotAvailable;

        protected
        System.Web.UI.WebControls.Repeater          markerRepeater;

        #endregion

        public uc_MarkersDisplay()
        {
            // Page_Init is wired here rather than by name, so the designer initialisation runs in
            // the Init phase.
            this.Init += new System.EventHandler( this.Page_Init );
        }

        protected void Page_Init( object sender, EventArgs e )
        {
            //
            // CODEGEN: This call is required by the ASP+ Windows Form Designer.
            //
            InitializeComponent();
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        #region Component Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion

        #region public methods

        /// <summary>
        /// Write-only; the caller decides whether the "not available" row shows, since this control
        /// does not inspect the data it is given.
        /// </summary>
        public bool ConsumableNotAvailableVisible
        {
            set
            {
                trConsumableNotAvailable.Visible = value;
            }
        }

        public Object DataSource
        {
            set
            {
                // Binding happens as soon as the source is assigned, so a second assignment
                // rebinds and replaces the rendered rows.
                markerRepeater.DataSource = value;
                markerRepeater.DataBind();
            }
        }

        public void Setup_Page()
        {
        }

        #endregion

        #region private events

        /// <summary>
        /// Setup_Page runs only on the first request; on postback the repeater relies on view state
        /// or a fresh DataSource assignment.
        /// </summary>
        protected void Page_Load( object sender, EventArgs e )
        {
            if( !IsPostBack )
            {
                Setup_Page();
            }
        }

        #endregion
    }

}
