<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_EmbeddedFax_RuleMultipleServerCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="RuleCtrl" Src="~/Devices/ConfigSets/ScanService/EmbeddedFax/RuleCtrl.ascx" %>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdForwardingRule1" runat="server" ControlType="DropDownList" />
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
</gw:BoundBox_Body>
</gw:BoundBox>
