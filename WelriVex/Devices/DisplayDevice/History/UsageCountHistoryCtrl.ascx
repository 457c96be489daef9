<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_History_UsageCountHistoryCtrl" %>
<%@ Register TagPrefix="uc" TagName="AjaxDateRangeCtrl" Src="~/AjaxDateRangeCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<uc:AjaxDateRangeCtrl ID="AjaxDateRangeCtrl1" runat="server" />
<gw:StyledButton ID="_BtnRefresh" runat="server" Action="Event" Text="SDE_REFRESH" />
<uc:TableControl ID="tableControlPMH" runat="server" />
<asp:Label ID="labelPageCountHistNote" runat="server" />
