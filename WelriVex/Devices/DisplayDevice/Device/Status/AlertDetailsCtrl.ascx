<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Status_AlertDetailsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxAlertDetails" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:GridView ID="_GridAlertDetails" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="footStatus" runat="server">
<gw:BoundBox_Foot_Note ID="_NoteAlertLang" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
