<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Other_HPDefaults_CopierDefaultsCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxCopierDefaults" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdCopyJobAutoInterrupt" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdCopyJobScanAhead" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_NtxtDefaultCopierCopies" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdDefaultCopyCollation" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdDefaultCopyOutputMediaSize" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdDefaultEdgeToEdgeSetting" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdDefaultNumberOfSides" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdDefaultOriginalContent" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdHoldOffPrintJobsDuringCopy" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_NtxtHoldOffTime" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdInterruptCopyJobs" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_NtxtResetCopySendTimeout" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_NtxtResetCopyTimeout" runat="server" ControlType="NumericTextBox" />
  </gw:BoundBox_Body>
</gw:BoundBox>
