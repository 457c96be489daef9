<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.HelpToolbar2" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledHyperLink ID="linkHome" runat="server" />
<table><tr><td id="tdHomeSpacer1" runat="server"></td></tr></table>
<table><tr><td id="tdHomeSeparator" runat="server"></td></tr></table>
<table><tr><td id="tdHomeSpacer2" runat="server"></td></tr></table>
<table id="tableAssets" runat="server"></table>
<gw:StyledHyperLink ID="linkAssets" runat="server" />
<table id="tableAddToFavorites" runat="server"></table>
<gw:StyledHyperLink ID="linkHelp" runat="server" />
