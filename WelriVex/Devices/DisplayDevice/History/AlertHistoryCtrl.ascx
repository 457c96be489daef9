<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_History_AlertHistoryCtrl" %>
<%@ Register TagPrefix="uc" TagName="AjaxDateRangeCtrl" Src="~/AjaxDateRangeCtrl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<uc:AjaxDateRangeCtrl ID="AjaxDateRangeCtrl1" runat="server" />
<gw:StyledButton ID="_BtnRefresh" runat="server" Action="Event" Text="SDE_REFRESH" />
<gw:BoundBox ID="boxAlertDetails" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:GridView ID="_GridAlertDetails" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
<gw:BoundBox_Foot_Note ID="noteHistory" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
