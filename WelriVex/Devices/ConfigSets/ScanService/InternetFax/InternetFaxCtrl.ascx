<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_InternetFax_InternetFaxCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="ApplicableSettingsCtrl" Src="~/Devices/ConfigSets/ScanService/ApplicableSettingsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EmailSettingCtrl" Src="~/Devices/ConfigSets/ScanService/EmailSettingCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="ImageSettingCtrl" Src="~/Devices/ConfigSets/ScanService/ImageSettingCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReceiveSettingsCtrl" Src="~/Devices/ConfigSets/ScanService/InternetFax/ReceiveSettingsCtrl.ascx" %>
<uc:ApplicableSettingsCtrl ID="ApplicableSettings" runat="server" />
<gw:BoundBox ID="boxMsgDefaults" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdAcknowledgeReport" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdActivityReport" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtDeliveryTimeout" runat="server" ControlType="NumericTextBox" />
<uc:EmailSettingCtrl ID="EmailSettingCtrl1" runat="server" />
<uc:ImageSettingCtrl ID="ImageSettingCtrl1" runat="server" />
<uc:ReceiveSettingsCtrl ID="ReceiveSettingsCtrl1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</gw:BoundBox_Body>
</gw:BoundBox>
