<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.displayComputers" %>
<%@ Register TagPrefix="uc" TagName="MasterPageCollapseTitleMainFrame" Src="~/MasterPageCollapseTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageCollapseTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:uc_actions_generic ID="uc_actions1" runat="server" />
<gw:Subsection ID="sectionComment" runat="server" />
<gw:StyledLabel ID="slComment" runat="server" />
<gw:StyledLabel ID="permissionWarn" runat="server" />
<uc:TableControl ID="computersList" runat="server" />
</Content>
</uc:MasterPageCollapseTitleMainFrame>
</html>
