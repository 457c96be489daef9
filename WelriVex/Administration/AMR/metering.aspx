<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.metering" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<input type="hidden" id="hidDefaultHours" runat="server" />
<input type="hidden" id="hidDefaultMinutes" runat="server" />
<input type="hidden" id="hidDefaultObrefenCommunicationServerURL" runat="server" />
<input type="hidden" id="hidDefaultObrefenServicesURL" runat="server" />
<input type="hidden" id="hid_txtObrefenCommunicationServerURL" runat="server" />
<input type="hidden" id="hid_txtObrefenServicesURL" runat="server" />
<input type="hidden" id="hid_txtMeteringInfoRecipient" runat="server" />
<input type="hidden" id="hid_txtAlertRecipient" runat="server" />
<input type="hidden" id="hid_radioSelected" runat="server" />
<input type="hidden" id="hid_chkAutoReg" runat="server" />
<input type="hidden" id="hid_chkStealReg" runat="server" />
<input type="hidden" id="hid_chkAutoCopy" runat="server" />
<input type="hidden" id="hid_chkRMRDEnable" runat="server" />
<input type="hidden" id="hid_chkRegResponseAlert" runat="server" />
<input type="hidden" id="hid_chkMetersSentAlert" runat="server" />
<input type="hidden" id="hid_chkFailReportAlert" runat="server" />
<input type="hidden" id="hid_chkFailReadAlert" runat="server" />
<input type="hidden" id="hid_chkDeviceDeletedAlert" runat="server" />
<input type="hidden" id="hid_selHours" runat="server" />
<input type="hidden" id="hid_selMinutes" runat="server" />
<input type="hidden" id="hid_selTimeout" runat="server" />
<input type="hidden" id="hid_selRetries" runat="server" />
<input type="hidden" id="hid_selReportAlertDays" runat="server" />
<input type="hidden" id="hid_selReadAlertDays" runat="server" />
<input type="hidden" id="hid_selMeterInfoRecipients" runat="server" />
<input type="hidden" id="hid_selAlertRecipients" runat="server" />
<input type="hidden" id="hid_selHoursAtPageLoad" runat="server" />
<input type="hidden" id="hid_selMinutesAtPageLoad" runat="server" />
<gw:StyledLabel ID="lblTopMessage" runat="server" />
<uc:uc_actions_generic ID="uc_actions_generic1" runat="server" />
<gw:StyledLabel ID="lblStep2Text" runat="server" />
<gw:StyledLabel ID="lblStep3Text" runat="server" />
<gw:StyledLabel ID="lblStep4Text" runat="server" />
<asp:Table runat="server">
<asp:TableRow><asp:TableCell><asp:RadioButton ID="radEnable" runat="server" GroupName="amrMode" /></asp:TableCell></asp:TableRow>
<asp:TableRow><asp:TableCell><asp:CheckBox ID="chkAutoReg" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow><asp:TableCell><asp:CheckBox ID="chkStealReg" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow><asp:TableCell><asp:CheckBox ID="chkAutoCopy" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="trRMRDRow" runat="server"><asp:TableCell><asp:CheckBox ID="chkRMRDEnable" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow><asp:TableCell><asp:RadioButton ID="radDisableTemporarily" runat="server" GroupName="amrMode" /></asp:TableCell></asp:TableRow>
<asp:TableRow><asp:TableCell><asp:RadioButton ID="radDisable" runat="server" GroupName="amrMode" /></asp:TableCell></asp:TableRow>
</asp:Table>
<gw:StyledLabel ID="labelRegWithBillingServerStatus" runat="server" />
<gw:StyledLabel ID="labelLastCommAttemptDate" runat="server" />
<gw:StyledLabel ID="labelLastCommAttemptStatus" runat="server" />
<gw:StyledLabel ID="labelLastSuccessfulCommDate" runat="server" />
<gw:BoundBox runat="server">
<gw:BoundBox_Body runat="server">
<asp:TextBox ID="txtObrefenCommunicationServerURL" runat="server" />
<asp:CustomValidator ID="validatorObrefenCommunicationServerURL" runat="server" OnServerValidate="ValidUrl" />
<asp:DropDownList ID="selHours" runat="server" />
<asp:DropDownList ID="selMinutes" runat="server" />
<asp:DropDownList ID="selTimeout" runat="server" />
<asp:DropDownList ID="selRetries" runat="server" />
<asp:TextBox ID="txtObrefenServicesURL" runat="server" />
<asp:CustomValidator ID="validatorObrefenServicesURL" runat="server" OnServerValidate="ValidUrl" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="noteComm" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<asp:CheckBox ID="chkRegResponseAlert" runat="server" />
<asp:CheckBox ID="chkMetersSentAlert" runat="server" />
<asp:TextBox ID="txtMeteringInfoRecipient" runat="server" />
<asp:ListBox ID="selMeterInfoRecipients" runat="server" />
<asp:CustomValidator ID="validatorMeteringInfoRecipients" runat="server" OnServerValidate="ValidMeterInfoRecipients" />
<asp:CheckBox ID="chkFailReportAlert" runat="server" />
<asp:DropDownList ID="selReportAlertDays" runat="server" />
<asp:CheckBox ID="chkFailReadAlert" runat="server" />
<asp:DropDownList ID="selReadAlertDays" runat="server" />
<asp:CheckBox ID="chkDeviceDeletedAlert" runat="server" />
<asp:TextBox ID="txtAlertRecipient" runat="server" />
<asp:ListBox ID="selAlertRecipients" runat="server" />
<asp:CustomValidator ID="validatorAlertNotificationRecipients" runat="server" OnServerValidate="ValidAlertRecipients" />
</Content>
</cww:MasterPageAdmin>
</html>
