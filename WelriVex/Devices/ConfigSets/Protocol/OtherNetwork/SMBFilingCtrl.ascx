<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_OtherNetwork_SMBFilingCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxSMBFiling" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdWorkflowScanning" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdScanToHome" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdServerFax" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
