<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MasterPageReports" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<cww:MasterPageTitleMainFrame ID="m" runat="server">
<Content>
<asp:PlaceHolder ID="phContentReports" runat="server" />
</Content>
</cww:MasterPageTitleMainFrame>
