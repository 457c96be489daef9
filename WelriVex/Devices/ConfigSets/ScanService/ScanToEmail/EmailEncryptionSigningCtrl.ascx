<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToEmail_EmailEncryptionSigningCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<gw:BoundBox ID="EmailEncryptionSigningBox" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdEmailEncryption" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdEmailEncryptionDefault" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdEmailEncryptionAlgorithm" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdEmailSigning" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdEmailSigningDefault" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdEmailSigningAlgorithm" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
</gw:BoundBox_Body>
</gw:BoundBox>
