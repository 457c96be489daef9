<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.customFieldsConfig" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>customFieldsConfig</title></head>
<body>
<form id="form1" runat="server">
<input type="hidden" id="dataStatusOrder" runat="server" />
<input type="hidden" id="saveValue" runat="server" />
<gw:BoundBox ID="_CurrencySymbolBox" runat="server" />
<asp:TextBox ID="_TxtSymbol" runat="server" />
<asp:RadioButton ID="radioDetailsEvery" runat="server" />
<asp:RadioButton ID="radioDetailsOnly" runat="server" />
<asp:DropDownList ID="ddlDetailsMinutes" runat="server" />
<gw:BoundBox ID="customerViewBoundBox" runat="server" />
<gw:StyledHyperLink ID="customerViewLink" runat="server" />
<asp:CheckBox ID="_ChkCustomerViewDisplayUnmanaged" runat="server" />
<asp:CheckBox ID="_ChkCustomerViewUpgradePrinters" runat="server" />
<asp:CheckBox ID="_ChkCustomerViewTroubleshootPrinters" runat="server" />
<asp:CheckBox ID="_chkGroupLevelPermission" runat="server" />
<asp:CheckBox ID="checkClone" runat="server" />
<asp:CheckBox ID="checkUpgradeAndroidTablet" runat="server" />
<gw:BoundBox ID="FirmwareAssessmentWindow" runat="server">
<gw:BoundBox_Head ID="FirmwareAssessmentHead" runat="server" />
<gw:BoundBox_Body runat="server">
<asp:CheckBox ID="_FirmwareAssessmentCheckbox" runat="server" />
<asp:DropDownList ID="_DdFirmwareAssessmentStartTimeHour" runat="server" />
<asp:DropDownList ID="_DdFirmwareAssessmentStartTimeMinute" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox runat="server">
<gw:BoundBox_Head ID="FirmwareUpgradeHead" runat="server" />
<gw:BoundBox_Body runat="server">
<asp:CheckBox ID="_FirmwareUpgradeCheckbox" runat="server" />
<asp:DropDownList ID="_DdStartTimeHour" runat="server" />
<asp:DropDownList ID="_DdStartTimeMinute" runat="server" />
<asp:DropDownList ID="_DdEndTimeHour" runat="server" />
<asp:DropDownList ID="_DdEndTimeMinute" runat="server" />
<asp:CustomValidator ID="firmwareInvalidField" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<cc1:CWWTextBox ID="firmwareTextBox" runat="server" />
<cc1:CWWTextBox ID="maxSpokesTextBox" runat="server" />
<cc1:CWWTextBox ID="passBox" runat="server" />
<asp:RadioButton ID="device_default_icon_radio" runat="server" />
<asp:RadioButton ID="specified_icon_radio" runat="server" />
<gw:BoundBox ID="boxRadioButtons" runat="server">
<gw:BoundBox_Body runat="server">
<gw:StyledButton ID="restore_button" runat="server" Action="Event" Onclick="restore_button_click" />
<asp:RadioButton ID="no_response_error" runat="server" />
<asp:RadioButton ID="no_response_warn" runat="server" />
<asp:RadioButton ID="no_response_ok" runat="server" />
<asp:RadioButton ID="snmp_access_denied_error" runat="server" />
<asp:RadioButton ID="snmp_access_denied_warn" runat="server" />
<asp:RadioButton ID="snmp_access_denied_ok" runat="server" />
<asp:RadioButton ID="jammed_error" runat="server" />
<asp:RadioButton ID="jammed_warn" runat="server" />
<asp:RadioButton ID="jammed_ok" runat="server" />
<asp:RadioButton ID="no_toner_error" runat="server" />
<asp:RadioButton ID="no_toner_warn" runat="server" />
<asp:RadioButton ID="no_toner_ok" runat="server" />
<asp:RadioButton ID="marker_missing_error" runat="server" />
<asp:RadioButton ID="marker_missing_warn" runat="server" />
<asp:RadioButton ID="marker_missing_ok" runat="server" />
<asp:RadioButton ID="no_paper_error" runat="server" />
<asp:RadioButton ID="no_paper_warn" runat="server" />
<asp:RadioButton ID="no_paper_ok" runat="server" />
<asp:RadioButton ID="output_full_error" runat="server" />
<asp:RadioButton ID="output_full_warn" runat="server" />
<asp:RadioButton ID="output_full_ok" runat="server" />
<asp:RadioButton ID="output_tray_missing_error" runat="server" />
<asp:RadioButton ID="output_tray_missing_warn" runat="server" />
<asp:RadioButton ID="output_tray_missing_ok" runat="server" />
<asp:RadioButton ID="door_open_error" runat="server" />
<asp:RadioButton ID="door_open_warn" runat="server" />
<asp:RadioButton ID="door_open_ok" runat="server" />
<asp:RadioButton ID="service_error" runat="server" />
<asp:RadioButton ID="service_warn" runat="server" />
<asp:RadioButton ID="service_ok" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="iconTechDispatchReq" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="tech_dispatch_error" runat="server" />
<asp:RadioButton ID="tech_dispatch_warn" runat="server" />
<asp:RadioButton ID="tech_dispatch_ok" runat="server" />
<asp:RadioButton ID="unspec_error_error" runat="server" />
<asp:RadioButton ID="unspec_error_warn" runat="server" />
<asp:RadioButton ID="unspec_error_ok" runat="server" />
<asp:RadioButton ID="offline_error" runat="server" />
<asp:RadioButton ID="offline_warn" runat="server" />
<asp:RadioButton ID="offline_ok" runat="server" />
<asp:RadioButton ID="offline_only_error" runat="server" />
<asp:RadioButton ID="offline_only_warn" runat="server" />
<asp:RadioButton ID="offline_only_ok" runat="server" />
<asp:RadioButton ID="offline_intervention_error" runat="server" />
<asp:RadioButton ID="offline_intervention_warn" runat="server" />
<asp:RadioButton ID="offline_intervention_ok" runat="server" />
<asp:RadioButton ID="input_empty_error" runat="server" />
<asp:RadioButton ID="input_empty_warn" runat="server" />
<asp:RadioButton ID="input_empty_ok" runat="server" />
<asp:RadioButton ID="input_tray_missing_error" runat="server" />
<asp:RadioButton ID="input_tray_missing_warn" runat="server" />
<asp:RadioButton ID="input_tray_missing_ok" runat="server" />
<asp:RadioButton ID="prevent_maint_error" runat="server" />
<asp:RadioButton ID="prevent_maint_warn" runat="server" />
<asp:RadioButton ID="prevent_maint_ok" runat="server" />
<asp:RadioButton ID="low_toner_error" runat="server" />
<asp:RadioButton ID="low_toner_warn" runat="server" />
<asp:RadioButton ID="low_toner_ok" runat="server" />
<asp:RadioButton ID="low_paper_error" runat="server" />
<asp:RadioButton ID="low_paper_warn" runat="server" />
<asp:RadioButton ID="low_paper_ok" runat="server" />
<asp:RadioButton ID="output_near_full_error" runat="server" />
<asp:RadioButton ID="output_near_full_warn" runat="server" />
<asp:RadioButton ID="output_near_full_ok" runat="server" />
<asp:RadioButton ID="unspec_warn_error" runat="server" />
<asp:RadioButton ID="unspec_warn_warn" runat="server" />
<asp:RadioButton ID="unspec_warn_ok" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="iconDirectPrinterAccess" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radAccessDeniedError" runat="server" />
<asp:RadioButton ID="radAccessDeniedWarning" runat="server" />
<asp:RadioButton ID="radAccessDeniedOkay" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="iconDirectPrinterOut" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radNoMemoryError" runat="server" />
<asp:RadioButton ID="radNoMemoryWarning" runat="server" />
<asp:RadioButton ID="radNoMemoryOkay" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="iconDirectPrinterPaused" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radPausedError" runat="server" />
<asp:RadioButton ID="radPausedWarning" runat="server" />
<asp:RadioButton ID="radPausedOkay" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="iconDirectPrinterIntializing" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radInitializingError" runat="server" />
<asp:RadioButton ID="radInitializingWarning" runat="server" />
<asp:RadioButton ID="radInitializingOkay" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="iconDirectPrinterWaiting" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radWaitingError" runat="server" />
<asp:RadioButton ID="radWaitingWarning" runat="server" />
<asp:RadioButton ID="radWaitingOkay" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="iconDirectPrinterUser" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radInterventionRequiredError" runat="server" />
<asp:RadioButton ID="radInterventionRequiredWarning" runat="server" />
<asp:RadioButton ID="radInterventionRequiredOkay" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="iconDirectPrinterPaper" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radPaperProblemError" runat="server" />
<asp:RadioButton ID="radPaperProblemWarning" runat="server" />
<asp:RadioButton ID="radPaperProblemOkay" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="iconDirectPrinterManual" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radManualFeedError" runat="server" />
<asp:RadioButton ID="radManualFeedWarning" runat="server" />
<asp:RadioButton ID="radManualFeedOkay" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="iconDirectPrinterPage" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radPagePuntError" runat="server" />
<asp:RadioButton ID="radPagePuntWarning" runat="server" />
<asp:RadioButton ID="radPagePuntOkay" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="noteSupportedItems" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<asp:ListBox ID="StatusList" runat="server" />
<gw:BoundBox runat="server">
<gw:BoundBox_Head ID="headCustom_1" runat="server">
<gw:StyledButton ID="clear_button1" runat="server" Action="Event" />
</gw:BoundBox_Head>
<gw:BoundBox_Body runat="server">
<asp:CheckBox ID="custom1_enable_checkbox" runat="server" />
<asp:TextBox ID="customfield1_name_textbox" runat="server" />
<asp:CheckBox ID="customfield1_filter_checkbox" runat="server" />
<asp:CheckBox ID="customfield1_unique_checkbox" runat="server" />
<asp:CustomValidator ID="invalidFields1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox runat="server">
<gw:BoundBox_Head ID="headCustom_2" runat="server">
<gw:StyledButton ID="clear_button2" runat="server" Action="Event" />
</gw:BoundBox_Head>
<gw:BoundBox_Body runat="server">
<asp:CheckBox ID="custom2_enable_checkbox" runat="server" />
<asp:TextBox ID="customfield2_name_textbox" runat="server" />
<asp:CheckBox ID="customfield2_filter_checkbox" runat="server" />
<asp:CheckBox ID="customfield2_unique_checkbox" runat="server" />
<asp:CustomValidator ID="invalidFields2" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox runat="server">
<gw:BoundBox_Head ID="headCustom_3" runat="server">
<gw:StyledButton ID="clear_button3" runat="server" Action="Event" />
</gw:BoundBox_Head>
<gw:BoundBox_Body runat="server">
<asp:CheckBox ID="custom3_enable_checkbox" runat="server" />
<asp:TextBox ID="customfield3_name_textbox" runat="server" />
<asp:CheckBox ID="customfield3_filter_checkbox" runat="server" />
<asp:CheckBox ID="customfield3_unique_checkbox" runat="server" />
<asp:CustomValidator ID="invalidFields3" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox runat="server">
<gw:BoundBox_Head ID="headCustom_4" runat="server">
<gw:StyledButton ID="clear_button4" runat="server" Action="Event" />
</gw:BoundBox_Head>
<gw:BoundBox_Body runat="server">
<asp:CheckBox ID="custom4_enable_checkbox" runat="server" />
<asp:TextBox ID="customfield4_name_textbox" runat="server" />
<asp:CheckBox ID="customfield4_filter_checkbox" runat="server" />
<asp:CheckBox ID="customfield4_unique_checkbox" runat="server" />
<asp:CustomValidator ID="invalidFields4" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox runat="server">
<gw:BoundBox_Head ID="headCustom_5" runat="server">
<gw:StyledButton ID="clear_button5" runat="server" Action="Event" />
</gw:BoundBox_Head>
<gw:BoundBox_Body runat="server">
<asp:CheckBox ID="custom5_enable_checkbox" runat="server" />
<asp:TextBox ID="customfield5_name_textbox" runat="server" />
<asp:CheckBox ID="customfield5_filter_checkbox" runat="server" />
<asp:CheckBox ID="customfield5_unique_checkbox" runat="server" />
<asp:CustomValidator ID="invalidFields5" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<cc1:CWWTextBox ID="_PolicyDuration" runat="server" />
<cc1:CWWTextBox ID="_FirmwareFileTransfer" runat="server" />
<cc1:CWWTextBox ID="_PswdPolicyDuration" runat="server" />
<gw:StyledButton ID="save_button" runat="server" Action="Event" Onclick="save_button_click" />
<asp:CustomValidator ID="invalidFields" runat="server" />
<gw:StyledButton ID="apply_button" runat="server" Action="Event" Onclick="apply_button_click" />
<gw:StyledButton ID="cancel_button" runat="server" Action="Event" Onclick="cancel_button_click" />
<gw:StyledButton ID="btnRestoreOrder" runat="server" Action="Event" OnClick="btnRestoreOrder_Click" />
<gw:StyledButton ID="clearData_button" runat="server" Action="Event" OnCommand="clearData_button_click" />
</form>
</body>
</html>
