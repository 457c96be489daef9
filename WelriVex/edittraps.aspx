<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.editTraps" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>editTraps</title></head>
<body>
<form id="form1" runat="server">
<gw:BoundBox ID="boxTrapActions" runat="server" />
<asp:RadioButton ID="radRegister" runat="server" />
<asp:RadioButton ID="radClearSelected" runat="server" />
<asp:RadioButton ID="radClear" runat="server" />
<asp:RadioButton ID="radClearAll" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trTrapsNotSupported" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="tlTrapMessage" runat="server" />
<asp:Repeater ID="trapsRepeater" runat="server" />
<gw:StyledButton ID="confirm_button" runat="server" Action="Event" Onclick="confirm_button_click" />
<asp:CustomValidator ID="confirmValidator" runat="server" />
<gw:StyledButton ID="cancel_button" runat="server" Action="Event" Onclick="cancel_button_click" />
</form>
</body>
</html>
