using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Consumables;

namespace Obrefen.CWW
{
public partial class Devices_DisplayDevice_Device_Consumables_FinisherRelatedCtrl : CWWConfigSetBaseCtrl
{
  protected override void OnInit(EventArgs e)
  {
    // Set before base.OnInit so the base control reads it during its own init.
    IgnoreCommunicationError = true;
    base.OnInit(e);
    _GridFinisher.RowDataBound += new GridViewRowEventHandler(_GridFinisher_RowDataBound);
  }

  void _GridFinisher_RowDataBound(object sender, GridViewRowEventArgs e)
  {
    if (e.Row.RowType == DataControlRowType.DataRow) //process only data rows
    {
      // Column 3 holds the meter text. A "~" in it becomes the app root URL so relative links
      // resolve.
      e.Row.Cells[3].Text = ((Finisher)e.Row.DataItem).Meter.Replace("~", Page.ResolveUrl("~"));
    }
  }

    protected override void OnPreRender(EventArgs e)
    {
        _GridFinisher.EmptyDataText = genErrorText(getString("SDE_CONSUMABLE_INFORMATION_NOT"),
          IconType.USER_ACTION);
        // Header texts are resource keys and get replaced with localized strings on every
        // PreRender.
        foreach (DataControlField item in _GridFinisher.Columns)
            item.HeaderText = getString(item.HeaderText);

        // Binding happens after base.OnPreRender, which is presumably where SmartConfigSet is
        // loaded before it is read.
        base.OnPreRender(e);
        _GridFinisher.DataSource = SmartConfigSet.SmartConsumables.FinisherInfo;
        _GridFinisher.DataBind();
    }
}
}
