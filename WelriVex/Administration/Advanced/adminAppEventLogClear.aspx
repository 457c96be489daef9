<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.adminAppEventLogClear" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>adminAppEventLogClear</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledButton ID="btnConfirm" runat="server" Text="OK" Action="Event" OnClick="btnConfirm_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Text="Cancel" Action="Event" OnClick="btnCancel_Click" />
</form>
</body>
</html>
