<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Information_OtherHardwareInterfaceCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxOtherInterfaces" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <asp:GridView ID="_GridOtherHardware" runat="server" AutoGenerateColumns="false">
    <Columns>
    <asp:BoundField DataField="Interface" />
    <asp:BoundField DataField="Description" />
    <asp:BoundField DataField="Parameters" />
    <asp:BoundField DataField="Enabled" />
    </Columns>
    </asp:GridView>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server" />
</gw:BoundBox>
