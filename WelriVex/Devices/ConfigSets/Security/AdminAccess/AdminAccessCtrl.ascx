<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_AdminAccessCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="PassResetCtrl" Src="PassResetCtrl.ascx" %>
<gw:BoundBox ID="adminAccessBoxReadOnly" runat="server">
<gw:BoundBox_Body runat="server">
<cc:ConfigSetItemCtrl ID="_TxtAdminNameProps" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="adminAccessBox" runat="server">
<gw:BoundBox_Body runat="server">
<asp:RadioButton ID="_RdoNoChange" runat="server" GroupName="AdminAccessMode" />
<gw:StyledLabel ID="_LblNoChange" runat="server" />
<gw:StyledButton ID="_btnDecrypt" runat="server" Visible="false" />
<asp:HiddenField ID="_hdnPassword" runat="server" />
<asp:RadioButton ID="_RdoUseNewSettings" runat="server" GroupName="AdminAccessMode" />
<gw:StyledLabel ID="_LblUseNewSettings" runat="server" />
<asp:Table ID="_NewSettingsTable" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<gw:StyledLabel ID="_LblAdminSettingsUsed" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtAdminUserName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCurrentAdminCodeword" runat="server" ControlType="Password" />
</asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Table runat="server">
<asp:TableRow runat="server"><asp:TableCell ID="_TcCommitSettings" runat="server">
<asp:RadioButton ID="_RdoCommitSettings" runat="server" GroupName="AdminAccessMode" />
<gw:StyledLabel ID="_LblCommitSettings" runat="server" />
<asp:Table ID="_CommitTable" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<asp:RadioButton ID="_RdoAuto" runat="server" GroupName="AdminAccessMethod" Visible="false" />
<gw:StyledLabel ID="_LblAuto" runat="server" Visible="false" />
<asp:RadioButton ID="_RdoSpecific" runat="server" GroupName="AdminAccessMethod" Visible="false" />
<gw:StyledLabel ID="_LblSpecific" runat="server" Visible="false" />
<cc:ConfigSetItemCtrl ID="_TxtCommitAdminUserName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCommitCurrentAdminPass" runat="server" ControlType="Password" />
<gw:StyledLabel ID="_ChangeAdminUserLabel" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtNewAdminPassword" runat="server" ControlType="Password" />
</asp:TableCell></asp:TableRow>
</asp:Table>
</asp:TableCell></asp:TableRow>
</asp:Table>
<gw:StyledLabel ID="_LblCommitSettingsNotSupported" runat="server" Visible="false" />
<asp:RadioButton ID="_RdoRandomPassword" runat="server" GroupName="AdminAccessMode" />
<gw:StyledLabel ID="_lblNewRandomPassword" runat="server" />
<gw:StyledLabel ID="_lblNewRandomPasswordNotSupported" runat="server" Visible="false" />
<asp:Table ID="_RandomTable" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<gw:StyledLabel ID="_LblUseRandomPasswordSettings" runat="server" />
</asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
<uc:PassResetCtrl ID="PassResetCtrl1" runat="server" />
