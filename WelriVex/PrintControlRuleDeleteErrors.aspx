<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrintControlRuleDeleteErrors" %>
<!DOCTYPE html>
<html>
<head><title>PrintControlRuleDeleteErrors</title></head>
<body>
<form id="form1" runat="server">
<asp:PlaceHolder ID="ErrorMessageHolder" runat="server" />
</form>
</body>
</html>
