<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToEmail_MessageDefaultsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="EmailSettingCtrl" Src="~/Devices/ConfigSets/ScanService/EmailSettingCtrl.ascx" %>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdEditFromField" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdGuestCanEditFromField" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdEditFromAuthNotRequired" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtFromAddress" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdAlwaysUseDefaultAddr" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtDisplayName" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox4" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<cc:ConfigSetItemCtrl ID="_ClearToField" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="_DdCopyToSender" runat="server" ControlType="YesNoDropDownList" />
<uc:EmailSettingCtrl ID="EmailSettingCtrl1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</gw:BoundBox_Body>
</gw:BoundBox>
