<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.queueEmailAlertsProfiles" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server" ID="disabledAletsWarning">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <asp:Label ID="lbl_DisabledWarning" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
<gw:BoundBox runat="server" ID="Boundbox1">
  <gw:BoundBox_Head ID="boxHead" runat="server" />
  <gw:BoundBox_Body runat="server" ID="Boundbox_body1">
    <gw:StyledButton ID="btnNewProfile" runat="server" Action="Event" Text="SDE_NEW" OnClick="btnNew_Click" />
    <asp:Table runat="server" ID="prefTable2121">
      <asp:TableRow runat="server" ID="noProfileRow">
        <asp:TableCell runat="server">
          <asp:Label ID="lblNoProfile" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="profileRow">
        <asp:TableCell runat="server">
          <asp:Repeater ID="profileRepeater" runat="server"><ItemTemplate>
            <%# DataBinder.Eval(Container.DataItem, "snp_displayName") %> <%# DataBinder.Eval(Container.DataItem, "snp_disableProfile") %><br />
            <%# DataBinder.Eval(Container.DataItem, "snp_emailAddresses") %><br />
            <%# DataBinder.Eval(Container.DataItem, "snp_statusMask") %><br />
            <%# DataBinder.Eval(Container.DataItem, "snp_emailEnabled") %> <%# DataBinder.Eval(Container.DataItem, "snp_helpDeskEnabled") %> <%# DataBinder.Eval(Container.DataItem, "alertThreshold") %><br />
            <gw:StyledButton ID="btnEditProfile" runat="server" Action="Event" Text="SDE_EDIT" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "snp_profileID") %>' OnCommand="btnEditProfile_Click" />
            <gw:StyledButton ID="btnDeleteProfile" runat="server" Action="Event" Text="SDE_DELETE" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "snp_profileID") %>' OnCommand="btnDeleteProfile_Click" />
          </ItemTemplate></asp:Repeater>
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server" ID="Boundbox_foot1">
    <gw:BoundBox_Foot_Note ID="footEmailAlertNote" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledButton ID="btnBack" runat="server" Action="Event" Text="SDE_BACK" OnClick="btnBack_Click" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
