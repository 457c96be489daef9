<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.networkScanConfig" %>
<%@ Register TagPrefix="uc" TagName="IPAddresses" Src="~/IPAddresses.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterDiscoveryEdit" Src="~/MasterDiscoveryEdit.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_discovery_hops" Src="~/uc_discovery_hops.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterDiscoveryEdit ID="MasterDiscoveryEdit" runat="server">
<Content>
<uc:uc_discovery_hops ID="uc_discovery_hops1" runat="server" />
<gw:BoundBox ID="Boundbox1" runat="server">
<gw:BoundBox_Body ID="Boundbox_body1" runat="server">
<asp:ListBox ID="servers_listbox" runat="server" />
<asp:ListBox ID="networks_listbox" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="Boundbox_foot1" runat="server">
<gw:BoundBox_Foot_Note ID="note2_literal" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
</Content>
</uc:MasterDiscoveryEdit>
</html>
