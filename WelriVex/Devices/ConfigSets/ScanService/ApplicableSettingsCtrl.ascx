<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ApplicableSettingsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="ApplicableSettingsBoundBox" runat="server">
<gw:BoundBox_Head ID="_ApplicableSettingsBoundBox_Head" runat="server">
</gw:BoundBox_Head>
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<asp:Table ID="_ApplicableSettingsTable" runat="server">
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
