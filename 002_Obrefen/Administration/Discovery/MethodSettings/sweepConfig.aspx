<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.sweepConfig" %>
<%@ Register TagPrefix="uc" TagName="IPAddresses" Src="~/IPAddresses.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterDiscoveryEdit" Src="~/MasterDiscoveryEdit.ascx" %>
<!DOCTYPE html>
<html>
<head><title>sweepConfig</title></head>
<body>
<form id="form1" runat="server">
<uc:MasterDiscoveryEdit ID="MasterPage" runat="server" />
<uc:IPAddresses ID="ipAddresses" runat="server" />
<input type="hidden" id="saveValue" runat="server" />
</form>
</body>
</html>
