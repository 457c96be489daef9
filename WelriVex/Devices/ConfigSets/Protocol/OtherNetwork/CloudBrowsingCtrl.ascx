<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_OtherNetwork_CloudBrowsingCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxCloudBrowsing" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DdPrintFromCloudEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdScantoCloudEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdAllowUsertoSave" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdPrintfromDropbox" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPrintfromGoogle" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPrintfromMicrosoft" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="_DdScantoDropbox" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdScantoGoogle" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdScantoMicrosoft" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
