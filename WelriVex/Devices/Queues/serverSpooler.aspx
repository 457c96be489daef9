<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.serverSpooler" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server" ID="errorTable">
  <asp:TableRow runat="server"><asp:TableCell runat="server">
    <gw:StyledLabel ID="label_spooler_restart" runat="server" />
    <gw:StyledLabel ID="label_server_status" runat="server" />
    <gw:StyledLabel ID="label_spooler_status" runat="server" />
  </asp:TableCell></asp:TableRow>
</asp:Table>
<gw:ButtonContainer runat="server">
  <gw:StyledButton ID="btn_refresh" runat="server" Action="Event" Text="SDE_REFRESH" OnClick="btn_refresh_click" />
  <gw:StyledButton ID="btn_start" runat="server" Action="Event" Text="SDE_START" OnClick="btn_start_click" />
  <gw:StyledButton ID="btn_stop" runat="server" Action="Event" Text="SDE_STOP" OnClick="btn_stop_click" />
  <gw:StyledButton ID="btn_clear_log" runat="server" Action="Event" Text="SDE_CLEAR_LOG" OnClick="btn_clear_log_click" />
</gw:ButtonContainer>
<asp:Table runat="server">
  <asp:TableRow runat="server" ID="tr_no_log"><asp:TableCell runat="server">SDE_NO_LOG_ENTRIES</asp:TableCell></asp:TableRow>
  <asp:TableRow runat="server" ID="tr_log"><asp:TableCell runat="server">
    <asp:Table runat="server">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_type" runat="server" Action="Event" Text="SDE_TYPE" OnClick="sort_type_click" /></asp:TableCell>
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_date" runat="server" Action="Event" Text="SDE_DATE" OnClick="sort_date_click" /></asp:TableCell>
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_category" runat="server" Action="Event" Text="SDE_CATEGORY" OnClick="sort_category_click" /></asp:TableCell>
        <asp:TableCell runat="server"><gw:StyledHyperLink ID="label_event" runat="server" Action="Event" Text="SDE_EVENT" OnClick="sort_event_click" /></asp:TableCell>
      </asp:TableRow>
    </asp:Table>
    <asp:Repeater ID="rep_log" runat="server"><ItemTemplate>
      <%# DataBinder.Eval(Container.DataItem, "log_type") %> <%# DataBinder.Eval(Container.DataItem, "log_date") %> <%# DataBinder.Eval(Container.DataItem, "log_category") %> <%# DataBinder.Eval(Container.DataItem, "log_event") %><br />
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
        <asp:ListItem Value="200">200</asp:ListItem>
        <asp:ListItem Value="500">500</asp:ListItem>
      </asp:DropDownList>
      <gw:StyledLabel ID="label_total_number" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
<gw:StyledButton ID="btnBack" runat="server" Action="Event" Text="SDE_BACK" OnClick="btnBack_Click" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
