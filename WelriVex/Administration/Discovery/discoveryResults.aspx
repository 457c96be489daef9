<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.discoveryResults" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_discovery_stats" Src="~/uc_discovery_stats.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<uc:uc_discovery_stats ID="uc_discovery_stats1" runat="server" />
<uc:TableControl ID="tableControl1" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
