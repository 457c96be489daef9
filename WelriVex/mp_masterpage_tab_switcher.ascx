<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MasterPageTabSwitcher" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<cww:MasterPageTitleMainFrame ID="mTitle" runat="server">
<Content>
</Content>
</cww:MasterPageTitleMainFrame>
