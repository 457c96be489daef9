<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_EmbeddedFax_FaxVolumeCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DdIncomingRingVolume" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdOutgoingRingVolume" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
