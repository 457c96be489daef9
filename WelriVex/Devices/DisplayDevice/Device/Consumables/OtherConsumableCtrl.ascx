<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Consumables_OtherConsumableCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxFinisher" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <asp:GridView ID="_GridOtherConsumable" runat="server" AutoGenerateColumns="false">
    <Columns>
    <asp:BoundField DataField="Consumable" />
    <asp:BoundField DataField="SerialNumber" />
    <asp:BoundField DataField="MaxCapacity" />
    <asp:BoundField DataField="Level" />
    <asp:BoundField DataField="Meter" />
    </Columns>
    </asp:GridView>
  </gw:BoundBox_Body>
</gw:BoundBox>
