<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.androidTaskResultsControl" %>
<asp:Repeater ID="printerUpgrade" runat="server" OnItemDataBound="printerUpgrade_OnItemDataBound"><ItemTemplate>
  <%# DataBinder.Eval(Container.DataItem, "p_model") %> <%# ipAddressBinder(Container.DataItem, "p_ipAddress") %> <%# TaskNameBinder(Container.DataItem, "SAUT_name") %>
  <%# CurrentStatusBinder(Container.DataItem, "AUS_printerUpgradeStatus") %><br />
</ItemTemplate></asp:Repeater>
