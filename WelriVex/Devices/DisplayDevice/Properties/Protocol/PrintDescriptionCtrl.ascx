<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_Protocol_PrintDescriptionCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxPrintDescription" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <asp:GridView ID="_GridPrintDescription" runat="server" AutoGenerateColumns="false">
    <Columns>
    <asp:BoundField DataField="Description" />
    <asp:BoundField DataField="Level" />
    <asp:BoundField DataField="Version" />
    <asp:BoundField DataField="InterpreterVersion" />
    </Columns>
    </asp:GridView>
  </gw:BoundBox_Body>
</gw:BoundBox>
