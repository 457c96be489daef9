<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_EmbeddedFax_OutgoingFaxDefaultsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtAutomaticRedialAttempts" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdSendHeaderTextEnable" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtSendHeaderText" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdBatchSendEnable" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
