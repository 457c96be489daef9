<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.quickDiscovery" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_SNMPAccessCtrl" Src="~/Devices/ConfigSets/Security/SNMPAccessCtrl.ascx" %>
<!DOCTYPE html>
<html>
<head><title>Quick Discovery</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledLabel ID="_LblTitle" runat="server" />
<input type="hidden" id="hid_AddNotCompatiblePrinter" runat="server" />
<input type="hidden" id="hid_NotCompatiblePrinterLast" runat="server" />
<gw:BoundBox ID="boxMain" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:Table ID="Table1" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server"><asp:RadioButton ID="networked_radio" runat="server" GroupName="printerKind" AutoPostBack="true" OnCheckedChanged="switchTextBoxes" /></asp:TableCell></asp:TableRow>
<asp:TableRow runat="server"><asp:TableCell runat="server"><gw:StyledLabel ID="lblAddress" runat="server" /><asp:TextBox ID="ip_address_textbox" runat="server" /><asp:CustomValidator ID="invalidIPAddress" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow runat="server"><asp:TableCell runat="server"><gw:StyledLabel ID="StyledLabel2" runat="server" /><asp:TextBox ID="subnet_mask_textbox" runat="server" /><asp:CustomValidator ID="invalidNetmask" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow runat="server"><asp:TableCell runat="server"><asp:CheckBox ID="addIP_checkbox" runat="server" /><asp:DropDownList ID="dropDownDiscoveries" runat="server" /><asp:CustomValidator ID="invalidSweepAdd" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="trIPXLabel" runat="server"><asp:TableCell runat="server"><asp:RadioButton ID="ipxNetworked_radio" runat="server" GroupName="printerKind" AutoPostBack="true" OnCheckedChanged="switchTextBoxes" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="trIPXNetwork" runat="server"><asp:TableCell runat="server"><asp:TextBox ID="ipxNetwork_textbox" runat="server" /><asp:CustomValidator ID="ipxNetworkValidator" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="trIPXAddress" runat="server"><asp:TableCell runat="server"><asp:TextBox ID="ipxAddress_textbox" runat="server" /><asp:CustomValidator ID="ipxAddressValidator" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="trIPXAddressAdd" runat="server"><asp:TableCell runat="server"><asp:CheckBox ID="addIPX_checkbox" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="trNonNet" runat="server"><asp:TableCell runat="server"><asp:RadioButton ID="nonNetworked_radio" runat="server" GroupName="printerKind" AutoPostBack="true" OnCheckedChanged="switchTextBoxes" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="trNonNet2" runat="server"><asp:TableCell runat="server" /></asp:TableRow>
<asp:TableRow ID="trNonNet3" runat="server"><asp:TableCell runat="server"><gw:StyledLabel ID="litNonNetXAM" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
<uc:Devices_ConfigSets_Security_SNMPAccessCtrl ID="SNMPAccessCtrl1" runat="server" />
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="btnSave" runat="server" Action="Event" Text="SDE_CONTINUE" OnClick="continue_button_click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="cancel_button_click" />
</gw:ButtonContainer>
</form>
</body>
</html>
