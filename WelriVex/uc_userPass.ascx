<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_userPass" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server" ID="Boundbox1">
  <gw:BoundBox_Head ID="Boundbox_head1" runat="server" />
  <gw:BoundBox_Body runat="server">
    <asp:TextBox ID="txtUser" runat="server" />
    <asp:TextBox ID="txtPass" runat="server" TextMode="Password" />
  </gw:BoundBox_Body>
</gw:BoundBox>
