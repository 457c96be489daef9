<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_ScanService_ScanDefaults_ScanDefaultsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="ImageSettingsCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToFile/ImageSettingsCtrl.ascx" %>
<gw:BoundBox ID="BoundBoxWorkFlow" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DdOutputColor" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_Dd2SidedScanning" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtDoc" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdOriginal" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdHowOrginalProduced" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxScanDefaults" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdFileExtensions" runat="server" ControlType="DropDownList" />
<uc:ImageSettingsCtrl ID="ImageSettingsCtrl" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
