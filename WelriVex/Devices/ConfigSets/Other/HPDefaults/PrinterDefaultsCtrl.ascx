<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Other_HPDefaults_PrinterDefaultsCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxPrinterDefaults" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
    <cc:ConfigSetItemCtrl ID="_TxtDefaultNumberCopies" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdEconomode" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdHighCapacityOutputMode" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdJobRetention" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtJobStorageLimit" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdDuplexBinding" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdDuplexBlankPages" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPowerSaverTimeout" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdSuppressBlankPages" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
