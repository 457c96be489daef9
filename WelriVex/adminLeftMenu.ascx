<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.adminLeftMenu" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:LeftNavPanel ID="Leftnavpanel1" runat="server">
<gw:LeftNavPanel_Body ID="mLeftnavpanelBodyAdmin" runat="server" />
</gw:LeftNavPanel>
