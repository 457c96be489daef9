<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.RemoteControl" %>
<!DOCTYPE html>
<html>
<head><title>Remote Control</title></head>
<body>
<form id="form1" runat="server">
<iframe src="<%= mPath %>" width="100%" height="600"></iframe>
</form>
</body>
</html>
