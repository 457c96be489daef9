<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Security_AuthenticationCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_AuthServerCtrl" Src="~/Devices/ConfigSets/Security/AuthServerCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_Authentication_ObrefenAccessCtrl" Src="~/Devices/ConfigSets/Security/Authentication/ObrefenAccessCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_Authentication_AuthRequirementsCtrl" Src="~/Devices/ConfigSets/Security/Authentication/AuthRequirementsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_Authentication_ServiceAccessCtrl" Src="~/Devices/ConfigSets/Security/Authentication/ServiceAccessCtrl.ascx" %>
<gw:BoundBox ID="AuthBox" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head10" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body10" runat="server">
<asp:Table ID="AuthTable" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdDeviceInterfaceAuth" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdAlternateAuthMethod" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdAutoPopulateIdPLogin" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdWebInterfaceAuth" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdAuthorization" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdUSBCardReader" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdAlertWalkupUser" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox12" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head13" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body13" runat="server">
<asp:Table ID="CustomizeDeviceTable" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtWindowTitle" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtInstructiontext" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="ALBox" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head14" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body14" runat="server">
<asp:Table ID="Table1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox9" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head12" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body12" runat="server">
<cc:ConfigSetItemCtrl ID="_DdWorkflowSettings" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdLoggedinUsers" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdWalkupScreen" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdDefaultScreen" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdEmailScan" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox11" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head15" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body15" runat="server">
<asp:Table ID="tblLdapPersonalization" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdPersonalization" runat="server" ControlType="YesNoDropDownList" />
<gw:StyledImage ID="_ImgInputLdapToolTip" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxRepos" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<asp:Table ID="AuthServersTable" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdAuthType" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdProximityCardServerAuth" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_txtLDAPAttribute" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdNumOfServer" runat="server" ControlType="DropDownList" />
<asp:Panel ID="_PrimaryServerPanel" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="_DefaultRepo" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<uc:Devices_ConfigSets_Security_AuthServerCtrl ID="_PrimaryAuthServerCtrl" runat="server" />
<asp:Panel ID="_AlternateServer1Panel" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<uc:Devices_ConfigSets_Security_AuthServerCtrl ID="_Alternate1AuthServerCtrl" runat="server" />
<asp:Panel ID="_AlternateServer2Panel" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head3" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<uc:Devices_ConfigSets_Security_AuthServerCtrl ID="_Alternate2AuthServerCtrl" runat="server" />
<asp:Panel ID="_AlternateServer3Panel" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head4" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<uc:Devices_ConfigSets_Security_AuthServerCtrl ID="_Alternate3AuthServerCtrl" runat="server" />
<asp:Panel ID="_AlternateServer4Panel" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox4" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head5" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body5" runat="server">
<uc:Devices_ConfigSets_Security_AuthServerCtrl ID="_Alternate4AuthServerCtrl" runat="server" />
<asp:Panel ID="_AlternateServer5Panel" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox5" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head6" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body6" runat="server">
<uc:Devices_ConfigSets_Security_AuthServerCtrl ID="_Alternate5AuthServerCtrl" runat="server" />
<asp:Panel ID="_AlternateServer6Panel" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox6" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head7" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body7" runat="server">
<uc:Devices_ConfigSets_Security_AuthServerCtrl ID="_Alternate6AuthServerCtrl" runat="server" />
<asp:Panel ID="_AlternateServer7Panel" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox7" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head8" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body8" runat="server">
<uc:Devices_ConfigSets_Security_AuthServerCtrl ID="_Alternate7AuthServerCtrl" runat="server" />
<asp:Panel ID="_AlternateServer8Panel" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox8" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head9" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body9" runat="server">
<uc:Devices_ConfigSets_Security_AuthServerCtrl ID="_Alternate8AuthServerCtrl" runat="server" />
<uc:Devices_ConfigSets_Security_Authentication_ObrefenAccessCtrl ID="ObrefenAccessCtrl1" runat="server" />
<uc:Devices_ConfigSets_Security_Authentication_AuthRequirementsCtrl ID="AuthRequirementsCtrl1" runat="server" />
<uc:Devices_ConfigSets_Security_Authentication_ServiceAccessCtrl ID="ServiceAccessCtrl1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
