<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.broadcastConfig" %>
<%@ Register TagPrefix="uc" TagName="IPAddresses" Src="~/IPAddresses.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterDiscoveryEdit" Src="~/MasterDiscoveryEdit.ascx" %>
<!DOCTYPE html>
<html>
<head><title>broadcastConfig</title></head>
<body>
<form id="form1" runat="server">
<uc:MasterDiscoveryEdit ID="MasterPage" runat="server" />
<uc:IPAddresses ID="subnetCtrl" runat="server" />
<input type="hidden" id="saveValue" runat="server" />
</form>
</body>
</html>
