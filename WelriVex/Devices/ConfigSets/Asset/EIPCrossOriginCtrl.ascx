<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_EIPCrossOriginCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="EipCrossOrigin" runat="server">
  <gw:BoundBox_Body runat="server">
    <cc:ConfigSetItemCtrl ID="_DdCrossOriginEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtValidDomains" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
