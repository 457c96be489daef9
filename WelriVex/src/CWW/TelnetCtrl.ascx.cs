using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.Discovery;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
  /// <summary>
  /// This is a Telnet configuration control
  /// </summary>
  public class Devices_ConfigSets_Protocol_OtherNetwork_TelnetCtrl : CWWConfigSetBaseCtrl
  {
    public BoundBox boxTelnet;
    protected BoundBox_Head BoundBox_Head11;
    protected BoundBox_Body BoundBox_Body11;
    protected Table TelnetTable;
    protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdTelnetEnabled;

    /// <summary>
    /// Make necessary settings for this control in OnInit() event.
    /// As this control derives from the configSetBase control, the set is set properly also. This allows the
    /// control not to bother about the set but to populate the set.
    /// </summary>
    /// <param name="e">System.EventArgs</param>
    protected override void OnInit(EventArgs e)
    {
      base.OnInit(e);
    }

    /// <summary>
    /// OnPreRender of this object.
    /// </summary>
    /// <param name="e">System.EventArgs</param>
    protected override void OnPreRender(EventArgs e)
    {
      // The label is added at pre-render, so it is appended on each request after values are set.
      _DdTelnetEnabled.AddCtrlToLabel(new StyledLabel(this.LangObject.getString(this.LangID, "SDE_HP_SPECIFIC")));
      base.OnPreRender(e);
    }

    /// <summary>
    /// This function will be used to set values to the control from Update. 
    /// This control will use the Set object to get the value
    /// </summary>
    public override void SetValues()
    {
      // Hide the telnet field for other manufacturers unless a configuration set is edited
      if (SmartConfigSet.ManufacturerType != ManufacturerType.Hp && 
          ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
      {
        _DdTelnetEnabled.DisplayStyle = "none";
      }     
      // The enable flag is set before the value, matching the order used by the other
      // configuration set controls.
      _DdTelnetEnabled.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.TelnetEnabled;
      _DdTelnetEnabled.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.TelnetValue;
      AddToSummaryCollection(_DdTelnetEnabled, true, "", null, "", false);
      base.SetValues();
    }

    /// <summary>
    /// This function will be used to get values from the control to Update. 
    /// This control will use the Set object to set the value
    /// </summary>
    public override void GetValues()
    {
      // The summary is recorded before the set is updated, so it reflects the posted form values
      // that are about to be written.
      AddToSummaryCollection(_DdTelnetEnabled, false, "", null, "", false);
      SmartConfigSet.SmartProtocol.IPNetwork.TelnetEnabled = _DdTelnetEnabled.IsEnabled;
      SmartConfigSet.SmartProtocol.IPNetwork.TelnetValue = _DdTelnetEnabled.BoolValue;
      base.GetValues();
    }

    /// <summary>
    /// Indicates whether this instance has errors.
    /// </summary>
    /// <returns>Returns a bool indicating success or failure on set.</returns>
    public override bool HasErrors()
    {
      SetResults(SmartConfigSet.SmartProtocol.IPNetwork.ConfigSetApplyResult);
      return base.HasErrors();
    }
  }
}
