<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_IPNetwork_WirelessCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxWireless" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdWirelessEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtNameSSID" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdWirelessNetworkBand" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdWirelessNetworkType" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtWirelessProtectedServices" runat="server" />
<cc:ConfigSetItemCtrl ID="_ddWirelssSecurityMode" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_ddWEPSettings" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_ddWEPStringType" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_txtWEPSettingsKey" runat="server" />
<cc:ConfigSetItemCtrl ID="_ddWPAWPA2EncryptionAlgorithm" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_txtWPAWPA2PersonalPassCode" runat="server" ControlType="Password" />
<cc:ConfigSetItemCtrl ID="_ddWPAWPA2EnterpriseEncryptionAlgorithm" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_ddWPAWPA2EnterpriseAuthMethod" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_txtWPAWPA2EnterpriseServerValidation" runat="server" />
<gw:StyledImage ID="_ImgServerValidationTooltip" runat="server" />
<cc:ConfigSetItemCtrl ID="_ddWPAWPA2EnterpriseDeviceCertificate" runat="server" />
<gw:StyledImage ID="_ImgDevicCertificateTooltip" runat="server" />
<cc:ConfigSetItemCtrl ID="_txtWPAWPA2EnterpriseEAPIdentity" runat="server" />
<cc:ConfigSetItemCtrl ID="_txtWPAWPA2EnterpriseLoginName" runat="server" />
<cc:ConfigSetItemCtrl ID="_txtWPAWPA2EnterprisePassword" runat="server" ControlType="Password" />
</gw:BoundBox_Body>
</gw:BoundBox>
