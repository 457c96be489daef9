<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportGeneralSettings" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server" ID="ctrlGroupBy">
  <gw:BoundBox_Head ID="Boundbox_head1" runat="server" />
  <gw:BoundBox_Body runat="server" ID="Boundbox_body1">
    <asp:Table runat="server" ID="table14">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server">
          <asp:TextBox ID="reportName" runat="server" />
          <asp:CustomValidator ID="reportNameValid" runat="server" OnServerValidate="isValidReportName" />
          <asp:TextBox ID="reportcomment" runat="server" />
          <gw:StyledLabel ID="reportTypeLabel" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
