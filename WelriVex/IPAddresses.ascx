<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.IPAddresses" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<input type="hidden" id="hiddenAddLocalIPAddress" runat="server" />
<input type="hidden" id="hiddenAddLocalMask" runat="server" />
<input type="hidden" id="hiddenIPListBoxTexts" runat="server" />
<input type="hidden" id="hiddenIPListBoxValues" runat="server" />
<input type="hidden" id="hiddenOSSupportIPV6" runat="server" />
<gw:BoundBox ID="AddressingModeBox" runat="server" />
<input type="radio" id="RadioManualIp" runat="server" />
<input type="radio" id="RadioAutoIp" runat="server" />
<gw:BoundBox ID="boxRemoteProxyMode" runat="server" />
<select id="proxyModes" runat="server"></select>
<gw:BoundBox ID="ManualIPBoundBox" runat="server">
<gw:BoundBox_Head ID="ManualIPBoundBoxHead" runat="server">
<gw:StyledButton ID="btnImport" runat="server" Action="Event" OnClick="btnImport_Click" />
<gw:StyledButton ID="btnExport" runat="server" Action="Event" />
</gw:BoundBox_Head>
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:Table ID="Table2" runat="server" />
<input type="radio" id="radSingle" runat="server" />
<gw:StyledLabel ID="StyledLabel1" runat="server" />
<asp:TextBox ID="txtSingleIPAddress" runat="server" />
<gw:StyledLabel ID="StyledLabel3" runat="server" />
<asp:TextBox ID="txtSingleSubnetMask" runat="server" />
<input type="radio" id="radRange" runat="server" />
<asp:TextBox ID="txtRangeIPStart" runat="server" />
<asp:TextBox ID="txtRangeIPEnd" runat="server" />
<asp:TextBox ID="txtRangeIPSubnetMask" runat="server" />
<input type="radio" id="radSpecifySubnet" runat="server" />
<asp:TextBox ID="txtSpecifyIPAddress" runat="server" />
<asp:TextBox ID="txtSpecifyIPSubnetMask" runat="server" />
<input type="radio" id="radChooseSubnet" runat="server" />
<asp:ListBox ID="subnetListBox" runat="server" />
<gw:StyledLabel ID="availNote" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trAdminPasswordLabel" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="trAdminPassword" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="trAdminVerifyPassword" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="manualIPListBoxLabel" runat="server" />
<asp:ListBox ID="manualIPListBox" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="ManualIPBoundBoxFoot" runat="server">
<gw:BoundBox_Foot_Note ID="ManualIPBoundBoxFootNote" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox ID="AutoIPBoundBox" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<asp:TextBox ID="txtImportFileName" runat="server" />
<gw:StyledLabel ID="retrievalStatus" runat="server" />
<gw:StyledLabel ID="retrievalDateStyledLabel" runat="server" />
<gw:StyledLabel ID="linesReadStyledLabel" runat="server" />
<asp:ListBox ID="autoIPListBox" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="AutoIPBoundBoxFoot" runat="server">
<gw:BoundBox_Foot_Note ID="AutoIPBoundBoxFootNote" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledButton ID="btnTroubleshoot" runat="server" Action="Event" OnClick="btnTroubleshoot_Click" />
<gw:StyledButton ID="btnAutoRetrieveNow" runat="server" Action="Event" OnClick="btnAutoRetrieveNow_Click" />
