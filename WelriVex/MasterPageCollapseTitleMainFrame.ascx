<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MasterPageCollapseTitleMainFrame" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<uc:MasterPageTitleMainFrame ID="mTitleFrame" runat="server">
<Content>
<gw:Subsection ID="ssPageTitle" runat="server" />
<asp:ValidationSummary ID="validSummary" runat="server" />
<asp:PlaceHolder ID="phCTitleContent" runat="server" />
<asp:PlaceHolder ID="phCBodyContent" runat="server" />
</Content>
</uc:MasterPageTitleMainFrame>
