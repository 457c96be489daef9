<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_Protocol_PrintProtocolsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxPrintProtocols" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <asp:GridView ID="_GridPrintProtocol" runat="server" AutoGenerateColumns="false">
    <Columns>
    <asp:BoundField DataField="Protocol" />
    <asp:BoundField DataField="Description" />
    <asp:BoundField DataField="Parameters" />
    <asp:BoundField DataField="Enabled" />
    </Columns>
    </asp:GridView>
  </gw:BoundBox_Body>
</gw:BoundBox>
