<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Default_MultinationalCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="InternationalizationCtrl" Src="~/Devices/ConfigSets/Default/InternationalizationCtrl.ascx" %>
<gw:BoundBox ID="boxMultinational" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head4" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body4" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdPrinterMibLanguage" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdConsoleLanguage" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdKeyboardLanguage" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdLanguageOption" runat="server" ControlType="DropDownList" />
    <uc:InternationalizationCtrl ID="InternationalizationCtrl1" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
