using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public class Devices_DisplayDevice_Device_Consumables_PaperTrayCtrl : CWWConfigSetBaseCtrl
    {
        protected BoundBox boxPaperTrays;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected GridView _GridPaperTrays;

        protected override void OnInit(EventArgs e)
        {
            // Must be set before base.OnInit, which reads it during initialization.
            IgnoreCommunicationError = true;    // Don't display communication error in this control.
            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The note is shown only when PaperTrayInfo yields no rows.
            _GridPaperTrays.EmptyDataText = genErrorText(getString("SDE_PAPER_TRAY_INFORMATION"), IconType.Information);
            foreach (DataControlField col in _GridPaperTrays.Columns)
            {
                col.HeaderText = getString(col.HeaderText);
            }
            base.OnPreRender(e);

            // Bound after base.OnPreRender so SmartConfigSet is already populated.
            _GridPaperTrays.DataSource = SmartConfigSet.SmartConsumables.PaperTrayInfo;
            _GridPaperTrays.DataBind();
        }
    }
}
