<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_prefs_scrollbars" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server">
  <gw:BoundBox_Head ID="boxHead" runat="server" />
  <gw:BoundBox_Body runat="server">
<asp:Table runat="server" ID="tbl_bodyInterior">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <input type="checkbox" id="chk_enable" runat="server" />
      <input type="text" id="txt_width" runat="server" />
      <asp:CustomValidator ID="val_txt_width" runat="server" />
      <input type="text" id="txt_height" runat="server" />
      <asp:CustomValidator ID="val_txt_height" runat="server" />
      <asp:Table runat="server" ID="tbl_title">
      </asp:Table>
      <asp:Table runat="server" ID="tbl_body">
      </asp:Table>
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
