<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_IPNetwork_TcpIpCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxTCPIP" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdTcpIpEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSource" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdBroadcast" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtIPAddress" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSubnetMask" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtIPDefaultGateway" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdIPV4ShowHide" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
