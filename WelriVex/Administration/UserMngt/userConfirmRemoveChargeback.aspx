<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.userConfirmRemoveChargeback" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>userConfirmRemoveChargeback</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledButton ID="btnConfirm" runat="server" Text="OK" Action="URL" />
<gw:StyledButton ID="btnCancel" runat="server" Text="Cancel" Action="URL" />
</form>
</body>
</html>
