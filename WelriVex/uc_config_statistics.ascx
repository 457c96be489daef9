<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_config_statistics" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<input type="hidden" id="hidStatisticsShowParent" runat="server" />
<gw:BoundBox ID="boxMain" runat="server">
<gw:BoundBox_Head ID="headTitle" runat="server" />
<gw:BoundBox_Body runat="server">
<asp:Table runat="server"><asp:TableRow ID="tr_radUseParent" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radUseParent" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_radUseSystemDefault" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radUseSystemDefault" runat="server" />
<gw:StyledLabel ID="label_UseSysDefault" runat="server" />
<gw:StyledLabel ID="lblUseSysDefNoteNumber" runat="server" />
<asp:RadioButton ID="radNever" runat="server" />
<asp:RadioButton ID="radEvery" runat="server" />
<asp:TextBox ID="txtPollInterval" runat="server" />
<asp:CustomValidator ID="valPollInterval" runat="server" />
<input type="hidden" id="hidPollInterval" runat="server" />
<asp:DropDownList ID="selPollIntervalUnits" runat="server" />
<input type="hidden" id="hidPollIntervalUnits" runat="server" />
<asp:DropDownList ID="selNextDateDay" runat="server" />
<input type="hidden" id="hidNextDateDay" runat="server" />
<asp:DropDownList ID="selNextDateMonth" runat="server" />
<input type="hidden" id="hidNextDateMonth" runat="server" />
<asp:DropDownList ID="selNextDateYear" runat="server" />
<input type="hidden" id="hidNextDateYear" runat="server" />
<asp:CustomValidator ID="valNextDate" runat="server" />
<asp:DropDownList ID="selNextTimeHour" runat="server" />
<input type="hidden" id="hidNextTimeHour" runat="server" />
<asp:DropDownList ID="selNextTimeMinute" runat="server" />
<input type="hidden" id="hidNextTimeMinute" runat="server" />
<asp:CustomValidator ID="valNextTime" runat="server" />
<asp:Table ID="tableCheckOptions" runat="server" />
<asp:CheckBox ID="chkCollectPageCountHistory" runat="server" />
<asp:CustomValidator ID="valCollectPageCountHistory" runat="server" />
<input type="hidden" id="hidCollectPageCountHistory" runat="server" />
<asp:CheckBox ID="chkCollectAlertHistory" runat="server" />
<asp:CustomValidator ID="valCollectAlertHistory" runat="server" />
<input type="hidden" id="hidCollectAlertHistory" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="footNote" runat="server">
<gw:BoundBox_Foot_Note ID="Foot_Note2" runat="server" />
<gw:BoundBox_Foot_Note ID="noteLabel" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
