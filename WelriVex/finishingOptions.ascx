<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.finishingOptions" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="labelPrinterSupplied" runat="server" />
<asp:Panel ID="panelOptions" runat="server">
<asp:Repeater ID="repeater1" runat="server"><ItemTemplate>
  <input type="checkbox" name="<%# ClientID + "_repeater1_ctl" + (Container.ItemIndex + 1) + "_checkbox" %>" <%# (bool)DataBinder.Eval(Container.DataItem, "optionOn") ? "checked=\"checked\"" : "" %> /> <%# DataBinder.Eval(Container.DataItem, "optionName") %><br />
</ItemTemplate></asp:Repeater>
</asp:Panel>
