<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_config_status" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<input type="hidden" id="hidPollInterval" runat="server" />
<input type="hidden" id="hidScheduleType" runat="server" />
<input type="hidden" id="hidIntervalType" runat="server" />
<input type="hidden" id="hidEnabled" runat="server" />
<gw:BoundBox ID="boxMain" runat="server">
<gw:BoundBox_Head ID="headMain" runat="server" />
<gw:BoundBox_Body ID="BodyMain" runat="server">
<asp:Table ID="tableMain" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_radUseParent" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radUseParent" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_radUseSystemDefault" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radUseSystemDefault" runat="server" />
<gw:StyledLabel ID="label_UseSysDefault" runat="server" />
<gw:StyledLabel ID="label_SysDefaultNumber" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_radNever" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radNever" runat="server" />
<asp:RadioButton ID="radEvery" runat="server" />
<asp:TextBox ID="txtPollInterval" runat="server" />
<asp:CustomValidator ID="valPollInterval" runat="server" OnServerValidate="valPollInterval_ServerValidate" />
<gw:StyledLabel ID="label_Minutes" runat="server" />
<asp:DropDownList ID="intervalDropDown" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="rowNextDate" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="selNextDateDay" runat="server" />
<input type="hidden" id="hidNextDateDay" runat="server" />
<asp:DropDownList ID="selNextDateMonth" runat="server" />
<input type="hidden" id="hidNextDateMonth" runat="server" />
<asp:DropDownList ID="selNextDateYear" runat="server" />
<input type="hidden" id="hidNextDateYear" runat="server" />
<asp:CustomValidator ID="valNextDate" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="rowNextTime" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="selNextTimeHour" runat="server" />
<input type="hidden" id="hidNextTimeHour" runat="server" />
<asp:DropDownList ID="selNextTimeMinute" runat="server" />
<input type="hidden" id="hidNextTimeMinute" runat="server" />
<asp:CustomValidator ID="valNextTime" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="idStatusOptions" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<input type="radio" id="radioBasic" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trBasicPlus" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<input type="radio" id="radioBasicPlus" runat="server" />
<asp:CustomValidator ID="CustomValidatorBasicPlus" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trBasicPlusSettings" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:TextBox ID="txtMetersInterval" runat="server" />
<asp:DropDownList ID="ddlMetersIntervalType" runat="server" />
<asp:CustomValidator ID="cvMetersInterval" runat="server" />
<asp:TextBox ID="txtSuppliesInterval" runat="server" />
<asp:DropDownList ID="ddlSuppliesIntervalType" runat="server" />
<asp:CustomValidator ID="cvSuppliesInterval" runat="server" />
<asp:TextBox ID="txtPrinterAlertsInterval" runat="server" />
<asp:DropDownList ID="ddlPrinterAlertsIntervalType" runat="server" />
<asp:CustomValidator ID="cvPrinterAlertsInterval" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trFullStatus" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<input type="radio" id="radioIntermediate" runat="server" />
<asp:CustomValidator ID="valPollStatusType" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trFullStatusNote" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="noteBoundBox" runat="server">
<gw:BoundBox_Foot_Note ID="noteMain" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
