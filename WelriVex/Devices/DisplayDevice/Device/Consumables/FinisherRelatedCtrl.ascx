<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Consumables_FinisherRelatedCtrl" %>
<asp:GridView ID="_GridFinisher" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="Consumable" HeaderText="SDE_CONSUMABLES" />
<asp:BoundField DataField="MaxCapacity" HeaderText="SDE_MAX_CAPACITY" />
<asp:BoundField DataField="Level" HeaderText="SDE_LEVEL" />
<asp:BoundField DataField="Meter" />
</Columns>
</asp:GridView>
