<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.addServerDomainProgress" %>
<%@ Register TagPrefix="uc" TagName="AsyncProgress" Src="~/AsyncProgress.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTabSwitcher" Src="~/mp_masterpage_tab_switcher.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTabSwitcher ID="MasterPage" runat="server">
<Content>
<uc:AsyncProgress ID="asyncProgress" runat="server" />
</Content>
</uc:MasterPageTabSwitcher>
</html>
