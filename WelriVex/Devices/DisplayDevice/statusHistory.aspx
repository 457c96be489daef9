<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.statusHistory" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="dateRange" Src="~/dateRange.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:dateRange ID="ucDateRange" runat="server" />
<gw:StyledButton ID="btnRefresh" runat="server" Action="Event" Text="SDE_REFRESH" OnClick="btnRefresh_Click" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" Text="SDE_BACK" OnClick="btnBack_Click" />
<asp:Table runat="server">
  <asp:TableRow runat="server" ID="noStatusRow">
    <asp:TableCell runat="server">SDE_NO_STATUS_HISTORY</asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="statusRow">
    <asp:TableCell runat="server">
      <asp:Repeater ID="statusRepeater" runat="server"><ItemTemplate>
        <%# DataBinder.Eval(Container.DataItem, "pollDate") %> <%# DataBinder.Eval(Container.DataItem, "iconName") %> <%# DataBinder.Eval(Container.DataItem, "description") %> <%# DataBinder.Eval(Container.DataItem, "extendedWarnings") %><br />
      </ItemTemplate></asp:Repeater>
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
<gw:BoundBox runat="server">
  <gw:BoundBox_Foot runat="server">
    <gw:BoundBox_Foot_Note ID="labelStatusHistNote" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
</Content>
</cww:MasterPageTitleMainFrame>
</html>
