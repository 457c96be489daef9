<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.DisplayDevice" %>
<%@ Register TagPrefix="cv" TagName="MasterPage" Src="MasterPage.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<cv:MasterPage ID="m" runat="server">
<Content>
<input type="hidden" id="printerID" runat="server" />
<asp:Table ID="Table1000" runat="server">
  <asp:TableRow>
    <asp:TableCell ID="Tablec215" runat="server"><asp:Literal ID="pagePreTitle" runat="server" /></asp:TableCell>
    <asp:TableCell ID="Tablece2l6" runat="server"><asp:Literal ID="pageTitle1" runat="server" /></asp:TableCell>
    <asp:TableCell ID="Tablece2l7" runat="server" />
    <asp:TableCell ID="Tablece2l8" runat="server"><asp:Literal ID="pageTitle2" runat="server" /></asp:TableCell>
  </asp:TableRow>
  <asp:TableRow ID="trStatus" runat="server"><asp:TableCell>
    <gw:BoundBox ID="boxStatus" runat="server">
      <gw:BoundBox_Body runat="server">
        <gw:StyledButton ID="_BtntroubleShoot" runat="server" Action="Event" Text="SDE_TROUBLESHOOT" />
        <asp:Table runat="server">
          <asp:TableRow><asp:TableCell ID="Tablecell2" runat="server"><asp:Label ID="statusIconLabel" runat="server" /><gw:StyledLabel ID="printerStatusLabel" runat="server" /></asp:TableCell></asp:TableRow>
          <asp:TableRow><asp:TableCell><gw:StyledLabel ID="statusAgeLabel" runat="server" /></asp:TableCell></asp:TableRow>
          <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lastCommLabel" runat="server" /></asp:TableCell></asp:TableRow>
          <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lastCommAttemptLabel" runat="server" /></asp:TableCell></asp:TableRow>
          <asp:TableRow ID="trMachineUpTime" runat="server"><asp:TableCell><gw:StyledLabel ID="machineUpTimeLabel" runat="server" /></asp:TableCell></asp:TableRow>
          <asp:TableRow ID="trExtendedStatusSeparator" runat="server"><asp:TableCell /></asp:TableRow>
          <asp:TableRow ID="trExtendedStatus" runat="server"><asp:TableCell><gw:StyledLabel ID="StyledLabel13" runat="server" Text="SDE_EXTENDED_WARNINGS" /><gw:StyledLabel ID="extendedWarningsLabel" runat="server" /></asp:TableCell></asp:TableRow>
          <asp:TableRow ID="trAlertSeparator" runat="server"><asp:TableCell /></asp:TableRow>
          <asp:TableRow ID="trAlerts" runat="server"><asp:TableCell>
            <asp:Table runat="server">
              <asp:TableRow ID="errorTableRow" runat="server"><asp:TableCell>-</asp:TableCell></asp:TableRow>
              <asp:TableRow ID="alertTableRow" runat="server"><asp:TableCell>
                <asp:Repeater ID="alertRepeater" runat="server"><ItemTemplate><%# DataBinder.Eval(Container.DataItem, "description") %><br /></ItemTemplate></asp:Repeater>
              </asp:TableCell></asp:TableRow>
            </asp:Table>
          </asp:TableCell></asp:TableRow>
          <asp:TableRow ID="managedSeparatorRow" runat="server"><asp:TableCell /></asp:TableRow>
        </asp:Table>
        <asp:Table ID="tableManagedFlag" runat="server">
          <asp:TableRow><asp:TableCell><gw:StyledLabel ID="StyledLabel2" runat="server" Text="SDE_MANAGED" /><gw:StyledLabel ID="labelManaged" runat="server" /></asp:TableCell></asp:TableRow>
        </asp:Table>
      </gw:BoundBox_Body>
    </gw:BoundBox>
  </asp:TableCell></asp:TableRow>
  <asp:TableRow ID="trUnsupported" runat="server"><asp:TableCell>
    <gw:BoundBox ID="boxUnsupported" runat="server">
      <gw:BoundBox_Body runat="server"><asp:Image ID="unsupportedImage" runat="server" /><gw:StyledLabel ID="unsupportedLabel" runat="server" /></gw:BoundBox_Body>
    </gw:BoundBox>
  </asp:TableCell></asp:TableRow>
</asp:Table>
<gw:StyledButton ID="btnBack" runat="server" Action="Event" Text="SDE_BACK" OnClick="btnBack_Click" />
</Content>
</cv:MasterPage>
</html>
