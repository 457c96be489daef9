<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_SaveConfigSetCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Label ID="_LblError" runat="server" Visible="false" />
<asp:Table ID="TabTable" runat="server" />
<gw:BoundBox ID="boxSaveAs" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<gw:StyledButton ID="_BtnSelectAll" runat="server" />
<gw:StyledButton ID="_BtnClearAll" runat="server" />
<table>
<tr><td><asp:CheckBox ID="_ChkAsset" runat="server" /><gw:StyledLabel ID="_LblAsset" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkAsset_PrinterInfo" runat="server" /><gw:StyledLabel ID="_lblPrinterInfo" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkAsset_UsageStats" runat="server" /><gw:StyledLabel ID="StyledLabel2" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkAsset_PrintControls" runat="server" /><gw:StyledLabel ID="StyledLabel3" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkAsset_EIP" runat="server" /><gw:StyledLabel ID="_LblEip" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkAsset_CustomProps" runat="server" /><gw:StyledLabel ID="StyledLabel5" runat="server" /></td></tr>
</table>
<table id="_ScanServicesTable" runat="server">
<tr><td><asp:CheckBox ID="_ChkScanServices" runat="server" /><gw:StyledLabel ID="StyledLabel6" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkScanService_ScanDefaults" runat="server" /><gw:StyledLabel ID="StyledLabel1" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkScanService_ScanToFile" runat="server" /><gw:StyledLabel ID="StyledLabel7" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkScanService_ScanToFax" runat="server" /><gw:StyledLabel ID="StyledLabel8" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkScanService_ScanToEmail" runat="server" /><gw:StyledLabel ID="StyledLabel9" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkScanService_InternetFax" runat="server" /><gw:StyledLabel ID="StyledLabel10" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkScanService_ScanToMailbox" runat="server" /><gw:StyledLabel ID="StyledLabel11" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkScanService_ScanToHome" runat="server" /><gw:StyledLabel ID="StyledLabel12" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkScanService_ScanToUSB" runat="server" /><gw:StyledLabel ID="StyledLabel4" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkScanService_EmbeddedFax" runat="server" /><gw:StyledLabel ID="StyledLabel38" runat="server" /></td></tr>
</table>
<table id="_DefaultsTable" runat="server">
<tr><td><asp:CheckBox ID="_ChkDefaults" runat="server" /><gw:StyledLabel ID="StyledLabel13" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkDefaults_FrontPanel" runat="server" /><gw:StyledLabel ID="StyledLabel15" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkDefaults_Time" runat="server" /><gw:StyledLabel ID="StyledLabel16" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkDefaults_Features" runat="server" /><gw:StyledLabel ID="StyledLabel17" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkDefaults_Multinational" runat="server" /><gw:StyledLabel ID="StyledLabel19" runat="server" /></td></tr>
<tr id="trFeatureInstallation" runat="server"><td><asp:CheckBox ID="_ChkDefaults_FeatureInstallation" runat="server" /><gw:StyledLabel ID="StyledLabel37" runat="server" /></td></tr>
<tr id="trPowerManagement" runat="server"><td><asp:CheckBox ID="_ChkDefaults_PowerManagement" runat="server" /><gw:StyledLabel ID="LblPowerManagement" runat="server" /></td></tr>
<tr id="trPaperManagement" runat="server"><td><asp:CheckBox ID="_ChkDefaults_PaperManagement" runat="server" /><gw:StyledLabel ID="LblPaperManagement" runat="server" /></td></tr>
<tr id="trAlertNotification" runat="server"><td><asp:CheckBox ID="_ChkDefaults_AlertNotification" runat="server" /><gw:StyledLabel ID="LblAlertNotification" runat="server" /></td></tr>
<tr id="trSMarteSolution" runat="server"><td><asp:CheckBox ID="_ChkDefaults_SMarteSolution" runat="server" /><gw:StyledLabel ID="LblSMarteSolution" runat="server" /></td></tr>
</table>
<table id="_SecurityTable" runat="server">
<tr><td><asp:CheckBox ID="_ChkSecurity" runat="server" /><gw:StyledLabel ID="StyledLabel14" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkSecurity_AdminAccess" runat="server" /><gw:StyledLabel ID="StyledLabel18" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkSecurity_DisableServices" runat="server" /><gw:StyledLabel ID="StyledLabel20" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkSecurity_Authentication" runat="server" /><gw:StyledLabel ID="StyledLabel21" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkSecurity_AccessControl" runat="server" /><gw:StyledLabel ID="StyledLabel22" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkSecurity_DiskOverwrite" runat="server" /><gw:StyledLabel ID="StyledLabel23" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkSecurity_DigitalCertificate" runat="server" /><gw:StyledLabel ID="StyledLabel40" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkSecurity_SystemTimeOut" runat="server" /><gw:StyledLabel ID="StyledLabel35" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkSecurity_McAfee" runat="server" /><gw:StyledLabel ID="StyledLabel36" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkSecurity_USBPort" runat="server" /><gw:StyledLabel ID="StyledLabel39" runat="server" /></td></tr>
</table>
<table id="_ProtocolTable" runat="server">
<tr><td><asp:CheckBox ID="_ChkProtocols" runat="server" /><gw:StyledLabel ID="StyledLabel24" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkProtocols_IPNetwork" runat="server" /><gw:StyledLabel ID="StyledLabel25" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkProtocols_OtherNetwork" runat="server" /><gw:StyledLabel ID="StyledLabel26" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkProtocols_Print" runat="server" /><gw:StyledLabel ID="StyledLabel27" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkProtocols_EmailExternal" runat="server" /><gw:StyledLabel ID="StyledLabel28" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkProtocols_Traps" runat="server" /><gw:StyledLabel ID="StyledLabel29" runat="server" /></td></tr>
</table>
<table id="_JobAccountingTable" runat="server">
<tr><td><asp:CheckBox ID="_ChkJobAccounting" runat="server" /><gw:StyledLabel ID="StyledLabel30" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkJobAccounting_JobAccountingOpts" runat="server" /><gw:StyledLabel ID="StyledLabel31" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="_ChkJobAccounting_JobValidationOpts" runat="server" /><gw:StyledLabel ID="StyledLabel32" runat="server" /></td></tr>
<tr id="_OtherRow" runat="server"><td><asp:CheckBox ID="_ChkOther" runat="server" /><gw:StyledLabel ID="StyledLabel33" runat="server" /></td></tr>
<tr id="_HPDefaultsRow" runat="server"><td><asp:CheckBox ID="_ChkOther_HPDefaults" runat="server" /><gw:StyledLabel ID="StyledLabel34" runat="server" /></td></tr>
</table>
</gw:BoundBox_Body>
</gw:BoundBox>
<asp:Table ID="ButtonRowTable" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="_SaveNewConfig" runat="server" />
<gw:StyledButton ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
</asp:TableCell></asp:TableRow>
</asp:Table>
