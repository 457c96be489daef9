<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_EIPWebServicesCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="EipWebServices" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdExtServiceRegEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdXSAEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdSessionDataEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdScanExtensionEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdDeviceConfigEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdEIPSNMPConfigEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdAuthenConfigEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdUserInterfaceConfigEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdCardReaderAccessEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdDCManagementEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdCopyExtensionEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdScanTemplateManagementEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdWSDScanEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdJobManagementExtensionEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdMassStorageExtensionEnabled" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdExportPassExtServiceEnabled" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head3" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdExtServiceBrowserEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdVerifyServerCertEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdDisplayControlKeypad" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head4" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdWebletInstallPolicyEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdEncryptedEIPWebletInstallPolicy" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
