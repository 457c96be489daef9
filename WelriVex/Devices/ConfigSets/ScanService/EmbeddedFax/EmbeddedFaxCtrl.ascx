<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.EmbeddedFaxCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="ApplicableSettingsCtrl" Src="~/Devices/ConfigSets/ScanService/ApplicableSettingsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="FaxVolumeCtrl" Src="~/Devices/ConfigSets/ScanService/EmbeddedFax/FaxVolumeCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="IncomingFaxDefaultsCtrl" Src="~/Devices/ConfigSets/ScanService/EmbeddedFax/IncomingFaxDefaultsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="OutgoingFaxDefaultsCtrl" Src="~/Devices/ConfigSets/ScanService/EmbeddedFax/OutgoingFaxDefaultsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="RuleCtrl" Src="~/Devices/ConfigSets/ScanService/EmbeddedFax/RuleCtrl.ascx" %>
<uc:ApplicableSettingsCtrl ID="ApplicableSettings" runat="server" />
<gw:BoundBox ID="boxScanToUSB" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<gw:BoundBox ID="ImageAdjustment" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="mCountryCode" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="mLine1Number" runat="server" />
<cc:ConfigSetItemCtrl ID="mLine1Name" runat="server" />
<cc:ConfigSetItemCtrl ID="mLine1Options" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="mLine2Number" runat="server" />
<cc:ConfigSetItemCtrl ID="mLine2Name" runat="server" />
<cc:ConfigSetItemCtrl ID="mLine2Options" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox9" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body10" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtFaxPasscodeLength" runat="server" ControlType="NumericTextBox" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DdFaxActivityReport" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdBroadcastMultipollReport" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox4" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body5" runat="server">
<cc:ConfigSetItemCtrl ID="_DdReportOption" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPrintImageOption" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdForwardingRule" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<uc:RuleCtrl ID="_Rule1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox7" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body6" runat="server">
<uc:RuleCtrl ID="_Rule2" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox5" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body7" runat="server">
<uc:RuleCtrl ID="_Rule3" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox6" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body8" runat="server">
<uc:RuleCtrl ID="_Rule4" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox8" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body9" runat="server">
<uc:RuleCtrl ID="_Rule5" runat="server" />
<uc:OutgoingFaxDefaultsCtrl ID="OutgoingFaxDefaultsCtrl" runat="server" />
<uc:IncomingFaxDefaultsCtrl ID="IncomingFaxDefaultsCtrl" runat="server" />
<uc:FaxVolumeCtrl ID="FaxVolumeCtrl1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</gw:BoundBox_Body>
</gw:BoundBox>
