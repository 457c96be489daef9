<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.SNMPv3IPSweepConfig" %>
<%@ Register TagPrefix="uc" TagName="IPAddresses" Src="~/IPAddresses.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterDiscoveryEdit" Src="~/MasterDiscoveryEdit.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_discovery_hops" Src="~/uc_discovery_hops.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterDiscoveryEdit ID="MasterPage" runat="server">
<Content>
<input type="hidden" id="saveValue" runat="server" value="F" />
<uc:IPAddresses ID="ipAddresses" runat="server" />
</Content>
</uc:MasterDiscoveryEdit>
</html>
