<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_Default_DefaultDisplayCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:TopNavPanel ID="NavMain" runat="server">
<gw:TopNavPanel_Item ID="_NavFrontPanelConsole" runat="server" />
<gw:TopNavPanel_Item ID="_NavTime" runat="server" />
<gw:TopNavPanel_Item ID="_NavFeature" runat="server" />
<gw:TopNavPanel_Item ID="_NavCapability" runat="server" />
<gw:TopNavPanel_Item ID="_NavMultinational" runat="server" />
<gw:TopNavPanel_Item ID="_NavEnergySaver" runat="server" />
<gw:TopNavPanel_Item ID="_NavFeatureInstallation" runat="server" />
<gw:TopNavPanel_Item ID="_NavPaperManagement" runat="server" />
<gw:TopNavPanel_Item ID="_NavAlertNotification" runat="server" />
<gw:TopNavPanel_Item ID="_NavSmartEsolutions" runat="server" />
</gw:TopNavPanel>
<asp:PlaceHolder ID="_DefaultsPlaceHolder" runat="server" />
