<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.directoryEmailAlerts" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_alertThreshold" Src="~/uc_alertThreshold.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<input type="hidden" id="dataPosted" runat="server" />
<input type="hidden" id="dataFieldColumns" runat="server" />
<input type="hidden" id="dataAlertItems" runat="server" />
<input type="hidden" id="allEmailAddresses" runat="server" />
<input type="hidden" id="displayName" runat="server" />
<input type="hidden" id="xamFieldColumns" runat="server" />
<asp:Table ID="disabledAlertsWarning" runat="server" />
<gw:StyledLabel ID="lbl_DisabledWarning" runat="server" />
<asp:TextBox ID="txtProfileName" runat="server" />
<asp:CustomValidator ID="profileDuplicateValidator" runat="server" />
<asp:CustomValidator ID="profileNameValidator" runat="server" />
<input type="checkbox" id="chkEnable" runat="server" />
<asp:CustomValidator ID="valIncludedAlerts" runat="server" />
<asp:ListBox ID="excludedItems" runat="server" />
<asp:ListBox ID="includedItems" runat="server" />
<uc:uc_alertThreshold ID="uc_alertThreshold1" runat="server" />
<gw:BoundBox ID="prtFields" runat="server">
<gw:BoundBox_Body ID="Boundbox_body3" runat="server">
<asp:ListBox ID="excludedFields" runat="server" />
<gw:StyledButton ID="btnIncludeAllFields" runat="server" Action="Event" />
<gw:StyledButton ID="btnIncludeFields" runat="server" Action="Event" />
<gw:StyledButton ID="btnExcludeFields" runat="server" Action="Event" />
<gw:StyledButton ID="btnExcludeAllFields" runat="server" Action="Event" />
<asp:ListBox ID="includedFields" runat="server" />
<gw:StyledButton ID="btnMoveTop" runat="server" Action="Event" />
<gw:StyledButton ID="btnMoveUp" runat="server" Action="Event" />
<gw:StyledButton ID="btnMoveDown" runat="server" Action="Event" />
<gw:StyledButton ID="btnMoveBottom" runat="server" Action="Event" />
<asp:Table runat="server"><asp:TableRow ID="trNoteSupplyLevels" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="noteImageSupplyLevels" runat="server" />
<gw:StyledLabel ID="noteMessageSupplyLevels" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="Boundbox_foot2" runat="server">
<gw:BoundBox_Foot_Note ID="footnote_IncludedPrinterFields" runat="server" />
<gw:BoundBox_Foot_Note ID="bbfn_Fields_Amount_Note" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox ID="boxXAM" runat="server">
<gw:BoundBox_Body ID="Boundbox_body4" runat="server">
<asp:ListBox ID="excludedXAMFields" runat="server" />
<gw:StyledButton ID="btnIncludeAllXAMFields" runat="server" Action="Event" />
<gw:StyledButton ID="btnIncludeXAMFields" runat="server" Action="Event" />
<gw:StyledButton ID="btnExcludeXAMFields" runat="server" Action="Event" />
<gw:StyledButton ID="btnExcludeAllXAMFields" runat="server" Action="Event" />
<asp:ListBox ID="includedXAMFields" runat="server" />
<gw:StyledButton ID="btnMoveTopXAM" runat="server" Action="Event" />
<gw:StyledButton ID="btnMoveUpXAM" runat="server" Action="Event" />
<gw:StyledButton ID="btnMoveDownXAM" runat="server" Action="Event" />
<gw:StyledButton ID="btnMoveBottomXAM" runat="server" Action="Event" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="XAMFieldsNote" runat="server" />
<gw:BoundBox_Foot_Note ID="footnote_IncludedXAMFields" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<asp:CheckBox ID="chk_Email_Enable" runat="server" />
<asp:TextBox ID="newRecipient" runat="server" />
<asp:ListBox ID="currentRecipients" runat="server" />
<asp:CustomValidator ID="emailCount" runat="server" />
<asp:RadioButton ID="automatic_subject_radio" runat="server" />
<asp:RadioButton ID="custom_subject_radio" runat="server" />
<asp:TextBox ID="txtCustomSubject" runat="server" />
<asp:CustomValidator ID="customSubjectValidator" runat="server" />
<asp:RadioButton ID="note_none_radio" runat="server" />
<asp:RadioButton ID="note_front_radio" runat="server" />
<asp:RadioButton ID="note_back_radio" runat="server" />
<asp:RadioButton ID="note_replace_radio" runat="server" />
<asp:TextBox ID="txtEmailBodyContent" runat="server" />
<asp:CustomValidator ID="customNoteValidator" runat="server" />
<asp:CustomValidator ID="commentTooLong" runat="server" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
<gw:StyledButton ID="btnRestoreXAM" runat="server" Action="Event" OnClick="btnRestoreXAM_Click" />
<gw:StyledButton ID="btnRestore" runat="server" Action="Event" OnClick="btnRestore_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
