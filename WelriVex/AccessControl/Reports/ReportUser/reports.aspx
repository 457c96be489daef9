<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reports" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageReports" Src="~/mp_masterpage_reports.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageReports ID="MasterPage" runat="server">
<Content>
<gw:BoundBox runat="server" ID="boxGraphicalReports">
<gw:BoundBox_Body runat="server">
<asp:Table runat="server" ID="tbl2SidedUsage">
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox runat="server" ID="boxTabularReports">
<gw:BoundBox_Body runat="server">
<asp:Table runat="server" ID="tblStatusHistory">
</asp:Table>
<asp:Table runat="server" ID="tblJobTracking">
</asp:Table>
<asp:Table runat="server" ID="tblEnterpriseSummary">
</asp:Table>
<asp:Table runat="server" ID="tblUserSummary">
</asp:Table>
<asp:Table runat="server" ID="tblVolumeBreakdown">
</asp:Table>
<asp:Table runat="server" ID="tblComputerAsset">
</asp:Table>
<asp:Table runat="server" ID="tblUnmanagedDirect">
</asp:Table>
<asp:Table runat="server" ID="tblUnmanagedNetwork">
</asp:Table>
<asp:Table runat="server" ID="tblADDead">
</asp:Table>
<asp:Table runat="server" ID="tblChangeHistory">
</asp:Table>
<asp:Table runat="server" ID="tblSecurityAudit">
</asp:Table>
<asp:Table runat="server" ID="tblFirmwareUpgrade">
</asp:Table>
<asp:Table runat="server" ID="tblAuditCheck">
</asp:Table>
<asp:Table runat="server" ID="tblXdmConfigReport">
</asp:Table>
<asp:Table runat="server" ID="tblFleetSecurityReport">
</asp:Table>
<asp:Table runat="server" ID="tblMcAfeeEnhancedSecurityReport">
</asp:Table>
<asp:Table runat="server" ID="tblSupplyreport">
</asp:Table>
<asp:Table runat="server" ID="tblPasswordAuditReport">
</asp:Table>
<asp:Table runat="server" ID="tblGalleryAppReport">
</asp:Table>
<asp:Table runat="server" ID="tblNoteTracking">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="lblNoteDescription" runat="server" />
      <asp:Table runat="server" ID="tblNamedReports">
      </asp:Table>
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
</Content>
</cww:MasterPageReports>
</html>
