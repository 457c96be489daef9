<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.adminAppEventLog" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>adminAppEventLog</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledLabel ID="label_server_status" runat="server" />
<gw:StyledButton ID="btn_refresh" runat="server" Action="Event" OnClick="btn_refresh_click" />
<gw:StyledButton ID="btn_clear_log" runat="server" Action="Event" OnClick="btn_clear_log_click" />
<asp:Table runat="server"><asp:TableRow ID="tr_no_log" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tr_log" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledHyperLink ID="label_type" runat="server" OnClick="sort_type_click" />
<gw:StyledHyperLink ID="label_date" runat="server" OnClick="sort_date_click" />
<gw:StyledHyperLink ID="label_source" runat="server" OnClick="sort_source_click" />
<gw:StyledHyperLink ID="label_category" runat="server" OnClick="sort_category_click" />
<gw:StyledHyperLink ID="label_event" runat="server" OnClick="sort_event_click" />
<asp:Repeater ID="rep_log" runat="server"><ItemTemplate><%# DataBinder.Eval(Container.DataItem, "log_type") %> <%# DataBinder.Eval(Container.DataItem, "log_date") %> <%# DataBinder.Eval(Container.DataItem, "log_source") %> <%# DataBinder.Eval(Container.DataItem, "log_category") %> <%# DataBinder.Eval(Container.DataItem, "log_event") %><br /></ItemTemplate></asp:Repeater>
<asp:Table runat="server"><asp:TableRow ID="tr_pager_separator" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tr_pager" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledButton ID="but_left_arrow" runat="server" Action="Event" OnClick="but_left_arrow_click" />
<asp:DropDownList ID="drop_current_page" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drop_current_page_changed" />
<gw:StyledLabel ID="label_total_pages" runat="server" />
<gw:StyledButton ID="but_right_arrow" runat="server" Action="Event" OnClick="but_right_arrow_click" />
<asp:DropDownList ID="drop_per_page" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drop_per_page_changed"><asp:ListItem Value="10">10</asp:ListItem><asp:ListItem Value="25" Selected="True">25</asp:ListItem><asp:ListItem Value="50">50</asp:ListItem><asp:ListItem Value="100">100</asp:ListItem></asp:DropDownList>
<gw:StyledLabel ID="label_total_number" runat="server" />
</form>
</body>
</html>
