<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Protocol_ExternalServer_Pop3Ctrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxPop3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:TestConnectionCtrl ID="TestCtrl" runat="server" Type="6" />
<cc:ConfigSetItemCtrl ID="_DdPopEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtDNSName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtPopPort" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_TxtLoginName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCodeword" runat="server" ControlType="Password" />
<cc:ConfigSetItemCtrl ID="_TxtPollingInterval" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdSecureCommEnabled" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
