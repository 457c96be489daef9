<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.preferencesAutoRefresh" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server" ID="Boundbox1">
  <gw:BoundBox_Head ID="Boundbox_head1" runat="server" />
  <gw:BoundBox_Body runat="server" ID="Boundbox_body1">
    <asp:Table runat="server" ID="Table1">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server">
          <asp:RadioButton ID="radioNoRefresh" runat="server" GroupName="grpRefresh" />
          <asp:RadioButton ID="radioRefresh" runat="server" GroupName="grpRefresh" />
          <asp:TextBox ID="txtRefreshMinutes" runat="server" />
          <asp:CustomValidator ID="validRequiredMinutes" runat="server" OnServerValidate="validMinutes" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
