<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.subnetScanConfig" %>
<%@ Register TagPrefix="uc" TagName="IPAddresses" Src="~/IPAddresses.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterDiscoveryEdit" Src="~/MasterDiscoveryEdit.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_discovery_hops" Src="~/uc_discovery_hops.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterDiscoveryEdit ID="MasterPage" runat="server">
<Content>
<uc:uc_discovery_hops ID="uc_discovery_hops1" runat="server" />
<gw:BoundBox runat="server">
<gw:BoundBox_Body runat="server">
<asp:ListBox ID="subnets_listbox" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="note2_literal" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<input type="hidden" id="saveValue" runat="server" value="F" />
</Content>
</uc:MasterDiscoveryEdit>
</html>
