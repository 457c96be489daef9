<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_SmtpCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxSMTP" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:TestConnectionCtrl ID="TestCtrl" runat="server" Type="5" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DynamicSMTPEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_dynamicSMTPHelp" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_TxtDNSName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSMTPPort" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdSMTPUserJobsLoginCredentials" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSMTPUserJobsKerberosApplied" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSMTPUserJobsKerberosAppliedHelp" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_DdSMTPSystemJobsLoginCredentials" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtLogin" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCodeword" runat="server" ControlType="Password" />
<cc:ConfigSetItemCtrl ID="_TxtFromEmail" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtMaxMessageSize" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_TxtMaxAttachmentSize" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_TxtNumOfFragments" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdEmailJobSplitting" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdConnectionEncryption" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdConnectionEncryptionHelp" runat="server" ControlType="CustomControl" />
</gw:BoundBox_Body>
</gw:BoundBox>
