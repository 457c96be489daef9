<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Networkuc_config_statistics" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<input type="hidden" id="hidStatisticsShowParent1" runat="server" />
<gw:BoundBox ID="boxMain" runat="server">
<gw:BoundBox_Head ID="headTitle" runat="server" />
<gw:BoundBox_Body runat="server">
<asp:Table runat="server"><asp:TableRow ID="tr_radUseParent1" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radUseParent1" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_radUseSystemDefault1" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radUseSystemDefault1" runat="server" />
<gw:StyledLabel ID="label_UseSysDefault" runat="server" />
<gw:StyledLabel ID="lblUseSysDefNoteNumber" runat="server" />
<asp:RadioButton ID="radNever1" runat="server" />
<asp:RadioButton ID="radEvery1" runat="server" />
<asp:TextBox ID="txtPollInterval1" runat="server" />
<asp:CustomValidator ID="valPollInterval1" runat="server" />
<input type="hidden" id="hidPollInterval1" runat="server" />
<asp:DropDownList ID="selPollIntervalUnits1" runat="server" />
<input type="hidden" id="hidPollIntervalUnits1" runat="server" />
<asp:DropDownList ID="selNextDateDay1" runat="server" />
<input type="hidden" id="hidNextDateDay1" runat="server" />
<asp:DropDownList ID="selNextDateMonth1" runat="server" />
<input type="hidden" id="hidNextDateMonth1" runat="server" />
<asp:DropDownList ID="selNextDateYear1" runat="server" />
<input type="hidden" id="hidNextDateYear1" runat="server" />
<asp:CustomValidator ID="valNextDate1" runat="server" />
<asp:DropDownList ID="selNextTimeHour1" runat="server" />
<input type="hidden" id="hidNextTimeHour1" runat="server" />
<asp:DropDownList ID="selNextTimeMinute1" runat="server" />
<input type="hidden" id="hidNextTimeMinute1" runat="server" />
<asp:CustomValidator ID="valNextTime1" runat="server" />
<asp:Table ID="tableCheckOptions" runat="server" />
<asp:CheckBox ID="chkCollectPageCountHistory1" runat="server" />
<asp:CustomValidator ID="valCollectPageCountHistory1" runat="server" />
<input type="hidden" id="hidCollectPageCountHistory" runat="server" />
<asp:CheckBox ID="chkCollectAlertHistory1" runat="server" />
<asp:CustomValidator ID="valCollectAlertHistory1" runat="server" />
<input type="hidden" id="hidCollectAlertHistory1" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="footNote1" runat="server">
<gw:BoundBox_Foot_Note ID="Foot_Note2" runat="server" />
<gw:BoundBox_Foot_Note ID="noteLabel" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
