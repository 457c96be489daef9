<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.taskResultsControl" %>
<asp:Repeater ID="printerUpgrade" runat="server" OnItemDataBound="printerUpgrade_OnItemDataBound"><ItemTemplate>
  <%# DataBinder.Eval(Container.DataItem, "p_model") %> <%# DataBinder.Eval(Container.DataItem, "p_ipAddress") %>
  <%# DataBinder.Eval(Container.DataItem, "pus_orignalFirmware") %> <%# DataBinder.Eval(Container.DataItem, "pus_finalFirmware") %>
  <%# operationStatusBinder(Container.DataItem, "pus_operationStatus") %> <%# preStatusBinder(Container.DataItem, "pus_preStatus") %> <%# sendStatusBinder(Container.DataItem, "pus_sendStatus") %>
  <asp:Repeater ID="PrinterUpgradePostStatus" runat="server"><ItemTemplate></ItemTemplate></asp:Repeater><br />
</ItemTemplate></asp:Repeater>
