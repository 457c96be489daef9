<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_onbox_validation" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Table runat="server" ID="MainContent">
</asp:Table>
<gw:BoundBox runat="server" ID="BoundBox1">
  <gw:BoundBox_Head ID="MainBoundBox" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body1">
    <asp:Table runat="server" ID="Table1">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server">
          <asp:CheckBox ID="chkDeployUsers" runat="server" />
          <gw:StyledLabel ID="lblDeplyUsers" runat="server" />
          <asp:CheckBox ID="chkDeployUsersSave" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="rowUsers">
        <asp:TableCell runat="server">
          <asp:Table runat="server" ID="tblOnBox">
            <asp:TableRow runat="server" ID="TableRow1">
              <asp:TableCell runat="server">
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="TableRow2">
              <asp:TableCell runat="server">
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="TableRow3">
              <asp:TableCell runat="server">
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="TableRow4">
              <asp:TableCell runat="server">
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server" ID="Notes">
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note1" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledLabel ID="BoundBox_Foot_Note3" runat="server" />
