<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_EIPProxyCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="EipWebServices" runat="server">
  <gw:BoundBox_Body runat="server">
    <cc:TestConnectionCtrl ID="TestCtrl" runat="server" />
    <cc:ConfigSetItemCtrl ID="_DdProxyServerMode" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BB_HTTP" runat="server">
  <gw:BoundBox_Body runat="server">
    <cc:ConfigSetItemCtrl ID="_DdHttpProxyServerEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtHttpProxyDns" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtHttpProxyPort" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdSettingsForBothProtocols" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BB_HTTPS" runat="server">
  <gw:BoundBox_Body runat="server">
    <cc:ConfigSetItemCtrl ID="_DdHttpsProxyServerEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtHttpsProxyDns" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtHttpsProxyPort" runat="server" ControlType="NumericTextBox" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BB_BYPASS" runat="server">
  <gw:BoundBox_Body runat="server">
    <cc:ConfigSetItemCtrl ID="_TxtBypassProxy" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
