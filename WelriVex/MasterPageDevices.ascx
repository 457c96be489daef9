<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MasterPageDevices" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="MasterPageTitleMainFrame.ascx" %>
<cww:MasterPageTitleMainFrame ID="mTitle" runat="server">
<Content>
<asp:PlaceHolder ID="phContentDevices" runat="server" />
</Content>
</cww:MasterPageTitleMainFrame>
