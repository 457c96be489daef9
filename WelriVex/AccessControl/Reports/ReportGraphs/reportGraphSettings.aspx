<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportGraphSettings" %>
<%@ Register TagPrefix="uc" TagName="MasterPageReports" Src="~/mp_masterpage_reports.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportGraphGeneralSetting" Src="~/ReportGraphGeneralSetting.ascx" %>
<%@ Register TagPrefix="uc" TagName="twoListBoxJS" Src="~/twoListBoxJS.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportGraphOptions" Src="~/ReportGraphOptions.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportGraphParameters" Src="~/reportGraphParameters.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportRecipients" Src="~/reportRecipients.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportGraphEmailMessage" Src="~/ReportGraphEmailMessage.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportGraphPalette" Src="~/ReportGraphPalette.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportGraphScheduleSettings" Src="~/reportGraphScheduleSettings.ascx" %>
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
<gw:ActionBox_Action ID="mExportReport" runat="server" Action="Event" Text="SDE_EXPORT" OnClick="OnExportClick" />
</gw:ActionBox_Body_Column>
</gw:ActionBox_Body>
</gw:ActionBox>
<asp:CustomValidator ID="sendValidator" runat="server" />
<asp:CustomValidator ID="sendSuccessValidator" runat="server" />
<uc:reportGraphGeneralSetting ID="ucGeneralSettings" runat="server" />
<uc:twoListBoxJS ID="ucPrinterGroups" runat="server" />
<uc:reportGraphOptions ID="ucGraphOptions" runat="server" />
<uc:reportGraphParameters ID="ucDateParameters" runat="server" />
<uc:reportRecipients ID="ucReportRecipients" runat="server" />
<uc:reportGraphEmailMessage ID="ucEmailMessage" runat="server" />
<uc:reportGraphPalette ID="ucGraphPalette" runat="server" />
<uc:reportGraphScheduleSettings ID="ucScheduleSettings" runat="server" />
<uc:LanguageEnumerationControl ID="ucLanguageEnumerationControl" runat="server" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" Text="SDE_SAVE" OnClick="OnSaveClick" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="OnCancelClick" />
</Content>
</uc:MasterPageReports>
</html>
