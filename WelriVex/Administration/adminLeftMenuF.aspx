<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.adminLeftMenuF" %>
<%@ Register TagPrefix="uc" TagName="adminLeftMenu" Src="~/adminLeftMenu.ascx" %>
<!DOCTYPE html>
<html>
<head><title>adminLeftMenuF</title></head>
<body>
<form id="form1" runat="server">
<uc:adminLeftMenu ID="LeftMenu" runat="server" />
</form>
</body>
</html>
