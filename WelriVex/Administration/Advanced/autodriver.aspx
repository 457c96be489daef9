<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.autodriver" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="label_notice" runat="server" />
<gw:StyledHyperLink ID="SetProxyServer" runat="server" />
<asp:Table ID="tblStatus" runat="server">
  <asp:TableRow ID="StatusRow" runat="server"><asp:TableCell>
    <gw:StyledLabel ID="StartDateValue" runat="server" />
    <gw:StyledLabel ID="EndDateValue" runat="server" />
    <gw:StyledLabel ID="DLStatusValue" runat="server" />
  </asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Table ID="AlterTable" runat="server"><asp:TableRow><asp:TableCell></asp:TableCell></asp:TableRow></asp:Table>
<gw:ActionBox ID="boxActions" runat="server">
  <gw:ActionBox_Head runat="server" />
  <gw:ActionBox_Body ID="boxActionsBody" runat="server">
    <gw:ActionBox_Body_Column ID="boxActionsColumn" runat="server">
      <gw:ActionBox_Action ID="actDownloadNow" runat="server" Action="Event" Text="Download now" OnClick="OnDownloadNowClick" />
      <gw:ActionBox_Action ID="actStagingArea" runat="server" Action="Event" Text="Staging area" OnClick="OnStagingAreaClick" />
    </gw:ActionBox_Body_Column>
  </gw:ActionBox_Body>
</gw:ActionBox>
</Content>
</cww:MasterPageAdmin>
</html>
