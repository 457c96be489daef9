<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportsLeftMenuF" %>
<%@ Register TagPrefix="uc" TagName="reportsLeftMenu" Src="~/ReportsLeftMenu.ascx" %>
<!DOCTYPE html>
<html>
<head><title>reportsLeftMenuF</title></head>
<body>
<form id="form1" runat="server">
<uc:reportsLeftMenu ID="reportsLeftMenu" runat="server" />
</form>
</body>
</html>
