<%@ Page Language="C#" AutoEventWireup="true" Inherits="WelriVex.ApplicationError" %>
<%@ Register Assembly="WidgetsServerControls" Namespace="Obrefen.Gardetra.WidgetsServerControls" TagPrefix="sdi" %>
<!DOCTYPE html>
<html>
<head><title>Application Error</title></head>
<body>
<form id="frmAppError" runat="server">
  <sdi:BoundBox ID="sessionBoundBox" runat="server">
    <sdi:BoundBox_Head ID="sessionBoundHead" runat="server" Text="Application Error" />
    <sdi:BoundBox_Body runat="server">
      <sdi:StyledLabel ID="lblExpMsg" runat="server" />
    </sdi:BoundBox_Body>
  </sdi:BoundBox>
</form>
</body>
</html>
