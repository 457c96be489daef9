<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MasterPage" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<head runat="server"><title><%= PageTitle %></title><link id="_CWWCSS" runat="server" rel="stylesheet" type="text/css" /></head>
<body id="body" runat="server">
<form id="form" runat="server">
<gw:PageLayout ID="ctrlLayout" runat="server">
  <gw:PageLayout_Head ID="ctrlLayoutHead" runat="server"><gw:StyledLabel ID="ctrlManager" runat="server" /></gw:PageLayout_Head>
  <gw:PageLayout_NavBar ID="ctrlLayoutNavBar" runat="server" />
  <gw:PageLayout_Left ID="ctrlLayoutLeft" runat="server" />
  <gw:PageLayout_Body ID="ctrlLayoutBody" runat="server" />
  <gw:PageLayout_Foot ID="ctrlLayoutFoot" runat="server">
    <gw:PageLayout_Foot_Version ID="ctrlFootVersion" runat="server" />
    <gw:PageLayout_Foot_Version ID="cntrlFootContact" runat="server" />
  </gw:PageLayout_Foot>
</gw:PageLayout>
</form>
</body>
