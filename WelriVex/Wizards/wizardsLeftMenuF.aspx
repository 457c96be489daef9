<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.wizardsLeftMenuF" %>
<%@ Register TagPrefix="uc" TagName="wizardsLeftMenu" Src="~/wizardsLeftMenu.ascx" %>
<!DOCTYPE html>
<html>
<head><title>wizardsLeftMenuF</title></head>
<body>
<form id="form1" runat="server">
<uc:wizardsLeftMenu ID="wizardsLeftMenu1" runat="server" />
</form>
</body>
</html>
