<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_EmailSettingCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="BoundBox4" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtSubjectText" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox5" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body5" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtBodyText" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdUserNameEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdEmailAddressEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdNumberOfImagesEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdAttachmentFileTypeEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdDeviceNameEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdDeviceLocationEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSerialNumberEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIPAddressEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdMacAddressEnabled" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox6" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body6" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtSignatureText1" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSignatureText2" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSignatureText3" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSignatureText4" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSignatureText5" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSignatureText6" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox7" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body7" runat="server">
<cc:ConfigSetItemCtrl ID="_DdJobConfirmationSheet" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBoxSecurity" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="_DdEmailSecurity" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdOnlySendToSelf" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox8" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body8" runat="server">
<cc:ConfigSetItemCtrl ID="_DdDocumentFormat" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdFileExtensions" runat="server" ControlType="DropDownList" />
<asp:Table runat="server">
<asp:TableRow ID="_SearchableOptionsTableRow" runat="server"><asp:TableCell>
</asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_SearchableOptions" runat="server" ControlType="CustomControl" />
<asp:Table ID="SearchableOptionsTable" runat="server">
</asp:Table>
<asp:RadioButtonList ID="_RdoSearchableOptions" runat="server" />
<asp:Table ID="_SearchableLanguageOptionsTable" runat="server">
</asp:Table>
<asp:RadioButton ID="_RdoUseLanguageSetAtDevice" runat="server" />
<asp:RadioButton ID="_RdoUseLanguage" runat="server" />
<asp:DropDownList ID="_DdUseLanguage" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdCodewordProtection" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtPasswordLength" runat="server" ControlType="NumericTextBox" />
<gw:StyledLabel ID="lblLength" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdTextCompressionEnable" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
