<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.emailAlertsProfiles" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server" ID="disabledAlertsWarning">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="lbl_DisabledWarning" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
<gw:BoundBox runat="server">
  <gw:BoundBox_Head ID="RemoteDeviceID" runat="server" />
  <gw:BoundBox_Body runat="server">
    <gw:StyledButton ID="btnNewProfile" runat="server" Action="Event" Text="SDE_NEW" OnClick="btnNew_Click" />
    <asp:Table runat="server">
      <asp:TableRow runat="server" ID="noProfileRow">
        <asp:TableCell runat="server">
          <gw:StyledLabel ID="lblNoProfile" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
    <asp:Repeater ID="profileRepeater" runat="server" OnItemDataBound="setRepeaterItems"><ItemTemplate>
      <asp:Table runat="server">
        <asp:TableRow runat="server"><asp:TableCell runat="server"><%# DataBinder.Eval(Container.DataItem, "gnp_displayName") %> <%# DataBinder.Eval(Container.DataItem, "gnp_disableProfile") %></asp:TableCell></asp:TableRow>
        <asp:TableRow runat="server"><asp:TableCell runat="server"><%# DataBinder.Eval(Container.DataItem, "gnp_emailAddresses") %></asp:TableCell></asp:TableRow>
        <asp:TableRow runat="server"><asp:TableCell runat="server"><%# DataBinder.Eval(Container.DataItem, "gnp_statusMask") %></asp:TableCell></asp:TableRow>
        <asp:TableRow ID="TableRow7" runat="server"><asp:TableCell runat="server"><gw:StyledLabel ID="StyledLabel16" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "AlertFilterOperatorString") %>' /></asp:TableCell></asp:TableRow>
        <asp:TableRow ID="trID" runat="server"><asp:TableCell runat="server"><gw:StyledLabel ID="StyledLabel2" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "gnp_deviceAlert") %>' /></asp:TableCell></asp:TableRow>
        <asp:TableRow ID="TableRow9" runat="server"><asp:TableCell runat="server"><gw:StyledLabel ID="StyledLabel17" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "gnp_detailedDeviceAlert") %>' /></asp:TableCell></asp:TableRow>
        <asp:TableRow ID="AlertFilterOperator" runat="server"><asp:TableCell runat="server"><%# DataBinder.Eval(Container.DataItem, "gnp_alertFilterOperator") %></asp:TableCell></asp:TableRow>
        <asp:TableRow runat="server"><asp:TableCell runat="server"><%# DataBinder.Eval(Container.DataItem, "gnp_emailEnabled") %> <%# DataBinder.Eval(Container.DataItem, "gnp_helpDeskEnabled") %> <%# DataBinder.Eval(Container.DataItem, "alertThreshold") %> <%# DataBinder.Eval(Container.DataItem, "alertThresholdTrailing") %></asp:TableCell></asp:TableRow>
      </asp:Table>
      <gw:StyledButton ID="btnEditProfile" runat="server" Action="Event" Text="SDE_EDIT" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "gnp_profileID") %>' OnCommand="btnEditProfile_Click" />
      <gw:StyledButton ID="btnDeleteProfile" runat="server" Action="Event" Text="SDE_DELETE" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "gnp_profileID") %>' OnCommand="btnDeleteProfile_Click" />
    </ItemTemplate></asp:Repeater>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server">
    <gw:BoundBox_Foot_Note ID="noteEmailAlert" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledButton ID="btnBack" runat="server" Action="Event" Text="SDE_BACK" OnClick="btnBack_Click" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
