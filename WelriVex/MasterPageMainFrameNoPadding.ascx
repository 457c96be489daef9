<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MasterPageMainFrameNoPadding" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<head runat="server"><title><%= PageTitle %></title><link id="_CWWCSS" runat="server" rel="stylesheet" type="text/css" /></head>
<body>
<form id="form" runat="server">
<input type="hidden" id="hdnPlsWait" runat="server" />
<asp:CustomValidator ID="messageValidator" runat="server" />
<gw:PageLayout ID="ctrlLayout" runat="server" />
<asp:PlaceHolder ID="phBodyContentNavBar" runat="server" />
</form>
</body>
