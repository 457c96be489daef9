<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.uc_MarkersDisplay" %>
<asp:Table runat="server">
  <asp:TableRow runat="server" ID="trConsumableNotAvailable"><asp:TableCell runat="server">SDE_CONSUMABLE_NOT_AVAILABLE</asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Repeater ID="markerRepeater" runat="server"><ItemTemplate>
  <%# DataBinder.Eval(Container.DataItem, "consumable") %> <%# DataBinder.Eval(Container.DataItem, "status") %> <%# DataBinder.Eval(Container.DataItem, "meter") %> <%# DataBinder.Eval(Container.DataItem, "maxCapacity") %><br />
</ItemTemplate></asp:Repeater>
