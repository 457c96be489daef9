<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_config_identity" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Table runat="server">
  <asp:TableRow runat="server" ID="tr_txtGroupName">
    <asp:TableCell runat="server">
      <input type="hidden" id="hidValidationMode" runat="server" />
      <asp:TextBox ID="txtGroupName" runat="server" />
      <asp:CustomValidator ID="validGroupName" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <asp:TextBox ID="txtOwner" runat="server" />
      <asp:CustomValidator ID="validOwner" runat="server" />
      <asp:TextBox ID="txtURL" runat="server" />
      <asp:CustomValidator ID="validUrl" runat="server" />
      <asp:TextBox ID="txtEmail" runat="server" />
      <asp:CustomValidator ID="validEmail" runat="server" />
      <asp:TextBox ID="txtPhone" runat="server" />
      <asp:CustomValidator ID="validPhone" runat="server" />
      <asp:TextBox ID="txtLocation" runat="server" />
      <asp:CustomValidator ID="validLocation" runat="server" />
      <asp:TextBox ID="txtComment" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
<gw:BoundBox runat="server">
  <gw:BoundBox_Foot runat="server" ID="footMain">
    <gw:BoundBox_Foot_Note ID="noteLabel" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
<asp:CustomValidator ID="validComment" runat="server" />
