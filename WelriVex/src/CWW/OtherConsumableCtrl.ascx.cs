using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Consumables;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public class Devices_DisplayDevice_Device_Consumables_OtherConsumableCtrl : CWWConfigSetBaseCtrl
    {
        protected BoundBox boxFinisher;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected GridView _GridOtherConsumable;

        protected override void OnInit(EventArgs e)
        {
            // Set before base.OnInit so the base control already sees the flag when it
            // initializes.
            IgnoreCommunicationError = true;    // Don't display communication error in this control.
            base.OnInit(e);
            
            _GridOtherConsumable.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(_GridOtherConsumable_RowDataBound);
            
        }
        
        private void _GridOtherConsumable_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            // Cell 4 is the meter column; its text is escaped first, then every "~" is swapped for
            // the application root so meter links resolve from any page. Replacing before escaping
            // would let the resolved path be escaped too.
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.Cells[4].Text = SecurityCommon.Escape(((OtherConsumable)e.Row.DataItem).Meter).Replace("~", Page.ResolveUrl("~"));
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Header text holds a resource key; localizing it on every request would fail on
            // postback if the translated text were kept in view state, so this runs before
            // binding.
            _GridOtherConsumable.EmptyDataText = genErrorText(getString("SDE_CONSUMABLE_INFORMATION_NOT"), IconType.Information);
            foreach (DataControlField col in _GridOtherConsumable.Columns)
            {
                col.HeaderText = getString(col.HeaderText);
            }
            base.OnPreRender(e);

            // Binding happens after base.OnPreRender, so the base control has loaded
            // SmartConfigSet by then; an empty list shows the information note instead of a table.
            _GridOtherConsumable.DataSource = SmartConfigSet.SmartConsumables.OtherConsumableInfo;
            _GridOtherConsumable.DataBind();
        }
    }
}
