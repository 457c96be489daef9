<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.serverInfo" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_agentProperties" Src="~/uc_agentProperties.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server" ID="errorTable">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="label_server_comm" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
<gw:BoundBox runat="server">
  <gw:BoundBox_Head ID="boxHead" runat="server" />
  <gw:BoundBox_Body runat="server">
    <gw:StyledHyperLink ID="hyperlinkOwnerURL" runat="server" />
    <gw:StyledHyperLink ID="label_email" runat="server" />
    <gw:StyledLabel ID="label_location" runat="server" />
    <gw:StyledLabel ID="label_phone" runat="server" />
    <gw:StyledLabel ID="label_comment" runat="server" />
    <gw:StyledLabel ID="label_status_selection" runat="server" />
    <gw:StyledLabel ID="label_status_schedule" runat="server" />
    <asp:Table runat="server">
      <asp:TableRow runat="server" ID="tr_statistics_divider">
        <asp:TableCell runat="server">
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="tr_statistics_retrieval">
        <asp:TableCell runat="server">
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="tr_statistics_selection_and_schedule">
        <asp:TableCell runat="server">
          <gw:StyledLabel ID="lblStatisticsSelection" runat="server" />
          <gw:StyledLabel ID="lblStatisticsSchedule" runat="server" />
          <gw:StyledLabel ID="serverNameLabel" runat="server" />
          <gw:StyledLabel ID="serverIPLabel" runat="server" />
          <gw:StyledLabel ID="serverDNSNameLabel" runat="server" />
          <gw:StyledLabel ID="serverOSTypeLabel" runat="server" />
          <uc:uc_agentProperties ID="AgentPropertiesCtrl" runat="server" />
          <gw:StyledLabel ID="label_driver_signing_velvelin" runat="server" />
          <gw:StyledLabel ID="label_driver_signing_server" runat="server" />
          <gw:StyledLabel ID="label_effective_publishing_allowed" runat="server" />
          <gw:StyledLabel ID="label_auto_publishing_allowed" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:ButtonContainer runat="server">
  <gw:StyledButton ID="btnServerDetails" runat="server" Action="Event" Text="SDE_SERVER_DETAILS" OnClick="btnServerDetails_OnClick" />
  <gw:StyledButton ID="btnConfigServer" runat="server" Action="Event" Text="SDE_CONFIGURE" OnClick="btnConfigServer_Click" />
  <gw:StyledButton ID="btnBack" runat="server" Action="Event" Text="SDE_BACK" OnClick="btnBack_Click" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageTitleMainFrame>
</html>
