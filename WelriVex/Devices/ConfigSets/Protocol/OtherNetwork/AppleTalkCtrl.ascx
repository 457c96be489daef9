<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Protocol_OtherNetwork_AppleTalkCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxAppleTalk" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdAppleTalkEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtDeviceName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDeviceType" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtZone" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
