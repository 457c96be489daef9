<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.groupEmailAlerts" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="twoListBoxJS" Src="~/twoListBoxJS.ascx" %>
<%@ Register TagPrefix="uc" TagName="groupEmailAlertsFilterGridControl" Src="~/groupEmailAlertsFilterGridControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_alertThreshold" Src="~/uc_alertThreshold.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<input type="hidden" id="dataPosted" runat="server" />
<input type="hidden" id="dataFieldColumns" runat="server" />
<input type="hidden" id="allEmailAddresses" runat="server" />
<input type="hidden" id="displayName" runat="server" />
<asp:Table runat="server">
<asp:TableRow ID="trConfigureAlert" runat="server"><asp:TableCell>
<asp:Table ID="disabledAlertsWarning" runat="server">
  <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lbl_DisabledWarning" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
<asp:TextBox ID="txtProfileName" runat="server" />
<asp:CustomValidator ID="profileDuplicateValidator" runat="server" />
<asp:CustomValidator ID="profileNameValidator" runat="server" />
<input type="checkbox" id="chkEnable" runat="server" />
<uc:twoListBoxJS ID="twoListAlerts" runat="server" />
<asp:RadioButton ID="rdAND" runat="server" GroupName="alertOperator" Text="SDE_AND" Checked="true" />
<asp:RadioButton ID="rdOR" runat="server" GroupName="alertOperator" Text="SDE_OR" />
<gw:BoundBox ID="bbDetailedDeviceAlerts" runat="server">
<gw:BoundBox_Head ID="bhDetailedDeviceAlerts" runat="server">
<gw:StyledButton ID="sbtnNewExprDetailedDeviceAlerts" runat="server" Action="Event" OnClick="OnClickNewExpression" />
</gw:BoundBox_Head>
<gw:BoundBox_Body ID="bbdialogDetailedDeviceAlerts" runat="server">
<asp:CustomValidator ID="valAlertFilters" runat="server" />
<uc:groupEmailAlertsFilterGridControl ID="AlertFilterGridCtrl" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<uc:uc_alertThreshold ID="uc_alertThreshold1" runat="server" />
<gw:BoundBox ID="prtFields" runat="server">
<gw:BoundBox_Head runat="server">
<gw:StyledButton ID="restoreButton" runat="server" Action="Event" OnClick="btnRestore_Click" />
</gw:BoundBox_Head>
<gw:BoundBox_Body runat="server">
<asp:ListBox ID="excludedFields" runat="server" SelectionMode="Multiple" />
<gw:StyledButton ID="btnIncludeAllFields" runat="server" Action="JavaScript" />
<gw:StyledButton ID="btnIncludeFields" runat="server" Action="JavaScript" />
<gw:StyledButton ID="btnExcludeFields" runat="server" Action="JavaScript" />
<gw:StyledButton ID="btnExcludeAllFields" runat="server" Action="JavaScript" />
<asp:ListBox ID="includedFields" runat="server" SelectionMode="Multiple" />
<gw:StyledButton ID="btnMoveTop" runat="server" Action="JavaScript" />
<gw:StyledButton ID="btnMoveUp" runat="server" Action="JavaScript" />
<gw:StyledButton ID="btnMoveDown" runat="server" Action="JavaScript" />
<gw:StyledButton ID="btnMoveBottom" runat="server" Action="JavaScript" />
<asp:Table runat="server">
  <asp:TableRow><asp:TableCell><gw:StyledLabel ID="noteImage" runat="server" /></asp:TableCell><asp:TableCell><gw:StyledLabel ID="noteMessage" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow ID="trNoteSupplyLevels" runat="server"><asp:TableCell><gw:StyledLabel ID="noteImageSupplyLevels" runat="server" /></asp:TableCell><asp:TableCell><gw:StyledLabel ID="noteMessageSupplyLevels" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="footnote_IncludedPrinterFields" runat="server" />
<gw:BoundBox_Foot_Note ID="bbfn_Fields_Amount_Note" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<asp:CheckBox ID="chk_Email_Enable" runat="server" />
<asp:ListBox ID="currentRecipients" runat="server" SelectionMode="Multiple" />
<asp:CustomValidator ID="emailCount" runat="server" />
<asp:RadioButton ID="automatic_subject_radio" runat="server" GroupName="subject" />
<asp:RadioButton ID="custom_subject_radio" runat="server" GroupName="subject" />
<asp:TextBox ID="txtCustomSubject" runat="server" />
<asp:CustomValidator ID="customSubjectValidator" runat="server" />
<asp:RadioButton ID="note_none_radio" runat="server" GroupName="note" />
<asp:RadioButton ID="note_front_radio" runat="server" GroupName="note" />
<asp:RadioButton ID="note_back_radio" runat="server" GroupName="note" />
<asp:RadioButton ID="note_replace_radio" runat="server" GroupName="note" />
<asp:TextBox ID="txtEmailBodyContent" runat="server" TextMode="MultiLine" />
<asp:CustomValidator ID="customNoteValidator" runat="server" />
<asp:CustomValidator ID="commentTooLong" runat="server" />
<gw:ButtonContainer runat="server">
<gw:StyledButton ID="saveButton" runat="server" Action="Event" Text="SDE_SAVE" OnClick="btnSave_Click" />
<gw:StyledButton ID="cancelButton" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
</asp:TableCell></asp:TableRow>
<asp:TableRow ID="trNewExpression" runat="server" Visible="false"><asp:TableCell>
<asp:DropDownList ID="ddlVariable" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlVariable_SelectedIndexChanged" />
<asp:DropDownList ID="ddlCondition" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCondition_SelectedIndexChanged" />
<asp:Table runat="server">
  <asp:TableRow ID="trValueList" runat="server"><asp:TableCell><asp:ListBox ID="ddlValue" runat="server" SelectionMode="Multiple" /></asp:TableCell></asp:TableRow>
  <asp:TableRow ID="trValueString" runat="server"><asp:TableCell><asp:TextBox ID="txt_ValueString" runat="server" /><asp:CustomValidator ID="validTxtValueString" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="tbtnFiltExprSave" runat="server" Action="Event" Text="SDE_SAVE" OnClick="newExpressionSave_Click" />
<gw:StyledButton ID="tbtnFiltExprCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="newExpressionCancel_Click" />
</gw:ButtonContainer>
</asp:TableCell></asp:TableRow>
</asp:Table>
</Content>
</uc:MasterPageTitleMainFrame>
</html>
