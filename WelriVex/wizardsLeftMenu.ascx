<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.wizardsLeftMenu" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:LeftNavPanel ID="Leftnavpanel1" runat="server">
<gw:LeftNavPanel_Body ID="Leftnavpanel_body1" runat="server">
<gw:LeftNavPanel_Item ID="contents_link" runat="server" />
<gw:LeftNavPanel_Item ID="gettingstarted_link" runat="server" />
<gw:LeftNavPanel_Item ID="troubleshoot_link" runat="server" />
<gw:LeftNavPanel_Item ID="upgradeAndroid_link" runat="server" />
<gw:LeftNavPanel_Item ID="clone_link" runat="server" />
<gw:LeftNavPanel_Item ID="clonePrinters_link" runat="server" />
<gw:LeftNavPanel_Item ID="exportdb_link" runat="server" />
<gw:LeftNavPanel_Item ID="featureInstallation_link" runat="server" />
</gw:LeftNavPanel_Body>
</gw:LeftNavPanel>
