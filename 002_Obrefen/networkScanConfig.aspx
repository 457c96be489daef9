<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.networkScanConfig" %>
<%@ Register TagPrefix="uc" TagName="IPAddresses" Src="~/IPAddresses.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterDiscoveryEdit" Src="~/MasterDiscoveryEdit.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_discovery_hops" Src="~/uc_discovery_hops.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>networkScanConfig</title></head>
<body>
<form id="form1" runat="server">
<uc:MasterDiscoveryEdit ID="MasterDiscoveryEdit" runat="server" />
<uc:uc_discovery_hops ID="uc_discovery_hops1" runat="server" />
<asp:ListBox ID="servers_listbox" runat="server" />
<asp:ListBox ID="networks_listbox" runat="server" />
<gw:BoundBox_Foot_Note ID="note2_literal" runat="server" />
<uc:MasterDiscoveryEdit ID="MasterPage" runat="server" />
<input type="hidden" id="saveValue" runat="server" />
<uc:IPAddresses ID="ipAddresses" runat="server" />
<asp:ListBox ID="subnets_listbox" runat="server" />
</form>
</body>
</html>
