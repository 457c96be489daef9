using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW
{
    /// <summary>
    ///		Summary description for ConfigSetListCtrl.
    /// </summary>
    public class Devices_ConfigSets_ConfigSetListCtrl : CWWBaseControl
    {
        protected System.Web.UI.WebControls.Table TabTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblConfigSetHeader;
        protected uc_actions_generic Uc_actions_generic1;
        protected Obrefen.Gardetra.WidgetsServerControls.Subsection Subsection1;
        protected StyledLabel slComment;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
        protected Spacer Spacer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton prefButton;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.GridView ConfigSetListGridview;

        /// <summary>
        /// On load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The list is bound during OnInit on every request, postbacks included, so the grid always
        /// shows the current database rows instead of restored view state.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            ConfigSetListGridview.DataSource = ConfigurationSetDB.GetList(GS.Dsn);
            ConfigSetListGridview.DataBind();

            // The header always reads as the full list, since GetList is called without any
            // filter.
            lblConfigSetHeader.Text = getString("SDE_CONFIGURATION_SETS") + ": " + getString("SDE_ALL");
        }
    }
}
