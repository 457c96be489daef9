<%@ Page Language="C#" %>
<%@ Register Assembly="WidgetsServerControls" Namespace="Obrefen.Gardetra.WidgetsServerControls" TagPrefix="sdi" %>
<html><body><form id="f" runat="server">
  <sdi:BoundBox ID="box" runat="server">
    <sdi:BoundBox_Head ID="head" runat="server" Text="Application Error" />
    <sdi:BoundBox_Body runat="server"><sdi:StyledLabel ID="lbl" runat="server" Text="msg" /></sdi:BoundBox_Body>
  </sdi:BoundBox>
</form></body></html>
