<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Other_HPDefaults_MediaAdministrationCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxMediaAdministration" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdTray1MediaSize" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdTray1MediaType" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdTray2MediaType" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdTray3MediaType" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdTray4MediaType" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdTray5MediaType" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdTray6MediaType" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
