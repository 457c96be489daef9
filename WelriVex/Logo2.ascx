<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Logo2" %>
<%@ Register TagPrefix="uc" TagName="HelpToolbar2" Src="~/HelpToolbar2.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLinkButton ID="slbTitle" runat="server" />
<asp:Image ID="styleImageTitle" runat="server" />
<table id="tableSite" runat="server"></table>
<gw:StyledHyperLink ID="shlSite" runat="server" />
<gw:StyledLabel ID="slSiteLabel" runat="server" />
<gw:StyledLabel ID="slSite" runat="server" />
<gw:StyledHyperLink ID="shlCompany" runat="server" />
<gw:StyledLabel ID="slCompanyLabel" runat="server" />
<gw:StyledLabel ID="slCompany" runat="server" />
<uc:HelpToolbar2 ID="HelpToolbar2" runat="server" />
