<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Administration_Advanced_EmailLog" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<!DOCTYPE html>
<html>
<head><title>emaillog</title></head>
<body>
<form id="form1" runat="server">
<gw:BoundBox runat="server" ID="BoundBox1">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body1">
    <cc:CWWGridview ID="_EmailLog" runat="server" />
    <gw:ButtonContainer runat="server" ID="ButtonContainer1">
      <gw:StyledButton ID="_BtnBack" runat="server" Action="Event" Text="SDE_BACK" />
    </gw:ButtonContainer>
  </gw:BoundBox_Body>
</gw:BoundBox>
</form>
</body>
</html>
