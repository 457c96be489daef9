<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.ConfigSetNextDM" %>
<%@ Register TagPrefix="uc" TagName="NextDMConfigSetBaseCtrl" Src="~/NextDMConfigSetBaseCtrl.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>ConfigSetNextDM</title></head>
<body>
<form id="form" runat="server">
<uc:NextDMConfigSetBaseCtrl ID="ConfigSetTabCtrl1" runat="server" />
</form>
</body>
</html>
