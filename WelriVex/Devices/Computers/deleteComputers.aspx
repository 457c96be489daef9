<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.deleteComputers" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>deleteComputers</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledButton ID="btnConfirm" runat="server" Action="Event" OnClick="btnConfirm_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</form>
</body>
</html>
