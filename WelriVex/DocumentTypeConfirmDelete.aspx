<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.DocumentTypeConfirmDelete" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>DocumentTypeConfirmDelete</title></head>
<body>
<form id="form1" runat="server">
<asp:Table ID="tableRows" runat="server">
  <asp:TableRow ID="PageErrorRow" runat="server" Visible="false"><asp:TableCell>Nothing was selected.</asp:TableCell></asp:TableRow>
  <asp:TableRow ID="DeleteWarningRow" runat="server"><asp:TableCell><gw:StyledLabel ID="labelDeleteWarning" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
<gw:StyledButton ID="btnConfirm" runat="server" Text="OK" Action="Event" OnClick="btnConfirm_Click" />
</form>
</body>
</html>
