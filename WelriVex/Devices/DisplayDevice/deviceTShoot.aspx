<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.deviceTShoot" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>deviceTShoot</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledLabel ID="slPrinterNameTitle" runat="server" />
<gw:StyledLabel ID="slPrinterModelTitle" runat="server" />
<asp:TextBox ID="historyBackValue" runat="server" />
<gw:StyledButton ID="downloadDiagLogs" runat="server" Action="Event" />
<gw:StyledButton ID="downloadAuditLog" runat="server" Action="Event" />
<asp:CustomValidator ID="downloadLogValidator" runat="server" />
<gw:StyledButton ID="pingPassTable" runat="server" Action="Event">
<gw:StyledButton_Menu runat="server">
<gw:StyledButton_MenuItem ID="printerWebPage" runat="server" />
<gw:StyledButton_MenuItem ID="remoteControlPanel" runat="server" />
<gw:StyledButton_MenuItem ID="resetPrinter" runat="server" />
<gw:StyledButton_MenuItem ID="phaserSmart" runat="server" />
<gw:StyledButton_Seperator ID="printerLogsSeperator" runat="server" />
<gw:StyledButton_MenuItem ID="printerLogsMenu" runat="server" />
</gw:StyledButton_Menu>
</gw:StyledButton>
<gw:StyledLabel ID="devPingResultLabel" runat="server" />
<gw:StyledLabel ID="devStatusLabel" runat="server" />
<gw:StyledLabel ID="extendedWarningsLabel" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="rowNoAlerts" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="rowAlerts" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Repeater ID="alertRepeater" runat="server" />
<gw:BoundBox ID="boxQueueResults" runat="server" />
<asp:Repeater ID="queueRepeater" runat="server" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" />
</form>
</body>
</html>
