<%@ Page Language="C#" AutoEventWireup="false" MasterPageFile="~/MasterContent.master" Inherits="Obrefen.CWW.Devices_DisplayDevice" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="displayDeviceTitle" Src="~/displayDeviceTitle.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_displayDevice" Src="~/uc_actions_displayDevice.ascx" %>
<%@ Register TagPrefix="uc" TagName="DisplayDeviceTabCtrl" Src="~/Devices/DisplayDevice/DisplayDeviceTabCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="Header" runat="server">
<uc:displayDeviceTitle ID="displayDeviceTitle1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ActionControls" runat="server">
<uc:uc_actions_displayDevice ID="uc_actions_displayDevice2" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<uc:DisplayDeviceTabCtrl ID="DisplayDeviceTabCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ButtonRow" runat="server">
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="_BtnBack" runat="server" Action="Event" Text="SDE_BACK" />
</gw:ButtonContainer>
</asp:Content>
