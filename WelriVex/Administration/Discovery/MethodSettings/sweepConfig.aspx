<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.sweepConfig" %>
<%@ Register TagPrefix="uc" TagName="IPAddresses" Src="~/IPAddresses.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterDiscoveryEdit" Src="~/MasterDiscoveryEdit.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterDiscoveryEdit ID="MasterPage" runat="server">
<Content>
<uc:IPAddresses ID="ipAddresses" runat="server" />
<input type="hidden" id="saveValue" runat="server" value="F" />
</Content>
</uc:MasterDiscoveryEdit>
</html>
