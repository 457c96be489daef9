<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.maxGroupCheck" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>maxGroupCheck</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledButton ID="btnBack" runat="server" Action="Event" OnClick="btnBack_Click" />
</form>
</body>
</html>
