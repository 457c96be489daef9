<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.findProgress" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:BoundBox runat="server" ID="boxProgress">
  <gw:BoundBox_Body runat="server">
    <asp:Image ID="displayImage" runat="server" />
    <gw:StyledLabel ID="displayLabel" runat="server" />
    <table>
      <tr runat="server" ID="currentDiscoveryRow">
        <td runat="server">
          <gw:StyledLabel ID="curFindLabel" runat="server" />
        </td>
      </tr>
      <tr runat="server" ID="currentDateRow">
        <td runat="server">
          <gw:StyledLabel ID="curDateLabel" runat="server" />
        </td>
      </tr>
      <tr runat="server" ID="trIPPWarning">
        <td runat="server">
        </td>
      </tr>
      <tr runat="server" ID="currentProgressRow">
        <td runat="server">
          <gw:ProgressIndicator ID="progressIndicator" runat="server" />
        </td>
      </tr>
      <tr runat="server" ID="printersDiscoveredRow">
        <td runat="server">
          <gw:StyledLabel ID="printersFoundTitle" runat="server" />
          <gw:StyledLabel ID="printersFoundLabel" runat="server" />
        </td>
      </tr>
      <tr runat="server" ID="networksFoundRow">
        <td runat="server">
          <gw:StyledLabel ID="networksFoundTitle" runat="server" />
          <gw:StyledLabel ID="networksFoundLabel" runat="server" />
        </td>
      </tr>
      <tr runat="server" ID="changedIPRow">
        <td runat="server">
          <gw:StyledLabel ID="changedIPLabel" runat="server" />
        </td>
      </tr>
    </table>
    <gw:ButtonContainer runat="server" ID="containerStopDiscovery">
      <gw:StyledButton ID="btnStopDiscovery" runat="server" Action="Event" Text="SDE_STOP_DISCOVERY" OnClick="Stop_Discovery" />
    </gw:ButtonContainer>
  </gw:BoundBox_Body>
</gw:BoundBox>
</Content>
</cww:MasterPageAdmin>
</html>
