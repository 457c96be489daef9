<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.configureTrackingAgents" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_datetime" Src="~/uc_datetime.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Label ID="lbComputersNotHavingAgent" runat="server" />
<asp:Label ID="lbUpdatePendingWarning" runat="server" />
<input type="hidden" id="compGroupSelected" runat="server" />
<asp:CheckBox ID="ckEditReportingTime" runat="server" />
<asp:RadioButton ID="rdReportImmidiately" runat="server" />
<asp:RadioButton ID="rdReportAt" runat="server" />
<asp:DropDownList ID="listReportingHourList" runat="server" />
<asp:DropDownList ID="listReportingIntervalList" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="mQuotaUserModeWarning" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:CheckBox ID="ckEditHandshakePeriod" runat="server" />
<asp:DropDownList ID="listHandShakePeriodList" runat="server" />
<asp:CheckBox ID="ckEditFailureRemovalTimeout" runat="server" />
<asp:DropDownList ID="listFailureRemovalTimeoutList" runat="server" />
<asp:CheckBox ID="ckEditScheduledRemoval" runat="server" />
<asp:RadioButton ID="rdNoScheduledRemoval" runat="server" />
<asp:RadioButton ID="rdScheduledRemoval" runat="server" />
<uc:uc_datetime ID="ScheduledRemovalDate" runat="server" />
<asp:CustomValidator ID="removalDateValidator" runat="server" />
<asp:CheckBox ID="ckEditEmailAlertsStatus" runat="server" />
<asp:CheckBox ID="ckEmailAlertsEnabled" runat="server" />
<asp:CheckBox ID="ckEditCommunicationFailureTimeout" runat="server" />
<asp:DropDownList ID="listCommunicationFailureTimeoutList" runat="server" />
<asp:CustomValidator ID="cftValidator" runat="server" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
<asp:CustomValidator ID="genericValidator" runat="server" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
