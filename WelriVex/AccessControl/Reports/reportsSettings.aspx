<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportsSettings" %>
<%@ Register TagPrefix="uc" TagName="MasterPageReports" Src="~/mp_masterpage_reports.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportGeneralSettings" Src="~/reportGeneralSettings.ascx" %>
<%@ Register TagPrefix="uc" TagName="twoListBoxJS" Src="~/twoListBoxJS.ascx" %>
<%@ Register TagPrefix="uc" TagName="auditCheckSettings" Src="~/auditCheckSettings.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportDataFields" Src="~/reportDataFields.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportParameters" Src="~/reportParameters.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportRecipients" Src="~/reportRecipients.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportsEmailMessage" Src="~/reportsEmailMessage.ascx" %>
<%@ Register TagPrefix="uc" TagName="ScheduleSettings" Src="~/ScheduleSettings.ascx" %>
<%@ Register TagPrefix="uc" TagName="LanguageEnumerationControl" Src="~/LanguageEnumerationControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageReports ID="MasterPageReports" runat="server">
<Content>
<input type="hidden" id="displayReport" runat="server" />
<gw:ActionBox runat="server">
<gw:ActionBox_Head runat="server" />
<gw:ActionBox_Body runat="server">
<gw:ActionBox_Body_Column runat="server">
<gw:ActionBox_Action ID="actDisplayReport" runat="server" Action="Event" Text="SDE_DISPLAY" OnClick="OnDisplayClick" />
<gw:ActionBox_Action ID="actSendReport" runat="server" Action="Event" Text="SDE_SEND" OnClick="OnSendClick" />
<gw:ActionBox_Action ID="actExportReport" runat="server" Action="Event" Text="SDE_EXPORT" OnClick="OnExportClick" />
</gw:ActionBox_Body_Column>
</gw:ActionBox_Body>
</gw:ActionBox>
<asp:CustomValidator ID="sendValidator" runat="server" />
<asp:CustomValidator ID="sendSuccessValidator" runat="server" />
<asp:CustomValidator ID="validatorJobTypes" runat="server" />
<gw:BoundBox ID="ctrlSelectedJobType" runat="server" Hidden="true">
<gw:BoundBox_Body runat="server">
<asp:CheckBox ID="ckPrintType" runat="server" />
<asp:CheckBox ID="ckCopyType" runat="server" />
<asp:CheckBox ID="ckFaxType" runat="server" />
<asp:CheckBox ID="ckScanType" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<uc:reportGeneralSettings ID="ctrlGeneralSettings" runat="server" Visible="false" />
<gw:Spacer ID="ctrlGeneralSettingsSpacer" runat="server" Visible="false" />
<gw:BoundBox ID="bndBoxCtrlXdmConfiguration" runat="server" Hidden="true">
<gw:BoundBox_Body runat="server">
<asp:CheckBox ID="chkDiscovery" runat="server" />
<asp:CheckBox ID="chkNetwork" runat="server" />
<asp:CheckBox ID="chkXsm" runat="server" />
<asp:CheckBox ID="chkUserMgmt" runat="server" />
<asp:CheckBox ID="chkJobAccntg" runat="server" />
<asp:CheckBox ID="chkLicense" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<uc:twoListBoxJS ID="ctrlPrinterGroups" runat="server" />
<gw:Spacer ID="Spacer1" runat="server" />
<uc:twoListBoxJS ID="ctrlApps" runat="server" />
<gw:Spacer ID="Spacer2" runat="server" />
<uc:auditCheckSettings ID="ctrlAuditCheckCheckSettings" runat="server" />
<gw:Spacer ID="auditSpacer" runat="server" />
<gw:BoundBox ID="ctrlGroupBy" runat="server">
<gw:BoundBox_Body runat="server">
<asp:Table runat="server">
<asp:TableRow runat="server">
<asp:TableCell runat="server"><gw:StyledLabel ID="lblFirstField" runat="server" /></asp:TableCell>
<asp:TableCell runat="server">
<asp:DropDownList ID="ddlGroupByFirst" runat="server" AutoPostBack="true" OnSelectedIndexChanged="groupBy1DropDownChanged" />
<asp:CustomValidator ID="valGroupByFirst" runat="server" OnServerValidate="isValidGroupBy" />
</asp:TableCell>
</asp:TableRow>
<asp:TableRow ID="tblRowSpan" runat="server"><asp:TableCell runat="server" /></asp:TableRow>
<asp:TableRow ID="tblRowSecondGroupBy" runat="server">
<asp:TableCell runat="server">
<asp:DropDownList ID="ddlGroupBySecond" runat="server" />
<asp:CustomValidator ID="valGroupBySecond" runat="server" OnServerValidate="isValidGroupBy" />
</asp:TableCell>
</asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:Spacer ID="groupBySpacer" runat="server" />
<uc:reportDataFields ID="reportDataFields1" runat="server" />
<uc:reportParameters ID="reportParameters1" runat="server" />
<uc:reportRecipients ID="ctrlEmailRecipients" runat="server" />
<uc:reportsEmailMessage ID="ctrlEmailMessage" runat="server" />
<gw:BoundBox ID="ctrlReportFormat" runat="server">
<gw:BoundBox_Body runat="server">
<asp:DropDownList ID="ddlFormat" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:Spacer ID="ctrlReportFormatSpacer" runat="server" />
<uc:ScheduleSettings ID="ScheduleSettings" runat="server" />
<uc:LanguageEnumerationControl ID="LanguageEnumerationControl" runat="server" />
<asp:Table ID="tblHistoricalDataNote" runat="server">
<asp:TableRow ID="trHistoricalDataLink" runat="server">
<asp:TableCell runat="server"><gw:StyledLabel ID="lbl_historicalDatalink" runat="server" /></asp:TableCell>
</asp:TableRow>
<asp:TableRow ID="trHistoricalDataAlertHist" runat="server" Visible="false"><asp:TableCell runat="server" /></asp:TableRow>
</asp:Table>
<asp:Table ID="tblJobTrackingNote" runat="server" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" Text="SDE_SAVE" OnClick="OnSaveClick" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="OnCancelClick" />
</Content>
</uc:MasterPageReports>
</html>
