<%@ Page Language="C#" AutoEventWireup="true" Inherits="XSMOperationLog" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="label_server_status" runat="server" />
<gw:ButtonContainer runat="server">
  <gw:StyledButton ID="btn_refresh" runat="server" Action="Event" Text="SDE_REFRESH" OnClick="btn_refresh_click" />
  <gw:StyledButton ID="btn_clear_log" runat="server" Action="Event" Text="SDE_CLEAR_LOG" OnClick="btn_clear_log_click" />
</gw:ButtonContainer>
<asp:Table runat="server">
  <asp:TableRow runat="server" ID="tr_no_log"><asp:TableCell runat="server">SDE_NO_LOG_ENTRIES</asp:TableCell></asp:TableRow>
  <asp:TableRow runat="server" ID="tr_log"><asp:TableCell runat="server">
    <asp:Table runat="server">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_id" runat="server" Action="Event" Text="ID" OnClick="sort_id_click" /></asp:TableCell>
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_Description" runat="server" Action="Event" Text="SDE_DESCRIPTION" OnClick="sort_Description_click" /></asp:TableCell>
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_Status" runat="server" Action="Event" Text="SDE_STATUS" OnClick="sort_status_click" /></asp:TableCell>
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_Source" runat="server" Action="Event" Text="SDE_SOURCE" OnClick="sort_source_click" /></asp:TableCell>
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_Recieved" runat="server" Action="Event" Text="Received" OnClick="sort_Recieve_click" /></asp:TableCell>
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_start" runat="server" Action="Event" Text="SDE_START" OnClick="sort_start_click" /></asp:TableCell>
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_Completed" runat="server" Action="Event" Text="SDE_COMPLETED" OnClick="sort_Completed_click" /></asp:TableCell>
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_ipAddress" runat="server" Action="Event" Text="SDE_IP_ADDRESS" OnClick="sort_IPAddress_click" /></asp:TableCell>
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_SerialNumber" runat="server" Action="Event" Text="SDE_SERIAL_NUMBER" OnClick="sort_SerialNumber_click" /></asp:TableCell>
      </asp:TableRow>
    </asp:Table>
    <asp:Repeater ID="rep_log" runat="server"><ItemTemplate>
      <%# DataBinder.Eval(Container.DataItem, "idGenerated") %> <%# DataBinder.Eval(Container.DataItem, "commandTypeName") %> <%# DataBinder.Eval(Container.DataItem, "status") %> <%# DataBinder.Eval(Container.DataItem, "OriginDisplay") %> <%# DataBinder.Eval(Container.DataItem, "timeQueued") %> <%# DataBinder.Eval(Container.DataItem, "startTime") %> <%# DataBinder.Eval(Container.DataItem, "endTime") %> <%# DataBinder.Eval(Container.DataItem, "p_ipAddress") %> <%# DataBinder.Eval(Container.DataItem, "p_SerialNumber") %><br />
    </ItemTemplate></asp:Repeater>
  </asp:TableCell></asp:TableRow>
  <asp:TableRow runat="server" ID="tr_pager_separator"><asp:TableCell runat="server" /></asp:TableRow>
  <asp:TableRow runat="server" ID="tr_pager">
    <asp:TableCell runat="server" ID="tc_pager">
      <gw:StyledButton ID="but_left_arrow" runat="server" Action="Event" Text="&lt;" OnClick="but_left_arrow_click" />
      <asp:DropDownList ID="drop_current_page" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drop_current_page_changed" />
      <gw:StyledLabel ID="label_total_pages" runat="server" />
      <gw:StyledButton ID="but_right_arrow" runat="server" Action="Event" Text="&gt;" OnClick="but_right_arrow_click" />
    </asp:TableCell>
    <asp:TableCell runat="server">
      <asp:DropDownList ID="drop_per_page" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drop_per_page_changed">
        <asp:ListItem Value="10">10</asp:ListItem>
        <asp:ListItem Value="25" Selected="True">25</asp:ListItem>
        <asp:ListItem Value="50">50</asp:ListItem>
        <asp:ListItem Value="100">100</asp:ListItem>
      </asp:DropDownList>
      <gw:StyledLabel ID="label_total_number" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
</Content>
</uc:MasterPageAdmin>
</html>
