<%@ Page Language="C#" AutoEventWireup="true" Inherits="WelriVex.Devices.Printers.PrinterPolicyComplianceList" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<!DOCTYPE html>
<html>
<head><title>PrinterPolicyComplianceList</title></head>
<body>
<form id="form1" runat="server">
<gw:BoundBox runat="server" ID="PrinterPolicyComplianceBox">
  <gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body11">
    <cc:CWWGridview ID="PrinterPolicyComplianceView" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
</form>
</body>
</html>
