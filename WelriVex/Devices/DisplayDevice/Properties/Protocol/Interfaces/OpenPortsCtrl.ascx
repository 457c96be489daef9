<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_Protocol_Interfaces_OpenPortsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxOpenPorts" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <asp:GridView ID="_GridOpenPorts" runat="server" AutoGenerateColumns="false">
    <Columns>
    <asp:BoundField DataField="Port" />
    <asp:BoundField DataField="Type" />
    <asp:BoundField DataField="Name" />
    </Columns>
    </asp:GridView>
  </gw:BoundBox_Body>
</gw:BoundBox>
