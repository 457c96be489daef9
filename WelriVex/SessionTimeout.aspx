<%@ Page Language="C#" AutoEventWireup="true" Inherits="WelriVex.SessionTimeout" EnableSessionState="true" %>
<!DOCTYPE html>
<html>
<head><title>Session Timeout</title></head>
<body>
<form id="form1" runat="server">
  <h3 id="sessionBoundHead" runat="server"></h3>
  <p><asp:Label ID="lblExpMsg" runat="server" /></p>
  <p><asp:LinkButton ID="lnkGoHome" runat="server" OnClick="lnkGoHome_Click" /></p>
</form>
</body>
</html>
