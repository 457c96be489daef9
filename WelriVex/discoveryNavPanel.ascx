<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.discoveryNavPanel" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:TopNavPanel ID="TopNavPanel1" runat="server">
<gw:TopNavPanel_Item ID="linkSimple" runat="server" />
<gw:TopNavPanel_Item ID="linkIntermed" runat="server" />
<gw:TopNavPanel_Item ID="linkAdv" runat="server" />
</gw:TopNavPanel>
