<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_SNMPAccessCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="snmpEnablementBox" runat="server">
<gw:BoundBox_Body runat="server">
<cc:ConfigSetItemCtrl ID="ddlSNMPv1v2Enabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="ddlSNMPv3Enabled" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="snmpAccessBox" runat="server">
<gw:BoundBox_Body runat="server">
<asp:Table runat="server">
<asp:TableRow ID="_SelectTable" runat="server"><asp:TableCell runat="server">
<asp:Table ID="SnmpTable" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<asp:RadioButton ID="_RdoNoChange" runat="server" GroupName="SnmpAccessMode" />
<asp:RadioButton ID="_RdoUseNewSettings" runat="server" GroupName="SnmpAccessMode" />
<asp:RadioButton ID="_RdoCommitSettings" runat="server" GroupName="SnmpAccessMode" />
<gw:StyledLabel ID="_LblCommitSettings" runat="server" />
<gw:StyledLabel ID="_LblWriterToDeviceNotSupported" runat="server" />
<asp:Table ID="_CommitTable" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<asp:RadioButton ID="_RdoAuto" runat="server" GroupName="SnmpCommitMethod" Visible="false" />
<gw:StyledLabel ID="_LblAuto" runat="server" Visible="false" />
<asp:RadioButton ID="_RdoSpecific" runat="server" GroupName="SnmpCommitMethod" Visible="false" />
<gw:StyledLabel ID="_LblSpecific" runat="server" Visible="false" />
<cc:ConfigSetItemCtrl ID="_TxtCommitAdminUserName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCommitCurrentAdminPass" runat="server" ControlType="Password" />
</asp:TableCell></asp:TableRow>
</asp:Table>
</asp:TableCell></asp:TableRow>
</asp:Table>
</asp:TableCell></asp:TableRow>
<asp:TableRow ID="_SeperatorRow" runat="server" Visible="false" />
</asp:Table>
<asp:Table ID="_TaskNoChangeTable" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<asp:RadioButton ID="_RdoTaskNoChange" runat="server" GroupName="SnmpType" />
<gw:StyledLabel ID="_LblTaskNoChange" runat="server" />
</asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Table ID="_Snmpv1v2Table" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<asp:RadioButton ID="_RdoSnmpv1v2" runat="server" GroupName="SnmpType" />
<cc:ConfigSetItemCtrl ID="_TxtGetCommunity" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSetCommunity" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtTrapCommunity" runat="server" />
</asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Table ID="_Snmpv3Table" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<asp:RadioButton ID="_RdoSnmpv3" runat="server" GroupName="SnmpType" />
<cc:ConfigSetItemCtrl ID="_TxtUserName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtContextName" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdAuthMode" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdEncryption" runat="server" ControlType="DropDownList" />
<asp:RadioButton ID="_RdoKeys" runat="server" GroupName="SnmpV3Secret" />
<cc:ConfigSetItemCtrl ID="_TxtAuthKey" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtPrivacyKey" runat="server" />
<asp:RadioButton ID="_RdoPasswords" runat="server" GroupName="SnmpV3Secret" />
<cc:ConfigSetItemCtrl ID="_TxtAuthCodeword" runat="server" ControlType="Password" />
<cc:ConfigSetItemCtrl ID="_TxtPrivacyCodeword" runat="server" ControlType="Password" />
</asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
