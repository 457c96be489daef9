<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.systemStatus" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="appVersion_literal" runat="server" />
<gw:StyledLabel ID="serverName_literal" runat="server" />
<gw:StyledLabel ID="dnsName_literal" runat="server" />
<gw:StyledLabel ID="ipxAddress_literal" runat="server" />
<gw:StyledLabel ID="port_literal" runat="server" />
<gw:StyledLabel ID="os_literal" runat="server" />
<gw:StyledLabel ID="memoryTotal_literal" runat="server" />
<gw:StyledLabel ID="memoryFree_literal" runat="server" />
<gw:StyledLabel ID="diskTotal_literal" runat="server" />
<gw:StyledLabel ID="diskFree_literal" runat="server" />
<gw:StyledLabel ID="dbSize_literal" runat="server" />
<gw:StyledLabel ID="numPrinters_literal" runat="server" />
<gw:StyledLabel ID="numManagedServers_literal" runat="server" />
<gw:StyledLabel ID="numActiveDirs_literal" runat="server" />
<gw:StyledLabel ID="numManagedDomains_literal" runat="server" />
<asp:Repeater ID="servicesRepeater" runat="server"><ItemTemplate>
  <%# DataBinder.Eval(Container.DataItem, "name") %> <%# DataBinder.Eval(Container.DataItem, "desc") %> <%# DataBinder.Eval(Container.DataItem, "status") %> <%# DataBinder.Eval(Container.DataItem, "startupType") %> <%# DataBinder.Eval(Container.DataItem, "logOnAs") %><br />
</ItemTemplate></asp:Repeater>
<asp:Repeater ID="relatedServicesRepeater" runat="server"><ItemTemplate>
  <%# DataBinder.Eval(Container.DataItem, "name") %> <%# DataBinder.Eval(Container.DataItem, "desc") %> <%# DataBinder.Eval(Container.DataItem, "status") %> <%# DataBinder.Eval(Container.DataItem, "startupType") %> <%# DataBinder.Eval(Container.DataItem, "logOnAs") %><br />
</ItemTemplate></asp:Repeater>
</Content>
</cww:MasterPageAdmin>
</html>
