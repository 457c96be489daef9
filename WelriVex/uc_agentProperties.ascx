<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_agentProperties" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server">
  <gw:BoundBox_Head ID="boxHead" runat="server" />
  <gw:BoundBox_Body runat="server">
    <gw:StyledButton ID="btnConfigAgent" runat="server" Action="Event" Text="SDE_CONFIGAGENT" OnClick="btnConfigAgent_Click" />
    <gw:StyledLabel ID="agentInstalled" runat="server" />
    <gw:StyledLabel ID="agentInstalledDate" runat="server" />
    <gw:StyledLabel ID="agentInstalledVersion" runat="server" />
    <gw:StyledLabel ID="agentStatus" runat="server" />
    <asp:Image ID="agentStatusImage" runat="server" />
    <gw:StyledButton ID="btnRefreshStatus" runat="server" Action="Event" Text="SDE_REFRESHSTATUS" OnClick="btnRefreshStatus_OnClick" />
    <gw:StyledLabel ID="agentStatusDate" runat="server" />
    <gw:StyledLabel ID="agentReportingTo" runat="server" />
    <gw:StyledLabel ID="agentReportingToThisServer" runat="server" />
    <asp:Image ID="agentInfoImage" runat="server" />
    <gw:StyledLabel ID="agentLastHandshake" runat="server" />
    <gw:StyledLabel ID="agentUpdatePending" runat="server" />
    <asp:Image ID="agentUpdatePendingImage" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
