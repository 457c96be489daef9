<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ReportTableControl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:DataGrid ID="report_list" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" PagerStyle-Visible="false" OnPageIndexChanged="DeviceListPageChanged" OnSortCommand="SortGrid">
<Columns>
<asp:TemplateColumn><ItemTemplate><gw:StyledButton ID="editButton" runat="server" Action="Event" Text="SDE_EDIT" CommandName='<%# "~/AccessControl/Reports/reportsSettings.aspx?reportID=" + DataBinder.Eval(Container.DataItem, "r_reportID") %>' OnCommand="editButton_Click" /></ItemTemplate></asp:TemplateColumn>
<asp:HyperLinkColumn DataNavigateUrlField="r_reportID" DataNavigateUrlFormatString="~/AccessControl/Reports/ReportUser/reportDisplay.aspx?reportID={0}" DataTextField="r_reportName" />
<asp:TemplateColumn HeaderText="r_reportID"><ItemTemplate> <input type="checkbox" runat="server" value='<%# DataBinder.Eval(Container.DataItem, "r_reportID") %>' /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="r_reportName" HeaderText="r_reportName" SortExpression="r_reportName" />
<asp:BoundColumn DataField="r_type" HeaderText="r_type" SortExpression="r_type" />
<asp:BoundColumn DataField="r_comment" HeaderText="r_comment" SortExpression="r_comment" />
</Columns>
</asp:DataGrid>
<gw:StyledLabel ID="lblNoItems" runat="server" />
<asp:ImageButton ID="left_arrow" runat="server" OnClick="PreviousPageClick" />
<asp:Label ID="page_text" runat="server" />
<asp:DropDownList ID="current_page" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CurrentPageChanged" />
<asp:Label ID="of_text" runat="server" />
<asp:Label ID="total_pages_text" runat="server" />
<asp:ImageButton ID="right_arrow" runat="server" OnClick="NextPageClick" />
<asp:Label ID="show_text" runat="server" />
<asp:DropDownList ID="reports_perpage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DevicesPerPageChanged"><asp:ListItem Value="10">10</asp:ListItem><asp:ListItem Value="25" Selected="True">25</asp:ListItem><asp:ListItem Value="50">50</asp:ListItem><asp:ListItem Value="100">100</asp:ListItem></asp:DropDownList>
<asp:Label ID="per_page_text" runat="server" />
<asp:Label ID="total_reports" runat="server" />
<asp:Label ID="total_report_number" runat="server" />
