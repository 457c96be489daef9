<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_EmbeddedFax_RuleCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<cc:ConfigSetItemCtrl ID="_TxtRuleName" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdFileFormatType" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPrintLocalCopy" runat="server" ControlType="DropDownList" />
<gw:BoundBox ID="BoundBox5" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body6" runat="server">
<cc:ConfigSetItemCtrl ID="_DdForwardtoEmailEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtAddress1ForEmail" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtAddress2ForEmail" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtAddress3ForEmail" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtAddress4ForEmail" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtAddress5ForEmail" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtFromAddress" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtFromName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSubject" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtAttachmentName" runat="server" />
<gw:StyledButton ID="_BtnCustomizeForEmail" runat="server" Action="JavaScript" />
<cc:ConfigSetItemCtrl ID="_TxtMessage" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSignature1ForEmail" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSignature2ForEmail" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSignature3ForEmail" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox6" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body7" runat="server">
<cc:ConfigSetItemCtrl ID="_DdForwardSMBProtocolEnabled" runat="server" ControlType="YesNoDropDownList" />
<asp:Table ID="tblIPV4DNSAddress" runat="server">
</asp:Table>
<cc:ConfigSetItemCtrl ID="_DdIPv4AddressOrHostName" runat="server" ControlType="DropDownList" />
<cc:CWWTextBox ID="_TxtIPv4Address" runat="server" />
<cc:CWWTextBox ID="_TxtPort" runat="server" />
<cc:ConfigSetItemCtrl ID="_ShowErrorMsg" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtShare" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDocumentPath" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtLoginName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCodeword" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdSaveasNewCodeword" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtFileName" runat="server" />
<gw:StyledButton ID="_BtnCustomizeForSMB" runat="server" Action="JavaScript" />
<cc:ConfigSetItemCtrl ID="_DdEmailNotficationEnabled" runat="server" ControlType="YesNoDropDownList" />
<asp:Table runat="server">
<asp:TableRow runat="server"><asp:TableCell ID="_tblcellNotificationAddress" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtNotificationAddress" runat="server" />
</asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
<asp:Panel ID="PnlPopupEmail" runat="server">
<asp:Panel ID="Panel23" runat="server">
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtAttachmentNameTemp" runat="server" />
<cc:ConfigSetItemCtrl ID="_DisplayDate" runat="server" />
<cc:ConfigSetItemCtrl ID="_DisplayTime" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtBox1" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtBox2" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtBox3" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtBox4" runat="server" />
<gw:StyledButton ID="_BtnAdd" runat="server" Action="JavaScript" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<asp:ListBox ID="_FileNameList" runat="server" />
<gw:StyledButton ID="_BtnUp" runat="server" Action="JavaScript" />
<gw:StyledButton ID="_BtnDown" runat="server" Action="JavaScript" />
<gw:ButtonContainer ID="_ButtonContainer" runat="server">
<gw:StyledButton ID="_BtnSave" runat="server" Action="JavaScript" />
<gw:StyledButton ID="_BtnCancel" runat="server" Action="JavaScript" />
</gw:ButtonContainer>
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
</asp:Panel>
<asp:Panel ID="PnlPopupDestination" runat="server">
<asp:Panel ID="Panel2" runat="server">
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtFileNameTemp" runat="server" />
<cc:ConfigSetItemCtrl ID="_DisplayDateFTD" runat="server" />
<cc:ConfigSetItemCtrl ID="_DisplayTimeFTD" runat="server" />
<gw:StyledLabel ID="StyledLabel1" runat="server" />
<cc:ConfigSetItemCtrl ID="_Txtbox1FTD" runat="server" />
<cc:ConfigSetItemCtrl ID="_Txtbox2FTD" runat="server" />
<cc:ConfigSetItemCtrl ID="_Txtbox3FTD" runat="server" />
<cc:ConfigSetItemCtrl ID="_Txtbox4FTD" runat="server" />
<gw:StyledButton ID="btnFTDAdd" runat="server" Action="JavaScript" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox4" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<asp:ListBox ID="_FileNameListFTD" runat="server" />
<gw:StyledButton ID="btnFTDUp" runat="server" Action="JavaScript" />
<gw:StyledButton ID="btnFTDDown" runat="server" Action="JavaScript" />
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="_BtnFTDSave" runat="server" Action="JavaScript" />
<gw:StyledButton ID="_BtnFTDCancel" runat="server" Action="JavaScript" />
</gw:ButtonContainer>
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
</asp:Panel>
