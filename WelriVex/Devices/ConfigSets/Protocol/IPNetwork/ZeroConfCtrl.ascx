<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Protocol_IPNetwork_ZeroConfCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxIPv6" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdSelfAssignedAddress" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdMulticastDNS" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtBonjourServiceName" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
