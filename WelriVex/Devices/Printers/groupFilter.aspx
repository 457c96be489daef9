<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.groupFilter" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server"><asp:TableRow ID="trInheritance" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="rad_memInh_none" runat="server" />
<asp:RadioButton ID="rad_memInh_parent" runat="server" />
<gw:BoundBox ID="boxConfigExpressions" runat="server">
<gw:BoundBox_Body runat="server">
<asp:Table runat="server"><asp:TableRow ID="trConfigExpressions" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="trNoExpressions" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="trExpRepeater" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="tdMoveDownHeader" runat="server" /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="tdMoveUpHeader" runat="server" /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="tdLeftParenHeader" runat="server" /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="tdRightParenHeader" runat="server" /></asp:TableRow></asp:Table>
<asp:Repeater ID="ExpressionRepeaterXDM" runat="server" />
<asp:Repeater ID="ExpressionRepeaterCWW" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="footConfigExpressions" runat="server" />
</gw:BoundBox>
<asp:CustomValidator ID="validNewExpression" runat="server" />
<gw:StyledButton ID="tbtnCfgFiltSave" runat="server" Action="Event" OnClick="tbtnCfgFiltSave_Click" />
<gw:StyledButton ID="tbtnCfgFiltCancel" runat="server" Action="Event" OnClick="tbtnCfgFiltCancel_Click" />
<asp:CustomValidator ID="validCfgFiltSave" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trNewExpression" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="lst_Variable" runat="server" AutoPostBack="true" OnSelIndexChanged="lst_Variable_OnSelIndexChanged" />
<asp:Table runat="server"><asp:TableRow ID="tablerowConditionEquals" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tablerowConditionEqualsTriState" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tablerowConditionEqualsTrapsEnabled" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tablerowConditionEqAndNotEq" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="lst_ConditionBools" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowConditionStrings" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="lst_ConditionStrings" runat="server" AutoPostBack="true" OnSelIndexChanged="lst_ConditionStrings_OnSelIndexChanged" />
<asp:Table runat="server"><asp:TableRow ID="tablerowConditionDefaultedStrings" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="lst_ConditionDefaultedStrings" runat="server" AutoPostBack="true" OnSelIndexChanged="lst_ConditionDefaultedStrings_OnSelIndexChanged" />
<asp:Table runat="server"><asp:TableRow ID="tablerowConditionNumbers" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="lst_ConditionNumbers" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowConditionDates" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="lst_ConditionDates" runat="server" AutoPostBack="true" OnSelIndexChanged="lst_ConditionDates_OnSelIndexChanged" />
<asp:Table runat="server"><asp:TableRow ID="tablerowValueBool" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="lst_ValueBool" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowValueTriState" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="lst_ValueTriState" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowValueTrapsEnabled" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="lst_ValueTrapsEnabled" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowValueString" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:TextBox ID="txt_ValueString" runat="server" />
<asp:CustomValidator ID="validTxtValueString" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowValueStringRegExp" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:TextBox ID="txt_ValueStringRegExp" runat="server" />
<asp:CustomValidator ID="validTxtValueStringRegExp" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowValueStringWithAge" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:TextBox ID="txt_ValueStringAge" runat="server" />
<asp:CustomValidator ID="validTxtValueStringAge" runat="server" />
<asp:DropDownList ID="lst_ValueAgeUnits" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowValueDate" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="lst_ValueDate_Day" runat="server" />
<asp:DropDownList ID="lst_ValueDate_Month" runat="server" />
<asp:DropDownList ID="lst_ValueDate_Year" runat="server" />
<asp:CustomValidator ID="validDate" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowValueDate2" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="lst_ValueDate2_Day" runat="server" />
<asp:DropDownList ID="lst_ValueDate2_Month" runat="server" />
<asp:DropDownList ID="lst_ValueDate2_Year" runat="server" />
<asp:CustomValidator ID="validDate2" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowPRINTERSTATUS" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValuePRINTERSTATUS" runat="server" />
<asp:CustomValidator ID="validPRINTERSTATUS" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowQSTATUS" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValueQSTATUS" runat="server" />
<asp:CustomValidator ID="validQSTATUS" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowDISCOVERYMETHOD" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValueDISCOVERYMETHOD" runat="server" />
<asp:CustomValidator ID="validDISCOVERYMETHOD" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowDisplayLowSupply" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValueDisplayLowSupply" runat="server" />
<asp:CustomValidator ID="validDisplayLowSupply" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowDISCOVERYTYPE" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValueDISCOVERYTYPE" runat="server" />
<asp:CustomValidator ID="validDISCOVERYTYPE" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowPRINTERTYPE" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValuePRINTERTYPE" runat="server" />
<asp:CustomValidator ID="validPRINTERTYPE" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowMARKINGTECH" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValueMARKINGTECH" runat="server" />
<asp:CustomValidator ID="validMARKINGTECH" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowOSTYPE" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValueOSTYPE" runat="server" />
<asp:CustomValidator ID="validOSTYPE" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowMANUF" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValueMANUF" runat="server" />
<asp:CustomValidator ID="validMANUF" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowAMRRegistrationStatus" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValueAMRRegistrationStatus" runat="server" />
<asp:CustomValidator ID="validAMRRegistrationStatus" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowDISCOVERYPROTOCOL" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValueDISCOVERYPROTOCOL" runat="server" />
<asp:CustomValidator ID="validDISCOVERYPROTOCOL" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowIPSOURCE" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValueIPSOURCE" runat="server" />
<asp:CustomValidator ID="validIPSOURCE" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowDeviceAccountingStatus" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lst_ValueDeviceAccountingStatus" runat="server" />
<asp:CustomValidator ID="validDeviceAccountingStatus" runat="server" />
<asp:Table ID="tableLangCountry" runat="server" />
<asp:ListBox ID="lst_ValueLANG" runat="server" />
<asp:CustomValidator ID="validLANG" runat="server" />
<asp:ListBox ID="lst_ValueCOUNTRY" runat="server" />
<asp:CustomValidator ID="validCOUNTRY" runat="server" />
<asp:Table ID="tableIconValues" runat="server" />
<asp:CheckBox ID="chkOK" runat="server" />
<asp:CustomValidator ID="validOK" runat="server" />
<asp:CheckBox ID="chkWarning" runat="server" />
<asp:CustomValidator ID="validWarning" runat="server" />
<asp:CheckBox ID="chkError" runat="server" />
<asp:CustomValidator ID="validError" runat="server" />
<asp:CheckBox ID="chkIgnored" runat="server" />
<asp:CustomValidator ID="validIgnored" runat="server" />
<asp:CheckBox ID="chkUnsupported" runat="server" />
<asp:CustomValidator ID="validUnsupported" runat="server" />
<asp:CheckBox ID="chkNonnet" runat="server" />
<asp:CustomValidator ID="validNonnet" runat="server" />
<asp:CheckBox ID="chkUnknown" runat="server" />
<asp:CustomValidator ID="validUnknown" runat="server" />
<asp:Table ID="tableFaxScanIconValues" runat="server" />
<asp:CheckBox ID="chkFaxScanOK" runat="server" />
<asp:CustomValidator ID="validFaxScanOK" runat="server" />
<asp:CheckBox ID="chkFaxScanWarning" runat="server" />
<asp:CustomValidator ID="validFaxScanWarning" runat="server" />
<asp:CheckBox ID="chkFaxScanError" runat="server" />
<asp:CustomValidator ID="validFaxScanError" runat="server" />
<asp:CheckBox ID="chkFaxScanUnknown" runat="server" />
<asp:CustomValidator ID="validFaxScanUnknown" runat="server" />
<asp:Table ID="tableFINISHING" runat="server" />
<asp:CheckBox ID="chkStaple" runat="server" />
<asp:CustomValidator ID="validStaple" runat="server" />
<asp:CheckBox ID="chkPunch" runat="server" />
<asp:CustomValidator ID="validPunch" runat="server" />
<asp:CheckBox ID="chkBind" runat="server" />
<asp:CustomValidator ID="validBind" runat="server" />
<asp:CheckBox ID="chkFold" runat="server" />
<asp:CustomValidator ID="validFold" runat="server" />
<asp:CheckBox ID="chkTrim" runat="server" />
<asp:CustomValidator ID="validTrim" runat="server" />
<asp:CheckBox ID="chkDieCut" runat="server" />
<asp:CustomValidator ID="validDieCut" runat="server" />
<asp:CheckBox ID="chkPerforate" runat="server" />
<asp:CustomValidator ID="validPerforate" runat="server" />
<asp:CheckBox ID="chkSlit" runat="server" />
<asp:CustomValidator ID="validSlit" runat="server" />
<asp:CheckBox ID="chkSeparationCut" runat="server" />
<asp:CustomValidator ID="validSeparationCut" runat="server" />
<asp:CheckBox ID="chkImprint" runat="server" />
<asp:CustomValidator ID="validImprint" runat="server" />
<asp:CheckBox ID="chkWrap" runat="server" />
<asp:CustomValidator ID="validWrap" runat="server" />
<asp:CheckBox ID="chkBand" runat="server" />
<asp:CustomValidator ID="validBand" runat="server" />
<asp:CheckBox ID="chkEnvelope" runat="server" />
<asp:CustomValidator ID="validEnvelope" runat="server" />
<asp:CheckBox ID="chkStack" runat="server" />
<asp:CustomValidator ID="validStack" runat="server" />
<asp:CheckBox ID="chkSheetRotate" runat="server" />
<asp:CustomValidator ID="validSheetRotate" runat="server" />
<asp:CheckBox ID="chkInsert" runat="server" />
<asp:CustomValidator ID="validInsert" runat="server" />
<asp:CheckBox ID="chkOther" runat="server" />
<asp:CustomValidator ID="validOther" runat="server" />
<asp:Table ID="tableQPortTypes" runat="server" />
<asp:CheckBox ID="chkQPortTypeUnknown" runat="server" />
<asp:CustomValidator ID="validQPortTypeUnknown" runat="server" />
<asp:CheckBox ID="chkQPortTypeOther" runat="server" />
<asp:CustomValidator ID="validQPortTypeOther" runat="server" />
<asp:CheckBox ID="chkQPortTypeTCPIP" runat="server" />
<asp:CustomValidator ID="validQPortTypeTCPIP" runat="server" />
<asp:CheckBox ID="chkQPortTypeLPTCOM" runat="server" />
<asp:CustomValidator ID="validQPortTypeLPTCOM" runat="server" />
<asp:CheckBox ID="chkQPortTypeUSB" runat="server" />
<asp:CustomValidator ID="validQPortTypeUSB" runat="server" />
<asp:CheckBox ID="chkQPortTypeFAX" runat="server" />
<asp:CustomValidator ID="validQPortTypeFAX" runat="server" />
<gw:StyledButton ID="tbtnFiltExprSave" runat="server" Action="Event" OnClick="tbtnFiltExprSave_Click" />
<gw:StyledButton ID="tbtnFiltExprCancel" runat="server" Action="Event" OnClick="tbtnFiltExprCancel_Click" />
<asp:Repeater ID="ExpressionRepeater" runat="server" OnItemCommand="ExpressionRepeater_ItemCommand" />
<gw:StyledButton ID="tbtnCfgFiltNewExpr" runat="server" Action="Event" OnClick="tbtnCfgFiltNewExpr_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
