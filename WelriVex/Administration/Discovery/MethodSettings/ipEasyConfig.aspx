<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ipEasyConfig" %>
<%@ Register TagPrefix="uc" TagName="MasterDiscoveryEdit" Src="~/MasterDiscoveryEdit.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_discovery_hops" Src="~/uc_discovery_hops.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterDiscoveryEdit ID="MasterPage" runat="server">
<Content>
<uc:uc_discovery_hops ID="uc_discovery_hops1" runat="server" />
<gw:StyledLabel ID="note2_literal" runat="server" />
<gw:StyledLabel ID="note3_literal" runat="server" />
</Content>
</uc:MasterDiscoveryEdit>
</html>
